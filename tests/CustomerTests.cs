/*
 * Exercises the customer-side data access classes against a test database. Each test seeds rows,
 * either through the class under test or with raw SQL from Db, then calls that class to save or
 * read, and reads back to check the result. Saves take DataTables whose row states (added,
 * modified, deleted) decide what is written, so several tests edit some rows, delete others and
 * save once. The tests share the "Database" xUnit collection, which keeps them from running in
 * parallel with other tests in that collection. Each test keys its rows by its own code prefix.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.Entity;
using Services.MODEL;
using Services.PUBLIC;
using Xunit;
using static Services.DAL.Tests.Db;

namespace Services.DAL.Tests
{
    /// <summary>
    /// Customers, linkmen, sales owners, notify parties, suppliers, sales prices,
    /// contract quotes and value-added service prices.
    /// </summary>
    [Collection("Database")]
    public class CustomerTests
    {

        /// <summary>
        /// Asserts the table holds exactly one row and returns it, so a lookup that should hit a
        /// single code fails on zero or duplicate matches.
        /// </summary>
        private static DataRow One(DataTable table)
        {
            Assert.Equal(1, table.Rows.Count);
            return table.Rows[0];
        }

        private static DataTable Customers(string where)
        {
            // The where text is appended as a condition starting with " and"; callers build it by
            // concatenating the code into a quoted literal.
            return new CustInfoDal().SelctCustInfo(where).Tables["T_custExisting"];
        }

        private static DataSet NewCustomer(string name)
        {
            // The condition 1=0 matches no rows but still yields a table with the customer schema,
            // so the new row gets the right columns and types.
            DataSet ds = new CustInfoDal().SelctCustInfo(" and 1=0");
            DataRow row = ds.Tables["T_custExisting"].NewRow();
            // Cust_Code is left unset; the save is expected to generate it.
            row["Cust_Name"] = name;
            // Area_ID is set as a decimal because the read-back below compares it with 12m.
            row["Area_ID"] = 12m;
            row["RecordDate"] = new DateTime(2026, 3, 1, 8, 0, 0);
            row["BalanceDays"] = 30;
            ds.Tables["T_custExisting"].Rows.Add(row);
            return ds;
        }

        [Fact]
        public void CustomerIsAddedUnderAGeneratedCodeThenModifiedAndDeleted()
        {
            DataSet ds = NewCustomer("J20-甲");
            // The first save inserts the added row, and the test expects the generated code,
            // starting with KH, to be written back into this same DataSet row.
            Assert.True(new transT_custExisting().transupdateT_custExisting(ds));
            string code = ds.Tables["T_custExisting"].Rows[0]["Cust_Code"].ToString();
            Assert.StartsWith("KH", code);
            // The row is read back by the generated code to check that name, area and balance days
            // were stored as given.
            DataRow saved = One(Customers(" and Cust_Code='" + code + "'"));
            Assert.Equal("J20-甲", saved["Cust_Name"]);
            Assert.Equal(12m, saved["Area_ID"]);
            Assert.Equal(30, saved["BalanceDays"]);

            // The same DataSet is edited and saved again without reloading; the phone change is
            // expected to reach the row saved above.
            ds.Tables["T_custExisting"].Rows[0]["Cust_Phone"] = "0755-1";
            Assert.True(new transT_custExisting().transupdateT_custExisting(ds));
            Assert.Equal("0755-1", Customers(" and Cust_Code='" + code + "'").Rows[0]["Cust_Phone"]);

            // Deleting the row and saving once more is expected to remove it, so the lookup by
            // code comes back empty.
            ds.Tables["T_custExisting"].Rows[0].Delete();
            Assert.True(new transT_custExisting().transupdateT_custExisting(ds));
            Assert.Equal(0, Customers(" and Cust_Code='" + code + "'").Rows.Count);
        }

        [Fact]
        public void SavingACustomerThatIsGoneReportsFalse()
        {
            DataSet ds = NewCustomer("J20-gone");
            // This save's result is not checked; it only creates the row and its generated code.
            new transT_custExisting().transupdateT_custExisting(ds);
            string code = ds.Tables["T_custExisting"].Rows[0]["Cust_Code"].ToString();
            // The row is removed behind the DataSet's back, so the next update finds no row to
            // change, and the save is expected to return false rather than throw.
            Exec("delete from T_custExisting where Cust_Code='" + code + "'");
            ds.Tables["T_custExisting"].Rows[0]["Cust_Phone"] = "x";
            Assert.False(new transT_custExisting().transupdateT_custExisting(ds));
        }

        [Fact]
        public void CustomerSavedInTheCallersTransactionIsRolledBack()
        {
            DataSet ds = NewCustomer("J20-tx");
            using (SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                // The DAL is given the caller's open connection and transaction. It is expected to
                // write inside that transaction without committing, so the rollback below leaves
                // no J20-tx row.
                Assert.True(new DALT_custExisting(false, tran, conn).UpdateT_custExisting(ds.Tables["T_custExisting"]));
                tran.Rollback();
            }
            Assert.Equal(0, Customers(" and Cust_Name='J20-tx'").Rows.Count);
        }

        [Fact]
        public void LinkmenAreAddedModifiedAndDeleted()
        {
            CustInfoDal query = new CustInfoDal();
            // No linkmen exist yet for J21-C, so this returns an empty table with the linkman
            // schema to add rows to.
            DataTable dt = query.SelctCustLinkMan(" and Cust_Code='J21-C'").Tables["T_custExisting_Linkman"];
            foreach (string name in new[] { "张三", "李四" })
            {
                DataRow row = dt.NewRow();
                row["Cust_Code"] = "J21-C";
                row["Linkman_Name"] = name;
                row["Linkman_Age"] = 40m;
                dt.Rows.Add(row);
            }
            // Both added rows go out in one save.
            Assert.True(new DALT_custExisting_Linkman().UpdateT_custExisting_Linkma(dt));

            // Ordering by RowID puts the first inserted linkman at index 0, so the edit and the
            // delete below hit known rows.
            dt = query.SelctCustLinkMan(" and Cust_Code='J21-C' order by RowID").Tables["T_custExisting_Linkman"];
            Assert.Equal(2, dt.Rows.Count);
            dt.Rows[0]["Link_Phone"] = "138";
            dt.Rows[1].Delete();
            Assert.True(new DALT_custExisting_Linkman().UpdateT_custExisting_Linkma(dt));

            dt = query.SelctCustLinkMan(" and Cust_Code='J21-C'").Tables["T_custExisting_Linkman"];
            // Only 张三 should remain, carrying the new phone.
            Assert.Equal("张三", One(dt)["Linkman_Name"]);
            Assert.Equal("138", dt.Rows[0]["Link_Phone"]);
        }

        private static DataTable SalesOwners(string custCode)
        {
            SelectPaginationParameter parameter = new SelectPaginationParameter();
            // The condition ends in an order by clause, which works only if the DAL puts the
            // condition last in its query. Ordering by RowID keeps row indexes in insertion order.
            parameter.StrSqlSelectCondition = " and T_CustBusinessInfo.Cust_Code='" + custCode + "' order by T_CustBusinessInfo.RowID";
            return new DALBCustExisting().SelectLatentCustSaleManLevel(parameter).Tables["V_LatentCustSaleManLevel"];
        }

        [Fact]
        public void SalesOwnersAreAddedModifiedAndDeletedRowByRow()
        {
            // A customer row is inserted first so the sales-owner rows' Cust_Code refers to an
            // existing customer.
            Exec("insert into T_custExisting (Cust_Code, Cust_Name) values ('J22-C', 'J22')");
            // The typed DataSet supplies an empty table with the view's columns, which
            // UpdateT_CustBusinessInfo takes for saving.
            DataTable dt = new DataSetVeditionLatentBusinessMan().Tables["V_LatentCustSaleManLevel"];
            foreach (string user in new[] { "u1", "u2", "u3" })
            {
                DataRow row = dt.NewRow();
                row["Cust_Code"] = "J22-C";
                row["BusinessUserName"] = user;
                row["Business_Type"] = "运输";
                row["Startdate"] = new DateTime(2026, 1, 1);
                row["status"] = 1;
                dt.Rows.Add(row);
            }
            Assert.True(new DALT_CustBusinessInfo().UpdateT_CustBusinessInfo(dt));

            // Three added rows were saved; now row 1 is changed in two columns and row 2 is
            // deleted, and both changes go out in a single call.
            dt = SalesOwners("J22-C");
            Assert.Equal(3, dt.Rows.Count);
            dt.Rows[1]["BusinessUserName"] = "u2b";
            dt.Rows[1]["status"] = 0;
            dt.Rows[2].Delete();
            Assert.True(new DALT_CustBusinessInfo().UpdateT_CustBusinessInfo(dt));

            // u1 was not touched and should keep status 1, while u2b should show the new status 0.
            dt = SalesOwners("J22-C");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("u1", dt.Rows[0]["BusinessUserName"]);
            Assert.Equal(1, dt.Rows[0]["status"]);
            Assert.Equal("u2b", dt.Rows[1]["BusinessUserName"]);
            Assert.Equal(0, dt.Rows[1]["status"]);
        }

        [Fact]
        public void PotentialCustomerSalesManIsAddedModifiedAndDeleted()
        {
            // The table is built by hand with string columns only and named after the target
            // table.
            DataTable dt = new DataTable("T_baseSale_CustMan");
            foreach (string column in new[] { "Cust_Code", "Sale_Name", "Operation_Company_Code", "Sys_Company_Code", "Recorder" })
                dt.Columns.Add(column, typeof(string));
            dt.Rows.Add("J22-P", "王五", "OC", "SC", "admin");
            DALVeditionPotentialConsumer dal = new DALVeditionPotentialConsumer();
            Assert.True(dal.UpdateVeditionPotentialConsumer(dt));
            // AcceptChanges marks the inserted row unchanged, so the following edit is sent as an
            // update rather than as a second insert.
            dt.AcceptChanges();
            Assert.Equal("王五", Scalar("select Sale_Name from T_baseSale_CustMan where Cust_Code='J22-P'"));

            dt.Rows[0]["Sale_Name"] = "赵六";
            Assert.True(dal.UpdateVeditionPotentialConsumer(dt));
            dt.AcceptChanges();
            Assert.Equal("赵六", Scalar("select Sale_Name from T_baseSale_CustMan where Cust_Code='J22-P'"));

            // After AcceptChanges the deleted row still keeps its original values, which the
            // delete needs to find the stored row.
            dt.Rows[0].Delete();
            Assert.True(dal.UpdateVeditionPotentialConsumer(dt));
            Assert.Equal(0, Scalar("select count(*) from T_baseSale_CustMan where Cust_Code='J22-P'"));
        }

        [Fact]
        public void CustomerQueriesFindTheCustomerItsLinkmenAndRelations()
        {
            // Three customers: J23-B is flagged deleted, and J23-A and J23-B share salesman M1.
            // J23-A has one linkman and three relations of different models, two of them to J23-C.
            Exec(@"insert into T_custExisting (Cust_Code, Cust_Name, Main_Business_Man) values ('J23-A', 'J23 甲', 'M1');
                   insert into T_custExisting (Cust_Code, Cust_Name, Main_Business_Man, IsDelete) values ('J23-B', 'J23 乙', 'M1', 'Y');
                   insert into T_custExisting (Cust_Code, Cust_Name, Main_Business_Man) values ('J23-C', 'J23 丙', 'M2');
                   insert into T_custExisting_Linkman (Cust_Code, Linkman_Name) values ('J23-A', '联系人');
                   insert into T_custRelation (Main_Cust_Code, Relation_Cust_Code, Relation_Model) values ('J23-A', 'J23-C', '采购商');
                   insert into T_custRelation (Main_Cust_Code, Relation_Cust_Code, Relation_Model) values ('J23-A', 'J23-B', '供应商');
                   insert into T_custRelation (Main_Cust_Code, Relation_Cust_Code, Relation_Model) values ('J23-A', 'J23-C', '财务关联客户');");
            CustInfoDal query = new CustInfoDal();

            SelectPaginationParameter page = new SelectPaginationParameter();
            // StrTableName holds a full select that already drops deleted customers. The like
            // condition is added to it, leaving J23-A and J23-C.
            page.StrTableName = "select Cust_Code, Cust_Name from T_custExisting where IsDelete='N'";
            page.StrDsTablename = "T_custExisting";
            page.StrSqlSelectCondition = " and Cust_Code like 'J23-%'";
            page.StrOrderField = "Cust_Code";
            page.IntPageSize = 1;
            // With one row per page in Cust_Code order, page 2 holds the second remaining
            // customer, J23-C.
            page.IntPageIndex = 2;
            DataTable paged = query.SelcetPageData(page).Tables["T_custExisting"];
            Assert.Equal("J23-C", One(paged)["Cust_Code"]);
            // The test expects the row's RowError to carry "2", the number of matching customers
            // across all pages.
            Assert.Equal("2", paged.Rows[0].RowError);

            // SelctCustInfo is expected to hide the customer flagged as deleted.
            Assert.Equal(0, query.SelctCustInfo(" and Cust_Code='J23-B'").Tables[0].Rows.Count);
            Assert.Equal("J23 甲", query.SelctCustInfo(" and Cust_Code='J23-A'").Tables[0].Rows[0]["Cust_Name"]);
            // Each relation query is expected to pick only its own relation model for the same
            // main customer. The supply query still returns J23-B although it is flagged deleted.
            Assert.Equal("J23 丙", query.SelectCustRelationPurchase(" and a.Main_Cust_Code='J23-A'").Tables["T_custRelationPurchase"].Rows[0]["Cust_Name"]);
            Assert.Equal("J23-B", query.SelectCustRelationSupply(" and a.Main_Cust_Code='J23-A'").Tables["T_custRelationSupply"].Rows[0]["Cust_Code"]);
            // One() checks that the finance query returns just the finance relation, not also the
            // purchase relation to the same J23-C.
            Assert.Equal("J23-C", One(query.SelectCustRelationFinance(" and a.Main_Cust_Code='J23-A'").Tables["T_custRelationFinance"])["Cust_Code"]);

            SelectPaginationParameter deal = new SelectPaginationParameter();
            deal.StrSqlSelectCondition = " and Main_Business_Man='M1' and Cust_Code like 'J23-%'";
            // Both M1 customers count here, including the deleted J23-B, so SelectBusinessDeal is
            // expected not to filter on IsDelete.
            Assert.Equal(2, new BLaTentCustManager().SelectBusinessDeal(deal).Tables["T_custExisting"].Rows.Count);
            DataTable view = new BLaTentCustManager().SelectBusinessDeal_View(deal).Tables["V_custExisting_Linkman"];
            // The view query returns a row for each M1 customer, J23-B included though it has no
            // linkman. J23-A's row carries its linkman's name.
            Assert.Equal(2, view.Rows.Count);
            Assert.Equal("联系人", view.Select("Cust_Code='J23-A'")[0]["Linkman_Name"]);
        }

        private static SelectPaginationParameter NotifyCondition(string party, bool paged)
        {
            // The constructor gets the inverse of paged. The test passes paged=true only for the
            // read whose RowError it checks.
            SelectPaginationParameter parameter = new SelectPaginationParameter(!paged);
            parameter.StrSqlSelectCondition = " and Notify_Party='" + party + "'";
            return parameter;
        }

        [Fact]
        public void NotifyPartiesAreAddedModifiedAndDeleted()
        {
            DALCustNotify dal = new DALCustNotify();
            // No notify party J24 exists yet, so this gives an empty table with the schema to add
            // a row to.
            DataTable dt = dal.SelectCustNotify(NotifyCondition("J24", false)).Tables["T_CustNotify"];
            DataRow row = dt.NewRow();
            row["Notify_Party"] = "J24";
            row["Linkman_Name"] = "钱七";
            row["RecordDate"] = new DateTime(2026, 2, 2);
            dt.Rows.Add(row);
            Assert.True(dal.UpdateCustNotify(dt));

            dt = dal.SelectCustNotify(NotifyCondition("J24", true)).Tables["T_CustNotify"];
            Assert.Equal("钱七", One(dt)["Linkman_Name"]);
            // With paged=true the single row's RowError is expected to hold "1", the match count.
            Assert.Equal("1", dt.Rows[0].RowError);
            dt.Rows[0]["Notify_Phone"] = "021";
            Assert.True(dal.UpdateCustNotify(dt));
            // The row is reloaded with the unpaged form before the delete.
            dt = dal.SelectCustNotify(NotifyCondition("J24", false)).Tables["T_CustNotify"];
            Assert.Equal("021", dt.Rows[0]["Notify_Phone"]);

            dt.Rows[0].Delete();
            Assert.True(dal.UpdateCustNotify(dt));
            Assert.Equal(0, dal.SelectCustNotify(NotifyCondition("J24", false)).Tables["T_CustNotify"].Rows.Count);
        }

        private static DataTable SupplierTable()
        {
            // Rows.Add fills these columns in this order, so a row given fewer values leaves the
            // rest null.
            DataTable dt = new DataTable("T_ServerSupplier");
            foreach (string column in new[] { "Code", "Name", "Tel", "Address", "BankName", "BankNumber", "Licence", "Remk", "ShortName", "BusinessArea", "OperationArea", "IsAuditing" })
                dt.Columns.Add(column, typeof(string));
            return dt;
        }

        [Fact]
        public void SuppliersAreAddedModifiedAndDeleted()
        {
            DataTable dt = SupplierTable();
            dt.Rows.Add("J25-1", "供应商一", "1");
            dt.Rows.Add("J25-2", "供应商二", "2");
            DALServerSupplier dal = new DALServerSupplier();
            Assert.True(dal.UpdateServerSupplier(dt));
            // AcceptChanges marks both rows unchanged, so the edit and the delete below are sent
            // as an update and a delete.
            dt.AcceptChanges();

            dt.Rows[0]["Tel"] = "11";
            dt.Rows[1].Delete();
            Assert.True(dal.UpdateServerSupplier(dt));
            // The changed Tel should be stored and the deleted supplier gone.
            Assert.Equal("11", Scalar("select Tel from T_ServerSupplier where Code='J25-1'"));
            Assert.Equal(0, Scalar("select count(*) from T_ServerSupplier where Code='J25-2'"));
        }

        [Fact]
        public void SupplierSaveWithADuplicateCodeSavesNoRow()
        {
            DataTable dt = SupplierTable();
            dt.Rows.Add("J25-dup", "一");
            // The first save puts J25-dup in the table.
            Assert.True(new DALServerSupplier().UpdateServerSupplier(dt));
            dt = SupplierTable();
            // J25-new is added ahead of the duplicate in the same batch.
            dt.Rows.Add("J25-new", "二");
            dt.Rows.Add("J25-dup", "三");
            // The duplicate code makes the save throw a SqlException with number 2627 instead of
            // returning false.
            Assert.Equal(2627, Assert.Throws<SqlException>(() => new DALServerSupplier().UpdateServerSupplier(dt)).Number);
            // J25-new is absent afterwards, so a failing row also undoes the rows saved before it
            // in the same call.
            Assert.Equal(0, Scalar("select count(*) from T_ServerSupplier where Code='J25-new'"));
        }

        [Fact]
        public void SalesPricesAreReadWithTheirDetails()
        {
            // Three price families are seeded: port, common and rule. Each has a header, details
            // and a pick-up detail, and the port header has two details.
            Exec(@"insert into T_CsPortGoodsSalePrice (RP_NO, RP_Name, RP_Cust_Code, RP_Safety_Rate) values ('J26-CS', '港口价', 'J26-K', 0.003);
                   insert into T_CsPortGoodsSalePriceDetail (RP_NO) values ('J26-CS');
                   insert into T_CsPortGoodsSalePriceDetail (RP_NO) values ('J26-CS');
                   insert into T_CsPortGoodsSalePricePickUpDetail (RP_NO, RP_PickUpCityName) values ('J26-CS', '深圳');
                   insert into T_ComGoodsSalePrice (RP_NO, RP_Name, RP_Cust_Code, RP_Oil_Add) values ('J26-COM', '公共价', 'J26-K', 0.1);
                   insert into T_ComGoodsSalePriceDetail (RP_NO) values ('J26-COM');
                   insert into T_ComGoodsSalePricePickUpDetail (RP_NO) values ('J26-COM');
                   insert into T_ComGoodsSaleRulePrice (RP_NO) values ('J26-R');
                   insert into T_ComGoodsSaleRulePriceDetail (RP_NO) values ('J26-R');
                   insert into T_ComGoodsSaleRulePricePickUpDetail (RP_NO) values ('J26-R');");

            CsSalesPriceMainDAL port = new CsSalesPriceMainDAL();
            // The port header row is expected to carry the city from its pick-up detail, and the
            // safety rate as a decimal.
            DataRow main = One(port.SelectSalesPriceMainDAL(" and a.RP_NO='J26-CS'").Tables["T_CsPortGoodsSalePrice"]);
            Assert.Equal("深圳", main["RP_PickUpCityName"]);
            Assert.Equal(0.003m, main["RP_Safety_Rate"]);
            Assert.Equal(2, port.SelectComGoodsSalePriceDetail("J26-CS").Tables["T_CsPortGoodsSalePriceDetail"].Rows.Count);
            Assert.Single(port.SelectComGoodsSalePricePickUpDetail("J26-CS").Tables["T_CsPortGoodsSalePricePickUpDetail"].Rows);
            // SelectCousterm looks up price headers by the customer code J26-K.
            Assert.Equal("港口价", port.SelectCousterm("J26-K").Tables["T_CsPortGoodsSalePrice"].Rows[0]["RP_Name"]);

            SalesPriceMainDAL common = new SalesPriceMainDAL();
            // The common header's oil surcharge is expected back as the decimal 0.1.
            Assert.Equal(0.1m, One(common.SelectSalesPriceMainDAL(" and a.RP_NO='J26-COM'").Tables["T_ComGoodsSalePrice"])["RP_Oil_Add"]);
            Assert.Single(common.SelectComGoodsSalePriceDetail("J26-COM").Tables["T_ComGoodsSalePriceDetail"].Rows);
            Assert.Single(common.SelectComGoodsSalePricePickUpDetail("J26-COM").Tables["T_ComGoodsSalePricePickUpDetail"].Rows);
            Assert.Equal("公共价", common.SelectCousterm("J26-K").Tables["T_ComGoodsSalePrice"].Rows[0]["RP_Name"]);

            RulePriceMainDAL rule = new RulePriceMainDAL();
            // Each rule table is expected to return exactly its one seeded row.
            Assert.Single(rule.SelectRulePriceMain(" and a.RP_NO='J26-R'").Tables["T_ComGoodsSaleRulePrice"].Rows);
            Assert.Single(rule.SelectComGoodsSaleRulePriceDetail("J26-R").Tables["T_ComGoodsSaleRulePriceDetail"].Rows);
            Assert.Single(rule.SelectComGoodsSaleRulePricePickUpDetail("J26-R").Tables["T_ComGoodsSaleRulePricePickUpDetail"].Rows);
        }

        [Fact]
        public void ContractQuoteResultSetsLandInTheirTables()
        {
            // The insert and SCOPE_IDENTITY run in one batch on one connection, so the scalar is
            // the new header's identity. SQL Server returns it as numeric, hence
            // Convert.ToDecimal.
            decimal id = Convert.ToDecimal(Scalar(@"insert into T_pactQuote (QuoteType, Cust_Code) values ('协议', 'J27-K');
                select SCOPE_IDENTITY()"));
            // Three detail rows point at the new header: one TrafficAll and two WarehouseService.
            Exec("insert into T_pactQuoteDetails (PactRowID, DetailKind, Price) values (" + id + ", 'TrafficAll', 1200);"
                + "insert into T_pactQuoteDetails (PactRowID, DetailKind, Price) values (" + id + ", 'WarehouseService', 5);"
                + "insert into T_pactQuoteDetails (PactRowID, DetailKind, Price) values (" + id + ", 'WarehouseService', 6);");
            InputSelectParameter parameter = new InputSelectParameter();
            // The condition list is positional: the quote type first, then the header id as text.
            parameter.ListSqlSelectCondition.Add("协议");
            parameter.ListSqlSelectCondition.Add(id.ToString());

            DataSetPactQuoteInfo ds = new BPactQuoteManage().SelectPactQuote(parameter);
            // All eight result sets are expected as tables even when empty, as the dispatching one
            // shows.
            Assert.Equal(8, ds.Tables.Count);
            Assert.Equal("J27-K", One(ds.Tables["T_pactQuote"])["Cust_Code"]);
            // Details are split by DetailKind into their views: one traffic row at 1200 and two
            // warehouse rows.
            Assert.Equal(1200m, One(ds.Tables["V_pactQuoteTrafficAll"])["Price"]);
            Assert.Equal(2, ds.Tables["V_pactWarehouseService"].Rows.Count);
            Assert.Equal(0, ds.Tables["V_pactQuoteDispatchingDetailsAll"].Rows.Count);

            // Changing only the quote type to one the header doesn't have is expected to return no
            // header row.
            parameter.ListSqlSelectCondition[0] = "其他";
            Assert.Equal(0, new BPactQuoteManage().SelectPactQuote(parameter).Tables["T_pactQuote"].Rows.Count);
        }

        [Fact]
        public void AddValuePricePageComesWithItsDetailsOnly()
        {
            // Two headers, with two details for J28-1 and one for J28-2.
            Exec(@"insert into T_CsPortGoodsAddValuePrice (RP_NO) values ('J28-1');
                   insert into T_CsPortGoodsAddValuePrice (RP_NO) values ('J28-2');
                   insert into T_CsPortGoodsAddValueDetail (RP_NO) values ('J28-1');
                   insert into T_CsPortGoodsAddValueDetail (RP_NO) values ('J28-1');
                   insert into T_CsPortGoodsAddValueDetail (RP_NO) values ('J28-2');");
            SelectPaginationParameter parameter = new SelectPaginationParameter();
            parameter.StrSqlSelectCondition = " and RP_NO like 'J28-%'";
            parameter.StrOrderField = "RP_NO";
            // Only the page size is set, and the test expects the first page, holding J28-1.
            parameter.IntPageSize = 1;

            DataSetT_CsPortGoodsAddValuePriceAndDetails ds = new DALT_CsPortGoodsAddValuePriceAndDetails().SelectDataSetT_CsPortGoodsAddValuePriceAndDetails(parameter);
            Assert.Equal("J28-1", One(ds.T_CsPortGoodsAddValuePrice)["RP_NO"]);
            // RowError is expected to carry "2", the number of matching headers across all pages.
            Assert.Equal("2", ds.T_CsPortGoodsAddValuePrice.Rows[0].RowError);
            Assert.Equal(2, ds.T_CsPortGoodsAddValueDetail.Select("RP_NO='J28-1'").Length);
            // Only the details of headers on the page come back: J28-1's two and none of J28-2's.
            Assert.Equal(2, ds.T_CsPortGoodsAddValueDetail.Rows.Count);
        }
    }
}
