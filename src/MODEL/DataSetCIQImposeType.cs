/*
 * Holds a single T_baseCIQ_ImposeType table with no columns until a Fill supplies them.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseCIQ_ImposeType
    /// </summary>
    public class DataSetCIQImposeType : DataSet
    {
        public DataSetCIQImposeType()
        {
            DataSetName = "DataSetCIQImposeType";
            Tables.Add("T_baseCIQ_ImposeType");
        }
    }
}
