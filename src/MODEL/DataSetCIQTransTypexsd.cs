/*
 * A DataSet holding a single table, T_baseCIQ_TransType, which is declared with no columns.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseCIQ_TransType
    /// </summary>
    public class DataSetCIQTransTypexsd : DataSet
    {
        public DataSetCIQTransTypexsd()
        {
            DataSetName = "DataSetCIQTransTypexsd";
            Tables.Add("T_baseCIQ_TransType");
        }
    }
}
