/*
 * A DataSet holding a single table, T_custExisting, which is declared with no columns or keys.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_custExisting
    /// </summary>
    public class DataSetCustExisting : DataSet
    {
        public DataSetCustExisting()
        {
            DataSetName = "DataSetCustExisting";
            Tables.Add("T_custExisting");
        }
    }
}
