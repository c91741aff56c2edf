/*
 * Runs the CIQ declaration data-access class against a database through the Db test helpers. The
 * tests check that saves write generated codes into parent and child rows, that a failing child
 * row rolls the whole save back, and that edits and deletes reach the child tables. They also
 * check that the order and code lookups return rows the tests insert themselves. Each test seeds
 * rows under its own prefix (J1 to J6) and filters on it, so rows other tests leave behind don't
 * change its counts. Being in the "Database" collection, these tests run one at a time under
 * xUnit, not in parallel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBUtility;
using Services.MODEL;
using Services.MODEL.PublicControl;
using Services.PUBLIC;
using Xunit;
using static Services.DAL.Tests.Db;

namespace Services.DAL.Tests
{
    /// <summary>
    /// CIQ declarations (DALCIQLogisticsDeclareAll) with their goods, order relations and fees,
    /// packing lists, in/out goods lists, orders for declaring and the code lookups.
    /// </summary>
    [Collection("Database")]
    public class CiqApplyTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own DAL object.
        /// </summary>
        private readonly DALCIQLogisticsDeclareAll dal = new DALCIQLogisticsDeclareAll();

        /// <summary>
        /// The condition is a SQL fragment that starts with " and "; every caller here passes one
        /// in that form, with the codes pasted into quotes.
        /// </summary>
        private static SelectPaginationParameter Where(string condition)
        {
            SelectPaginationParameter parameter = new SelectPaginationParameter(true);
            parameter.StrSqlSelectCondition = condition;
            return parameter;
        }

        /// <summary>
        /// Arguments come in column/value pairs, for example Add(t, "ItemID", "1", "GoodsNum", 3m)
        /// sets two cells. An odd count fails on the missing value. The row is returned so a test
        /// can read values the DAL writes back into it later, such as BillNum.
        /// </summary>
        private static DataRow Add(DataTable table, params object[] columnsAndValues)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Values are sorted as strings with ordinal order, so assertions don't depend on the row
        /// order a query returns. 40m and 3m sort as "3" then "40". Values of different lengths can
        /// surprise: 10 would come before 9.
        /// </summary>
        private static object[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[column]).OrderBy(v => v.ToString(), StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// A new declaration of ApplyCode with two goods lines, a fee and the order orderCode (entered with its business code).
        /// </summary>
        private static DataSetCIQApplyMain NewDeclaration(string applyCode, string orderCode)
        {
            // The order and its business row go in first, since the saved order relation is later
            // expected to show this business code, which the relation row itself never sets.
            Exec("insert into T_orderMain (OrderCode, ShipperName) values (@p0, '发货人')", orderCode);
            Exec("insert into T_BusinessInfo (BusinessCode, OrderCode) values (@p0, @p1)", "B-" + orderCode, orderCode);
            DataSetCIQApplyMain ds = new DataSetCIQApplyMain();
            // No child row here has a VirtualApplyCode; the save is expected to generate one and
            // copy it into each of them.
            Add(ds.T_CIQApplyMain_New, "ApplyCode", applyCode, "ApplyMan", "张三", "ApplyTime", new DateTime(2026, 3, 2, 10, 0, 0),
                "Carriage", 12.5m, "Operation_Company_Code", "C1");
            Add(ds.T_CIQApplyGoodsInfo, "ItemID", "1", "GoodsName", "电机", "GoodsNum", 3m, "UnitPrice", 100.25m);
            Add(ds.T_CIQApplyGoodsInfo, "ItemID", "2", "GoodsName", "轴承", "GoodsNum", 40m, "UnitPrice", 2.5m);
            Add(ds.T_CIQApplyFee, "CIQFeeName", "报关费", "CIQPrice", 150m, "CheckState", "N");
            Add(ds.T_CIQOrderRelation, "OrderCode", orderCode);
            return ds;
        }

        /// <summary>
        /// A null return from the update is taken as success. The generated code is read from the
        /// main row, where the save leaves it.
        /// </summary>
        private string Save(DataSetCIQApplyMain ds)
        {
            Assert.Null(dal.UpdateT_CIQApplyMain(ds));
            return ds.T_CIQApplyMain_New[0]["VirtualApplyCode"].ToString();
        }

        /// <summary>
        /// The declaration as a caller loads it for editing: main row, fees, order relations and goods.
        /// </summary>
        private DataSetCIQApplyMain Load(string code)
        {
            // Both selects use the same condition, and Merge puts each returned table into the
            // typed table of the same name.
            DataSetCIQApplyMain ds = new DataSetCIQApplyMain();
            ds.Merge(dal.SelectCIQApplyToCIQMain(Where(" and VirtualApplyCode='" + code + "'")));
            ds.Merge(dal.SelectCIQApplyGoodsInfo(Where(" and VirtualApplyCode='" + code + "'")));
            return ds;
        }

        [Fact]
        public void NewDeclarationIsSavedWithTheGeneratedCodeInEveryChildRow()
        {
            // Three child tables are checked after the save: goods, fees and order relations.
            DataSetCIQApplyMain ds = NewDeclaration("J1-NEW", "J1-O1");
            string code = Save(ds);

            // SQLHelper: the insert's output parameter with a SourceColumn lands in its row, and the DAL stamps it into the children.
            Assert.StartsWith("VA", code);
            foreach (DataTable child in new[] { ds.T_CIQApplyGoodsInfo, ds.T_CIQApplyFee, ds.T_CIQOrderRelation })
                Assert.All(child.Rows.Cast<DataRow>(), r => Assert.Equal(code, r["VirtualApplyCode"]));

            // The reload checks that a decimal, a date-time and the Chinese texts come back
            // unchanged.
            DataSetCIQApplyMain saved = Load(code);
            Assert.Equal("J1-NEW", saved.T_CIQApplyMain_New[0]["ApplyCode"]);
            Assert.Equal(12.5m, saved.T_CIQApplyMain_New[0]["Carriage"]);
            Assert.Equal(new DateTime(2026, 3, 2, 10, 0, 0), saved.T_CIQApplyMain_New[0]["ApplyTime"]);
            Assert.Equal(new object[] { 3m, 40m }, Column(saved.T_CIQApplyGoodsInfo, "GoodsNum"));
            Assert.Equal(new object[] { "报关费" }, Column(saved.T_CIQApplyFee, "CIQFeeName"));
            // Only OrderCode was set on the relation row, so this business code must come from the
            // T_BusinessInfo row seeded for that order.
            Assert.Equal(new object[] { "B-J1-O1" }, Column(saved.T_CIQOrderRelation, "BusinessCode"));

            // The customs view holds one row per goods line, hence the count of 2.
            Assert.Equal(2, dal.SelectCustomsDeclarationOrder(Where(" and VirtualApplyCode='" + code + "'")).Tables["V_CIQApplyGoodsInfo"].Rows.Count);

            // By business code, through the paged query.
            SelectPaginationParameter byBusiness = new SelectPaginationParameter();
            byBusiness.ExtendedProperties["BusinessCode"] = "B-J1-O1";
            byBusiness.StrSqlSelectCondition = " and BusinessCode='B-J1-O1'";
            Assert.Equal(new object[] { code }, Column(dal.SelectCIQApplyToCIQMain(byBusiness).Tables["T_CIQApplyMain_New"], "VirtualApplyCode"));
        }

        [Fact]
        public void FailingOrderRelationRollsTheWholeDeclarationBack()
        {
            DataSetCIQApplyMain ds = NewDeclaration("J1-RB", "J1-O2");
            // A null order code makes the order relation insert fail after the main row and goods
            // have gone in.
            ds.T_CIQOrderRelation.Rows[0]["OrderCode"] = DBNull.Value;
            SqlException ex = Assert.Throws<SqlException>(() => dal.UpdateT_CIQApplyMain(ds));
            // 515 is SQL Server's error for inserting NULL into a column that doesn't allow it.
            Assert.Equal(515, ex.Number);

            // The main row still holds its generated code after the failure, so the reload can
            // look for exactly what was written. It finds nothing, which shows the earlier inserts
            // were rolled back.
            string code = ds.T_CIQApplyMain_New[0]["VirtualApplyCode"].ToString();
            Assert.StartsWith("VA", code);
            DataSetCIQApplyMain saved = Load(code);
            Assert.Equal(0, saved.T_CIQApplyMain_New.Rows.Count);
            Assert.Equal(0, saved.T_CIQApplyGoodsInfo.Rows.Count);
        }

        [Fact]
        public void ModifiedDeclarationKeepsItsEditedGoodsAndDeletedOneTakesItsChildren()
        {
            string code = Save(NewDeclaration("J1-MOD", "J1-O3"));
            DataSetCIQApplyMain ds = Load(code);
            ds.T_CIQApplyMain_New[0]["ApplyMan"] = "李四";
            // Select with an empty filter sorts by ItemID and leaves out deleted rows, so goods[0]
            // is item "1" and goods[1] is item "2".
            DataRow[] goods = ds.T_CIQApplyGoodsInfo.Select("", "ItemID");
            goods[0]["GoodsNum"] = 5m;
            goods[1].Delete();
            // The new line has no UnitPrice, so the save has to insert a row with that column
            // null.
            Add(ds.T_CIQApplyGoodsInfo, "ItemID", "3", "GoodsName", "齿轮", "GoodsNum", 8m);
            Assert.Null(dal.UpdateT_CIQApplyMain(ds));

            DataSetCIQApplyMain saved = Load(code);
            Assert.Equal("李四", saved.T_CIQApplyMain_New[0]["ApplyMan"]);
            // Item "2" is gone and item "3" was added, so ordered by ItemID the names are 电机 then
            // 齿轮.
            Assert.Equal(new object[] { "电机", "齿轮" }, saved.T_CIQApplyGoodsInfo.Select("", "ItemID").Select(r => r["GoodsName"]).ToArray());
            Assert.Equal(new object[] { 5m, 8m }, Column(saved.T_CIQApplyGoodsInfo, "GoodsNum"));
            // Fees were loaded but not touched, and the single fee from the first save must still
            // be there.
            Assert.Equal(1, saved.T_CIQApplyFee.Rows.Count);

            // Deleting only the main row must take its goods, fees and order relations with it;
            // the relations are checked through their own select.
            saved.T_CIQApplyMain_New[0].Delete();
            Assert.Null(dal.UpdateT_CIQApplyMain(saved));
            DataSetCIQApplyMain gone = Load(code);
            Assert.Equal(0, gone.T_CIQApplyMain_New.Rows.Count + gone.T_CIQApplyGoodsInfo.Rows.Count + gone.T_CIQApplyFee.Rows.Count);
            Assert.Equal(0, dal.SelectCIQOrderRelation(new SelectPaginationParameter { StrSqlSelectCondition = " and VirtualApplyCode='" + code + "'" })
                .Tables["T_CIQOrderRelation"].Rows.Count);
        }

        [Fact]
        public void FeesOfOneDeclarationAreReplacedAndAudited()
        {
            string code = Save(NewDeclaration("J2-A", "J2-O1"));
            // A second declaration is saved so the test can show that fee updates and audits stay
            // within the code they name.
            string other = Save(NewDeclaration("J2-B", "J2-O2"));
            DataSetCIQApplyMain fees = new DataSetCIQApplyMain();
            Add(fees.T_CIQApplyFee, "VirtualApplyCode", code, "CIQFeeName", "仓储费", "CIQPrice", 80m, "CheckState", "N");
            Add(fees.T_CIQApplyFee, "VirtualApplyCode", code, "CIQFeeName", "查验费", "CIQPrice", 120m, "CheckState", "N");
            // The fee from NewDeclaration is expected to be gone afterwards, so the update
            // replaces the declaration's fees rather than adding to them.
            Assert.Null(dal.UpdateCIQApplyFee(fees));
            Assert.Equal(new object[] { "仓储费", "查验费" }, Column(dal.SelectCIQApplyFee(Where(" and VirtualApplyCode='" + code + "'")).Tables["T_CIQApplyFee"], "CIQFeeName"));

            DataSetCIQApplyMain audit = new DataSetCIQApplyMain();
            audit.Merge(dal.SelectCIQApplyFee(Where(" and VirtualApplyCode='" + code + "'")));
            foreach (DataRow row in audit.T_CIQApplyFee.Rows)
                row["CheckState"] = "Y";
            // The user name from HeaderAuthentication is expected to show up as the Auditor of
            // every fee row marked "Y".
            Assert.Null(dal.UpdateCIQApplyFeeAuditing(audit, new HeaderAuthentication { UserName = "审核员" }));

            DataTable audited = dal.SelectCIQApplyFee(Where(" and VirtualApplyCode='" + code + "'")).Tables["T_CIQApplyFee"];
            Assert.Equal(new object[] { "Y", "Y" }, Column(audited, "CheckState"));
            Assert.Equal(new object[] { "审核员", "审核员" }, Column(audited, "Auditor"));
            // The other declaration keeps its original fee, still "N".
            DataTable untouched = dal.SelectCIQApplyFee(Where(" and VirtualApplyCode='" + other + "'")).Tables["T_CIQApplyFee"];
            Assert.Equal(new object[] { "报关费" }, Column(untouched, "CIQFeeName"));
            Assert.Equal(new object[] { "N" }, Column(untouched, "CheckState"));
        }

        [Fact]
        public void PackingListIsSavedWithItsBillNumAndItsDetailsAreReplacedOnModify()
        {
            DSCIQApplyPackingGoodsInfo ds = new DSCIQApplyPackingGoodsInfo();
            // The head row has no BillNum; the save is expected to generate one starting with "ZX"
            // and copy it into each detail row.
            DataRow head = Add(ds.T_CIQApplyPackingGoodsInfo, "ApplyCode", "J3-A", "OrderCode", "J3-O1", "ShipperName", "甲");
            Add(ds.T_CIQApplyPackingGoodsInfo_Details, "RowNum", 1m, "GoodsName", "电机", "GoodsNum", 3m);
            Add(ds.T_CIQApplyPackingGoodsInfo_Details, "RowNum", 2m, "GoodsName", "轴承", "GoodsNum", 40m);
            Assert.Null(dal.UpdateApplyPackingGoods(ds));
            string bill = head["BillNum"].ToString();
            Assert.StartsWith("ZX", bill);
            Assert.All(ds.T_CIQApplyPackingGoodsInfo_Details.Rows.Cast<DataRow>(), r => Assert.Equal(bill, r["BillNum"]));

            DSCIQApplyPackingGoodsInfo saved = new DSCIQApplyPackingGoodsInfo();
            saved.Merge(dal.SelectPackingGoods(Where(" and BillNum='" + bill + "'")));
            Assert.Equal("甲", saved.T_CIQApplyPackingGoodsInfo.Rows[0]["ShipperName"]);
            Assert.Equal(new object[] { 3m, 40m }, Column(saved.T_CIQApplyPackingGoodsInfo_Details, "GoodsNum"));

            // The edit changes the head, deletes detail 1 and changes detail 2. Afterwards only
            // one detail with 9 may remain.
            saved.T_CIQApplyPackingGoodsInfo.Rows[0]["ShipperName"] = "乙";
            DataRow[] details = saved.T_CIQApplyPackingGoodsInfo_Details.Select("", "RowNum");
            details[0].Delete();
            details[1]["GoodsNum"] = 9m;
            Assert.Null(dal.UpdateApplyPackingGoods(saved));

            DataSet read = dal.SelectPackingGoods(new SelectPaginationParameter { StrSqlSelectCondition = " and BillNum='" + bill + "'" });
            Assert.Equal("乙", read.Tables["T_CIQApplyPackingGoodsInfo"].Rows[0]["ShipperName"]);
            Assert.Equal(new object[] { 9m }, Column(read.Tables["T_CIQApplyPackingGoodsInfo_Details"], "GoodsNum"));
        }

        [Fact]
        public void InOutGoodListIsSavedWithItsBillNumAndItsLinesAreReplacedOnModify()
        {
            // This test follows the packing list test, but the generated bill number is expected
            // to start with "QD".
            DSCIQApplyInOutGoodList ds = new DSCIQApplyInOutGoodList();
            DataRow head = Add(ds.T_CIQApplyInOutGoodList, "OrderCode", "J4-O1", "ListType", "进口", "ShipperName", "甲");
            Add(ds.T_CIQApplyInOutGoodList_Info, "RowNum", 1m, "GoodsName", "电机", "GoodsNum", 3m);
            Add(ds.T_CIQApplyInOutGoodList_Info, "RowNum", 2m, "GoodsName", "轴承", "GoodsNum", 40m);
            Assert.Null(dal.UpdateApplyListGoods(ds));
            string bill = head["BillNum"].ToString();
            Assert.StartsWith("QD", bill);
            Assert.All(ds.T_CIQApplyInOutGoodList_Info.Rows.Cast<DataRow>(), r => Assert.Equal(bill, r["BillNum"]));

            DSCIQApplyInOutGoodList saved = new DSCIQApplyInOutGoodList();
            saved.Merge(dal.SelectInOutListGoods(Where(" and BillNum='" + bill + "'")));
            Assert.Equal("进口", saved.T_CIQApplyInOutGoodList.Rows[0]["ListType"]);
            Assert.Equal(new object[] { 3m, 40m }, Column(saved.T_CIQApplyInOutGoodList_Info, "GoodsNum"));

            saved.T_CIQApplyInOutGoodList.Rows[0]["ShipperName"] = "乙";
            DataRow[] lines = saved.T_CIQApplyInOutGoodList_Info.Select("", "RowNum");
            lines[0].Delete();
            lines[1]["GoodsNum"] = 9m;
            Assert.Null(dal.UpdateApplyListGoods(saved));

            DataSet read = dal.SelectInOutListGoods(new SelectPaginationParameter { StrSqlSelectCondition = " and BillNum='" + bill + "'" });
            Assert.Equal("乙", read.Tables["T_CIQApplyInOutGoodList"].Rows[0]["ShipperName"]);
            Assert.Equal(new object[] { 9m }, Column(read.Tables["T_CIQApplyInOutGoodList_Info"], "GoodsNum"));
        }

        [Fact]
        public void OrdersForDeclaringAreThoseOfTheUsersAreasAndCompanies()
        {
            // The user has power over J5-C1, whose operating area includes place 95001.
            Exec("insert into T_sysUserCompanyPower (User_Name, Company_Code) values ('J5用户', 'J5-C1')");
            Exec("insert into T_baseSys_OprationArea (Child_Company_Code, AreaID) values ('J5-C1', 95001)");
            // J5-O1 belongs to J5-X and ends at area 95001. J5-O2 belongs to J5-C2, the company
            // passed as the third argument. J5-O3 meets neither condition and is expected to be
            // left out.
            Exec("insert into T_orderMain (OrderCode, FirstEndPlaceID, Operation_Company_Code) values ('J5-O1', 95001, 'J5-X')");
            Exec("insert into T_orderMain (OrderCode, FirstBeginPlaceID, Operation_Company_Code) values ('J5-O2', 1, 'J5-C2')");
            Exec("insert into T_orderMain (OrderCode, FirstBeginPlaceID, Operation_Company_Code) values ('J5-O3', 1, 'J5-X')");
            Exec("insert into T_orderDetails (OrderCode) values ('J5-O1')");
            Exec("insert into T_orderDetails (OrderCode) values ('J5-O3')");
            Exec("insert into T_BusinessInfo (BusinessCode, OrderCode) values ('J5-B1', 'J5-O1')");

            // The company list is passed as a quoted SQL fragment, here "'J5-C2'".
            DataSet mine = dal.SelectOrderInfo(Where(" and OrderCode like 'J5-%'"), "J5用户", "'J5-C2'");
            Assert.Equal(new object[] { "J5-O1", "J5-O2" }, Column(mine.Tables["T_orderMain"], "OrderCode"));
            // Only J5-O1 has both details and a visible order; J5-O2 has no T_orderDetails row.
            Assert.Equal(new object[] { "J5-O1" }, Column(mine.Tables["V_OrderDetails"], "OrderCode"));
            DataSet forCiq = dal.SelectOrderInfoForCIQ(Where(" and OrderCode like 'J5-%'"), "J5用户", "'J5-C2'");
            Assert.Equal(new object[] { "J5-O1", "J5-O2" }, Column(forCiq.Tables["T_orderMain"], "OrderCode"));
            Assert.Equal(new object[] { "J5-O1" }, Column(forCiq.Tables["V_OrderDetails"], "OrderCode"));

            // The direct selects by order code still return J5-O3, which the user-scoped queries
            // above leave out.
            Assert.Equal(new object[] { "J5-O3" }, Column(Assert.IsType<DataSetOrder>(dal.SelectOrderMain(Where(" and OrderCode='J5-O3'"))).Tables["T_orderMain"], "OrderCode"));
            Assert.Equal(new object[] { "J5-O3" }, Column(dal.SelectV_OrderDetails(Where(" and OrderCode='J5-O3'")).Tables["V_OrderDetails"], "OrderCode"));
            Assert.Equal(new object[] { "J5-B1" }, Column(dal.SelectBusinessForOrder(new SelectPaginationParameter { StrSqlSelectCondition = " and OrderCode='J5-O1'" })
                .Tables["T_BusinessInfo"], "BusinessCode"));
        }

        [Fact]
        public void CodeLookupsComeBackFilledFromTheirTables()
        {
            // Each pair names a lookup table and its code column. Each table gets one 'J6' row.
            string[][] codeTables =
            {
                new[] { "T_baseCIQ_Port", "Port_Code" }, new[] { "T_baseCIQ_BussinessCompany", "Company_Code" },
                new[] { "T_baseCIQ_SaleMode", "SaleMode_Code" }, new[] { "T_baseCIQ_ImposeType", "ImposeType_Code" },
                new[] { "T_baseCIQ_Country", "Country_Code" }, new[] { "T_baseCIQ_TransType", "TranType_Code" },
                new[] { "T_baseCIQ_Haven", "Haven_Code" }, new[] { "T_baseTrade_Term", "Trade_Term_Code" },
                new[] { "T_baseCIQ_Purpose", "Purpose_Code" }, new[] { "T_baseCIQ_SuperviseType", "SuperviseType_Code" },
                new[] { "T_baseWare_PackType", "PackType_Code" }, new[] { "T_base_Unit", "Unit_Code" },
                new[] { "T_EBooksInfo", "EbooksNumber" }, new[] { "T_baseBalance_CurrencyType", "Currency_Type_Code" },
                new[] { "T_baseTrans_Type", "Type_Code" },
            };
            foreach (string[] t in codeTables)
                Exec("insert into " + t[0] + " (" + t[1] + ") values ('J6')");
            // These tables need extra columns for their lookups to return the row: a parent code
            // of '0', state 'Y', and the subject type and subject info joined through Subject_Id
            // 96001.
            Exec("insert into T_baseWare_GoodsPlace (Parent_Code, Position_Name) values ('0', 'J6')");
            Exec("insert into T_sysUseCompany_Child (Child_Company_Code) values ('J6')");
            Exec("insert into T_baseAttem_Area (Area_Code) values ('J6')");
            Exec("insert into T_transCompany_Info (Company_Name, System_State) values ('J6船公司', 'Y')");
            Exec("insert into T_baseTrans_VehicleKind (Kind_Name) values ('J6车型')");
            Exec("insert into T_transVehicle_Info (Landmass_Mark, SystemState) values ('J6', 'Y')");
            Exec("insert into T_sysBalanceType (SysBalanceType) values ('J6')");
            Exec("insert into T_sysFormAndBalanceTypeRelation (SysBalanceType) values ('J6')");
            Exec("insert into T_baseBalanceSubject_Type (SysBalanceType, Subject_Id) values ('J6', 96001)");
            Exec("insert into T_baseBalanceSubject_Info (Subject_Code, Subject_Id, Rank) values ('J6', 96001, 1)");

            // Contains is used instead of an exact row check, since the lookup tables can hold
            // other rows too.
            Action<DataSet, string, string> filled = (ds, table, column) =>
                Assert.Contains("J6", ds.Tables[table].Rows.Cast<DataRow>().Select(r => r[column].ToString()));
            filled(dal.SelectCIQPort(), "T_baseCIQ_Port", "Port_Code");
            filled(dal.SelectCIQBussinessCompany(), "T_baseCIQ_BussinessCompany", "Company_Code");
            filled(dal.SelectCIQSaleMode(), "T_baseCIQ_SaleMode", "SaleMode_Code");
            filled(dal.SelectCIQImposeType(), "T_baseCIQ_ImposeType", "ImposeType_Code");
            filled(dal.SelectCIQCountryList(), "T_baseCIQ_Country", "Country_Code");
            filled(dal.SelectCIQTransType(), "T_baseCIQ_TransType", "TranType_Code");
            filled(dal.SelectCIQHaven(), "T_baseCIQ_Haven", "Haven_Code");
            filled(dal.SelectTradeTerm(), "T_baseTrade_Term", "Trade_Term_Code");
            filled(dal.SelectCIQPurpose(), "T_baseCIQ_Purpose", "Purpose_Code");
            filled(dal.SelectBaseCIQSuperviseType(null), "T_baseCIQ_SuperviseType", "SuperviseType_Code");
            filled(Assert.IsType<DataSetBaseWarePackType>(dal.SelectBaseWarePackType(null)), "T_baseWare_PackType", "PackType_Code");
            filled(Assert.IsType<DataSetBaseWareUnit>(dal.SelectBaseWareUnit(null)), "T_base_Unit", "Unit_Code");
            filled(dal.SelectBaseEbooks(null), "T_EBooksInfo", "EbooksNumber");
            filled(dal.SelectCurrencyType(null), "T_baseBalance_CurrencyType", "Currency_Type_Code");
            // SelectCurrencyType and SelectCurrentType both read the currency table.
            filled(dal.SelectCurrentType(null), "T_baseBalance_CurrencyType", "Currency_Type_Code");
            filled(dal.SelectBaseWareGoodsPlace(), "T_baseWare_GoodsPlace", "Position_Name");
            // The goods place lookup is checked both without an argument and with null.
            filled(dal.SelectBaseWareGoodsPlace(null), "T_baseWare_GoodsPlace", "Position_Name");
            filled(dal.SelectUseCompanyChild(), "T_sysUseCompany_Child", "Child_Company_Code");
            filled(dal.SelectBalanceSubjectInfo(null), "T_baseBalanceSubject_Info", "Subject_Code");
            // The second argument picks the lookup: 0 areas, 4 transport types and 6 vehicles take
            // a condition fragment, while 3 transport companies and 5 vehicle kinds take a name
            // fragment.
            filled(dal.SelectAreaName(" and Area_Code='J6'", 0), "T_baseAttem_Area", "Area_Code");
            Assert.Equal("J6船公司", dal.SelectAreaName("J6船", 3).Tables["T_transCompany_Info"].Rows[0]["Company_Name"]);
            filled(dal.SelectAreaName(" and Type_Code='J6'", 4), "T_baseTrans_Type", "Type_Code");
            // Vehicle kinds are inserted into T_baseTrans_VehicleKind, but the DAL is expected to
            // return them in a table named T_transVehicle_Kind.
            Assert.Equal("J6车型", dal.SelectAreaName("J6车", 5).Tables["T_transVehicle_Kind"].Rows[0]["Kind_Name"]);
            filled(dal.SelectAreaName(" and Landmass_Mark='J6'", 6), "T_transVehicle_Info", "Landmass_Mark");
        }
    }
}
