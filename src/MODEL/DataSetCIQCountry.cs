/*
 * Holds one empty T_baseCIQ_Country table without columns, which a Fill with default settings
 * shapes.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseCIQ_Country
    /// </summary>
    public class DataSetCIQCountry : DataSet
    {
        public DataSetCIQCountry()
        {
            DataSetName = "DataSetCIQCountry";
            Tables.Add("T_baseCIQ_Country");
        }
    }
}
