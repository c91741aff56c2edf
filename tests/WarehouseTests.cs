/*
 * Exercises the warehouse and transport-report data-access classes against a SQL Server database.
 * Each test seeds rows with raw SQL through Scalar or the local helpers, calls a DAL method, then
 * reads the outcome back through the DAL or directly with Table or Scalar. Paged reads are also
 * checked for the total match count, which comes back as a string in the first row's RowError.
 * Code prefixes such as J53-, J54P- and J57- keep each test's rows apart, so its filters pick out
 * what it inserted. The "Database" collection stops xUnit from running these tests in parallel
 * with others in that collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.MODEL;
using Services.PUBLIC;
using Xunit;
using static Services.DAL.Tests.Db;

namespace Services.DAL.Tests
{
    /// <summary>
    /// Warehouse stock, in/out stock detail paging, base goods, consignment note
    /// and overland cargo turnover report.
    /// </summary>
    [Collection("Database")]
    public class WarehouseTests
    {

        /// <summary>
        /// Loads a query's result into a new DataTable. SqlDataAdapter.Fill opens and closes the
        /// connection itself. Callers use "WHERE 1=0" to get an empty table that still has every
        /// column, so new rows can be added by name or by position and then saved through a DAL.
        /// </summary>
        private static DataTable Table(string sql)
        {
            DataTable dt = new DataTable();
            new SqlDataAdapter(sql, SQLHelper.SQLConnectionString).Fill(dt);
            return dt;
        }

        /// <summary>
        /// Wraps a SQL fragment as the filter of a paged read. Every caller's fragment starts with
        /// " and ", so it is written to follow an existing WHERE clause. Page size and index keep
        /// their defaults unless the caller sets them.
        /// </summary>
        private static SelectPaginationParameter Where(string condition)
        {
            SelectPaginationParameter parameter = new SelectPaginationParameter();
            parameter.StrSqlSelectCondition = condition;
            return parameter;
        }

        /// <summary>
        /// Inserts one in-stock line of 10 pieces whose name and OrderCode are derived from the
        /// goods code. It returns the new identity from SCOPE_IDENTITY so an out-stock line can
        /// point at it.
        /// </summary>
        private static int InStock(string goodsCode, DateTime storageIntime)
        {
            return Convert.ToInt32(Scalar("INSERT INTO T_warehouseInStockDetails (Goods_Code, Goods_Name, Piece, StorageIntime, OrderCode) " +
                "VALUES (@p0, N'品名' + @p0, 10, @p1, 'IN-' + @p0); SELECT SCOPE_IDENTITY()", goodsCode, storageIntime));
        }

        /// <summary>
        /// Adds an out-stock line of 4 pieces that is tied to an in-stock row by its id. Every such
        /// line has OrderCode "OUT", which the paging tests use to tell out lines from in lines.
        /// </summary>
        private static void OutStock(int inRowID, DateTime outStockTime)
        {
            Scalar("INSERT INTO T_warehouseOutStockDetails (InStockDetailsRowID, OutStockTime, Piece, OrderCode) VALUES (@p0, @p1, 4, 'OUT')", inRowID, outStockTime);
        }

        [Fact]
        public void StockExtensionDateAndPOAreSavedAndPaged()
        {
            Scalar("INSERT INTO T_custExisting (Cust_Code, Cust_Name) VALUES ('J53-C1', N'甲仓客户')");
            int stockID = Convert.ToInt32(Scalar("INSERT INTO T_warehouseStock (StorageCode, Cust_Code) VALUES ('J53-S1', 'J53-C1'); SELECT SCOPE_IDENTITY()"));
            DALWarehouseSelectStock dal = new DALWarehouseSelectStock();

            // The argument is the stock id, a dash, then the date. The assertion below expects the
            // date to be read from everything after the id.
            dal.UpdateExtensionDate(stockID + "-2026-12-31");
            DataSet po = new DataSet();
            po.Tables.Add().Columns.Add("StockID");
            po.Tables[0].Columns.Add("PO");
            po.Tables[0].Rows.Add(stockID.ToString(), "PO-J53");
            // UpdatePO reports success by returning null, so a non-null result would be an error.
            Assert.Null(dal.UpdatePO(po));

            DataRow stock = new DALT_WarehouseBaseGoods().SelectWarehouseStock(" and StockID=" + stockID).Tables["T_warehouseStock"].Rows[0];
            Assert.Equal(new DateTime(2026, 12, 31), stock["ExtensionDate"]);
            Assert.Equal("PO-J53", stock["PO"]);

            DataTable page = dal.SelectWarehouseStockInfo(Where(" and StorageCode='J53-S1'")).Tables["V_Warehouse_Stock_N"];
            // With one stock row matching StorageCode, the total count carried in RowError is "1".
            Assert.Equal("1", page.Rows[0].RowError);
            Assert.Equal("PO-J53", page.Rows[0]["PO"]);
            SelectPaginationParameter forCust = Where(" and StorageCode='J53-S1'");
            // Setting the "new" extended property is the case in which the test expects Cust_Name
            // to come back, filled from the customer seeded above.
            forCust.ExtendedProperties["new"] = true;
            Assert.Equal("甲仓客户", dal.SelectWarehouseStockInfo(forCust).Tables["V_Warehouse_Stock_N"].Rows[0]["Cust_Name"]);
            Assert.Single(dal.SelectWarehouse_StockInfo(Where(" and StorageCode='J53-S1'")).Tables["V_Warehouse_Stock"].Rows);
        }

        [Fact]
        public void InWarehouseCardsAndApplyCodesAreRead()
        {
            InStock("J53-G1", new DateTime(2026, 2, 1));
            InStock("J53-G1", new DateTime(2026, 2, 2));
            Scalar("INSERT INTO T_CIQApplyMain_New (VirtualApplyCode, ApplyCode) VALUES ('J53-V1', 'J53-A1')");
            DALWarehouseSelectStock dal = new DALWarehouseSelectStock();

            // Both in-stock lines share one goods code. The card view is expected to return both
            // lines, while the "Other" variant is expected to return a single row for the same
            // filter.
            Assert.Equal(2, dal.SelectInWareHouseCard(Where(" and Goods_Code='J53-G1'")).Tables["V_Report_InWareHouseCard"].Rows.Count);
            Assert.Single(dal.SelectInWareHouseCardOther(Where(" and Goods_Code='J53-G1'")).Tables["V_Report_InWareHouseCard"].Rows);

            // The apply record is read twice, once through a parameter built with true and once
            // through Where. Only the second read is checked for the paged count.
            SelectPaginationParameter all = new SelectPaginationParameter(true);
            all.StrSqlSelectCondition = " and VirtualApplyCode='J53-V1'";
            Assert.Equal("J53-A1", dal.SelectApplyMain_New(all).Tables["T_CIQApplyMain_New"].Rows[0]["ApplyCode"]);
            DataTable paged = dal.SelectApplyMain_New(Where(" and VirtualApplyCode='J53-V1'")).Tables["T_CIQApplyMain_New"];
            Assert.Equal("1", paged.Rows[0].RowError);
        }

        [Fact]
        public void InAndOutDetailsShareOnePageWithTheirDates()
        {
            // Four in-stock lines are seeded. The first three fall inside the date window passed
            // below, and the fourth falls outside it. The out-stock line tied to the first one is
            // also dated inside the window.
            int first = InStock("J54-G1", new DateTime(2026, 3, 1));
            InStock("J54-G2", new DateTime(2026, 3, 2));
            InStock("J54-G3", new DateTime(2026, 3, 3));
            InStock("J54-G4", new DateTime(2026, 5, 1));
            OutStock(first, new DateTime(2026, 3, 5));
            SelectPaginationParameter parameter = Where(" and Goods_Code like 'J54-%'");
            parameter.IntPageSize = 4;

            // The array holds the window start, the window end and a third filter that is null
            // here. The matches are 3 in lines plus 1 out line, which gives 4, and all of them fit
            // on a page of 4. In lines come first in date order. The out line is last and reports
            // its out-stock time as InWarehouseDate.
            DataTable page = new DALWarehouseInOutStockInfo_Select().SelectWarehouseInfo(parameter, new string[] { "2026-03-01", "2026-03-31", null }).Tables["V_OrderDetails_WarehouseStock"];
            Assert.Equal(4, page.Rows.Count);
            Assert.Equal("4", page.Rows[0].RowError);
            Assert.Equal(new DateTime(2026, 3, 1), page.Rows[0]["InWarehouseDate"]);
            Assert.Equal(new DateTime(2026, 3, 3), page.Rows[2]["InWarehouseDate"]);
            Assert.Equal("OUT", page.Rows[3]["OrderCode"]);
            Assert.Equal(new DateTime(2026, 3, 5), page.Rows[3]["InWarehouseDate"]);

            parameter = Where(" and Goods_Code like 'J54-%'");
            // With no dates and the third element set, the count is 4 out of the 5 in and out
            // lines, so that value narrows the union. The page size is not set here, so the
            // default page holds at least 4 rows.
            page = new DALWarehouseInOutStockInfo_Select().SelectWarehouseInfo(parameter, new string[] { null, null, "入库" }).Tables["V_OrderDetails_WarehouseStock"];
            Assert.Equal(4, page.Rows.Count);
            Assert.Equal("4", page.Rows[0].RowError);
        }

        [Fact]
        public void InAndOutPagedTogetherShowEachLineOnce()
        {
            // Seven in-stock lines are seeded, and the first two also get out lines, which makes 9
            // lines in the union.
            for (int i = 1; i <= 7; i++)
            {
                int row = InStock("J54P-G" + i, new DateTime(2026, 4, i));
                if (i <= 2) OutStock(row, new DateTime(2026, 4, 10));
            }
            foreach (int size in new[] { 4, 8 })
            {
                System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
                // The loop runs for ceil(9 / size) pages, so 3 pages at size 4 and 2 pages at size
                // 8. Every page must still report the full count of 9.
                for (int index = 1; index <= (9 + size - 1) / size; index++)
                {
                    SelectPaginationParameter parameter = Where(" and Goods_Code like 'J54P-%'");
                    parameter.IntPageSize = size;
                    parameter.IntPageIndex = index;
                    DataTable page = new DALWarehouseInOutStockInfo_Select().SelectWarehouseInfo(parameter, new string[] { null, null, null }).Tables["V_OrderDetails_WarehouseStock"];
                    Assert.Equal("9", page.Rows[0].RowError);
                    foreach (DataRow row in page.Rows)
                        seen.Add(row["OrderCode"] + "/" + row["Goods_Code"]);
                }
                Assert.Equal(9, seen.Count);
                // The key joins OrderCode and Goods_Code, so an in line and its out line differ.
                // Nine keys that are all distinct show that no line is repeated or skipped where
                // one page ends and the next begins.
                Assert.Equal(9, new System.Collections.Generic.HashSet<string>(seen).Count);
            }
        }

        private static DataSetBaseWareGoodsInfo ReadGoods(string goodsCode)
        {
            return new DALT_WarehouseBaseGoods().SelectBaseWareGoodsInfoToParameter(Where(" and Goods_Code='" + goodsCode + "'"));
        }

        [Fact]
        public void BaseGoodsAreAddedModifiedAndDeleted()
        {
            Scalar("INSERT INTO T_custExisting (Cust_Code, Cust_Name) VALUES ('J55-C1', N'乙品名客户')");
            DataSetBaseWareGoodsInfo ds = new DataSetBaseWareGoodsInfo();
            ds.V_BaseGoodsInfo.Rows.Add(ds.V_BaseGoodsInfo.NewRow());
            ds.V_BaseGoodsInfo.Rows[0]["Cust_Code"] = "J55-C1";
            ds.V_BaseGoodsInfo.Rows[0]["Goods_Code"] = "J55-G1";
            ds.V_BaseGoodsInfo.Rows[0]["Goods_Name"] = "螺丝";
            ds.V_BaseGoodsInfo.Rows[0]["RecordDate"] = new DateTime(2026, 6, 1);
            // A new row in V_BaseGoodsInfo is saved as an insert, and the method returns true on
            // success.
            Assert.True(new DALT_WarehouseBaseGoods().UpdateBaseWareGoodsInfo(ds));

            ds = ReadGoods("J55-G1");
            Assert.Equal("乙品名客户", ds.V_BaseGoodsInfo.Rows[0]["Cust_Name"]);
            ds.V_BaseGoodsInfo.Rows[0]["Goods_Name"] = "螺母";
            Assert.True(new DALT_WarehouseBaseGoods().UpdateBaseWareGoodsInfo(ds));
            DataRow saved = ReadGoods("J55-G1").V_BaseGoodsInfo.Rows[0];
            Assert.Equal("螺母", saved["Goods_Name"]);
            // After only Goods_Name is changed and saved, RecordDate keeps its first value and the
            // columns that were never set stay DBNull. This shows the update does not blank or
            // default the other fields.
            Assert.Equal(new DateTime(2026, 6, 1), saved["RecordDate"]);
            Assert.Equal(DBNull.Value, saved["Goods_Style"]);
            Assert.Equal(DBNull.Value, saved["Highest_Storage_Count"]);

            DataTable page = new DALT_WarehouseBaseGoods().SelectBasecustExistingToPagination(Where(" and Goods_Code='J55-G1'")).V_BaseGoodsInfo;
            // The paged goods read reports its count of 1 in RowError like the other paged reads.
            Assert.Equal("1", page.Rows[0].RowError);
            Assert.Equal("螺母", page.Rows[0]["Goods_Name"]);

            ds = ReadGoods("J55-G1");
            ds.V_BaseGoodsInfo.Rows[0].Delete();
            // A Deleted row passed to UpdateGoodsInfo removes the record, so the read that follows
            // finds no rows.
            Assert.True(new DALT_WarehouseBaseGoods().UpdateGoodsInfo(ds.V_BaseGoodsInfo));
            Assert.Equal(0, ReadGoods("J55-G1").V_BaseGoodsInfo.Rows.Count);
        }

        [Fact]
        public void FailingGoodsRowRollsTheWholeSaveBack()
        {
            DataSetBaseWareGoodsInfo ds = new DataSetBaseWareGoodsInfo();
            // Values are added by column position. The first row is a fresh Added row, so saving
            // it would insert J55-G2.
            ds.V_BaseGoodsInfo.Rows.Add(null, "J55-C1", "J55-G2", "新品名");
            DataRow missing = ds.V_BaseGoodsInfo.Rows.Add(-55, "J55-C1", "J55-G3", "已删品名");
            // AcceptChanges and then an edit leave this row Modified, so the save treats it as an
            // update of a record that should already exist.
            missing.AcceptChanges();
            missing["Goods_Name"] = "改名";

            // The save throws a plain Exception with a fixed message. Because the J55-G2 insert is
            // also missing afterwards, the rows in one call succeed or fail together.
            Exception ex = Assert.Throws<Exception>(() => new DALT_WarehouseBaseGoods().UpdateBaseWareGoodsInfo(ds));
            Assert.Equal("货物信息更新失败！", ex.Message);
            Assert.Equal(0, ReadGoods("J55-G2").V_BaseGoodsInfo.Rows.Count);
        }

        [Fact]
        public void LookupsReadTheirTables()
        {
            Scalar("INSERT INTO T_custExisting (Cust_Code, Cust_Name) VALUES ('J55-C2', N'丙客户')");
            Scalar("INSERT INTO T_base_Unit (Unit_Code, Unit_Name) VALUES ('J55U', N'箱')");
            Scalar("INSERT INTO T_baseWare_GoodsPlace (Parent_Code, Position_Name) VALUES ('J54-P', N'A区01')");
            // The goods row's identity links the CIQ relation inserted next, and that link is what
            // lets the relation view return the goods name.
            int goodsRowID = Convert.ToInt32(Scalar("INSERT INTO T_baseWare_GoodsInfo (Cust_Code, Goods_Code, Goods_Name) VALUES ('J55-C2', 'J55-G4', N'垫片'); SELECT SCOPE_IDENTITY()"));
            Scalar("INSERT INTO T_baseCIQ_GoodsRelation (CIQGoodsNumber, Cust_Code, GoodsRowID) VALUES ('J55-Q1', 'J55-C2', @p0)", goodsRowID);
            DALT_WarehouseBaseGoods dal = new DALT_WarehouseBaseGoods();

            Assert.Equal("丙客户", dal.SelectBasecustExisting(" and Cust_Code='J55-C2'").Tables["T_custExisting"].Rows[0]["Cust_Name"]);
            SelectPaginationParameter unit = new SelectPaginationParameter(true);
            unit.StrSqlSelectCondition = " and Unit_Code='J55U'";
            Assert.Equal("箱", dal.SelectBaseWareUnit(unit).Tables["T_base_Unit"].Rows[0]["Unit_Name"]);
            Assert.Equal("垫片", dal.SelectCIQGoodsRelationToParameter(Where(" and CIQGoodsNumber='J55-Q1'")).Tables["V_baseCIQ_GoodsRelation"].Rows[0]["Goods_Name"]);
            // An order code that matches nothing gives an empty T_orderDetails table, not a null
            // result.
            Assert.Equal(0, dal.SelectOrderDetails(" and OrderCode='J55-none'").Tables["T_orderDetails"].Rows.Count);
            SelectPaginationParameter place = new SelectPaginationParameter(true);
            place.StrSqlSelectCondition = " and Parent_Code='J54-P'";
            Assert.Equal("A区01", new DALWarehouseInOutStockInfo_Select().SelectBaseWareGoodsPlace(place).Tables["T_baseWare_GoodsPlace"].Rows[0]["Position_Name"]);
        }

        /// <summary>
        /// Saves one consignment note header plus one detail line per goods name. The header sets
        /// the trade term name and its display name, the transport and taxes balance types and
        /// payers, and the land transport mark. Each line has a Piece of i + 3, except the second
        /// line, whose Piece is blank. With four names the pieces are 3, blank, 5 and 6.
        /// </summary>
        private static void SaveNote(string orderCode, params string[] goodsNames)
        {
            DataTable main = Table("SELECT * FROM T_reportTranffic_Main WHERE 1=0");
            DataRow note = main.Rows.Add();
            note["OrderCode"] = orderCode;
            note["OrderDate"] = new DateTime(2026, 7, 1);
            note["TradeTermsName"] = "FOB";
            note["TradeTermsDisplayName"] = "Free On Board";
            note["TransBlanceType"] = "第三方";
            note["PayThird"] = "√";
            note["TransFirstBalanceCustomerName"] = "丁公司";
            note["TaxesBlanceType"] = "采购商";
            note["TaxesFirstBalanceCustomerName"] = "戊公司";
            note["TransModeLand"] = "√";
            Assert.True(new DALreportTranffic_Main_ADD().UpdatereportTranffic_Main_ADD(main));

            DataTable lines = Table("SELECT * FROM T_reportTranffic_Details WHERE 1=0");
            for (int i = 0; i < goodsNames.Length; i++)
            {
                DataRow line = lines.Rows.Add();
                line["OrderCode"] = orderCode;
                line["Goods_Name"] = goodsNames[i];
                // The blank Piece shows how the print view totals an empty value: 3 + 0 + 5 + 6
                // gives the TotalGoodsNum of 14 asserted later.
                line["Piece"] = i == 1 ? "" : (i + 3).ToString();
                line["TotalPlate"] = "3";
                line["TotalCarton"] = "12";
                line["TotalNetWeight"] = "100";
                // A gross weight of "0" is expected to print as an empty GrossWeightAll, while the
                // net weight of 100 prints as "100".
                line["TotalGrossWeight"] = "0";
                line["TotalGoodsValue"] = "500";
            }
            Assert.True(new DALreportTranffic_Details_ADD().UpdatereportTranffic_Details_ADD(lines));
        }

        [Fact]
        public void ConsignmentNoteIsSavedAndBuiltForPrinting()
        {
            SaveNote("J56-O1", "螺丝", "螺母", "垫片", "弹簧");

            DataSetTranffic ds = new DALReporTranffic_Details().SelectBusinessTraffic("J56-O1");
            // The printable goods row puts the first line's name in Goods_Name and the third
            // line's name in Goods_Name2.
            DataRow goods = ds.Tables["V_report_businessTraffic_BW"].Rows[0];
            Assert.Equal("螺丝", goods["Goods_Name"]);
            Assert.Equal("垫片", goods["Goods_Name2"]);
            Assert.Equal(14m, goods["TotalGoodsNum"]);
            // With four lines, MoreGoods carries the dotted marker. With three lines it stays
            // null, as the next test shows.
            Assert.Equal("........", goods["MoreGoods"]);
            // CartonAll joins plates and cartons as "3P/12C".
            Assert.Equal("3P/12C", goods["CartonAll"]);
            Assert.Equal("100", goods["NetWeightAll"]);
            Assert.Equal("", goods["GrossWeightAll"]);
            DataRow face = ds.V_report_businessTraffic_BO.Rows[0];
            Assert.Equal(new DateTime(2026, 7, 1), face["OrderDate"]);
            // The face row joins the trade term name and its display name with "--".
            Assert.Equal("FOB--Free On Board", face["TradeTermsName"]);
            Assert.Equal("丁公司", face["TransFirstBalanceCustomerName"]);
            // Under the balance types set in SaveNote, the transport payer name is kept, the taxes
            // payer name comes back null, and the land transport mark appears as Truck.
            Assert.Equal(DBNull.Value, face["TaxesFirstBalanceCustomerName"]);
            Assert.Equal("√", face["Truck"]);
        }

        [Fact]
        public void ThreeGoodsLinesNeedNoMoreGoodsMarker()
        {
            SaveNote("J56-O3", "螺丝", "螺母", "垫片");
            Assert.Equal(DBNull.Value, new DALReporTranffic_Details().SelectBusinessTraffic("J56-O3").Tables["V_report_businessTraffic_BW"].Rows[0]["MoreGoods"]);
        }

        [Fact]
        public void ConsignmentNoteEditsReachTheTrafficReport()
        {
            SaveNote("J56-O4", "螺丝", "螺母");
            SaveNote("J56-O5", "垫片");
            DataTable lines = Table("SELECT * FROM T_reportTranffic_Details WHERE OrderCode = 'J56-O4' ORDER BY RowID");
            lines.Rows[0]["Goods_Name"] = "钢钉";
            // Editing one line and deleting the other in the same table goes through a single
            // call. Adds, edits and deletes are all saved by the same method.
            lines.Rows[1].Delete();
            Assert.True(new DALreportTranffic_Details_ADD().UpdatereportTranffic_Details_ADD(lines));
            DataTable main = Table("SELECT * FROM T_reportTranffic_Main WHERE OrderCode = 'J56-O4'");
            main.Rows[0]["ShipperName"] = "己公司";
            Assert.True(new DALreportTranffic_Main_ADD().UpdatereportTranffic_Main_ADD(main));

            // Several order codes are passed as one comma-separated string. The 2 rows are
            // J56-O4's renamed line and J56-O5's line, and the deleted line is gone.
            DataTable report = new DALReporTranffic_Details().SelectReporTranffic_Details("J56-O4,J56-O5").Tables[0];
            Assert.Equal(2, report.Rows.Count);
            Assert.Equal("钢钉", report.Rows[0]["Goods_Name"]);
            Assert.Equal("垫片", report.Rows[1]["Goods_Name"]);
            Assert.Equal("己公司", new DALReporTranffic_Details().SelectBusinessTraffic("J56-O4").V_report_businessTraffic_BO.Rows[0]["ShipperName"]);
            // Deleting the header row and saving it through the same method removes the note,
            // which the empty reread then confirms.
            main.Rows[0].Delete();
            Assert.True(new DALreportTranffic_Main_ADD().UpdatereportTranffic_Main_ADD(main));
            Assert.Empty(Table("SELECT * FROM T_reportTranffic_Main WHERE OrderCode = 'J56-O4'").Rows);
        }

        [Fact]
        public void OverlandCargoTurnoverReportIsAddedModifiedAndDeleted()
        {
            DataTable report = Table("SELECT * FROM T_reportOverlandCargoTurnover WHERE 1=0");
            // Values fill the first three columns by position, and the dispatching code is the key
            // that the detail rows repeat.
            report.Rows.Add("J57-D1", "J57-T1", "陆运公司");
            report.Rows[0]["ComputeVehicleDate"] = new DateTime(2026, 8, 1);
            report.Rows[0]["Container_Count"] = 2m;
            Assert.True(new ReportOverlandCargoTurnoveDAL().UpdateReportOverlandCargoTurnove(report));
            DataTable goods = Table("SELECT * FROM T_reportOverlandCargoTurnover_Details WHERE 1=0");
            goods.Rows.Add("J57-D1", "电子元件", "8542");
            goods.Rows.Add("J57-D1", "塑料粒", "3901");
            Assert.True(new ReportOverlandCargoTurnover_DetailsDAL().UpdateReportOverlandCargoTurnover_Details(goods));

            report = Table("SELECT * FROM T_reportOverlandCargoTurnover WHERE DispatchingCode = 'J57-D1'");
            Assert.Equal(2m, report.Rows[0]["Container_Count"]);
            report.Rows[0]["TrafficCompanyName"] = "陆运二公司";
            Assert.True(new ReportOverlandCargoTurnoveDAL().UpdateReportOverlandCargoTurnove(report));
            goods = Table("SELECT * FROM T_reportOverlandCargoTurnover_Details WHERE DispatchingCode = 'J57-D1' ORDER BY RowID");
            // NetWeight is set as the string "12.5" and read back unchanged, so the column is
            // textual.
            goods.Rows[0]["NetWeight"] = "12.5";
            goods.Rows[1].Delete();
            Assert.True(new ReportOverlandCargoTurnover_DetailsDAL().UpdateReportOverlandCargoTurnover_Details(goods));

            Assert.Equal("陆运二公司", Scalar("SELECT TrafficCompanyName FROM T_reportOverlandCargoTurnover WHERE DispatchingCode = 'J57-D1'"));
            goods = Table("SELECT * FROM T_reportOverlandCargoTurnover_Details WHERE DispatchingCode = 'J57-D1'");
            Assert.Single(goods.Rows);
            Assert.Equal("12.5", goods.Rows[0]["NetWeight"]);

            // The header row read earlier is now deleted and saved, and the count query confirms
            // that no header is left for the code.
            report.Rows[0].Delete();
            Assert.True(new ReportOverlandCargoTurnoveDAL().UpdateReportOverlandCargoTurnove(report));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T_reportOverlandCargoTurnover WHERE DispatchingCode = 'J57-D1'")));
        }
    }
}
