/*
 * Holds one named table, T_baseCIQ_Purpose, with no columns; its schema comes from the query
 * filling it.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseCIQ_Purpose
    /// </summary>
    public class DataSetCIQPurpose : DataSet
    {
        public DataSetCIQPurpose()
        {
            DataSetName = "DataSetCIQPurpose";
            Tables.Add("T_baseCIQ_Purpose");
        }
    }
}
