/*
 * Shared helpers and tests of the transport register: contact sheets saved through
 * ContactVehicleBLL_NEW and the ContactVehicleDAL variants, the register log that pairs first and
 * second legs, fee allocation, and dispatch signs. Schema and Add build empty DataTables with a
 * live table's columns and add rows to them. ContactSheet, Charges and Sign build the multi-table
 * DataSets each save takes, sometimes renaming a table away from the database table it was copied
 * from. Query, Exec and Scalar come from Db and take @p0-style arguments. Several tests make a
 * save fail and then check that none of its tables kept a row.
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
    /// Transport area. Shared helpers, and the tests of contact sheets, the register log, fees and signs;
    /// the bills and payments are in TransportTests.BillsAndPayments.cs.
    /// </summary>
    [Collection("Database")]
    public partial class TransportTests
    {
        /// <summary>
        /// Runs sql with args bound as @p0, @p1, ... and returns its first result set.
        /// </summary>

        /// <summary>
        /// An empty table with the columns of a database table, as a caller fills it before adding rows.
        /// </summary>
        internal static DataTable Schema(string table, string name)
        {
            // where 1=0 returns no rows but the full column set, so the caller gets an empty table
            // typed like the database table. It is then renamed, e.g.
            // T_trafficRegisterVehicleInfoDetails becomes V_Traffic_RegisterVehicleInfoDetails.
            DataTable dt = Query("select * from " + table + " where 1=0");
            dt.TableName = name;
            return dt;
        }

        /// <summary>
        /// Adds a row set from name/value pairs.
        /// </summary>
        internal static DataRow Add(DataTable dt, params object[] pairs)
        {
            DataRow row = dt.NewRow();
            // Pairs run name, value, name, value. An odd count leaves the last name without a
            // value, and pairs[i + 1] then throws. A null value is stored as DBNull.Value, as with
            // the null HK_Trans in Charges.
            for (int i = 0; i < pairs.Length; i += 2)
                row[(string)pairs[i]] = pairs[i + 1] ?? DBNull.Value;
            dt.Rows.Add(row);
            return row;
        }

        #region Vehicle contact sheet

        /// <summary>
        /// Header DispatchingCode holds father. With null it stays DBNull and the save assigns a
        /// new code. With a code and isTranship Y, the tests show the sheet still gets its own code
        /// plus a relation row to the father.
        /// </summary>
        private static DataSet ContactSheet(string remark, string father, string isTranship, string isCityDisp, int details, params object[] more)
        {
            DataSet ds = new DataSet();
            DataTable head = Schema("T_trafficRegisterVehicleInfo", "T_trafficRegisterVehicleInfo");
            ds.Tables.Add(head);
            Add(head, "DispatchingCode", father, "Remark", remark, "OperationType", "出口接驳", "IsTranship", isTranship,
                "NeedTranship", "N", "IsCityDisp", isCityDisp, "Operation_Company_Code", "J38C", "RecordDate", new DateTime(2026, 3, 1));
            // Extra name/value pairs are set after the defaults, so they override them, e.g.
            // NeedTranship Y or another Operation_Company_Code. Unlike Add, null is not mapped
            // here.
            for (int i = 0; i < more.Length; i += 2)
                head.Rows[0][(string)more[i]] = more[i + 1];
            DataTable lines = Schema("T_trafficRegisterVehicleInfoDetails", "V_Traffic_RegisterVehicleInfoDetails");
            ds.Tables.Add(lines);
            // Line i gets OrderDetailsRowID 380+i, Plate i, Carton 10*i and GrossWeight 100*i.
            // With details 2 the second line has Carton 20.
            for (int i = 1; i <= details; i++)
                Add(lines, "OrderDetailsRowID", 380m + i, "Plate", i, "Carton", 10m * i, "GrossWeight", 100m * i);
            // Every sheet carries an empty relation table; for tranship sheets the relation is
            // checked in T_trafficRegisterRelation afterwards.
            ds.Tables.Add(Schema("T_trafficRegisterRelation", "T_trafficRegisterRelation"));
            return ds;
        }

        private static DataTable Lines(string code)
        {
            // Ordering by OrderDetailsRowID gives the tests a fixed row index for each line.
            return Query("select * from T_trafficRegisterVehicleInfoDetails where DispatchingCode=@p0 order by OrderDetailsRowID", code);
        }

        [Fact]
        public void ContactSheetGetsANewCodeOnHeaderAndEveryLineAndIsUpdated()
        {
            ContactVehicleBLL_NEW bll = new ContactVehicleBLL_NEW();
            string code = bll.AddContactVehicle_And_Details_NEW(ContactSheet("J38-std", null, "N", "N", 2));

            Assert.StartsWith("LX", code);
            Assert.Equal("J38-std", Scalar("select Remark from T_trafficRegisterVehicleInfo where DispatchingCode=@p0", code));
            DataTable lines = Lines(code);
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(20m, lines.Rows[1]["Carton"]);

            DataSet ds = new DataSet();
            ds.Tables.Add(Query("select * from T_trafficRegisterVehicleInfo where DispatchingCode=@p0", code));
            ds.Tables[0].TableName = "T_trafficRegisterVehicleInfo";
            ds.Tables.Add(lines);
            lines.TableName = "V_Traffic_RegisterVehicleInfoDetails";
            ds.Tables[0].Rows[0]["Remark"] = "J38-std changed";
            lines.Rows[0]["Plate"] = 7m;
            lines.Rows[1].Delete();
            Add(lines, "OrderDetailsRowID", 389m, "Plate", 9m);
            bll.UpdateContactVehicle_And_Details_NEW(ds);

            Assert.Equal("J38-std changed", Scalar("select Remark from T_trafficRegisterVehicleInfo where DispatchingCode=@p0", code));
            lines = Lines(code);
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(7m, lines.Rows[0]["Plate"]);
            Assert.Equal(389m, lines.Rows[1]["OrderDetailsRowID"]);
        }

        [Fact]
        public void TranshipSheetIsRelatedToItsFatherAndItsLinesToTheFatherLines()
        {
            ContactVehicleBLL_NEW bll = new ContactVehicleBLL_NEW();
            string father = bll.AddContactVehicle_And_Details_NEW(ContactSheet("J38-father", null, "N", "N", 1));
            DataTable fatherLines = Lines(father);

            DataSet ds = ContactSheet("J38-child", father, "Y", "N", 0);
            DataTable lines = ds.Tables["V_Traffic_RegisterVehicleInfoDetails"];
            // Merge keeps the father line Unchanged, so SetAdded is needed to make the save insert
            // it as a child line. The saved copy gets its own RowID and a FatherRowID pointing at
            // the father line.
            lines.Merge(fatherLines);
            foreach (DataRow row in lines.Rows)
                row.SetAdded();
            string child = bll.AddContactVehicle_And_Details_NEW(ds);

            Assert.NotEqual(father, child);
            Assert.Equal(father, Scalar("select FatherDispatchingCode from T_trafficRegisterRelation where DispatchingCode=@p0", child));
            DataTable childLines = Lines(child);
            Assert.Equal(1, childLines.Rows.Count);
            Assert.Equal(fatherLines.Rows[0]["RowID"], childLines.Rows[0]["FatherRowID"]);
            Assert.NotEqual(fatherLines.Rows[0]["RowID"], childLines.Rows[0]["RowID"]);
        }

        [Fact]
        public void CityModeSavesTheLinesThroughTheCityProcedures()
        {
            DataSet ds = ContactSheet("J38-city", null, "N", "Y", 1);
            // TranshipPlate is set to 5 but comes back null, while Carton 10 is stored.
            ds.Tables["V_Traffic_RegisterVehicleInfoDetails"].Rows[0]["TranshipPlate"] = 5m;
            string code = new ContactVehicleBLL_NEW().AddContactVehicle_And_Details_NEW(ds);

            DataTable lines = Lines(code);
            Assert.Equal(1, lines.Rows.Count);
            Assert.Equal(10m, lines.Rows[0]["Carton"]);
            // The city insert carries the measures only.
            Assert.Equal(DBNull.Value, lines.Rows[0]["TranshipPlate"]);
        }

        [Fact]
        public void AFailingLineRollsBackHeaderAndTranshipRelation()
        {
            ContactVehicleBLL_NEW bll = new ContactVehicleBLL_NEW();
            string father = bll.AddContactVehicle_And_Details_NEW(ContactSheet("J38-father2", null, "N", "N", 0));
            DataSet ds = ContactSheet("J38-failing", father, "Y", "N", 0);
            DataTable lines = ds.Tables["V_Traffic_RegisterVehicleInfoDetails"];
            // Swapping Plate for a string column lets a non-numeric value through to the database.
            // The line insert then fails, and neither the header nor the relation to father2 may
            // remain.
            lines.Columns.Remove("Plate");
            lines.Columns.Add("Plate", typeof(string));
            Add(lines, "Plate", "not a number");

            Assert.Throws<SqlException>(() => bll.AddContactVehicle_And_Details_NEW(ds));
            Assert.Equal(0, Query("select * from T_trafficRegisterVehicleInfo where Remark='J38-failing'").Rows.Count);
            Assert.Equal(0, Query("select * from T_trafficRegisterRelation where FatherDispatchingCode=@p0", father).Rows.Count);
        }

        [Fact]
        public void TheOtherHeaderVariantsSaveThroughTheirOwnProcedures()
        {
            // Tables[0] is the header alone, the one table ContactVehicleDAL takes.
            DataTable head = ContactSheet("J38-plain", null, "N", "N", 0).Tables[0];
            ContactVehicleDAL plain = new ContactVehicleDAL();
            string code = plain.AddContactVehicle(head);
            Assert.StartsWith("LX", code);
            head.Rows[0]["Remark"] = "J38-plain changed";
            Assert.True(plain.UpdateContactVehicle(head));
            Assert.Equal("J38-plain changed", Scalar("select Remark from T_trafficRegisterVehicleInfo where DispatchingCode=@p0", code));

            head = ContactSheet("J38-empty", null, "N", "N", 0).Tables[0];
            head.Rows[0]["BalanceCustCode"] = "J38B";
            ContactVehicleDAL_NEW_For_EMPTY empty = new ContactVehicleDAL_NEW_For_EMPTY();
            code = empty.AddContactVehicle(head);
            Assert.Equal("J38B", Scalar("select BalanceCustCode from T_trafficRegisterVehicleInfo where DispatchingCode=@p0", code));
            // The test expects null, not the DBNull.Value used in the checks of null columns, so
            // the deleted row is gone altogether.
            head.Rows[0].Delete();
            Assert.True(empty.UpdateContactVehicle(head));
            Assert.Null(Scalar("select Remark from T_trafficRegisterVehicleInfo where DispatchingCode=@p0", code));
        }

        #endregion

        #region Second-leg register log

        [Fact]
        public void RegisterLogPairsEachLegWithItsTransferAndKeepsToTheUsersAreasAndCompanies()
        {
            // J39user holds company J39C1, and area 3901 belongs to J39C1. Sheet other (J39X,
            // start place 3902) matches neither and gets no row in the log.
            Exec("insert into T_sysUserCompanyPower (User_Name, Company_Code) values ('J39user', 'J39C1')");
            Exec("insert into T_baseSys_OprationArea (Child_Company_Code, AreaID) values ('J39C1', '3901')");
            ContactVehicleBLL_NEW bll = new ContactVehicleBLL_NEW();
            string first = bll.AddContactVehicle_And_Details_NEW(ContactSheet("J39-first", null, "N", "N", 2,
                "NeedTranship", "Y", "Recorder", "J39", "Operation_Company_Code", "J39X", "EndPlaceName", "皇岗", "ApplyUnit", "甲",
                "ComputeVehicleDate", new DateTime(2026, 3, 5)));
            // The second leg's header DispatchingCode is the first leg's code with IsTranship Y,
            // making it the transfer of the first leg. Its RecordDate and ComputeVehicleDate
            // differ from the first leg's so each value can be traced in the log.
            DataSet ds = ContactSheet("J39-second", first, "Y", "N", 1, "Recorder", "J39", "Operation_Company_Code", "J39C1",
                "EndPlaceName", "葵涌", "ApplyUnit", "乙", "RecordDate", new DateTime(2026, 3, 2), "ComputeVehicleDate", new DateTime(2026, 3, 6));
            string second = bll.AddContactVehicle_And_Details_NEW(ds);
            string byArea = bll.AddContactVehicle_And_Details_NEW(ContactSheet("J39-area", null, "N", "N", 1,
                "Recorder", "J39", "Operation_Company_Code", "J39X", "StartPlaceID", 3901m, "OperationType", "进口接驳"));
            string other = bll.AddContactVehicle_And_Details_NEW(ContactSheet("J39-other", null, "N", "N", 0,
                "Recorder", "J39", "Operation_Company_Code", "J39X", "StartPlaceID", 3902m));
            Exec("insert into T_attemperVehicleMain (DispatchingCode, FirstCarNumber, Driver) values (@p0, '粤B-1', '张')", first);
            Exec("insert into T_attemperVehicleMain (DispatchingCode, FirstCarNumber, SecondCarNumber, Driver) values (@p0, '粤Z-2', 'HK-2', '陈')", second);

            DBUtility.Entity.InputSelectParameter parameter = new DBUtility.Entity.InputSelectParameter();
            parameter.StrSqlSelectCondition = " and Recorder='J39'";
            Services.MODEL.DataSetTrafficTranship log = new BTrafficContractVehicleManage().SelectTrafficRegisterLog(parameter, "J39user");

            // Two rows are expected: first paired with second, and byArea alone, where
            // InternalCode and TranshipDispatchingCode are both byArea.
            DataTable legs = log.V_traffic_Tranship;
            Assert.Equal(2, legs.Rows.Count);
            DataRow pair = legs.Select("InternalCode='" + first + "'")[0];
            Assert.Equal(second, pair["TranshipDispatchingCode"]);
            Assert.Equal(second, pair["HarborCode"]);
            // The pair row mixes the legs: ApplyUnit, EndPlaceName and ArrivedTime come from
            // second, TransferPlaceName from first's end place, and the car numbers from each
            // leg's vehicle row.
            Assert.Equal("乙", pair["ApplyUnit"]);
            Assert.Equal("皇岗", pair["TransferPlaceName"]);
            Assert.Equal("葵涌", pair["EndPlaceName"]);
            Assert.Equal(new DateTime(2026, 3, 6), pair["ArrivedTime"]);
            Assert.Equal("粤B-1", pair["FirstCarNumber"]);
            Assert.Equal("HK-2", pair["SecondCarNumber"]);
            // Sum over first's two lines: Plate 1+2=3, Carton 10+20=30 and GrossWeight
            // 100+200=300, each with four decimals.
            Assert.Equal("3.0000P/30.0000C/300.0000", pair["CarryInfo"]);
            DataRow single = legs.Select("TranshipDispatchingCode='" + byArea + "'")[0];
            Assert.Equal(byArea, single["InternalCode"]);
            Assert.Empty(legs.Select("TranshipDispatchingCode='" + other + "'"));

            DataRow[] secondGoods = log.V_traffic_TranshipDetails.Select("DispatchingCode='" + second + "'");
            // TranshipRowID is an int and equals the FatherRowID of the second leg's only goods
            // line.
            Assert.IsType<int>(pair["TranshipRowID"]);
            Assert.Equal(pair["TranshipRowID"], Assert.Single(secondGoods)["FatherRowID"]);
        }

        #endregion

        #region Registration fee allocation

        /// <summary>
        /// lines holds triples of Seq, CN_Trans and HK_Trans. Triple k becomes DispatchingCode
        /// dispatch-k and OrderCode Ok. The dispatch code also goes in
        /// ExtendedProperties["DispatchCode"].
        /// </summary>
        private static DataSet Charges(string dispatch, params object[] lines)
        {
            DataSet ds = new DataSet();
            DataTable dt = Schema("T_trafficRegisterChargeInfo", "T_trafficRegisterChargeInfo");
            ds.Tables.Add(dt);
            for (int i = 0; i < lines.Length; i += 3)
                Add(dt, "FatherDispatchingCode", dispatch, "DispatchingCode", dispatch + "-" + i / 3, "Seq", lines[i],
                    "OrderCode", "O" + i / 3, "CN_Trans", lines[i + 1], "HK_Trans", lines[i + 2]);
            ds.ExtendedProperties["DispatchCode"] = dispatch;
            return ds;
        }

        [Fact]
        public void AllocationIsSavedTheDispatchDayBalancedAndItsFreightRecalculated()
        {
            Exec("insert into T_trafficRegisterVehicleInfo (DispatchingCode) values ('J40-D1')");
            Exec("insert into T_BI_AttemperVehicle (AttemperVehicleCode, DispatchingCode) values ('J40-V1', 'J40-D1')");

            // Two lines, J40-D1-0 (100, 50) and J40-D1-1 (30, null). The test expects TransFee
            // 180, with the null adding nothing, and dayBal set to Y on the dispatch.
            Assert.True(new BLLT_trafficRegisterChargeInfo().UpdateT_trafficRegisterChargeInfo(Charges("J40-D1", 1, 100m, 50m, 1, 30m, null)));

            Assert.Equal(2, Query("select * from T_trafficRegisterChargeInfo where FatherDispatchingCode='J40-D1'").Rows.Count);
            Assert.Equal("Y", Scalar("select dayBal from T_trafficRegisterVehicleInfo where DispatchingCode='J40-D1'"));
            Assert.Equal(180m, Scalar("select TransFee from T_BI_AttemperVehicle where DispatchingCode='J40-D1'"));
        }

        [Fact]
        public void AFailingAllocationLineRollsBackTheWholeSave()
        {
            Exec("insert into T_trafficRegisterVehicleInfo (DispatchingCode) values ('J40-D2')");
            DataSet ds = Charges("J40-D2", 1, 10m, 0m, 1, 20m, 0m);
            ds.Tables[0].Rows[1]["DispatchingCode"] = ds.Tables[0].Rows[0]["DispatchingCode"];

            Assert.Equal(2627, Assert.Throws<SqlException>(() => new BLLT_trafficRegisterChargeInfo().UpdateT_trafficRegisterChargeInfo(ds)).Number);
            Assert.Empty(Query("select * from T_trafficRegisterChargeInfo where FatherDispatchingCode='J40-D2'").Rows);
            Assert.Equal(DBNull.Value, Scalar("select dayBal from T_trafficRegisterVehicleInfo where DispatchingCode='J40-D2'"));
        }

        [Fact]
        public void OtherChargesAreNumberedAndSaved()
        {
            DataTable dt = Schema("T_trafficRegisterOtherChargeInfo", "T_trafficRegisterOtherChargeInfo");
            Add(dt, "FatherDispatchingCode", "J40-D3", "DispatchingCode", "J40-D3", "FreeCode", "F1", "FreeMoney", 12.5m);
            T_trafficRegisterOtherChargeInfoDAL dal = new T_trafficRegisterOtherChargeInfoDAL();
            Assert.True(dal.UpdateT_trafficRegisterOtherChargeInfo(dt));

            dt = Query("select * from T_trafficRegisterOtherChargeInfo where FatherDispatchingCode='J40-D3'");
            // Seq is not supplied; the save assigns it, and it reads back as an int.
            Assert.IsType<int>(((DataRow)Assert.Single(dt.Rows))["Seq"]);
            dt.Rows[0]["FreeMoney"] = 20m;
            Assert.True(dal.UpdateT_trafficRegisterOtherChargeInfo(dt));
            Assert.Equal(20m, Scalar("select FreeMoney from T_trafficRegisterOtherChargeInfo where FatherDispatchingCode='J40-D3'"));
            dt.Rows[0].Delete();
            Assert.True(dal.UpdateT_trafficRegisterOtherChargeInfo(dt));
            Assert.Empty(Query("select * from T_trafficRegisterOtherChargeInfo where FatherDispatchingCode='J40-D3'").Rows);
        }

        #endregion

        #region Dispatch assignment sign

        /// <summary>
        /// An empty signNo is a new sign. Each bill type becomes a detail row, one order row links
        /// order and dispatch, and t_ordermain names the dispatch whose orders get signed.
        /// </summary>
        private static DataSet Sign(string signNo, string dispatch, string order, params string[] billTypes)
        {
            DataSet ds = new DataSet();
            DataTable sign = Schema("T_attemperSign", "T_attemperSign");
            ds.Tables.Add(sign);
            Add(sign, "SignNo", signNo, "DispatchingCode", dispatch, "SignMan", "J41", "SignTime", new DateTime(2026, 4, 1));
            DataTable details = Schema("T_attemperSign_Details", "T_attemperSign_Details");
            ds.Tables.Add(details);
            foreach (string type in billTypes)
                Add(details, "SignNo", signNo, "CustBillType", type);
            ds.Tables.Add(Schema("T_attemperSignOrder", "T_attemperSignOrder"));
            Add(ds.Tables["T_attemperSignOrder"], "SignNo", signNo, "OrderCode", order, "ChildCode", 1, "DispatchingCode", dispatch);
            ds.Tables.Add(new DataTable("t_ordermain"));
            ds.Tables["t_ordermain"].Columns.Add("DispatchingCode", typeof(string));
            Add(ds.Tables["t_ordermain"], "DispatchingCode", dispatch);
            return ds;
        }

        [Fact]
        public void NewSignGetsAnSINumberOnAllItsPartsAndSignsItsOrders()
        {
            Exec("insert into T_orderMain (OrderCode) values ('J41-O1')");
            Exec("insert into T_orderMain (OrderCode) values ('J41-O9')");

            // The number assigned, SI plus six digits, must appear on the header, both details and
            // the order row. Only J41-O1 gets SignState Y; J41-O9 stays null.
            Assert.True(new DAL_SerialNumber.DALAffairsDocNO().Updatep_getSysDocNO(Sign("", "J41-D1", "J41-O1", "INV", "PL")));

            string signNo = (string)Scalar("select SignNo from T_attemperSign where DispatchingCode='J41-D1'");
            Assert.Matches("^SI[0-9]{6}$", signNo);
            Assert.Equal(2, Query("select * from T_attemperSign_Details where SignNo=@p0", signNo).Rows.Count);
            Assert.Equal("J41-O1", Scalar("select OrderCode from T_attemperSignOrder where SignNo=@p0", signNo));
            Assert.Equal("Y", Scalar("select SignState from T_orderMain where OrderCode='J41-O1'"));
            Assert.Equal(DBNull.Value, Scalar("select SignState from T_orderMain where OrderCode='J41-O9'"));
        }

        [Fact]
        public void ExistingSignSavesAChangedSignOrder()
        {
            DataSet ds = Sign("", "J41-D2", "J41-O2", "INV");
            new DAL_SerialNumber.DALAffairsDocNO().Updatep_getSysDocNO(ds);
            // The save writes the assigned SignNo back into the dataset, so later saves of the
            // same dataset reuse it.
            string signNo = (string)ds.Tables["T_attemperSign"].Rows[0]["SignNo"];
            ds.Tables["T_attemperSignOrder"].Rows[0]["BusinessCode"] = "J41-B2";
            // Clearing t_ordermain means this save changes no order state.
            ds.Tables["t_ordermain"].Clear();

            Assert.True(new DAL_SerialNumber.DALAffairsDocNO().Updatep_getSysDocNO(ds));
            Assert.Equal("J41-B2", Scalar("select BusinessCode from T_attemperSignOrder where SignNo=@p0", signNo));
        }

        [Fact]
        public void ASignOrderRemovedIsDeletedAndTheRestOfTheSaveKept()
        {
            DataSet ds = Sign("", "J41-D6", "J41-O6", "INV");
            // The added order row has an empty SignNo, yet it is still stored under the new
            // number.
            Add(ds.Tables["T_attemperSignOrder"], "SignNo", "", "OrderCode", "J41-O7", "ChildCode", 1, "DispatchingCode", "J41-D6");
            new DAL_SerialNumber.DALAffairsDocNO().Updatep_getSysDocNO(ds);
            string signNo = (string)ds.Tables["T_attemperSign"].Rows[0]["SignNo"];
            // Deleting order row 0 and adding a PL detail in the same save leaves only J41-O7 as
            // an order and two details.
            ds.Tables["T_attemperSignOrder"].Rows[0].Delete();
            Add(ds.Tables["T_attemperSign_Details"], "SignNo", signNo, "CustBillType", "PL");
            ds.Tables["t_ordermain"].Clear();

            Assert.True(new DAL_SerialNumber.DALAffairsDocNO().Updatep_getSysDocNO(ds));
            DataTable orders = Query("select * from T_attemperSignOrder where SignNo=@p0", signNo);
            Assert.Equal("J41-O7", ((DataRow)Assert.Single(orders.Rows))["OrderCode"]);
            Assert.Equal(2, Query("select * from T_attemperSign_Details where SignNo=@p0", signNo).Rows.Count);
        }

        [Fact]
        public void AFailingSignRollsBackItsDetailsAndOrders()
        {
            DataSet first = Sign("", "J41-D3", "J41-O3", "INV");
            new DAL_SerialNumber.DALAffairsDocNO().Updatep_getSysDocNO(first);
            string signNo = (string)first.Tables["T_attemperSign"].Rows[0]["SignNo"];

            // Reusing a stored SignNo makes the header insert a duplicate (2627). The new detail
            // and order rows must not remain.
            DataSet again = Sign(signNo, "J41-D4", "J41-O4", "J41-rolled-back");
            Assert.Equal(2627, Assert.Throws<SqlException>(() => new DAL_SerialNumber.DALAffairsDocNO().Updatep_getSysDocNO(again)).Number);
            Assert.Empty(Query("select * from T_attemperSign_Details where CustBillType='J41-rolled-back'").Rows);
            Assert.Empty(Query("select * from T_attemperSignOrder where OrderCode='J41-O4'").Rows);
        }

        [Fact]
        public void DeletingSignDetailsLeavesTheSignOrders()
        {
            DataSet ds = Sign("", "J41-D5", "J41-O5", "INV", "PL");
            new DAL_SerialNumber.DALAffairsDocNO().Updatep_getSysDocNO(ds);
            string signNo = (string)ds.Tables["T_attemperSign"].Rows[0]["SignNo"];

            new DALattemperSign_Details_ADD().DeleteattemperSign_Details(signNo);
            Assert.Empty(Query("select * from T_attemperSign_Details where SignNo=@p0", signNo).Rows);
            Assert.Single(Query("select * from T_attemperSignOrder where SignNo=@p0", signNo).Rows);
            // DeleteattemperSign_Details removes only the details; DeleteAttemperSign then returns
            // 1, for the one header row removed.
            Assert.Equal(1, new DALt_attemperSign_ADD().DeleteAttemperSign(signNo));
        }

        #endregion
    }
}
