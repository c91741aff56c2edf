/*
 * Builds the data for a transport report about orders from stored procedures.
 * SelectReporTranffic_Details returns the result of P_Report_Traffic as a DataSet without changing
 * it. SelectBusinessTraffic runs P_Report_TrafficAll, reads two named result tables and reshapes
 * them into the typed DataSetTranffic. The goods detail rows are folded into one summary row of
 * V_report_businessTraffic_BW. Each main row becomes a V_report_businessTraffic_BO row, with
 * payment, mode and service columns renamed or turned into check marks. Both methods run their
 * commands through the DBOperation helper field.
 */
using System;
using DBUtility;
using Services.MODEL;
using System.Data;
using System.Data.SqlClient;


namespace Services.DAL
{
    //运输工具 出入境交通工具统计表
    public  class DALReporTranffic_Details : CommonClass
    {
        /// <summary>
        /// The only field declared here. Both methods use this one helper instance to run their
        /// stored procedure commands.
        /// </summary>
        private SQLHelper DBOperation = new SQLHelper();       
        public DataSet SelectReporTranffic_Details(string ordercode)
        {
            SqlCommand command = new SqlCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "P_Report_Traffic";
            command.Parameters.AddWithValue("@OrderCodes", ordercode);
            // Whatever DataSet the helper builds from the command is returned as is. No reshaping
            // is done, unlike SelectBusinessTraffic below.
            return DBOperation.ConvertTodataset(command);
        }
        /// <summary>
        /// 业务运输工具相关费用统计表
        /// </summary>
        /// <param name="ordercode"></param>
        /// <returns></returns>
        public DataSetTranffic SelectBusinessTraffic(string ordercode)
        {
            // The typed set supplies both target tables and their schemas. Both are filled from
            // the fetched result below, and nothing is read from them first.
            DataSetTranffic ds = new DataSetTranffic();
            ds.EnforceConstraints = false;//关闭约束检查
            try
            {
                SqlCommand command = new SqlCommand();
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "P_Report_TrafficAll";
                // The parameter name here is singular (@OrderCode), unlike the @OrderCodes used by
                // SelectReporTranffic_Details.
                command.Parameters.AddWithValue("@OrderCode", ordercode);
                // Names handed to SelectDataSet for the procedure's result tables. Every lookup
                // below uses these two names, so they must stay in step with it.
                string[] tablename = { "T_reportTranffic_Main", "T_reportTranffic_Details" };
                DataSet DSselect = new DataSet();
                // Empties the summary table so that the returned set holds at most one summary
                // row, the one added at the end of the block below.
                ds.Tables["V_report_businessTraffic_BW"].Clear();
                DSselect = DBOperation.SelectDataSet(command, tablename);
                // With no detail rows, the summary table stays empty and control goes straight to
                // the main rows.
                if (DSselect.Tables["T_reportTranffic_Details"] != null && DSselect.Tables["T_reportTranffic_Details"].Rows.Count > 0)
                {
                    // The row stays detached until the Rows.Add after the totals, so its fields
                    // can be filled in any order.
                    DataRow newrows = ds.Tables["V_report_businessTraffic_BW"].NewRow();
                    newrows["NetWeightAll"] = "0";
                    newrows["GrossWeightAll"] = "0";
                    newrows["CartonAll"] = "0";
                    newrows["GoodsValueAll"] = "0";
                    // Every detail row adds its Piece to TotalGoodsNum. Only indices 0 to 3 touch
                    // the per-line or MoreGoods columns, so a fifth or later goods line leaves no
                    // other trace.
                    for (int i = 0; i < DSselect.Tables["T_reportTranffic_Details"].Rows.Count; i++)
                    {
                        // The first three goods lines are laid side by side in one row. Index 0
                        // fills the unsuffixed columns, index 1 the columns ending in 1, and index
                        // 2 those ending in 2.
                        if (i == 0)
                        {
                            newrows["Goods_Name"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Goods_Name"];
                            newrows["Carton"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Carton"];
                            newrows["Piece"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Piece"];
                            //实重
                            newrows["NetWeight"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["NetWeight"];
                            // Net and gross weight are copied raw from the detail row. They are
                            // not summed here; the totals come from the first row's Total columns
                            // below.
                            newrows["GrossWeight"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["GrossWeight"];

                            newrows["GoodsValue"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["GoodsValue"];
                            newrows["PlateSpec"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["PlateSpec"];

                        }
                        if (i == 1)
                        {
                            newrows["Goods_Name1"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Goods_Name"];
                            newrows["Carton1"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Carton"];
                            newrows["Piece1"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Piece"];
                            newrows["NetWeight1"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["NetWeight"];
                            newrows["GrossWeight1"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["GrossWeight"];

                            newrows["GoodsValue1"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["GoodsValue"];
                            newrows["PlateSpec1"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["PlateSpec"];
                        }
                        if (i == 2)
                        {
                            newrows["Goods_Name2"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Goods_Name"];
                            newrows["Carton2"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Carton"];
                            newrows["Piece2"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Piece"];
                            newrows["NetWeight2"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["NetWeight"];
                            newrows["GrossWeight2"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["GrossWeight"];
                            newrows["GoodsValue2"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["GoodsValue"];
                            newrows["PlateSpec2"] = DSselect.Tables["T_reportTranffic_Details"].Rows[i]["PlateSpec"];

                        }
                            if (i == 3)
                            {
                                // Runs when a fourth row (index 3) exists, the first one not shown.
                                // A DBNull MoreGoods concatenates as an empty string, which makes
                                // the result "........".
                                newrows["MoreGoods"] = newrows["MoreGoods"] + "........";
                            }
                        //商品件数的总数
                        if (newrows["TotalGoodsNum"].ToString() == "")
                        {
                            // Reached on the first pass, where the unset column reads as an empty
                            // string, so the sum starts at 0. A blank Piece is skipped rather than
                            // passed to Convert.ToDecimal.
                            newrows["TotalGoodsNum"] = 0;
                            if (DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Piece"].ToString() != "")
                            {
                                newrows["TotalGoodsNum"] = Convert.ToDecimal(newrows["TotalGoodsNum"]) + Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Piece"]);
                            }
                        }
                        else
                        {
                            if (DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Piece"].ToString() != "")
                            {
                                // Example: Piece values 5, blank and 3 give 5 after the first row,
                                // still 5 after the second, and 8 after the third.
                                newrows["TotalGoodsNum"] = Convert.ToDecimal(newrows["TotalGoodsNum"]) + Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[i]["Piece"]);
                            }
                        }


                    }

                    //总量
                    if (Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalNetWeight"]) > 0)
                    {
                        // All four totals are read from the first detail row only. A positive
                        // value is copied, while zero or a negative value shows as an empty field.
                        // Convert.ToDecimal throws on DBNull, so these total columns need a value
                        // on that row.
                        newrows["NetWeightAll"] = DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalNetWeight"];
                    }
                    else
                    {
                        // An empty string rather than "0" is stored, so the report prints nothing
                        // for a zero net weight.
                        newrows["NetWeightAll"] = "";
                    }
                    if (Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalGrossWeight"]) > 0)
                    {
                        newrows["GrossWeightAll"] = DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalGrossWeight"];
                    }
                    else
                    {
                        newrows["GrossWeightAll"] = "";
                    }
                    // Picks the package label from plates (P) and cartons (C). For example, plate
                    // 0 with carton 12 gives "12C", plate 2 with carton 0 gives "2P", plate 2 with
                    // carton 10 gives "2P/10C", and both 0 gives an empty field.
                    if (Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalPlate"]) < 1 && Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalCarton"]) > 0)
                    {
                        newrows["CartonAll"] = DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalCarton"] + "C";
                    }
                    else if (Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalPlate"]) > 0 && Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalCarton"]) < 1)
                    {
                        // The plate count is turned into a decimal before being joined to the
                        // text, while the carton count is joined as the raw column value. Each
                        // therefore prints in its own format.
                        newrows["CartonAll"] = Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalPlate"]) + "P";
                    }
                    else if (Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalPlate"]) > 0 && Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalCarton"]) > 0)
                    {
                        newrows["CartonAll"] = Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalPlate"])+"P/"+DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalCarton"]+"C";
                    }
                    else
                    {
                        newrows["CartonAll"] = "";
                    }

                    //总价值
                    if (Convert.ToDecimal(DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalGoodsValue"]) > 0)
                    {
                        // Same rule as the weights: a total value of zero or below shows as an
                        // empty field.
                        newrows["GoodsValueAll"] = DSselect.Tables["T_reportTranffic_Details"].Rows[0]["TotalGoodsValue"];
                    }
                    else
                    {
                        newrows["GoodsValueAll"] = "";
                    }
                    // Attaches the single summary row, built from all detail rows, to the typed
                    // set.
                    ds.Tables["V_report_businessTraffic_BW"].Rows.Add(newrows);
                }
                if (DSselect.Tables["T_reportTranffic_Main"] != null && DSselect.Tables["T_reportTranffic_Main"].Rows.Count > 0)
                {
                    // Adds Use_Company_Code when the procedure does not return it, so the copy
                    // into each report row below can read it. In that case the column holds no
                    // value for every row.
                    if (!DSselect.Tables["T_reportTranffic_Main"].Columns.Contains("Use_Company_Code"))
                    {
                        DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Use_Company_Code", System.Type.GetType("System.String"));
                    }
                    // These columns are added without a Contains check. DataColumnCollection.Add
                    // throws DuplicateNameException for an existing name, so the main result must
                    // not already return any of them.
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Sea", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Truck", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Air", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Storage", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("International", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Domestic", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Cargo", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Forwarding", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Trucking", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Stock", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Distribution", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("ByDordaRia", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("ByCustomer", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Shipper", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("Condignee", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("ThirdParty", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("zhipiao", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("ShipperToTaxes", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("CondigneeToTaxes", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("ThirdPartyToTaxes", System.Type.GetType("System.String"));
                    DSselect.Tables["T_reportTranffic_Main"].Columns.Add("zhipiaoTaxes", System.Type.GetType("System.String"));
                    foreach (DataRow row in DSselect.Tables["T_reportTranffic_Main"].Rows)
                    {

                    }
                    DSselect.AcceptChanges();
                }
                // Runs whether or not the block above ran. Each main row yields one BO row, and an
                // empty table yields none.
                foreach (DataRow bus in DSselect.Tables["T_reportTranffic_Main"].Rows)
                {
                    // Columns are read by name, and the DataRow indexer throws for a name the
                    // fetched table lacks. Every source column used below must therefore come back
                    // from the procedure.
                    DataRow newrow = ds.V_report_businessTraffic_BO.NewRow();
                    newrow["Use_Company_Code"] = bus["Use_Company_Code"];
                    newrow["BusinessCode"] = bus["BusinessCode"];
                    newrow["OrderCode"] = bus["OrderCode"];
                    newrow["OrderDate"] = bus["OrderDate"];
                    newrow["ProductOrder"] = bus["ProductOrder"];
                    newrow["ShipperCode"] = bus["ShipperCode"];
                    newrow["ShipperName"] = bus["ShipperName"];
                    newrow["ShipperLinkman"] = bus["ShipperLinkman"];
                    newrow["ShipperPhone"] = bus["ShipperPhone"];
                    newrow["ShipperCity"] = bus["ShipperCity"];
                    newrow["ShipperState"] = bus["ShipperState"];
                    newrow["ShipperCountry"] = bus["ShipperCountry"];
                    newrow["ShipperAddress"] = bus["ShipperAddress"];
                    newrow["ShipperPostCode"] = bus["ShipperPostCode"];
                    newrow["ConsigneeCode"] = bus["ConsigneeCode"];
                    newrow["ConsigneeName"] = bus["ConsigneeName"];
                    newrow["ConsigneeLinkman"] = bus["ConsigneeLinkman"];
                    newrow["ConsigneePhone"] = bus["ConsigneePhone"];
                    newrow["ConsigneeCity"] = bus["ConsigneeCity"];
                    newrow["ConsigneeState"] = bus["ConsigneeState"];
                    newrow["ConsigneeCountry"] = bus["ConsigneeCountry"];
                    newrow["ConsigneeAddress"] = bus["ConsigneeAddress"];
                    newrow["ConsigneePostCode"] = bus["ConsigneePostCode"];
                    newrow["NotifyPartyFAX"] = bus["NotifyPartyFAX"];
                    newrow["NotifyPartyLinkman"] = bus["NotifyPartyLinkman"];
                    newrow["NotifyPartyCompany"] = bus["NotifyPartyCompany"];
                    newrow["NotifyPartyPhone"] = bus["NotifyPartyPhone"];
                    newrow["OpsRecelpt"] = bus["OpsRecelpt"];
                    newrow["ReceiptDate"] = bus["ReceiptDate"];
                    newrow["ReciplentsSignature"] = bus["ReciplentsSignature"];
                    newrow["FirstBeginPlace"] = bus["FirstBeginPlace"];
                    newrow["FirstTransferPlace"] = bus["FirstTransferPlace"];
                    newrow["FirstEndPlace"] = bus["FirstEndPlace"];
                    newrow["SecondBeginPlace"] = bus["SecondBeginPlace"];
                    newrow["SecondTransferPlace"] = bus["SecondTransferPlace"];
                    newrow["SecondEndPlace"] = bus["SecondEndPlace"];
                    newrow["Service"] = bus["Service"];
                    // Copied only when not empty. Otherwise the report column keeps whatever
                    // NewRow gave it.
                    if (bus["VauleForCarriage"].ToString() != "")
                    {
                        newrow["VauleForCarriage"] = bus["VauleForCarriage"];
                    }
                    newrow["BrokerSelection"] = bus["BrokerSelection"];
                    newrow["BrokerName"] = bus["BrokerName"];
                    newrow["BrokerAddress"] = bus["BrokerAddress"];
                    newrow["BrokerTEL"] = bus["BrokerTEL"];
                    newrow["CompaniedWithWaybill"] = bus["CompaniedWithWaybill"];
                    newrow["TransAccountNumber"] = bus["TransAccountNumber"];
                    newrow["TransFirstBalanceCustomerName"] = bus["TransFirstBalanceCustomerName"];
                    newrow["TaxesBlanceType"] = bus["TaxesBlanceType"];
                    newrow["TaxesAccountNumber"] = bus["TaxesAccountNumber"];
                    newrow["TaxesFirstBalanceCustomerName"] = bus["TaxesFirstBalanceCustomerName"];
                    if (bus["TradeTermsDisplayName"].ToString() != "")
                    {
                        // For example, a name of "FOB" with display text "Free on board" becomes
                        // "FOB--Free on board". An empty display text leaves the name alone.
                        newrow["TradeTermsName"] = bus["TradeTermsName"].ToString() + "--" + bus["TradeTermsDisplayName"].ToString();
                    }
                    else
                    {
                        newrow["TradeTermsName"] = bus["TradeTermsName"].ToString();
                    }
                    newrow["Currency_Type_Name"] = bus["Currency_Type_Name"];

                    // Report column names differ from the source names: TransModeLand fills Truck,
                    // TransModeStock fills Storage, ServiceTranking fills Trucking, BrokerDordaRia
                    // fills ByDordaRia and BrokerCust fills ByCustomer.
                    newrow["Sea"] = bus["TransModeSea"];
                    newrow["Air"] = bus["TransModeAir"];
                    newrow["Truck"] = bus["TransModeLand"];
                    newrow["Storage"] = bus["TransModeStock"];
                    newrow["International"] = bus["ServiceInternational"];
                    newrow["Domestic"] = bus["ServiceDomestic"];
                    newrow["Cargo"] = bus["ServiceCargo"];
                    newrow["Forwarding"] = bus["ServiceForwarding"];
                    newrow["Trucking"] = bus["ServiceTranking"];
                    newrow["Stock"] = bus["ServiceStock"];
                    newrow["Distribution"] = bus["ServiceDistribution"];
                    newrow["ByDordaRia"] = bus["BrokerDordaRia"];
                    newrow["ByCustomer"] = bus["BrokerCust"];
                    if (bus["TransBlanceType"].ToString() == "第三方")
                    {
                        // The literal 第三方 means third party. ThirdParty gets PayThird in both
                        // branches. The only difference is that any other transport balance type
                        // clears TransFirstBalanceCustomerName, so that name is shown only for
                        // third-party billing.
                        newrow["ThirdParty"] = bus["PayThird"];
                    }
                    else
                    {
                        newrow["ThirdParty"] = bus["PayThird"];
                        newrow["TransFirstBalanceCustomerName"] = System.DBNull.Value;
                    }
                    // These copies must come before the combined-type checks below, which may
                    // overwrite Shipper and Condignee with a check mark. Moving them later would
                    // discard the check marks.
                    newrow["Shipper"] = bus["PayShipper"];
                    newrow["Condignee"] = bus["Payconsignee"];
                    newrow["zhipiao"] = bus["PayCash"];
                    //付款方式第三种

                    if (bus["TransBlanceType"].ToString() == "采购商,供应商")
                    {
                        // The literal 采购商,供应商 names purchaser then supplier. For this combined
                        // value both boxes are ticked, replacing the PayShipper and Payconsignee
                        // values copied above.
                        newrow["Shipper"] = "√";
                        newrow["Condignee"] = "√";
                    }
                    //report
                    if (bus["TaxesBlanceType"].ToString() == "第三方")
                    {
                        // Same rule as for transport: 第三方 keeps TaxesFirstBalanceCustomerName and
                        // any other tax balance type clears it, while ThirdPartyToTaxes takes
                        // PayTaxesThird either way.
                        newrow["ThirdPartyToTaxes"] = bus["PayTaxesThird"];
                    }
                    else
                    {
                        newrow["ThirdPartyToTaxes"] = bus["PayTaxesThird"];
                        newrow["TaxesFirstBalanceCustomerName"] = System.DBNull.Value;
                    }
                    newrow["ShipperToTaxes"] = bus["PayTaxesShipper"];
                    newrow["CondigneeToTaxes"] = bus["PayTaxesConsignee"];
                    // The tax payment columns are copied straight from their Pay columns; no
                    // combined-type check below sets them.
                    newrow["zhipiaoTaxes"] = bus["PayTaxesCash"];
                    //付款方式第三种
                    if (bus["TransBlanceType"].ToString() == "供应商,采购商")
                    {
                        // Covers the same two parties listed supplier first (供应商,采购商). This test
                        // reads TransBlanceType, so it ticks the transport Shipper and Condignee
                        // boxes, not the tax ones.
                        newrow["Shipper"] = "√";
                        newrow["Condignee"] = "√";
                    }

                    ds.V_report_businessTraffic_BO.Rows.Add(newrow);
                }
                // Marks every row of both report tables Unchanged, so the returned set carries no
                // pending changes.
                ds.AcceptChanges();//确认所有改变
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
