/*
 * Builds a DataSet for a consignment report with two independent tables and no keys or relations.
 * The BW table spreads three goods lines across one row through the suffixes none, 1 and 2, then
 * adds MoreGoods and the totals. The BO table carries the waybill's parties, places, broker,
 * payment and option fields. Both tables are almost entirely string columns, with a few typed
 * exceptions, and only BO gets a property.
 */
using System;
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：V_report_businessTraffic_BW（托运单货物：前三行货物并列及合计）、V_report_businessTraffic_BO（托运单面单）
    /// </summary>
    public class DataSetTranffic : DataSet
    {
        public DataSetTranffic()
        {
            DataSetName = "DataSetTranffic";
            DataTable bw = Tables.Add("V_report_businessTraffic_BW");
            // Quantities, weights, values and the ...All totals are strings, so they hold whatever
            // text the filler writes and sort as text in a DataView.
            foreach (string name in new string[] { "Goods_Name", "Carton", "Piece", "NetWeight", "GrossWeight", "GoodsValue", "PlateSpec",
                "Goods_Name1", "Carton1", "Piece1", "NetWeight1", "GrossWeight1", "GoodsValue1", "PlateSpec1",
                "Goods_Name2", "Carton2", "Piece2", "NetWeight2", "GrossWeight2", "GoodsValue2", "PlateSpec2",
                "MoreGoods", "NetWeightAll", "GrossWeightAll", "CartonAll", "GoodsValueAll" })
                bw.Columns.Add(name, typeof(string));
            // TotalGoodsNum is the only numeric column in BW, so a value that cannot convert to
            // decimal fails when it is assigned.
            bw.Columns.Add("TotalGoodsNum", typeof(decimal));

            DataTable bo = Tables.Add("V_report_businessTraffic_BO");
            // The option fields from Sea to zhipiaoTaxes are strings as well; nothing here links a
            // BO row to a BW row.
            foreach (string name in new string[] { "Use_Company_Code", "BusinessCode", "OrderCode", "ProductOrder",
                "ShipperCode", "ShipperName", "ShipperLinkman", "ShipperPhone", "ShipperCity", "ShipperState", "ShipperCountry", "ShipperAddress", "ShipperPostCode",
                "ConsigneeCode", "ConsigneeName", "ConsigneeLinkman", "ConsigneePhone", "ConsigneeCity", "ConsigneeState", "ConsigneeCountry", "ConsigneeAddress", "ConsigneePostCode",
                "NotifyPartyFAX", "NotifyPartyLinkman", "NotifyPartyCompany", "NotifyPartyPhone", "OpsRecelpt", "ReciplentsSignature",
                "FirstBeginPlace", "FirstTransferPlace", "FirstEndPlace", "SecondBeginPlace", "SecondTransferPlace", "SecondEndPlace", "Service", "VauleForCarriage",
                "BrokerSelection", "BrokerName", "BrokerAddress", "BrokerTEL", "CompaniedWithWaybill", "TransAccountNumber", "TransFirstBalanceCustomerName",
                "TaxesBlanceType", "TaxesAccountNumber", "TaxesFirstBalanceCustomerName", "TradeTermsName", "Currency_Type_Name",
                "Sea", "Air", "Truck", "Storage", "International", "Domestic", "Cargo", "Forwarding", "Trucking", "Stock", "Distribution", "ByDordaRia", "ByCustomer",
                "ThirdParty", "Shipper", "Condignee", "zhipiao", "ThirdPartyToTaxes", "ShipperToTaxes", "CondigneeToTaxes", "zhipiaoTaxes" })
                bo.Columns.Add(name, typeof(string));
            // OrderDate and ReceiptDate are the only typed BO columns and accept only values
            // convertible to DateTime.
            bo.Columns.Add("OrderDate", typeof(DateTime));
            bo.Columns.Add("ReceiptDate", typeof(DateTime));
        }

        /// <summary>
        /// BW has no property, so it is reached as Tables["V_report_businessTraffic_BW"], which
        /// gives null if the name is mistyped.
        /// </summary>
        public DataTable V_report_businessTraffic_BO
        {
            get { return Tables["V_report_businessTraffic_BO"]; }
        }
    }
}
