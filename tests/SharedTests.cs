/*
 * Covers helpers shared across the service layer: the per-user company list used as a SQL IN
 * filter, discount permissions, area and base-data lookups across many DALs, operation and timing
 * logs, CommonClass's generic SQL, bulk import and paging, and express orders with tracking. Each
 * test seeds its own rows with Query, using a J15- to J19- prefix. It then checks results through
 * the DAL under test, often with Has, which looks for a value anywhere in a named result table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using DBUtility;
using DBUtility.Entity;
using DordaRiaServer.SystemManage;
using Services.DAL.AttemperDAL;
using Services.MODEL;
using Xunit;
using static Services.DAL.Tests.Db;

namespace Services.DAL.Tests
{
    /// <summary>
    /// Permissions, base-data lookups, operation logs, generic helpers
    /// and express orders and tracking.
    /// </summary>
    [Collection("Database")]
    public class SharedTests
    {

        /// <summary>
        /// Returns true when any row of the named table holds the value in the column. value.Equals
        /// is type-sensitive, so a decimal expectation matches only a decimal cell, and a DBNull
        /// cell never matches.
        /// </summary>
        private static bool Has(DataSet ds, string table, string column, object value)
        {
            return ds.Tables[table].Rows.Cast<DataRow>().Any(r => value.Equals(r[column]));
        }

        /// <summary>
        /// The power string is a parenthesised, comma-separated list that always opens with an
        /// empty '' entry. A user with no companies therefore gets "('')", which is still a valid
        /// IN list. The split on commas without trimming shows there are no spaces between items.
        /// Sorting makes the check independent of company order.
        /// </summary>
        [Fact]
        public void PowerStringListsExactlyTheUsersCompanies()
        {
            Query("insert into T_sysUserCompanyPower (User_Name, Company_Code) values ('J15-U1', 'J15-A'), ('J15-U1', 'J15-B'), ('J15-U2', 'J15-C')");
            Query("insert into T_sysUserManage (User_Name, Operation_Company_Code) values ('J15-U1', 'J15-A'), ('J15-U2', 'J15-C')");

            string power = BFrmCompanyPower.SelectUserCompanyPowerString("J15-U1");
            Assert.Equal(new[] { "''", "'J15-A'", "'J15-B'" }, power.Trim('(', ')').Split(',').OrderBy(x => x));
            Assert.Equal("('')", BFrmCompanyPower.SelectUserCompanyPowerString("J15-nobody"));

            // As the IN list of a company filter it keeps the user's companies only.
            DataSet users = new UserInfoDal().UserInfo(" and User_Name like 'J15-%' and Operation_Company_Code in " + power);
            Assert.Equal(new object[] { "J15-U1" }, users.Tables["T_sysUserManage"].Rows.Cast<DataRow>().Select(r => r["User_Name"]));
        }

        /// <summary>
        /// One row joins the user, its discount value and the child company under the user's
        /// operation company. The discount is read back as the stored string "0.85". SelectCompany
        /// goes the other way, from child code to parent.
        /// </summary>
        [Fact]
        public void DiscountPowerJoinsTheUserAndItsChildCompanies()
        {
            Query("insert into T_sysUserManage (User_Name, Operation_Company_Code, Employee_Name) values ('J15-D1', 'J15-P', '王五')");
            Query("insert into T_ComGoodsSaleDiscountPower (User_Name, User_DiscountPw) values ('J15-D1', '0.85')");
            Query("insert into T_sysUseCompany_Child (Child_Company_Code, Parent_Company_Code, Company_Name_CH) values ('J15-P1', 'J15-P', '甲分公司')");

            DataRow row = new BaseDiscountPowerDAL().SelectBaseDiscountPowerDAL(" and T_sysUserManage.User_Name='J15-D1'").Tables["dt_Discountauthority"].Rows.Cast<DataRow>().Single();
            Assert.Equal("王五", row["Employee_Name"]);
            Assert.Equal("0.85", row["User_DiscountPw"]);
            Assert.Equal("甲分公司", row["Company_Name_CH"]);
            Assert.Equal("J15-P", new BaseDiscountPowerDAL().SelectCompany("J15-P1").Tables["T_sysUseCompany_Child"].Rows[0]["Parent_Company_Code"]);
        }

        /// <summary>
        /// Seven lookups from different classes all read T_baseAttem_Area. RowID is read back after
        /// the insert, because SelectbaseAttem_Areastr looks a row up by that generated key.
        /// </summary>
        [Fact]
        public void AreaLookupsReadTheAreaTable()
        {
            Query("insert into T_baseAttem_Area (Area_Code, Area_Name) values ('J16-SZ', '深圳J16')");
            string rowID = Query("select RowID from T_baseAttem_Area where Area_Code = 'J16-SZ'").Rows[0][0].ToString();

            Assert.True(Has(new BusinessareaDAL().SelectbaseAttem_Area(), "T_baseAttem_Area", "Area_Code", "J16-SZ"));
            Assert.True(Has(new FrmSystemBaseDatasDAL().SelectBusinessarea(), "T_baseAttem_Area", "Area_Code", "J16-SZ"));
            Assert.True(Has(new OperationFilesDAL().SelectbaseAttem_Area(), "T_baseAttem_Area", "Area_Code", "J16-SZ"));
            Assert.True(Has(new RulePriceMainDAL().SelectCityName(), "T_baseAttem_Area", "Area_Code", "J16-SZ"));
            Assert.Equal("深圳J16", new OperationFilesDAL().SelectbaseAttem_Areastr(rowID).Tables["T_baseAttem_Area"].Rows[0]["Area_Name"]);
            Assert.Equal(1, new ConsigneeSourceAnalysis().BaseArea(" and Area_Code='J16-SZ'").Tables["T_baseAttem_Area"].Rows.Count);
            DataSetBaseAttem_Area areas = new BLaTentCustManager().SelectAreaName(" and Area_Code='J16-SZ'", 1);
            Assert.Equal("深圳J16", areas.Tables["T_baseAttem_Area"].Rows.Cast<DataRow>().Single()["Area_Name"]);

            // Selectcity and Selectcity2 both map an area name to a two-item array of name and
            // code. An unknown name gives two empty strings, not null.
            Assert.Equal(new[] { "深圳J16", "J16-SZ" }, new CommonClass().Selectcity("深圳J16"));
            Assert.Equal(new[] { "深圳J16", "J16-SZ" }, new CommonClass().Selectcity2("深圳J16"));
            Assert.Equal(new[] { "", "" }, new CommonClass().Selectcity("无此地J16"));
        }

        /// <summary>
        /// Each lookup reads its own base table, and several return it under a dt_-prefixed table
        /// name. That is why Has is given those names.
        /// </summary>
        [Fact]
        public void OtherBaseLookupsReadTheirTables()
        {
            Query("insert into T_BusinessArea (Area_Code, Area_Name) values ('J16-BA', '华南')");
            Query("insert into T_baseSys_BussinArea (Area_Code, Area_Name) values ('J16-BB', '华北')");
            Query("insert into T_baseSys_OprationArea (Child_Company_Code, AreaID) values ('J16-C', 7)");
            Query("insert into TB_BaseAddressInfo (Area_Code, Area_Name) values ('J16-HK', '香港')");
            Query("insert into T_sysUseCompany_Child (Child_Company_Code, Parent_Company_Code) values ('J16-C', 'J16-P')");
            Query("insert into T_baseBalanceExchange_Rate (Currency_Type_Name, Exchange_Rate) values ('J16-HKD', 0.912345)");
            Query("insert into T_baseWare_GoodsPlace (Parent_Code, Position_Name) values ('J16-W', 'A-01')");

            BusinessareaDAL business = new BusinessareaDAL();
            Assert.True(Has(business.SelectBusinessarea(), "dt_T_BusinessArea", "Area_Code", "J16-BA"));
            Assert.True(Has(business.SelectT_baseSys_BussinArea(), "dt_T_baseSys_BussinArea", "Area_Code", "J16-BB"));
            Assert.Equal(1, business.SelectT_baseSys_BussinAreaWhere(" and Area_Code='J16-BB'").Tables["dt_T_baseSys_BussinArea"].Rows.Count);
            Assert.True(Has(new FrmSystemBaseDatasDAL().SelectFrmcompanyFiles(), "dt_T_sysUseCompany_Child", "Child_Company_Code", "J16-C"));
            OperationFilesDAL operation = new OperationFilesDAL();
            Assert.Equal(7, operation.SelectOperationFiles(" and Child_Company_Code='J16-C'").Tables["T_baseSys_OprationArea"].Rows[0]["AreaID"]);
            Assert.Equal("香港", operation.SelectbaseAttem_Areastrwhere(" and Area_Code='J16-HK'").Tables["T_baseAttem_Area"].Rows[0]["Area_Name"]);
            // The expected rate is a decimal, so the column must come back as decimal.
            // decimal.Equals ignores trailing zeros, so a stored 0.9123450 would still match.
            Assert.True(Has(new ExchangerateFlieDAL().SelectExchangerateFlieDAL(), "T_baseBalanceExchange_Rate", "Exchange_Rate", 0.912345m));
            Assert.True(Has(new WarehouseFilesDAL().SelectWarehouseFilesDAL(), "dt_T_baseWare_GoodsPlace", "Parent_Code", "J16-W"));
            // The selection condition is passed in a parameter object, with the same leading "
            // and" form as the string filters.
            InputSelectParameter parameter = new InputSelectParameter();
            parameter.StrSqlSelectCondition = " and Parent_Code='J16-W'";
            DataSetBaseWareGoodsPlace places = new DALT_LibraryFiles().SelectBaseWareGoodsPlaceForMove(parameter);
            Assert.Equal("A-01", places.Tables["T_baseWare_GoodsPlace"].Rows.Cast<DataRow>().Single()["Position_Name"]);
        }

        /// <summary>
        /// SelectOprationLogWrite writes a log row despite its name, and returns true. The second
        /// half writes through InsertsysOperateLog_ADD with a row built on the table's own schema.
        /// </summary>
        [Fact]
        public void OperationLogRowsAreWritten()
        {
            Assert.True(new DALOprationLogWrite().SelectOprationLogWrite("J17-审批", "张三", "J17-OP", "J17-SYS"));
            DataRow row = Query("select * from T_sysOperateLog where Log_Content = 'J17-审批'").Rows.Cast<DataRow>().Single();
            Assert.Equal("张三", row["Operate_User"]);
            Assert.Equal("J17-OP", row["Operation_Company_Code"]);
            Assert.Equal("J17-SYS", row["Sys_Company_Code"]);
            Assert.IsType<DateTime>(row["Operate_Date"]);

            SalesPriceMainDAL dal = new SalesPriceMainDAL();
            // The "where 1=0" query returns no rows but does return the table's columns, giving an
            // empty table of the right shape.
            DataTable log = dal.GetDataSetbysqlAndTableName("select * from T_sysOperateLog where 1=0", "T_sysOperateLog").Tables[0];
            // Values are placed by column position: content, user, date, then system company and
            // operation company. The asserts below confirm that mapping.
            log.Rows.Add("J17-价格", "李四", new DateTime(2026, 12, 1, 10, 0, 0), "J17-SYS2", "J17-OP2");
            Assert.True(dal.InsertsysOperateLog_ADD(log));
            row = Query("select * from T_sysOperateLog where Log_Content = 'J17-价格'").Rows.Cast<DataRow>().Single();
            Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0), row["Operate_Date"]);
            Assert.Equal("J17-SYS2", row["Sys_Company_Code"]);
            Assert.Equal("J17-OP2", row["Operation_Company_Code"]);
        }

        /// <summary>
        /// WriteLogTo gathers the pieces under one key, and the "end!" step triggers a single write
        /// on a background thread. The stored text joins every piece with "--". The test polls
        /// because that write finishes at an unknown time.
        /// </summary>
        [Fact]
        public void TimingLogIsWrittenInTheBackgroundWhenTheGradeEndsIt()
        {
            WriteLogForTestTime.WriteLogTo("J17-start", "step1", "ok");
            WriteLogForTestTime.WriteLogTo("J17-start", "end!", "done");
            DataTable rows = null;
            // The loop polls up to 100 times at 100 ms each, about ten seconds, and stops as soon
            // as a row appears.
            for (int i = 0; i < 100 && (rows == null || rows.Rows.Count == 0); i++)
            {
                Thread.Sleep(100);
                rows = Query("select Log from T_logForTestTime where Log like 'J17-start%'");
            }
            Assert.Equal("J17-start--step1--ok--end!--done", rows.Rows.Cast<DataRow>().Single()["Log"]);
        }

        /// <summary>
        /// Bulk-imports 120 areas and checks two paging helpers. Pagedivide filters and sorts by
        /// the PageClass settings, and writes the total and page count back into that object. Page
        /// returns the same figures through out parameters.
        /// </summary>
        [Fact]
        public void BulkImportLandsEveryRowAndPagesHoldTheAskedRowsAndTheTotal()
        {
            CommonClass common = new CommonClass();
            DataTable areas = common.GetDataSetbysqlAndTableName("select * from T_baseAttem_Area where 1=0", "T_baseAttem_Area").Tables["T_baseAttem_Area"];
            // The codes run J18-001 to J18-120. RowID and the last column are left null for the
            // database to fill.
            for (int i = 1; i <= 120; i++)
                areas.Rows.Add(DBNull.Value, "J18-" + i.ToString("000"), "区" + i, DBNull.Value);
            Assert.True(common.ImportData(areas));
            Assert.Equal(120, common.GetDataSetbysql("select count(*) from T_baseAttem_Area where Area_Code like 'J18-%'").Tables["table"].Rows[0][0]);

            PageClass page = new PageClass();
            page.PageNo = 3;
            page.pageSize = 50;
            page.TableName = "T_baseAttem_Area";
            page.sqlwhere = " and Area_Code like 'J18-%'";
            page.OrderColumns = "Area_Code";
            DataTable rows = common.Pagedivide(page).Tables[0];
            // Page 3 at 50 per page skips 100 rows, so it holds codes J18-101 to J18-120: 20 rows.
            // The page count is 3 because 120 rows need three pages of 50.
            Assert.Equal(Enumerable.Range(101, 20).Select(i => (object)("J18-" + i)), rows.Rows.Cast<DataRow>().Select(r => r["Area_Code"]));
            Assert.Equal(120, page.totalnum);
            Assert.Equal(3, page.pagenum);

            int pagenum, totalnum;
            rows = common.Page(out pagenum, out totalnum, 2, 50, "T_baseAttem_Area", "Area_Code desc, RowID").Tables[0];
            DataTable all = common.GetDataSetbysql("select RowID from T_baseAttem_Area order by Area_Code desc, RowID").Tables["table"];
            Assert.Equal(all.Rows.Count, totalnum);
            // This is ceiling division: 120 rows give (120 + 49) / 50 = 3 pages. Page 2 is
            // compared with rows 51 to 100 of the same ordering over the whole table.
            Assert.Equal((all.Rows.Count + 49) / 50, pagenum);
            Assert.Equal(all.Rows.Cast<DataRow>().Skip(50).Take(50).Select(r => r[0]), rows.Rows.Cast<DataRow>().Select(r => r["RowID"]));
        }

        [Fact]
        public void SqlTextAndCommandsRunOnTheHelpers()
        {
            CommonClass common = new CommonClass();
            // Area_Code is not unique, so the second insert adds another row, and the update then
            // reports 2 affected rows.
            Assert.Equal(1, common.execsql("insert into T_BusinessArea (Area_Code, Area_Name) values ('J18-T', '甲')"));
            Assert.Equal(1, common.execsql("insert into T_BusinessArea (Area_Code, Area_Name) values ('J18-T', '乙')"));
            Assert.Equal(2, common.excsql("update T_BusinessArea set Area_Name = '丙' where Area_Code = 'J18-T'", CommandType.Text));
            DataSet ds = common.GetDataSetbysqlAndTableName("select Area_Name from T_BusinessArea where Area_Code = 'J18-T'", "T_BusinessArea");
            Assert.Equal(new object[] { "丙", "丙" }, ds.Tables["T_BusinessArea"].Rows.Cast<DataRow>().Select(r => r[0]));

            // The command is built without a connection. DBUpdate runs it and returns the number
            // of rows deleted.
            SqlCommand delete = new SqlCommand("delete from T_BusinessArea where Area_Code = @Area_Code");
            delete.Parameters.AddWithValue("@Area_Code", "J18-T");
            Assert.Equal(2, common.DBUpdate(delete));
            Assert.Equal(0, Query("select * from T_BusinessArea where Area_Code = 'J18-T'").Rows.Count);
        }

        [Fact]
        public void ExpressOrderIsStoredAndTrackingListsItsNodes()
        {
            CommonClass common = new CommonClass();
            // The order is stored with the loading address and the delivery contact from the
            // arguments, and CreateDate is set to a DateTime. The method returns "OK" on success.
            Assert.Equal("OK", common.PostCustomerExpressBillDetail("快递", "上门", "送货", "深圳南山J19", "张三", "138", "香港九龙", "李四", "139", "2.5", "1x1", "件", "J19-衣服"));
            DataRow bill = Query("select * from T_ExpressCustomBill where GoodsName = 'J19-衣服'").Rows.Cast<DataRow>().Single();
            Assert.Equal("深圳南山J19", bill["LoadingGoodsAddress"]);
            Assert.Equal("李四", bill["DevContactPerson"]);
            Assert.IsType<DateTime>(bill["CreateDate"]);

            DateTime taken = new DateTime(2026, 12, 1, 9, 0, 0), delivered = new DateTime(2026, 12, 2, 15, 30, 0);
            Query("insert into T_ExpressGoodsTrackInfo (BusinessCode, TrackNodeDate, TrackNode) values ('J19-B1', @p0, '揽收')", taken);
            Query("insert into T_ExpressGoodsTrackInfo (BusinessCode, TrackNodeDate, TrackNode) values ('J19-B1', @p0, '派送')", delivered);
            // Tracking nodes come back in date order. Each is the date's string form, two spaces
            // and the node text, joined by "<br>". The expected string formats the dates with the
            // current culture, so the method must format them the same way. A business code with
            // no nodes gives null.
            Assert.Equal(taken + "  揽收<br>" + delivered + "  派送", common.GetExpressGoodsTrackInfo("J19-B1"));
            Assert.Null(common.GetExpressGoodsTrackInfo("J19-none"));
        }

        /// <summary>
        /// With a blank loading address the call returns "ERROR", and no T_ExpressCustomBill row is
        /// written.
        /// </summary>
        [Fact]
        public void ExpressOrderWithoutAddressIsRefusedBeforeTheDatabase()
        {
            CommonClass common = new CommonClass();
            Assert.Equal("ERROR", common.PostCustomerExpressBillDetail("快递", "上门", "送货", "", "张三", "138", "深圳", "李四", "139", "1", "1", "件", "J19-无址"));
            Assert.Equal(0, Query("select * from T_ExpressCustomBill where GoodsName = 'J19-无址'").Rows.Count);
        }
    }
}
