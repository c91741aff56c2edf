/*
 * A DataSet holding eight tables, seven V_ views and T_pactQuote, each added with no columns, keys
 * or relations, so every column comes from whatever fills them.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：V_pactQuoteDispatchingDetailsAll、V_pactQuoteDispatchingDetailsScrap、V_pactQuoteTrafficAll、V_pactQuoteTrafficDetailsScrap、V_pactQuoteWarehouseFull、V_pactQuoteWarehouseScrap、V_pactWarehouseService、T_pactQuote
    /// </summary>
    public class DataSetPactQuoteInfo : DataSet
    {
        public DataSetPactQuoteInfo()
        {
            DataSetName = "DataSetPactQuoteInfo";
            // Tables keep the order they are added in, so Tables[0] is this view and Tables[7] is
            // T_pactQuote.
            Tables.Add("V_pactQuoteDispatchingDetailsAll");
            Tables.Add("V_pactQuoteDispatchingDetailsScrap");
            Tables.Add("V_pactQuoteTrafficAll");
            Tables.Add("V_pactQuoteTrafficDetailsScrap");
            Tables.Add("V_pactQuoteWarehouseFull");
            Tables.Add("V_pactQuoteWarehouseScrap");
            Tables.Add("V_pactWarehouseService");
            Tables.Add("T_pactQuote");
        }
    }
}
