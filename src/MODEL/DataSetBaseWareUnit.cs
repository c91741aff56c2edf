/*
 * Holds one empty T_base_Unit table whose columns come from the query that fills it.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_base_Unit
    /// </summary>
    public class DataSetBaseWareUnit : DataSet
    {
        public DataSetBaseWareUnit()
        {
            DataSetName = "DataSetBaseWareUnit";
            Tables.Add("T_base_Unit");
        }
    }
}
