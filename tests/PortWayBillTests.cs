/*
 * Tests that save, update, delete and read port waybills, common-goods waybills, charges,
 * sub-orders, value-added charges, POD sheets and dispatch print data through the BLL and DAL
 * classes, then check the stored rows with plain SQL queries. Empty, AddRow and Set build
 * DataTables and DataSets in the shape the save methods take. Empty copies a table's schema from a
 * query that matches no row, AddRow fills named columns, and Set bundles the tables. Several tests
 * reload saved rows, edit or delete them, and pass the same DataTable back, so each row's state
 * decides what is written. Failure tests corrupt a column's type or value, then check that the
 * thrown SqlException or the returned message leaves no partial rows behind. The "Database"
 * collection keeps these tests from running in parallel with others in it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Xunit;
using static Services.DAL.Tests.Db;

namespace Services.DAL.Tests
{
    /// <summary>
    /// Port waybills, common-goods waybills, value-added charges and POD sheets.
    /// </summary>
    [Collection("Database")]
    public class PortWayBillTests
    {
        /// <summary>
        /// An empty table with the columns (and column types) the database gives for table.
        /// </summary>
        internal static DataTable Empty(string table)
        {
            // The condition 1=0 matches no row, so only the column list and its types come back.
            // Values that AddRow puts in later are converted to the database's own column types.
            DataTable dt = Query("select * from " + table + " where 1=0");
            // The query result is renamed to the table's name so that name lookups such as
            // ds.Tables["T_CsPortGoodsAdditiveCharge"] find it once the table is in a set.
            dt.TableName = table;
            return dt;
        }

        /// <summary>
        /// Adds a new row holding the given column/value pairs.
        /// </summary>
        internal static DataRow AddRow(DataTable dt, params object[] values)
        {
            DataRow row = dt.NewRow();
            // Values alternate between a column name and its value. For example, AddRow(dt, "A",
            // 1, "B", 2) sets A to 1 and B to 2. An odd count makes values[i + 1] run past the
            // end. Columns that are not named keep their default, which is DBNull unless
            // DefaultValue is set.
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            // Adding the row gives it the Added state, which marks it as a new row.
            dt.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// A DataTable can belong to only one DataSet. Tables taken from another set must be copied
        /// first, which is why later tests call Copy() before Set.
        /// </summary>
        internal static DataSet Set(params DataTable[] tables)
        {
            DataSet ds = new DataSet();
            foreach (DataTable dt in tables)
                ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Builds one waybill row with no code, two additive charges (F1 with freeMoney, F2 with
        /// 20), one value-added charge and two sub-orders. The waybill code and the sequence
        /// numbers are left for the save to fill.
        /// </summary>
        private static DataSet PortWayBill(string goods, decimal freeMoney)
        {
            DataTable wayBill = Empty("T_CsPortGoodsWayBill");
            AddRow(wayBill, "WayB_GoodsName", goods, "WayB_TotalCout", 12m, "WayB_MailDate", new DateTime(2026, 3, 1));
            DataTable additive = Empty("T_CsPortGoodsAdditiveCharge");
            AddRow(additive, "WayB_FreeCode", "F1", "WayB_FreeMoney", freeMoney);
            AddRow(additive, "WayB_FreeCode", "F2", "WayB_FreeMoney", 20m);
            DataTable addValue = Empty("T_CsPortGoodsAddValueCharge");
            AddRow(addValue, "FreeCode", "AV1", "FreeMoney", 5.5m);
            DataTable subOrder = Empty("T_CsPortGoodWayBillSubOrder");
            AddRow(subOrder, "WayB_SubCode", "S1", "WayB_ChildCode", 1);
            AddRow(subOrder, "WayB_SubCode", "S2", "WayB_ChildCode", 2);
            return Set(wayBill, additive, addValue, subOrder);
        }

        [Fact]
        public void PortWayBillCodeReachesEveryChildRow()
        {
            // The test expects the BLL to return the generated waybill code and to write it into
            // the charge, value-added and sub-order rows.
            string code = new CsPortWayBillBLL().AddCsPortWayBill_UpdateCsPortGoodsAdditiveChargeBill_UpdateT_CsPortGoodsAddValueCharge_UpdateCsPortGoodWayBillSubOrder(PortWayBill("J29-货物", 10m));

            // A generated code is "CW" followed by six digits.
            Assert.Matches("^CW[0-9]{6}$", code);
            Assert.Equal("J29-货物", Query("select WayB_GoodsName from T_CsPortGoodsWayBill where WayB_Code='" + code + "'").Rows[0][0]);
            DataTable additive = Query("select WayB_FreeCode, Wayb_Seq, WayB_FreeMoney from T_CsPortGoodsAdditiveCharge where WayB_Code='" + code + "' order by Wayb_Seq");
            Assert.Equal(2, additive.Rows.Count);
            // ItemArray is compared by value and boxed type. WayB_FreeCode must read back as a
            // string, Wayb_Seq as an int and WayB_FreeMoney as a decimal. F1, the first row, is
            // numbered 1.
            Assert.Equal(new object[] { "F1", 1, 10m }, additive.Rows[0].ItemArray);
            Assert.Equal(2, additive.Rows[1]["Wayb_Seq"]);
            Assert.Equal("AV1", Query("select FreeCode from T_CsPortGoodsAddValueCharge where WayBMainCode='" + code + "'").Rows[0][0]);
            Assert.Equal(2, Query("select * from T_CsPortGoodWayBillSubOrder where WayB_Code='" + code + "'").Rows.Count);

            string where = "select * from T_CsPortGoodsWayBill where WayB_Code='" + code + "'";
            DataTable saved = Query(where);
            // Editing a row loaded by Query marks it Modified, so the DAL is expected to update
            // that row.
            saved.Rows[0]["WayB_GoodsName"] = "J29-改";
            Assert.True(new CsPortWayBillDAL().UpdateCsPortWayBill(saved));
            Assert.Equal("J29-改", Query(where).Rows[0]["WayB_GoodsName"]);
            // WayB_TotalCout still reading 12 shows that the update rewrote only the changed value
            // and did not blank the other columns.
            Assert.Equal(12m, Query(where).Rows[0]["WayB_TotalCout"]);
            // Delete marks the same row Deleted, so passing the same table again is expected to
            // remove it from the database.
            saved.Rows[0].Delete();
            Assert.True(new CsPortWayBillDAL().UpdateCsPortWayBill(saved));
            Assert.Equal(0, Query(where).Rows.Count);
        }

        [Fact]
        public void PortWayBillWithAFailingChargeLeavesNothing()
        {
            DataSet ds = PortWayBill("J29-回滚", 10m);
            DataTable additive = ds.Tables["T_CsPortGoodsAdditiveCharge"];
            // The money column is swapped for a string column. The removal also clears F1's amount
            // to DBNull, and F2 then gets text that is not a number, which the database cannot
            // store as money.
            additive.Columns.Remove("WayB_FreeMoney");
            additive.Columns.Add("WayB_FreeMoney", typeof(string));
            additive.Rows[1]["WayB_FreeMoney"] = "不是金额";

            Assert.Throws<SqlException>(() => new CsPortWayBillBLL().AddCsPortWayBill_UpdateCsPortGoodsAdditiveChargeBill_UpdateT_CsPortGoodsAddValueCharge_UpdateCsPortGoodWayBillSubOrder(ds));
            // The waybill row is written before the failing charge, so an empty result means the
            // whole save was rolled back together.
            Assert.Equal(0, Query("select * from T_CsPortGoodsWayBill where WayB_GoodsName='J29-回滚'").Rows.Count);
        }

        [Fact]
        public void NewSchemaWayBillCodeComesBack()
        {
            DataTable wayBill = Empty("T_WayBill");
            // A T_WayBill row is added with no code, and AddT_WayBill is expected to return one
            // starting with "WB".
            AddRow(wayBill, "WayB_ShipperCompany", "J30-发货公司", "WayB_TotalCout", 4m, "WayB_PickUpTime", new DateTime(2026, 3, 2, 8, 0, 0));

            string code = new CsPortWayBillBLL_NEW().AddT_WayBill(Set(wayBill));

            Assert.Matches("^WB[0-9]{6}$", code);
            DataRow saved = Query("select * from T_WayBill where WayB_Code='" + code + "'").Rows[0];
            Assert.Equal("J30-发货公司", saved["WayB_ShipperCompany"]);
            Assert.Equal(new DateTime(2026, 3, 2, 8, 0, 0), saved["WayB_PickUpTime"]);

            // rows is the table the reloaded row belongs to, so the edit and the Delete below
            // change that row's state inside it.
            DataTable rows = saved.Table;
            saved["WayB_ShipperCompany"] = "J30-改";
            Assert.True(new CsPortWayBillDAL_NEW().UpdateWayBill_ADD(rows));
            Assert.Equal("J30-改", Query("select WayB_ShipperCompany from T_WayBill where WayB_Code='" + code + "'").Rows[0][0]);
            saved.Delete();
            Assert.True(new CsPortWayBillDAL_NEW().UpdateWayBill_ADD(rows));
            Assert.Equal(0, Query("select * from T_WayBill where WayB_Code='" + code + "'").Rows.Count);
        }

        [Fact]
        public void ComGoodsWayBillIsAddedUpdatedAndPaged()
        {
            DataTable wayBill = Empty("T_ComGoodsWayBill");
            AddRow(wayBill, "WayB_GoodsName", "J31P-甲", "WayB_TotalCout", 30m);
            // Each AddWayBill call gets a fresh table, because the first table's row has already
            // been handed to a save.
            string first = new WayBillDAL().AddWayBill(wayBill);
            wayBill = Empty("T_ComGoodsWayBill");
            AddRow(wayBill, "WayB_GoodsName", "J31P-乙", "WayB_TotalCout", 8m);
            string second = new WayBillDAL().AddWayBill(wayBill);
            Assert.Matches("^CG[0-9]{6}$", first);
            // Two saves in a row must not issue the same "CG" code.
            Assert.NotEqual(first, second);

            ComGoodsWayBillDAL query = new ComGoodsWayBillDAL();
            // The condition is passed as a fragment that begins with " and ". The result table is
            // looked up by the name T_ComGoodsWayBill.
            DataTable saved = query.SelectComGoodsWayBill(" and WayB_Code='" + first + "'").Tables["T_ComGoodsWayBill"];
            saved.Rows[0]["WayB_GoodsName"] = "J31P-甲改";
            Assert.True(new WayBillDAL().UpdateWayBill(saved));
            Assert.Equal("J31P-甲改", query.SelectComGoodsWayBill(" and WayB_Code='" + first + "'").Tables[0].Rows[0]["WayB_GoodsName"]);
            // The total count read back is still 30, so the update of the goods name left
            // WayB_TotalCout alone.
            Assert.Equal(30m, new ComGoodsServiceCommandDAL().SelelctT_ComGoodsWayBillTallcount(first).Tables[0].Rows[0]["WayB_TotalCout"]);

            Services.PUBLIC.SelectPaginationParameter page = new Services.PUBLIC.SelectPaginationParameter();
            // StrTableName holds a whole select rather than a bare table name, and
            // StrSqlSelectCondition is again a fragment that begins with " and ".
            page.StrTableName = "select WayB_Code, WayB_GoodsName from T_ComGoodsWayBill";
            page.StrDsTablename = "T_ComGoodsWayBill";
            page.StrSqlSelectCondition = " and WayB_GoodsName like 'J31P-%'";
            page.StrOrderField = "WayB_Code";
            page.IntPageSize = 1;
            // With one row per page, ordered by WayB_Code and filtered to the two J31P rows, page
            // 2 holds the code issued second. This assumes later codes sort higher.
            page.IntPageIndex = 2;
            DataTable paged = query.SelectComGoodsWayBillpage(page).Tables["T_ComGoodsWayBill"];
            Assert.Equal(second, paged.Rows[0]["WayB_Code"]);
            // The test expects the returned row's RowError to hold "2".
            Assert.Equal("2", paged.Rows[0].RowError);
        }

        [Fact]
        public void ComGoodsChildCommandsAreNumberedAndCharged()
        {
            DataTable wayBill = Empty("T_ComGoodsWayBill");
            AddRow(wayBill, "WayB_GoodsName", "J31-分单", "WayB_TotalCout", 30m);
            string code = new WayBillDAL().AddWayBill(wayBill);
            ComGoodsServiceCommandDAL commands = new ComGoodsServiceCommandDAL();
            foreach (decimal count in new[] { 10m, 15m })
            {
                // The returned WayB_ChildCode is expected to be a number even before any command
                // exists, because Convert.ToInt32 throws on DBNull. Trace: with no commands it is
                // 0, so next is 1. After the first save it is 1, so next is 2.
                int next = Convert.ToInt32(commands.SelectWayB_ChildCode(code).Tables[0].Rows[0]["WayB_ChildCode"]) + 1;
                DataTable command = Empty("T_ComGoodsServiceCommand");
                AddRow(command, "WayB_Code", code, "WayB_ChildCode", next, "WayB_ComType", "提", "WayB_BeginAreaName", "深圳",
                    "WayB_EndAreaName", next == 1 ? "香港" : "澳门", "WayB_Cout", count);
                Assert.True(commands.UpdateGoodsServiceCommand(command));
            }
            DataTable saved = commands.SelectComGoodsServiceCommand(code).Tables[0];
            Assert.Equal(2, saved.Rows.Count);
            Assert.Equal(2, commands.SelectWayB_ChildCode(code).Tables[0].Rows[0]["WayB_ChildCode"]);
            // Only one command matches the type 提, the origin 深圳 and the destination 香港, so the
            // count is that command's 10 and not the sum of 25.
            Assert.Equal(10m, commands.Selecttallcount(code, "提", "深圳", "香港").Tables[0].Rows[0]["WayB_Cout"]);

            DataTable charges = Empty("T_ComGoodsAdditiveCharge");
            AddRow(charges, "WayB_Code", code, "WayB_FreeCode", "C1", "WayB_FreeMoney", 3m);
            AddRow(charges, "WayB_Code", code, "WayB_FreeCode", "C2", "WayB_FreeMoney", 4m);
            // Both rows are new and carry no Wayb_Seq. The save is expected to number them 1 and 2
            // within the waybill.
            Assert.True(new ComGoodsAdditiveChargeDAL().UpdateComGoodsAdditiveChargeeBill(charges));
            charges = Query("select * from T_ComGoodsAdditiveCharge where WayB_Code='" + code + "' order by Wayb_Seq");
            Assert.Equal(new object[] { 1, 2 }, new[] { charges.Rows[0]["Wayb_Seq"], charges.Rows[1]["Wayb_Seq"] });
            // One deleted row and one edited row go through the same call, so the save must handle
            // both row states. Only C2 is left, now with 6.
            charges.Rows[0].Delete();
            charges.Rows[1]["WayB_FreeMoney"] = 6m;
            Assert.True(new ComGoodsAdditiveChargeDAL().UpdateComGoodsAdditiveChargeeBill(charges));
            charges = Query("select WayB_FreeCode, WayB_FreeMoney from T_ComGoodsAdditiveCharge where WayB_Code='" + code + "'");
            Assert.Equal(new object[] { "C2", 6m }, charges.Rows[0].ItemArray);
            Assert.Equal(1, charges.Rows.Count);
        }

        [Fact]
        public void ValueAddedChargeSeqReachesItsSubOrders()
        {
            DataTable charge = Empty("T_CsPortGoodsAddValueCharge");
            // No WaybSeq is set on the charge, and the save returns the sequence it assigns as a
            // string.
            AddRow(charge, "WayBMainCode", "J35-主单", "FreeCode", "AV", "FreeMoney", 100m);
            DataTable subOrders = Empty("T_CsPortGoodsAddValueSubOrder");
            AddRow(subOrders, "WayB_Code", "J35-主单", "WayB_SubCode", "S1", "WayB_ChildCode", 1);
            AddRow(subOrders, "WayB_Code", "J35-主单", "WayB_SubCode", "S2", "WayB_ChildCode", 2);
            BILLT_CsPortGoodsAddValueCharge bll = new BILLT_CsPortGoodsAddValueCharge();

            string seq = bll.updateT_CsPortGoodsAddValueChargeAndT_CsPortGoodsAddValueSubOrder(Set(charge, subOrders));

            // The sub-orders are expected to carry the charge's new WaybSeq, so both can be found
            // by it.
            Assert.Equal("S1,S2", SubCodes(seq));

            // Modified charge: the new sub-order joins, the removed one goes, the kept one stays.
            DataSet ds = SavedCharge(seq);
            ds.Tables[0].Rows[0]["FreeMoney"] = 120m;
            // Rows are ordered by WayB_SubCode, so this deletes S1 and leaves S2. S3 is added as a
            // new row.
            ds.Tables[1].Rows[0].Delete();
            AddRow(ds.Tables[1], "WayB_Code", "J35-主单", "WayB_SubCode", "S3", "WayB_ChildCode", 3);

            // When the charge row already exists and has been modified, the save is expected to
            // return an empty string rather than a new sequence.
            Assert.Equal("", bll.updateT_CsPortGoodsAddValueChargeAndT_CsPortGoodsAddValueSubOrder(ds));
            Assert.Equal(120m, Query("select FreeMoney from T_CsPortGoodsAddValueCharge where WaybSeq=" + seq).Rows[0][0]);
            Assert.Equal("S2,S3", SubCodes(seq));

            // Unchanged charge: the sub-order changes are still saved.
            ds = SavedCharge(seq);
            // Only sub-orders change here. The charge row is reloaded but not touched, so its
            // state stays unchanged.
            ds.Tables[1].Rows[0].Delete();
            AddRow(ds.Tables[1], "WayB_Code", "J35-主单", "WayB_SubCode", "S4", "WayB_ChildCode", 4);
            bll.updateT_CsPortGoodsAddValueChargeAndT_CsPortGoodsAddValueSubOrder(ds);
            Assert.Equal("S3,S4", SubCodes(seq));

            // No charge row: every changed sub-order is saved, not only a lone one.
            ds = Set(Empty("T_CsPortGoodsAddValueCharge"),
                Query("select * from T_CsPortGoodsAddValueSubOrder where WaybSeq=" + seq + " order by WayB_SubCode"));
            // The sub-order table comes from Query, so it is renamed to the name the save method
            // expects.
            ds.Tables[1].TableName = "T_CsPortGoodsAddValueSubOrder";
            ds.Tables[1].Rows[0].Delete();
            // With no charge row to take the sequence from, the new sub-order carries WaybSeq
            // itself. It is parsed from the returned string.
            AddRow(ds.Tables[1], "WayB_Code", "J35-主单", "WayB_SubCode", "S5", "WayB_ChildCode", 5, "WaybSeq", int.Parse(seq));
            bll.updateT_CsPortGoodsAddValueChargeAndT_CsPortGoodsAddValueSubOrder(ds);
            Assert.Equal("S4,S5", SubCodes(seq));
        }

        /// <summary>
        /// Reloads the saved charge and its sub-orders. The tables are renamed so that the set
        /// looks like the one first passed to the save.
        /// </summary>
        private static DataSet SavedCharge(string seq)
        {
            DataSet ds = Set(Query("select * from T_CsPortGoodsAddValueCharge where WaybSeq=" + seq),
                Query("select * from T_CsPortGoodsAddValueSubOrder where WaybSeq=" + seq + " order by WayB_SubCode"));
            ds.Tables[0].TableName = "T_CsPortGoodsAddValueCharge";
            ds.Tables[1].TableName = "T_CsPortGoodsAddValueSubOrder";
            return ds;
        }

        /// <summary>
        /// Joins the sub-order codes in sorted order with commas, for example "S1,S2", and returns
        /// "" when there are none. This gives one string that can be compared.
        /// </summary>
        private static string SubCodes(string seq)
        {
            DataTable dt = Query("select WayB_SubCode from T_CsPortGoodsAddValueSubOrder where WaybSeq=" + seq + " order by WayB_SubCode");
            string codes = "";
            foreach (DataRow row in dt.Rows)
                codes += (codes == "" ? "" : ",") + row[0];
            return codes;
        }

        /// <summary>
        /// Builds one POD main row (Plt 2) and one detail line per goods name, each with Count 5.
        /// An empty name gives a line the tests expect to be refused. The er_out column is not in
        /// the database schema but is added here, and again on the update path.
        /// </summary>
        private static DataSet Pod(string shipper, params string[] goods)
        {
            DataTable main = Empty("T_CsPortGoodsPODMain");
            AddRow(main, "ShipperCompany", shipper, "Plt", 2m);
            DataTable detail = Empty("T_CsPortGoodsPODDetail");
            detail.Columns.Add("er_out", typeof(string));
            foreach (string name in goods)
                AddRow(detail, "GoodsName", name, "Count", 5m);
            return Set(main, detail);
        }

        [Fact]
        public void PodSheetIsAddedWithItsDetailsAndUpdated()
        {
            BLLT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail bll = new BLLT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail();
            string msg = "";
            // msg is passed by reference. On success it stays empty, and the returned code is
            // "POD" followed by six digits.
            string code = bll.AddT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail(Pod("J36-货主", "手机", "电脑"), ref msg);

            Assert.Equal("", msg);
            Assert.Matches("^POD[0-9]{6}$", code);
            DALT_CsPortGoodsPODMain dal = new DALT_CsPortGoodsPODMain();
            Assert.Equal("J36-货主", dal.GetT_CsPortGoodsPODMain(" and PODCode='" + code + "'").Tables[0].Rows[0]["ShipperCompany"]);
            DataTable details = dal.GetV_T_CsPortGoodsPODDetail(" and PODCode='" + code + "' order by Seq").Tables["V_T_CsPortGoodsPODDetail"];
            // The view adds the main sheet's ShipperCompany to each detail line. Line Seq
            // numbering starts at 0 here, unlike the charges, which start at 1.
            Assert.Equal(new object[] { "手机", 0, "J36-货主" }, new[] { details.Rows[0]["GoodsName"], details.Rows[0]["Seq"], details.Rows[0]["ShipperCompany"] });
            Assert.Equal("电脑", details.Rows[1]["GoodsName"]);

            // Update: one line changed, one line added; every line is kept.
            DataSet ds = Set(dal.GetT_CsPortGoodsPODMain(" and PODCode='" + code + "'").Tables[0].Copy(),
                dal.GetT_CsPortGoodsPODDetail(" and PODCode='" + code + "' order by Seq").Tables[0].Copy());
            // The tables above are copies because they already belong to the DAL's DataSets.
            // er_out is added again so that the update gets the same columns as the add.
            ds.Tables["T_CsPortGoodsPODDetail"].Columns.Add("er_out", typeof(string));
            ds.Tables["T_CsPortGoodsPODMain"].Rows[0]["Plt"] = 3m;
            ds.Tables["T_CsPortGoodsPODDetail"].Rows[1]["Count"] = 7m;
            // The new line has no PODCode or Seq. The update is expected to attach it to the sheet
            // as a third line, after the edited 电脑 line.
            AddRow(ds.Tables["T_CsPortGoodsPODDetail"], "GoodsName", "相机", "Count", 1m);

            Assert.True(bll.UpdateT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail(ds, ref msg));
            Assert.Equal("", msg);
            Assert.Equal(3m, dal.GetT_CsPortGoodsPODMain(" and PODCode='" + code + "'").Tables[0].Rows[0]["Plt"]);
            details = dal.GetT_CsPortGoodsPODDetail(" and PODCode='" + code + "' order by Seq").Tables[0];
            Assert.Equal(3, details.Rows.Count);
            Assert.Equal(new object[] { "电脑", 7m }, new[] { details.Rows[1]["GoodsName"], details.Rows[1]["Count"] });
            Assert.Equal("相机", details.Rows[2]["GoodsName"]);

            Services.PUBLIC.SelectPaginationParameter page = new Services.PUBLIC.SelectPaginationParameter();
            page.StrTableName = "select * from T_CsPortGoodsPODMain";
            page.StrDsTablename = "T_CsPortGoodsPODMain";
            page.StrSqlSelectCondition = " and PODCode='" + code + "'";
            Assert.Equal("J36-货主", dal.GetT_CsPortGoodsPODMainByPage(page).Tables["T_CsPortGoodsPODMain"].Rows[0]["ShipperCompany"]);
            // The delete returns its row count, which is 1 for the single main row of this sheet.
            Assert.Equal(1, dal.DeleteT_CsPortGoodsPODMain(code));
            Assert.Equal(0, dal.GetT_CsPortGoodsPODMain(" and PODCode='" + code + "'").Tables[0].Rows.Count);
        }

        [Fact]
        public void PodLineMessageRollsTheSheetBack()
        {
            BLLT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail bll = new BLLT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail();
            string msg = "";
            // The second line has an empty goods name. The test expects a message mentioning 品名,
            // an empty code and no main row, so the first line and the main row are not kept.
            string code = bll.AddT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail(Pod("J36-无品名", "手机", ""), ref msg);

            Assert.Contains("品名", msg);
            Assert.Equal("", code);
            Assert.Equal(0, Query("select * from T_CsPortGoodsPODMain where ShipperCompany='J36-无品名'").Rows.Count);

            msg = "";
            code = bll.AddT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail(Pod("J36-改错", "手机"), ref msg);
            DataSet ds = Pod("J36-改错", "");
            // The fresh main row is swapped for the saved one, so the update targets the existing
            // sheet. It is copied because it belongs to another set.
            ds.Tables.Remove("T_CsPortGoodsPODMain");
            ds.Tables.Add(new DALT_CsPortGoodsPODMain().GetT_CsPortGoodsPODMain(" and PODCode='" + code + "'").Tables[0].Copy());
            // Updating with a nameless line is expected to return false with a message and to
            // leave the saved 手机 line in place.
            Assert.False(bll.UpdateT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail(ds, ref msg));
            Assert.Contains("品名", msg);
            Assert.Equal("手机", Query("select GoodsName from T_CsPortGoodsPODDetail where PODCode='" + code + "'").Rows[0][0]);

            DataSet failing = Pod("J36-出错", "手机");
            failing.Tables["T_CsPortGoodsPODDetail"].Columns.Remove("Count");
            failing.Tables["T_CsPortGoodsPODDetail"].Columns.Add("Count", typeof(string)).DefaultValue = "x";
            // Count becomes a string column holding text that is not a number. The insert should
            // then fail inside the database and raise SqlException, rather than be refused with a
            // message.
            failing.Tables["T_CsPortGoodsPODDetail"].Rows[0]["Count"] = "五";
            msg = "";
            Assert.Throws<SqlException>(() => bll.AddT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail(failing, ref msg));
            // The main row written before the failing detail must not survive.
            Assert.Equal(0, Query("select * from T_CsPortGoodsPODMain where ShipperCompany='J36-出错'").Rows.Count);
        }

        [Fact]
        public void DispatchPrintDataFollowsTheDispatchingCode()
        {
            DataTable wayBill = Empty("T_WayBill");
            AddRow(wayBill, "WayB_GoodsName", "J31-打印");
            string code = new CsPortWayBillBLL_NEW().AddT_WayBill(Set(wayBill));
            DataTable lines = Empty("T_WayBillDetail");
            AddRow(lines, "WayB_Code", code, "WayB_ChildCode", 1, "WayB_Seq", 1, "WayB_GoodsName", "鞋");
            new CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW().DetailADD(lines);
            DataTable tp = Empty("T_WayBillCommand_TP");
            // The TP row links the waybill to the dispatching code J31-D1, and the vehicle row
            // inserted next uses the same code.
            AddRow(tp, "DispatchingCode", "J31-D1", "WayB_Code", code, "TP_Type", "派");
            new DALWayBillCommand_TP().UpdateWayBillCommand_TP_ADD(tp);
            Exec("insert into T_trafficRegisterVehicleInfo (DispatchingCode) values ('J31-D1')");

            // The print data is read only by dispatching code. It reaches the waybill and its
            // detail lines through the TP row.
            DataSet print = new ComGoodsWayBillDAL().SelectReportHandoverMain_Order("J31-D1");

            // The result sets are found by their names, Table1 to Table5, and Table2 is expected
            // to be empty for this data.
            Assert.Equal(1, print.Tables["Table1"].Rows.Count);
            Assert.Equal(0, print.Tables["Table2"].Rows.Count);
            Assert.Equal("派", print.Tables["Table3"].Rows[0]["TP_Type"]);
            Assert.Equal("J31-打印", print.Tables["Table4"].Rows[0]["WayB_GoodsName"]);
            Assert.Equal("鞋", print.Tables["Table5"].Rows[0]["WayB_GoodsName"]);
        }
    }
}
