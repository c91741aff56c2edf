/*
 * Declares one T_baseCIQ_Haven table without columns, shaped later by whatever fills it.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseCIQ_Haven
    /// </summary>
    public class DataSetCIQHaven : DataSet
    {
        public DataSetCIQHaven()
        {
            DataSetName = "DataSetCIQHaven";
            Tables.Add("T_baseCIQ_Haven");
        }
    }
}
