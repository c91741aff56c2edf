/*
 * Drives the port service and transport command data-access and business classes against the
 * shared test database. It covers old-schema commands with their detail lines, new-schema commands
 * that also write '提' and '派' rows, dispatch bills that stamp a bill code onto those rows, the
 * three customer booking tables, and a set of lookup pickers. Most tests build typed tables with
 * the Db helpers Empty, AddRow and Set, save them through the class under test, then read them
 * back with Query or the class's own select methods. Keys carry a per-area prefix such as J32- or
 * J37-, which keeps each test's rows apart in the shared database collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.DAL.OrderBill;
using Xunit;
using static Services.DAL.Tests.Db;
using static Services.DAL.Tests.PortWayBillTests;

namespace Services.DAL.Tests
{
    /// <summary>
    /// Service and transport commands with their lines, pick/deliver dispatch bills,
    /// customer bookings.
    /// </summary>
    [Collection("Database")]
    public class PortCommandTests
    {
        /// <summary>
        /// Saves a new old-schema command with two lines in one BLL call, then edits that data: it
        /// deletes one line and changes a count on both the other line and the command. Every check
        /// reads the rows back from the database.
        /// </summary>
        [Fact]
        public void OldSchemaCommandAndDetailsAreSavedTogether()
        {
            const string wayBill = "J32-WB1";
            CsPortGoodsServiceTransCommandDAL commands = new CsPortGoodsServiceTransCommandDAL();
            CsPortGoodsServiceTransStockCiqCommandEidtDAL details = new CsPortGoodsServiceTransStockCiqCommandEidtDAL();
            // The next child code is one past what SelectWayB_ChildCode returns. The assert
            // further down expects 1, so the select yields 0 for a way bill that has no commands
            // yet.
            int child = Convert.ToInt32(commands.SelectWayB_ChildCode(wayBill).Tables[0].Rows[0][0]) + 1;
            // seq is the current highest line serial for this child. The two new lines take seq +
            // 1 and seq + 2, and the later serial-number assert expects 2, so seq starts at 0
            // here.
            int seq = Convert.ToInt32(details.SelectWayb_SerialNumber(wayBill, child.ToString()).Tables[0].Rows[0][0]);
            DataTable command = Empty("T_CsPortGoodsServiceTransCommand");
            // The schema comes from T_CsPortGoodsServiceTransCommand, but the table is renamed.
            // Later the loaded command is indexed as T_CsPortGoodsServiceCommand, so the BLL and
            // the command select both use that name.
            command.TableName = "T_CsPortGoodsServiceCommand";
            AddRow(command, "WayB_Code", wayBill, "WayB_ChildCode", child, "WayB_ComType", "提", "WayB_BeginAreaName", "深圳", "WayB_EndAreaName", "香港", "WayB_Cout", 9m);
            DataTable lines = Empty("T_CsPortGoodsServiceTransDetail");
            AddRow(lines, "WayB_Code", wayBill, "WayB_ChildCode", child, "WayB_Seq", seq + 1, "WayB_HSGoodsName", "螺丝", "WayB_Cout", 4m);
            AddRow(lines, "WayB_Code", wayBill, "WayB_ChildCode", child, "WayB_Seq", seq + 2, "WayB_HSGoodsName", "螺母", "WayB_Cout", 5m);
            CsPortGoodsServiceTransCommandBLL bll = new CsPortGoodsServiceTransCommandBLL();

            // Lines and command go in one DataSet. The BLL finds each table by its name, not by
            // its position.
            Assert.True(bll.UpdateCsPortGoodsServiceTransCommandAndDetails(Set(lines, command)));

            Assert.Equal(1, child);
            // SelectTallcount finds the command by way bill, type and begin and end areas. Its
            // WayB_Cout is the 9 saved above.
            Assert.Equal(9m, commands.SelectTallcount(wayBill, "提", "深圳", "香港").Tables[0].Rows[0]["WayB_Cout"]);
            // Each table is copied because a DataTable can belong to only one DataSet. The copies
            // keep their names, so the BLL can find them in the new set.
            DataSet ds = Set(details.SelectCsPortGoodsServiceTransStockCiqCommand(wayBill, "1").Tables[0].Copy(),
                commands.SelectCsPortGoodsServiceTransCommand(wayBill).Tables[0].Copy());
            Assert.Equal(2, Convert.ToInt32(details.SelectWayb_SerialNumber(wayBill, "1").Tables[0].Rows[0][0]));
            // Delete on a loaded row marks it Deleted rather than removing it, so the BLL can
            // issue a delete. Row 0 is the first line saved. Afterwards the only remaining line is
            // expected to be the second one, with its count changed to 6.
            ds.Tables["T_CsPortGoodsServiceTransDetail"].Rows[0].Delete();
            ds.Tables["T_CsPortGoodsServiceTransDetail"].Rows[1]["WayB_Cout"] = 6m;
            ds.Tables["T_CsPortGoodsServiceCommand"].Rows[0]["WayB_Cout"] = 6m;
            Assert.True(bll.UpdateCsPortGoodsServiceTransCommandAndDetails(ds));
            DataTable saved = details.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere(wayBill, "1").Tables[0];
            Assert.Equal(new object[] { "螺母", 6m }, new[] { saved.Rows[0]["WayB_HSGoodsName"], saved.Rows[0]["WayB_Cout"] });
            Assert.Equal(1, saved.Rows.Count);
            Assert.Equal(6m, commands.SelectTallcount(wayBill, "提", "深圳", "香港").Tables[0].Rows[0]["WayB_Cout"]);
        }

        /// <summary>
        /// The command's WayB_Cout column is swapped for a string holding a non-numeric value, so
        /// the database rejects the command. No J32-WB2 detail line may remain afterwards, which
        /// shows that lines and command are written as one unit that rolls back together.
        /// </summary>
        [Fact]
        public void OldSchemaFailingCommandRollsBackTheDetails()
        {
            DataTable command = Empty("T_CsPortGoodsServiceTransCommand");
            command.TableName = "T_CsPortGoodsServiceCommand";
            // Removing the column and adding it back is how its type changes from decimal to
            // string, because a DataColumn's type cannot change once the table holds data.
            command.Columns.Remove("WayB_Cout");
            command.Columns.Add("WayB_Cout", typeof(string));
            AddRow(command, "WayB_Code", "J32-WB2", "WayB_ChildCode", 1, "WayB_Cout", "九");
            DataTable lines = Empty("T_CsPortGoodsServiceTransDetail");
            AddRow(lines, "WayB_Code", "J32-WB2", "WayB_ChildCode", 1, "WayB_Seq", 1);

            Assert.Throws<SqlException>(() => new CsPortGoodsServiceTransCommandBLL().UpdateCsPortGoodsServiceTransCommandAndDetails(Set(lines, command)));
            Assert.Equal(0, Query("select * from T_CsPortGoodsServiceTransDetail where WayB_Code='J32-WB2'").Rows.Count);
        }

        /// <summary>
        /// Adds one line and deletes it again through each detail DAL without a command. The old
        /// DAL uses T_CsPortGoodsServiceTransDetail with WayB_HSGoodsName, and the _NEW DAL uses
        /// T_WayBillDetail with WayB_GoodsName.
        /// </summary>
        [Fact]
        public void DetailLinesAreAddedAndDeletedOnTheirOwn()
        {
            CsPortGoodsServiceTransStockCiqCommandEidtDAL oldDal = new CsPortGoodsServiceTransStockCiqCommandEidtDAL();
            DataTable lines = Empty("T_CsPortGoodsServiceTransDetail");
            AddRow(lines, "WayB_Code", "J32-WB3", "WayB_ChildCode", 1, "WayB_Seq", 1, "WayB_HSGoodsName", "垫片");
            Assert.True(oldDal.DetailADD(lines));
            // The line is reloaded from the database, so the row deleted next carries the stored
            // key values that DetailDelete needs.
            lines = oldDal.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere("J32-WB3", "1").Tables[0];
            Assert.Equal("垫片", lines.Rows[0]["WayB_HSGoodsName"]);
            lines.Rows[0].Delete();
            Assert.True(oldDal.DetailDelete(lines));
            Assert.Equal(0, oldDal.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere("J32-WB3", "1").Tables[0].Rows.Count);

            CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW newDal = new CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW();
            lines = Empty("T_WayBillDetail");
            AddRow(lines, "WayB_Code", "J33-WB3", "WayB_ChildCode", 1, "WayB_Seq", 1, "WayB_GoodsName", "垫片");
            Assert.True(newDal.DetailADD(lines));
            lines = newDal.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere("J33-WB3", "1").Tables[0];
            Assert.Equal("垫片", lines.Rows[0]["WayB_GoodsName"]);
            lines.Rows[0].Delete();
            Assert.True(newDal.DetailDelete(lines));
            Assert.Equal(0, newDal.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere("J33-WB3", "1").Tables[0].Rows.Count);
        }

        /// <summary>
        /// AddT_WayBill returns the generated way bill code, and the command is then attached to
        /// it. The '提' row is filled from the way bill's pick-up fields, and the '派' row from the
        /// command's WayB_Chk* delivery fields.
        /// </summary>
        [Fact]
        public void NewSchemaCommandWritesItsPickAndDeliverRows()
        {
            DataTable wayBill = Empty("T_WayBill");
            // WayB_PickUpPerson is left blank on purpose. The saved '提' row is expected to take
            // TP_Person from WayB_ShipperPerson instead.
            AddRow(wayBill, "WayB_PickUpAddress", "J33-提货地址", "WayB_PickUpTime", new DateTime(2026, 4, 1, 9, 0, 0),
                "WayB_PickUpPerson", "", "WayB_ShipperPerson", "张三", "WayB_PickUpTel", "138");
            string code = new CsPortWayBillBLL_NEW().AddT_WayBill(Set(wayBill));
            CsPortGoodsServiceTransCommandDAL_NEW commands = new CsPortGoodsServiceTransCommandDAL_NEW();
            int child = Convert.ToInt32(commands.SelectWayB_ChildCode(code).Tables[0].Rows[0][0]) + 1;
            DataTable command = Empty("T_WayBillCommand");
            AddRow(command, "WayB_Code", code, "WayB_ChildCode", child, "WayB_BalanceCust", "结算客户", "WayB_ChkAddress", "J33-送货地址",
                "WayB_ChkTime", new DateTime(2026, 4, 2), "Wayb_ChkPerson", "李四", "WayB_ChkTel", "139", "BlbeginCity", "深圳");
            DataTable lines = Empty("T_WayBillDetail");
            // The lines are added with WayB_Seq 2 before 1. The read-back expects them in serial
            // order, with the Seq 1 goods first.
            AddRow(lines, "WayB_Code", code, "WayB_ChildCode", child, "WayB_Seq", 2, "WayB_GoodsName", "鞋");
            AddRow(lines, "WayB_Code", code, "WayB_ChildCode", child, "WayB_Seq", 1, "WayB_GoodsName", "帽");
            // The rows carry only TP_Type. The assert further down shows the BLL filling in
            // address, time, person, phone, child code and balance customer for each one.
            DataTable tp = Empty("T_WayBillCommand_TP");
            AddRow(tp, "TP_Type", "提");
            AddRow(tp, "TP_Type", "派");
            CsPortGoodsServiceTransCommandBLL_NEW bll = new CsPortGoodsServiceTransCommandBLL_NEW();

            Assert.True(bll.UpdateCsPortGoodsServiceTransCommandAndDetails(Set(lines, command, tp)));

            // Ordering by ID returns the rows in insertion order, '提' then '派', matching the order
            // of the tp rows above.
            DataTable saved = Query("select * from T_WayBillCommand_TP where WayB_Code='" + code + "' order by ID");
            Assert.Equal(new object[] { "提", "J33-提货地址", new DateTime(2026, 4, 1, 9, 0, 0), "张三", "138", "待回写01", child, "结算客户" },
                new[] { saved.Rows[0]["TP_Type"], saved.Rows[0]["TP_Address"], saved.Rows[0]["TP_Time"], saved.Rows[0]["TP_Person"],
                    saved.Rows[0]["TP_Tel"], saved.Rows[0]["WayB_OrderCode"], saved.Rows[0]["WayB_ChildCode"], saved.Rows[0]["WayB_BalanceCust"] });
            Assert.Equal(new object[] { "派", "J33-送货地址", "李四", "139" },
                new[] { saved.Rows[1]["TP_Type"], saved.Rows[1]["TP_Address"], saved.Rows[1]["TP_Person"], saved.Rows[1]["TP_Tel"] });
            DataTable savedLines = new CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW().SelectCsPortGoodsServiceTransStockCiqCommand(code, child.ToString()).Tables["T_WayBillDetail"];
            Assert.Equal(new object[] { "帽", "鞋" }, new[] { savedLines.Rows[0]["WayB_GoodsName"], savedLines.Rows[1]["WayB_GoodsName"] });

            // A command of an order: no pick/deliver rows; its balance path falls back on the order's cities.
            Exec("insert into T_orderMain (OrderCode, BlbeginCity, BltransferCity, Blendcity) values ('J33-O1', '广州', '香港', '东莞')");
            command = Empty("T_WayBillCommand");
            // A command with WayB_OrderCode set and an empty TP table adds no new pick or deliver
            // rows, so the count stays at the 2 written before.
            AddRow(command, "WayB_Code", code, "WayB_ChildCode", child + 1, "WayB_OrderCode", "J33-O1", "BlbeginCity", "深圳");
            Assert.True(bll.UpdateCsPortGoodsServiceTransCommandAndDetails(Set(Empty("T_WayBillDetail"), command, Empty("T_WayBillCommand_TP"))));
            Assert.Equal(2, Query("select * from T_WayBillCommand_TP where WayB_Code='" + code + "'").Rows.Count);
            DataTable withOrder = commands.SelectCsPortGoodsServiceTransCommand(code).Tables["T_WayBillCommand"];
            // The balance path joins the command's BlbeginCity with the order's transfer and end
            // cities. The order's own begin city is not used: the path is 深圳 from the command,
            // then 香港 and 东莞 from T_orderMain.
            Assert.Equal("深圳->香港->东莞", withOrder.Rows[0]["BalancePath"]);
        }

        /// <summary>
        /// Inserts a single pick or deliver row and returns its new ID as a string. Callers splice
        /// that ID into "ID in (...)" and "ID=" filters.
        /// </summary>
        private static string NewTp(string wayBill, string type)
        {
            DataTable tp = Empty("T_WayBillCommand_TP");
            AddRow(tp, "WayB_Code", wayBill, "TP_Type", type);
            return new DALWayBillCommand_TP().UpdateWayBillCommand_TP_ADD(tp);
        }

        /// <summary>
        /// Builds the dispatch-bill input: a short-transfer header row plus the chosen rows from
        /// the V_T_WayBillCommand_TP view. ids is a comma-separated ID list spliced into the SQL.
        /// </summary>
        private static DataSet DispatchBill(string kind, string ids)
        {
            DataTable main = Empty("T_ShortTransShipMain");
            AddRow(main, "DC_KindName", kind, "DC_StartPlaceName", "深圳");
            DataTable tp = Query("select * from V_T_WayBillCommand_TP where ID in (" + ids + ")");
            // The DAL and the failure test both look the view rows up by this table name, so it
            // has to be set on the Query result.
            tp.TableName = "V_T_WayBillCommand_TP";
            return Set(main, tp);
        }

        /// <summary>
        /// A new dispatch bill gets a code of "TP" plus six digits. That code is written to the
        /// short-transfer header and to both command rows it covers. The test then changes one
        /// row's bill code by hand and deletes that same row through the plain row update.
        /// </summary>
        [Fact]
        public void DispatchBillCodeReachesTheShortTransferAndTheCommands()
        {
            string first = NewTp("J34-WB", "提"), second = NewTp("J34-WB", "派");

            string bill = new DALWayBillCommandTPDC().UpdateWayBillCommandTPDC(DispatchBill("J34-厢式车", first + "," + second));

            // The pattern allows exactly six digits after TP.
            Assert.Matches("^TP[0-9]{6}$", bill);
            Assert.Equal("J34-厢式车", Query("select DC_KindName from T_ShortTransShipMain where BillCode='" + bill + "'").Rows[0][0]);
            Assert.Equal(2, Query("select * from T_WayBillCommand_TP where BillCode='" + bill + "'").Rows.Count);

            // Only ID and BillCode are loaded, which is enough for the bill-code update to find
            // the row and set its new value.
            DataTable one = Query("select ID, BillCode from V_T_WayBillCommand_TP where ID=" + second);
            one.Rows[0]["BillCode"] = "J34-手工";
            Assert.True(new DALWayBillCommandTP_BillCode().UpdateWayBillCommandTP_BillCode(one));
            DataTable rows = Query("select * from T_WayBillCommand_TP where ID in (" + first + "," + second + ") order by ID");
            rows.Rows[0]["TP_Remark"] = "改";
            rows.Rows[1].Delete();
            // One table carries both a modified row and a deleted row. The update applies both,
            // leaving only the first row, which keeps the generated bill code and the new remark.
            Assert.True(new DALWayBillCommand_TP().UpdateWayBillCommand_TP(rows));
            rows = Query("select BillCode, TP_Remark from T_WayBillCommand_TP where ID in (" + first + "," + second + ")");
            Assert.Equal(new object[] { bill, "改" }, rows.Rows[0].ItemArray);
            Assert.Equal(1, rows.Rows.Count);
        }

        /// <summary>
        /// The second view row points at ID -1, which matches no command row. The save is expected
        /// to fail with the asserted message and to leave neither the header nor the bill code on
        /// the real row, so all writes share one transaction.
        /// </summary>
        [Fact]
        public void DispatchBillForAMissingCommandLeavesNothing()
        {
            string id = NewTp("J34-WB2", "提");
            DataSet ds = DispatchBill("J34-失败", id);
            // ImportRow copies the row along with its values and state, so the copy differs from
            // the original only in the ID set next.
            ds.Tables["V_T_WayBillCommand_TP"].ImportRow(ds.Tables["V_T_WayBillCommand_TP"].Rows[0]);
            ds.Tables["V_T_WayBillCommand_TP"].Rows[1]["ID"] = -1;

            Exception ex = Assert.ThrowsAny<Exception>(() => new DALWayBillCommandTPDC().UpdateWayBillCommandTPDC(ds));
            Assert.Equal("保存失败。", ex.Message);
            Assert.Equal(0, Query("select * from T_ShortTransShipMain where DC_KindName='J34-失败'").Rows.Count);
            Assert.Equal(DBNull.Value, Query("select BillCode from T_WayBillCommand_TP where ID=" + id).Rows[0][0]);
        }

        /// <summary>
        /// A one-row booking table (every number 0 unless given), as the booking DALs take it.
        /// </summary>
        private static DataSet Booking(string table, params object[] values)
        {
            DataTable dt = Empty(table);
            // AddRow returns the new row. The loop then runs over that row only, so values given
            // in the arguments are kept.
            DataRow row = AddRow(dt, values);
            foreach (DataColumn column in dt.Columns)
                if (row.IsNull(column) && column.DataType != typeof(string))
                    row[column] = 0;
            return Set(dt);
        }

        /// <summary>
        /// Saves two bookings, one through Add and one through AddByProc, then updates each one the
        /// same two ways. It checks a read by filter and a paged read, then deletes both and
        /// expects a second delete to return false.
        /// </summary>
        [Fact]
        public void BookingIsSavedReadPagedAndDeleted()
        {
            DAL_TB_CustBookingInfo.Add(Booking("TB_CustBookingInfo", "BK_NO", "J37-B1", "BK_ShipperName", "甲公司", "BK_TOT_QTY", 5m));
            DAL_TB_CustBookingInfo.AddByProc(Booking("TB_CustBookingInfo", "BK_NO", "J37-B2", "BK_ShipperName", "乙公司", "BK_TOT_QTY", 6m));
            Assert.True(DAL_TB_CustBookingInfo.Exists("J37-B1"));
            Assert.True(DAL_TB_CustBookingInfo.Update(Booking("TB_CustBookingInfo", "BK_NO", "J37-B1", "BK_ShipperName", "甲公司改", "BK_TOT_QTY", 7m)));
            Assert.True(DAL_TB_CustBookingInfo.UpdateByProc(Booking("TB_CustBookingInfo", "BK_NO", "J37-B2", "BK_ShipperName", "乙公司改", "BK_TOT_QTY", 8m)));

            // GetList takes a bare filter without a leading "and", while GetListByPage below
            // expects one.
            DataRow first = DAL_TB_CustBookingInfo.GetList("BK_NO='J37-B1'").Tables["TB_CustBookingInfo"].Rows[0];
            Assert.Equal(new object[] { "甲公司改", 7m }, new[] { first["BK_ShipperName"], first["BK_TOT_QTY"] });
            // GetListByPage takes the filter, the sort column, the page number, the page size and
            // the column list. Sorted by BK_NO with one row per page, page 2 holds J37-B2,
            // returned with just the two asked-for columns.
            DataTable page = DAL_TB_CustBookingInfo.GetListByPage(" and BK_NO like 'J37-B%'", "BK_NO", 2, 1, "BK_NO, BK_ShipperName").Tables[0];
            Assert.Equal(new object[] { "J37-B2", "乙公司改" }, page.Rows[0].ItemArray);

            Assert.True(DAL_TB_CustBookingInfo.Delete("J37-B1"));
            Assert.True(DAL_TB_CustBookingInfo.DeleteByProc("J37-B2"));
            Assert.False(DAL_TB_CustBookingInfo.Exists("J37-B2"));
            Assert.False(DAL_TB_CustBookingInfo.Delete("J37-B2"));
        }

        /// <summary>
        /// Booking lines and packing rows are keyed by BK_NO plus a line number: BK_LINENO for
        /// details and BK_Line for packing. Updating one line must leave its sibling unchanged.
        /// </summary>
        [Fact]
        public void BookingLineUpdateChangesOnlyThatLine()
        {
            DAL_TB_CustBookingDetail.Add(Booking("TB_CustBookingDetail", "BK_NO", "J37-D", "BK_LINENO", 1, "BK_ITM_NAME", "鞋", "BK_ITM_QTY", 1m));
            DAL_TB_CustBookingDetail.AddByProc(Booking("TB_CustBookingDetail", "BK_NO", "J37-D", "BK_LINENO", 2, "BK_ITM_NAME", "帽", "BK_ITM_QTY", 2m));
            Assert.True(DAL_TB_CustBookingDetail.Update(Booking("TB_CustBookingDetail", "BK_NO", "J37-D", "BK_LINENO", 2, "BK_ITM_NAME", "帽子", "BK_ITM_QTY", 3.5m)));
            DataTable lines = DAL_TB_CustBookingDetail.GetListByPage(" and BK_NO='J37-D'", "BK_LINENO", 1, 10, "").Tables[0];
            Assert.Equal(new object[] { "鞋", 1m, "帽子", 3.5m }, new[] { lines.Rows[0]["BK_ITM_NAME"], lines.Rows[0]["BK_ITM_QTY"], lines.Rows[1]["BK_ITM_NAME"], lines.Rows[1]["BK_ITM_QTY"] });
            Assert.True(DAL_TB_CustBookingDetail.UpdateByProc(Booking("TB_CustBookingDetail", "BK_NO", "J37-D", "BK_LINENO", 1, "BK_ITM_NAME", "鞋子")));
            Assert.Equal("帽子", DAL_TB_CustBookingDetail.GetList("BK_NO='J37-D' and BK_LINENO=2").Tables[0].Rows[0]["BK_ITM_NAME"]);

            DAL_TB_CustBookingPacking.Add(Booking("TB_CustBookingPacking", "BK_NO", "J37-P", "BK_Line", 1, "BK_PK_TYPE", "木箱", "BK_PK_QTY", 1m));
            DAL_TB_CustBookingPacking.AddByProc(Booking("TB_CustBookingPacking", "BK_NO", "J37-P", "BK_Line", 2, "BK_PK_TYPE", "纸箱", "BK_PK_QTY", 2m));
            Assert.True(DAL_TB_CustBookingPacking.Update(Booking("TB_CustBookingPacking", "BK_NO", "J37-P", "BK_Line", 2, "BK_PK_TYPE", "托盘", "BK_PK_QTY", 4m)));
            Assert.True(DAL_TB_CustBookingPacking.UpdateByProc(Booking("TB_CustBookingPacking", "BK_NO", "J37-P", "BK_Line", 1, "BK_PK_TYPE", "铁箱", "BK_PK_QTY", 1m)));
            DataTable packing = DAL_TB_CustBookingPacking.GetList("BK_NO='J37-P' order by BK_Line").Tables[0];
            Assert.Equal(new object[] { "铁箱", "托盘" }, new[] { packing.Rows[0]["BK_PK_TYPE"], packing.Rows[1]["BK_PK_TYPE"] });

            // Both deletes take only BK_NO, so each removes every line of that booking. Exists is
            // then false for both tables.
            Assert.True(DAL_TB_CustBookingDetail.DeleteByProc("J37-D"));
            Assert.True(DAL_TB_CustBookingPacking.Delete("J37-P"));
            Assert.False(DAL_TB_CustBookingDetail.Exists("J37-D") || DAL_TB_CustBookingPacking.Exists("J37-P"));
        }

        /// <summary>
        /// The quantity columns are set back to DBNull after Booking has zeroed them. Each Add must
        /// still store a row with a null quantity.
        /// </summary>
        [Fact]
        public void BookingWithABlankNumberIsSaved()
        {
            DataSet info = Booking("TB_CustBookingInfo", "BK_NO", "J37-N");
            DataSet line = Booking("TB_CustBookingDetail", "BK_NO", "J37-N", "BK_LINENO", 1);
            DataSet packing = Booking("TB_CustBookingPacking", "BK_NO", "J37-N", "BK_Line", 1);
            // One chained assignment sets all three quantity cells to DBNull.
            info.Tables[0].Rows[0]["BK_TOT_QTY"] = line.Tables[0].Rows[0]["BK_ITM_QTY"] = packing.Tables[0].Rows[0]["BK_PK_QTY"] = DBNull.Value;
            DAL_TB_CustBookingInfo.Add(info);
            DAL_TB_CustBookingDetail.Add(line);
            DAL_TB_CustBookingPacking.Add(packing);
            Assert.True(DAL_TB_CustBookingInfo.Exists("J37-N") && DAL_TB_CustBookingDetail.Exists("J37-N") && DAL_TB_CustBookingPacking.Exists("J37-N"));
        }

        /// <summary>
        /// Seeds three stock rows for one instruction: (unlocked, Seq 2, 5 pieces), (locked, Seq 1,
        /// 3 pieces) and (unlocked, Seq 3, 0 pieces). Each picker is expected to return a different
        /// subset of them. Base-data pickers get their own seed rows, and some are only checked for
        /// a table of the right name.
        /// </summary>
        [Fact]
        public void PickersReadStockPlacesAndCiqCodes()
        {
            Exec("insert into T_warehouseStock (StorageCode, Locked, Seq, Piece) values ('J32-WI', 'N', 2, 5), ('J32-WI', 'Y', 1, 3), ('J32-WI', 'N', 3, 0);"
                + "insert into T_warehouseInstructions (WarehouseInstructionsCode, OrderCode) values ('J32-WI', 'J32-O');"
                + "insert into T_warehouseInstructionsState (WarehouseInstructionsCode) values ('J32-WI');"
                + "insert into T_baseCIQ_GoodsInfo (CIQGoodsCode, CIQGoodsName, BooksNumeber) values ('J32-G', '螺丝', 'J32-B');"
                + "insert into T_baseWare_GoodsPlace (Parent_Code, Position_Name) values ('0', 'J32-一号库'), ('J32-一号库', 'J32-A区')");
            CsPortGoodsServiceTransCommandDAL oldDal = new CsPortGoodsServiceTransCommandDAL();
            CsPortGoodsServiceTransCommandDAL_NEW newDal = new CsPortGoodsServiceTransCommandDAL_NEW();

            // The old picker returns Seq 2 first, and the new one returns only a single row. Of
            // the three rows, only Seq 2 is both unlocked and holding pieces.
            Assert.Equal(2, oldDal.Selecthousedetial(" and StorageCode='J32-WI'").Tables["T_housedetials"].Rows[0]["Seq"]);
            Assert.Equal(1, newDal.Selecthousedetial(" and StorageCode='J32-WI'").Tables[0].Rows.Count);
            DataTable inTransit = oldDal.SelecthousedetialZaiTu(" and StorageCode='J32-WI'").Tables[0];
            // The in-transit picker returns Seq 1 then Seq 2. These are the two rows holding
            // pieces, locked or not, in Seq order, and the empty Seq 3 row is left out.
            Assert.Equal(new object[] { 1, 2 }, new[] { inTransit.Rows[0]["Seq"], inTransit.Rows[1]["Seq"] });
            Assert.Equal(3, newDal.SelectT_warehouseStock(" and StorageCode='J32-WI'").Tables[0].Rows.Count);
            Assert.Equal(1, oldDal.Selectordercode("J32-O").Tables["T_ordercoder"].Rows.Count);
            // Three rows come back for the order J32-O, one for each stock row under its
            // instruction.
            Assert.Equal(3, newDal.Selelctouthosesate("J32-O").Tables["T_outhosestate"].Rows.Count);
            // The parent code '0' makes J32-一号库 a top-level place, and it is the first row
            // matched.
            Assert.Equal("J32-一号库", oldDal.Selelcthouse(" and Position_Name like 'J32-%'").Tables[0].Rows[0]["Position_Name"]);
            Assert.Equal("螺丝", newDal.SelectT_baseCIQ_GoodsInfo("CIQGoodsCode='J32-G'").Tables[0].Rows[0]["CIQGoodsName"]);
            Assert.Equal("J32-B", new CsPortGoodsServiceTransStockCiqCommandEidtDAL().SelectBooksNumeber(" and CIQGoodsCode='J32-G'").Tables[0].Rows[0]["BooksNumeber"]);
            Assert.NotNull(oldDal.SelectbaseCIQ_Country(" and 1=1").Tables["T_baseCIQ_Country"]);
            Assert.NotNull(newDal.SelectT_baseCIQ_SaleMode("").Tables["T_baseCIQ_SaleMode"]);
            Assert.NotNull(new CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW().SelectT_baseWare_PlaceType("").Tables["T_baseWare_PlaceType"]);
        }
    }
}
