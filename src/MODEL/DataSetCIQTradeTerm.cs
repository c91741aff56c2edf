/*
 * Declares T_baseTrade_Term without columns, leaving the schema to whatever Fill loads that table
 * name.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseTrade_Term
    /// </summary>
    public class DataSetCIQTradeTerm : DataSet
    {
        public DataSetCIQTradeTerm()
        {
            DataSetName = "DataSetCIQTradeTerm";
            Tables.Add("T_baseTrade_Term");
        }
    }
}
