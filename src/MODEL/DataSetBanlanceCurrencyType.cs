/*
 * Holds one named table without columns, which come from the first Fill that targets it.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseBalance_CurrencyType
    /// </summary>
    public class DataSetBanlanceCurrencyType : DataSet
    {
        public DataSetBanlanceCurrencyType()
        {
            DataSetName = "DataSetBanlanceCurrencyType";
            Tables.Add("T_baseBalance_CurrencyType");
        }
    }
}
