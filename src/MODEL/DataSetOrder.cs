/*
 * A DataSet with two tables, T_orderMain and V_OrderDetails, both without columns and with no
 * relation.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_orderMain、V_OrderDetails
    /// </summary>
    public class DataSetOrder : DataSet
    {
        public DataSetOrder()
        {
            DataSetName = "DataSetOrder";
            Tables.Add("T_orderMain");
            Tables.Add("V_OrderDetails");
        }
    }
}
