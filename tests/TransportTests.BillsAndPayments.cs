/*
 * Tests the save and read paths for transport bills and payments. Each test builds DataTables with
 * a live table's columns through Schema, fills rows with Add, saves through a DAL class, then
 * reads back through that class or directly with Query and Scalar. Most tests run one cycle:
 * insert Added rows, edit a field so the next save sends an update, then Delete the rows so the
 * next save removes them, asserting after each step. Where a DAL reads views or joins, Exec first
 * seeds the related tables. Each test uses its own code prefix, such as J42 or J45, so rows left
 * by other tests do not match its filters.
 */
using System;
using System.Data;
using Services.PUBLIC;
using Xunit;
using static Services.DAL.Tests.Db;

namespace Services.DAL.Tests
{
    /// <summary>
    /// Transport area: short transfers, handover sheets, car numbers, payments and the sporadic dispatch
    /// cost bill (helpers in TransportTests.cs).
    /// </summary>
    public partial class TransportTests
    {
        /// <summary>
        /// Wraps a condition fragment, which starts with " and ", in a parameter object for the DAL
        /// select methods; no order field is set.
        /// </summary>
        private static SelectPaginationParameter Where(string condition)
        {
            SelectPaginationParameter parameter = new SelectPaginationParameter(true);
            parameter.StrSqlSelectCondition = condition;
            return parameter;
        }

        [Fact]
        public void ShortTransferBillIsNumberedSavedChangedAndDeleted()
        {
            DALShortTransShip dal = new DALShortTransShip();
            // SelectBillCode returns the next number for a prefix and advances the counter. If the
            // first call returns 5, the second returns 6 and the bill is J42-5.
            decimal no = dal.SelectBillCode("J42");
            Assert.Equal(no + 1, dal.SelectBillCode("J42"));
            string bill = "J42-" + no;

            DataSet ds = new DataSet();
            ds.Tables.Add(Schema("T_ShortTransShipMain", "T_ShortTransShipMain"));
            Add(ds.Tables[0], "BillCode", bill, "SuppName", "甲", "Charge", 100.5, "HappenTime", new DateTime(2026, 5, 1));
            // Add leaves the row in Added state, so this first save is an insert.
            Assert.True(dal.UpdateShortTransShipMain(ds));
            DataTable read = dal.SelectShortTransShipMain(Where(" and BillCode='" + bill + "'")).Tables["T_ShortTransShipMain"];
            // Assert.Equal compares boxed values here, so the double 100.5 also checks that Charge
            // comes back as a double, not a decimal.
            Assert.Equal(100.5, read.Rows[0]["Charge"]);

            // The edit becomes an update only if the previous save left the row Unchanged; a row
            // still in Added state would be inserted a second time.
            ds.Tables[0].Rows[0]["SuppName"] = "乙";
            Assert.True(dal.UpdateShortTransShipMain(ds));
            Assert.Equal("乙", dal.SelectShortTransShipMain(Where(" and BillCode='" + bill + "'")).Tables[0].Rows[0]["SuppName"]);
            ds.Tables[0].Rows[0].Delete();
            Assert.True(dal.UpdateShortTransShipMain(ds));
            Assert.Empty(dal.SelectShortTransShipMain(Where(" and BillCode='" + bill + "'")).Tables[0].Rows);

            ds = new DataSet();
            // The table has the T_ShortTransShipDetails columns but is named T_OperateCostOrder.
            // The result is checked by reading T_ShortTransShipDetails directly.
            ds.Tables.Add(Schema("T_ShortTransShipDetails", "T_OperateCostOrder"));
            // Both lines share a bill and a dispatch code and differ only in OrderCode, so two
            // rows are expected back.
            Add(ds.Tables[0], "BillCode", bill, "OrderCode", "J42-O1", "ChildCode", 1, "DispatchingCode", "J42-D1");
            Add(ds.Tables[0], "BillCode", bill, "OrderCode", "J42-O2", "ChildCode", 1, "DispatchingCode", "J42-D1");
            Assert.True(new DALShortTransShipDetails().UpdateShortTransShipDetails(ds));
            Assert.Equal(2, Query("select * from T_ShortTransShipDetails where BillCode=@p0", bill).Rows.Count);
        }

        [Fact]
        public void HandoverSheetWithCargoAndDeliveryLinesAndItsTicket()
        {
            // RowId J43-H1 is the key that the cargo rows (MainTableId) and delivery rows
            // (HandoverMainId) below point to.
            DataTable main = Schema("T_HandoverMain", "T_HandoverMain");
            Add(main, "RowId", "J43-H1", "CarNoSZ", "粤B-43", "DeliverTime", new DateTime(2026, 6, 1));
            DALTransfertablemanagement handover = new DALTransfertablemanagement();
            Assert.True(handover.UpdateTransfertablemanagement(main));
            DataTable cargo = Schema("T_CargoInfoChild", "T_CargoInfoChild");
            // orderdetailsRowID 4301 matches the register detail row inserted further down for
            // J43-D1. The test expects SelectTall for that dispatch to report this row's USD
            // currency.
            Add(cargo, "MainTableId", "J43-H1", "OrderNo", "J43-O1", "orderdetailsRowID", 4301, "Money", 500m, "Currency", "USD");
            Assert.True(new DALT_CargoInfoChild().UpdateTransfertablemanagement(cargo));
            DataTable delivery = Schema("T_DeliveryInfoChild", "T_DeliveryInfoChild");
            Add(delivery, "HandoverMainId", "J43-H1", "Waybill", "J43-W1", "Num", 3m);
            Assert.True(new DALT_DeliveryInfoChild().UpdateTransfertablemanagement(delivery));

            Assert.Equal("粤B-43", handover.SeletT_HandoverMain(" and RowId='J43-H1'").Tables["T_HandoverMain"].Rows[0]["CarNoSZ"]);
            // Re-reading gives rows in Unchanged state, so the Money edit is saved as an update.
            // The following view query shows 600 against RowId J43-H1.
            cargo = handover.SelectT_CargoInfoChild(" and MainTableId='J43-H1'").Tables["T_CargoInfoChild"];
            cargo.Rows[0]["Money"] = 600m;
            Assert.True(new DALT_CargoInfoChild().UpdateTransfertablemanagement(cargo));
            Assert.Equal(600m, handover.selectV_WorkHandover_Copy(" and RowId='J43-H1'").Tables[0].Rows[0]["Money"]);
            delivery = handover.SelectT_DeliveryInfoChild(" and HandoverMainId='J43-H1'").Tables["T_DeliveryInfoChild"];
            // The delivery notification query returns the handover's CarNoSZ, so delivery rows are
            // joined to their handover main row.
            Assert.Equal("粤B-43", new DeliverynotificationqueryDAL().selectDeliverynotificationqueryDAL(" and HandoverMainId='J43-H1'").Tables[0].Rows[0]["CarNoSZ"]);
            delivery.Rows[0].Delete();
            Assert.True(new DALT_DeliveryInfoChild().UpdateTransfertablemanagement(delivery));
            Assert.Empty(handover.SelectT_DeliveryInfoChild(" and HandoverMainId='J43-H1'").Tables[0].Rows);

            // Seeds a register detail row directly; SelectDetails and SelectTall both read it by
            // DispatchingCode J43-D1.
            Exec("insert into T_trafficRegisterVehicleInfoDetails (DispatchingCode, OrderDetailsRowID, GoodsValue) values ('J43-D1', 4301, 200)");
            Assert.Equal(200m, handover.SelectDetails(" and DispatchingCode='J43-D1'").Tables[0].Rows[0]["GoodsValue"]);
            DataRow total = handover.SelectTall("J43-D1").Tables[0].Rows[0];
            Assert.Equal("USD", total["Currency_Type_Name"]);

            DataTable ticket = Schema("T_HandoverMain_Ticket", "T_HandoverMain_Ticket");
            Add(ticket, "HandoverCode", "J43-T1", "DispatchingCode", "J43-D1", "CreateDate", new DateTime(2026, 6, 2));
            Assert.True(new DALTransfertablemanagementTicketEidt().UpdateTransfertablemanagementTicket(ticket));
            // The order row supplies the OrderKind that Selecthandovercode returns alongside the
            // ticket line for J43-O1.
            Exec("insert into T_orderMain (OrderCode, OrderKind) values ('J43-O1', '出口')");
            DataTable lines = Schema("T_HandoverMain_TicketDetails", "T_HandoverMain_TicketDetails");
            Add(lines, "HandoverCode", "J43-T1", "OrderCode", "J43-O1", "Plate", 2m);
            TransfertablemanagementTicketDetils details = new TransfertablemanagementTicketDetils();
            Assert.True(details.UpdateTransfertablemanagementTicketDetails(lines));
            DataRow line = details.Selecthandovercode(" and HandoverCode='J43-T1'").Tables["T_HandoverMain_TicketDetails"].Rows[0];
            Assert.Equal("出口", line["OrderKind"]);
            Assert.Equal(2m, line["Plate"]);
        }

        [Fact]
        public void VehicleTypesAndWaybillsAreRead()
        {
            Exec("insert into T_baseTrans_RegisterVehicleType (Type_Code, Type_Name) values ('J43', '厢式')");
            Exec("insert into T_WayBill (WayB_Code, WayB_GoodsName) values ('J43-W', '布料')");
            DALTransfertablemanagement handover = new DALTransfertablemanagement();
            // SelectbesnessType takes no filter, so the check selects Type_Code J43 out of every
            // stored type. Selectbilly returns its rows in a table named V_WayBill.
            Assert.Single(handover.SelectbesnessType().Tables["T_baseTrans_RegisterVehicleType"].Select("Type_Code='J43'"));
            Assert.Equal("布料", handover.Selectbilly(" and WayB_Code='J43-W'").Tables["V_WayBill"].Rows[0]["WayB_GoodsName"]);
        }

        [Fact]
        public void CarNumbersKeepToTheUsersAreasAndCompaniesAndVehiclesAreCounted()
        {
            // J44user holds company J44C1, and area 4401 belongs to J44C1. J44-1 (company J44X,
            // end place 4401) passes by area, J44-2 (company J44C1) passes by company, and J44-3
            // (J44X, 4499) passes by neither.
            Exec("insert into T_sysUserCompanyPower (User_Name, Company_Code) values ('J44user', 'J44C1')");
            Exec("insert into T_baseSys_OprationArea (Child_Company_Code, AreaID) values ('J44C1', '4401')");
            string[,] sheets = { { "J44-1", "J44X", "4401" }, { "J44-2", "J44C1", "4499" }, { "J44-3", "J44X", "4499" } };
            for (int i = 0; i < 3; i++)
            {
                Exec("insert into T_trafficRegisterVehicleInfo (DispatchingCode, Operation_Company_Code, EndPlaceID, Recorder) values (@p0, @p1, @p2, 'J44')",
                    sheets[i, 0], sheets[i, 1], decimal.Parse(sheets[i, 2]));
                Exec("insert into T_attemperVehicleMain (DispatchingCode, FirstCarNumber) values (@p0, @p1)", sheets[i, 0], "粤" + sheets[i, 0]);
            }
            SelectPaginationParameter parameter = new SelectPaginationParameter();
            parameter.StrSqlSelectCondition = " and DispatchingCode like 'J44-%'";
            parameter.StrOrderField = "DispatchingCode";
            // The third argument is a quoted, comma-separated company list as the SQL uses it. The
            // two matching sheets come back ordered by DispatchingCode.
            DataTable cars = new DAlTransNumberManage().SelectTransNumberManage(parameter, "J44user", "'','J44C1'").Tables["V_TransCarNumber"];
            Assert.Equal(2, cars.Rows.Count);
            // The test expects "2" in the first row's RowError, equal to the number of rows that
            // pass the filter.
            Assert.Equal("2", cars.Rows[0].RowError);
            Assert.Equal("粤J44-1", cars.Rows[0]["FirstCarNumber"]);
            Assert.Equal("粤J44-2", cars.Rows[1]["FirstCarNumber"]);

            Exec("insert into T_baseAttem_Area (RowID, Area_Code, Area_Name) values ('4401', 'J44SZ', '深圳')");
            // One vehicle, starting in area 4401 (code J44SZ) with fee 80, has two DoubleOrSinge
            // rows. The statistics return one row for each, with the ReturnRowID 1 row first, and
            // each row carries the vehicle's area code and fee.
            Exec("insert into T_BI_AttemperVehicle (AttemperVehicleCode, DispatchingCode, StartPlaceID, TransportCompanyName, TransFee) values ('J44-V1', 'J44-1', '4401', 'J44T', 80)");
            Exec("insert into T_BI_AttemperDoubleOrSinge (AttempervehicleCode, DoubleOrSinge, ReturnRowID) values ('J44-V1', '单', 2)");
            Exec("insert into T_BI_AttemperDoubleOrSinge (AttempervehicleCode, DoubleOrSinge, ReturnRowID) values ('J44-V1', '双', 1)");
            DataTable stats = new ConsigneeSourceAnalysis().VehicleStatistic(" and TransportCompanyName='J44T'").Tables["VehicleStatistic"];
            Assert.Equal(2, stats.Rows.Count);
            Assert.Equal("双", stats.Rows[0]["DoubleOrSinge"]);
            Assert.Equal("J44SZ", stats.Rows[0]["StartPlaceCode"]);
            Assert.Equal(80m, stats.Rows[1]["TransFee"]);
        }

        [Fact]
        public void DispatchPaymentWithItsCostLines()
        {
            // The Guid links the payment main row to its cost lines; the lines below reuse it
            // after the main row is deleted.
            Guid id = Guid.NewGuid();
            DataTable main = Schema("T_attemperPayMoneyMain", "T_attemperPayMoneyMain");
            Add(main, "ID", id, "AttemperVehicleCode", "J45-V1", "DispatchingCode", "J45-D1", "PriceAccount", 300m, "RunCarPlace", "皇岗");
            Assert.True(new DALPayMoneyMain().UpdatePayMoneyMain(main));
            DALPayMoneyDetails details = new DALPayMoneyDetails();
            // Reads back by AttemperVehicleCode; the table is named T_attemperPayMoneyMain and its
            // rows are Unchanged, ready for the edit.
            main = details.SelectPayMoneyMainALL("J45-V1").Tables["T_attemperPayMoneyMain"];
            Assert.Equal(id, main.Rows[0]["ID"]);
            main.Rows[0]["PriceAccount"] = 350m;
            Assert.True(new DALPayMoneyMain().UpdatePayMoneyMain(main));
            Assert.Equal(350m, details.SelectPayMoneyMainALL("J45-V1").Tables[0].Rows[0]["PriceAccount"]);
            main.Rows[0].Delete();
            Assert.True(new DALPayMoneyMain().UpdatePayMoneyMain(main));
            Assert.Empty(Query("select * from T_attemperPayMoneyMain where ID=@p0", id).Rows);

            DataTable lines = Schema("T_attemperPayMoneyDetails", "T_attemperPayMoneyDetails");
            // Two lines are saved, but SelectPayMoneyDetailsALL returns only the one with Price
            // 100, leaving out the zero-price line. DeletePayMoneyDetails later returns 2, which
            // shows both lines were stored.
            Add(lines, "ID", id, "CostPriceName", "过路费", "Price", 100m);
            Add(lines, "ID", id, "CostPriceName", "待时费", "Price", 0m);
            Assert.True(details.UpdatePayMoneyDetails(lines));
            lines = details.SelectPayMoneyDetailsALL(id.ToString()).Tables["T_attemperPayMoneyDetails"];
            Assert.Equal("过路费", ((DataRow)Assert.Single(lines.Rows))["CostPriceName"]);
            lines.Rows[0]["Price"] = 120m;
            Assert.True(details.UpdatePayMoneyDetails(lines));
            Assert.Equal(120m, details.SelectPayMoneyDetailsALL(id.ToString()).Tables[0].Rows[0]["Price"]);
            // Returns the number of rows deleted for the ID: both cost lines, including the one
            // the select left out.
            Assert.Equal(2, details.DeletePayMoneyDetails(id.ToString()));
            Assert.Empty(Query("select * from T_attemperPayMoneyDetails where ID=@p0", id).Rows);

            // These rows link by DispatchingCode J45-D1 and by car number 粤J45.
            // SelectAttemperInfoByID returns one row that carries OperationType from the register
            // and Vehicle_Kind from the vehicle info.
            Exec("insert into T_trafficRegisterVehicleInfo (DispatchingCode, OperationType) values ('J45-D1', '进口接驳')");
            Exec("insert into T_attemperVehicleMain (DispatchingCode, FirstCarNumber, AttemperVehicleCode) values ('J45-D1', '粤J45', 'J45-V1')");
            Exec("insert into T_transVehicle_Info (Landmass_Mark, Vehicle_Kind) values ('粤J45', '厢式')");
            DataRow dispatch = details.SelectAttemperInfoByID("J45-V1").Tables["T_attemperVehicleMain"].Rows[0];
            Assert.Equal("厢式", dispatch["Vehicle_Kind"]);
            Assert.Equal("进口接驳", dispatch["OperationType"]);
        }

        [Fact]
        public void OrderPaymentWithItsCostLines()
        {
            Guid id = Guid.NewGuid();
            DataTable main = Schema("T_OrderPayMoneyMain", "T_OrderPayMoneyMain");
            Add(main, "ID", id, "OrderCode", "J46-O1", "PriceAccount", 60m, "PriceCiqReason", "查验");
            DALOrderPayMoneyMain dal = new DALOrderPayMoneyMain();
            Assert.True(dal.UpdateOrderPayMoneyMain(main));
            // The same table object is edited straight after the save, with no re-read, so the
            // save must leave the row Unchanged for this to become an update.
            main.Rows[0]["PriceAccount"] = 70m;
            Assert.True(dal.UpdateOrderPayMoneyMain(main));
            Assert.Equal(70m, Scalar("select PriceAccount from T_OrderPayMoneyMain where ID=@p0", id));
            main.Rows[0].Delete();
            Assert.True(dal.UpdateOrderPayMoneyMain(main));
            Assert.Empty(Query("select * from T_OrderPayMoneyMain where ID=@p0", id).Rows);

            DataTable lines = Schema("T_OrderPayMoneyDetails", "T_OrderPayMoneyDetails");
            Add(lines, "ID", id, "CostPriceName", "装卸费", "Price", 40m);
            DALOrderPayMoneyDetails details = new DALOrderPayMoneyDetails();
            Assert.True(details.UpdateOrderPayMoneyDetails(lines));
            // Re-reads the line through Query; UpdateOrderPayMoneyDetails accepts that table
            // whatever its name.
            lines = Query("select * from T_OrderPayMoneyDetails where ID=@p0", id);
            lines.Rows[0]["Price"] = 45m;
            Assert.True(details.UpdateOrderPayMoneyDetails(lines));
            Assert.Equal(45m, Scalar("select Price from T_OrderPayMoneyDetails where ID=@p0", id));
            lines.Rows[0].Delete();
            Assert.True(details.UpdateOrderPayMoneyDetails(lines));
            Assert.Empty(Query("select * from T_OrderPayMoneyDetails where ID=@p0", id).Rows);
        }

        [Fact]
        public void SporadicDispatchCostBillLineIsAddedChangedAndDeleted()
        {
            DataTable dt = Schema("T_OperateCost_DP", "T_OperateCost_DP");
            // The line is keyed by dispatch, order and ChildCode 1; H1 is the field edited below.
            Add(dt, "DispatchingCode", "J47-D1", "OrderCode", "J47-O1", "ChildCode", 1, "CarNo", "粤B-47", "H1", "甲", "ExpensesWeight", 1.5m);
            DALOperateCostDP dal = new DALOperateCostDP();
            Assert.True(dal.UpdateOperateCostDP(dt));
            // Re-reads the stored row so the H1 edit is sent as an update of an existing row.
            dt = Query("select * from T_OperateCost_DP where DispatchingCode='J47-D1'");
            Assert.Equal("甲", dt.Rows[0]["H1"]);
            dt.Rows[0]["H1"] = "乙";
            Assert.True(dal.UpdateOperateCostDP(dt));
            Assert.Equal("乙", Scalar("select H1 from T_OperateCost_DP where DispatchingCode='J47-D1'"));
            dt.Rows[0].Delete();
            Assert.True(dal.UpdateOperateCostDP(dt));
            Assert.Empty(Query("select * from T_OperateCost_DP where DispatchingCode='J47-D1'").Rows);
        }
    }
}
