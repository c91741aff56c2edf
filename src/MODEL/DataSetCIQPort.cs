/*
 * Declares an empty T_baseCIQ_Port table; the filling query defines its columns.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseCIQ_Port
    /// </summary>
    public class DataSetCIQPort : DataSet
    {
        public DataSetCIQPort()
        {
            DataSetName = "DataSetCIQPort";
            Tables.Add("T_baseCIQ_Port");
        }
    }
}
