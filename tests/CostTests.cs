/*
 * Saves operation-cost bills through the six cost business classes and in-bills through
 * DALAffairs, then checks the stored rows with direct queries. Families gives, for each cost
 * family, the names of its main, order, charge, payable and receivable tables plus the DataSet
 * table suffix. Bill builds the DataSet a caller sends from those tables' own columns, Charge and
 * ThreeCharges add charge lines, and Save picks the class for a family. Payable and Receivable
 * flatten the recalculated totals into short strings, so one assertion compares a whole table.
 * InBill seeds vehicle and order rows before each in-bill save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DBUtility;
using Xunit;

namespace Services.DAL.Tests
{
    /// <summary>
    /// Operation costs (2015, current, collected, HK and other tables, with the
    /// payable/receivable recalculation) and the cost in-bill with a CB number.
    /// </summary>
    [Collection("Database")]
    public class CostTests
    {
        // family, main, order, charge, payable info, receivable info, DataSet table suffix
        private static readonly string[][] Families =
        {
            new[] { "2015", "T_OperateCostMain_2015", "T_OperateCostOrder_2015", "T_OperateCostCharge_2015", "T_OperateCostPayAbleInfo", "T_OperateCostRecAbleInfo", "" },
            new[] { "New", "T_OperateCostMain", "T_OperateCostOrder", "T_OperateCostCharge", "T_OperateCostPayAbleInfo", "T_OperateCostRecAbleInfo", "" },
            new[] { "Collect", "T_OperateCostMainCollect", "T_OperateCostOrderCollect", "T_OperateCostChargeCollect", "T_OperateCostCollectPayAbleInfo", "T_OperateCostCollectRecAbleInfo", "" },
            new[] { "Collect2015", "T_OperateCostMainCollect_2015", "T_OperateCostOrderCollect_2015", "T_OperateCostChargeCollect_2015", "T_OperateCostCollectPayAbleInfo", "T_OperateCostCollectRecAbleInfo", "" },
            new[] { "HK", "T_OperateCostMain_HK", null, "T_OperateCostCharge_HK", null, null, "_HK" },
            new[] { "Other", "T_OperateCostMain_Other", "T_OperateCostOrder_Other", "T_OperateCostCharge_Other", "T_OperateCostOtherPayAbleInfo", "T_OperateCostOtherRecAbleInfo", "" },
        };

        /// <summary>
        /// The time of day is not midnight, so the receivable strings show which saves keep 14:30
        /// and which cut HappenTime to the day.
        /// </summary>
        private static readonly DateTime HappenTime = new DateTime(2026, 3, 5, 14, 30, 0);

        private static string[] Family(string name)
        {
            // Families are found by their first column, and an unknown name gives null. Null
            // entries, the HK order, payable and receivable tables, make the helpers skip that
            // table. 2015 and New share payable and receivable tables, as do Collect and
            // Collect2015.
            return Array.Find(Families, f => f[0] == name);
        }

        private static bool Save(string family, DataSet ds)
        {
            // Any unmatched name, including "Other", falls through to OperationCostOtherBLL, and
            // Collect2015 maps to the Collect "New" class.
            switch (family)
            {
                case "2015": return new OperationCostBLL().UpdateOpetateCostWithTransaction(ds);
                case "New": return new OperationCostNewBLL().UpdateOpetateCostWithTransaction(ds);
                case "Collect": return new OperationCostCollectBLL().UpdateOpetateCostCollectWithTransaction(ds);
                case "Collect2015": return new OperationCostCollectNewBLL().UpdateOpetateCostCollectWithTransaction(ds);
                case "HK": return new OperationCostHKBLL().UpdateOpetateCostHKWithTransaction(ds);
                default: return new OperationCostOtherBLL().UpdateOpetateCostWithTransaction(ds);
            }
        }

        private static DataTable Query(string sql, string bill)
        {
            using (SqlDataAdapter da = new SqlDataAdapter(sql, SQLHelper.SQLConnectionString))
            {
                // @Bill is added only when a bill is given; InBill passes null for its queries,
                // which have no parameter.
                if (bill != null)
                    da.SelectCommand.Parameters.AddWithValue("@Bill", bill);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        private static DataTable Load(DataSet ds, string sql, string bill, string name)
        {
            DataTable dt = Query(sql, bill);
            // The rename lets a source such as T_OperateCostMain_2015 appear in the DataSet as
            // T_OperateCostMain.
            dt.TableName = name;
            ds.Tables.Add(dt);
            return dt;
        }

        /// <summary>
        /// The DataSet a caller sends, with the tables' own columns: the family's main row (new,
        /// or read back and changed), its order rows (new ones added) and its charge rows.
        /// </summary>
        private static DataSet Bill(string[] f, string bill, bool existing, params string[] orders)
        {
            DataSet ds = new DataSet();
            // For a new bill the 1=0 filter returns only the columns. For an existing bill all
            // stored lines come back ordered by ID, so the edit test can address charges by index.
            string lines = " where BillCode=@Bill" + (existing ? " order by ID" : " and 1=0");
            DataTable main = Load(ds, "select * from " + f[1] + " where BillCode=@Bill" + (existing ? "" : " and 1=0"), bill, "T_OperateCostMain" + f[6]);
            // An existing bill must already have a main row, or Rows[0] throws; a new bill gets
            // one blank Added row.
            DataRow m = existing ? main.Rows[0] : main.Rows.Add();
            m["BillCode"] = bill;
            m["HappenSiteCode"] = "SZ";
            m["HappenSite"] = "深圳";
            m["HappenTime"] = HappenTime;
            // PriceAccount is 1 on a new main row and 2 on a re-sent one, so a stored 2 shows the
            // main row was updated.
            m["PriceAccount"] = existing ? 2m : 1m;
            if (f[2] != null)
            {
                // In every family the order rows keep the name T_OperateCostOrder. New order codes
                // are added after any stored ones, so an existing bill sent with one code carries
                // old and new orders together.
                DataTable order = Load(ds, "select * from " + f[2] + lines, bill, "T_OperateCostOrder");
                foreach (string orderCode in orders)
                {
                    DataRow o = order.Rows.Add();
                    o["BillCode"] = bill;
                    o["OrderCode"] = orderCode;
                    o["ChildCode"] = 1;
                }
            }
            Load(ds, "select * from " + f[3] + lines, bill, "T_OperateCostCharge" + f[6]);
            return ds;
        }

        private static void Charge(DataSet ds, string bill, string supp, string recItem, decimal count, decimal price, string needReceive)
        {
            // HK bills name their charge table T_OperateCostCharge_HK, and NeedReceive is set only
            // where the charge table has that column.
            DataTable t = ds.Tables[ds.Tables.Contains("T_OperateCostCharge") ? "T_OperateCostCharge" : "T_OperateCostCharge_HK"];
            DataRow c = t.Rows.Add();
            c["BillCode"] = bill;
            c["SuppCode"] = supp;
            c["SuppName"] = "供应商" + supp;
            c["RecItemCode"] = recItem;
            c["RecItmName"] = "应收" + recItem;
            c["CostItemCode"] = "C1";
            c["Count"] = count;
            c["Price"] = price;
            if (t.Columns.Contains("NeedReceive"))
                c["NeedReceive"] = needReceive;
        }

        /// <summary>SuppA 2 x 10.50 (R1, Y), SuppB 3 x 4 (R1, Y), SuppA 1 x 7.25 (R2, N).</summary>
        private static DataSet ThreeCharges(DataSet ds, string bill)
        {
            // Per supplier, A is 2 x 10.5 + 1 x 7.25 = 28.25 and B is 3 x 4 = 12. Per receivable
            // item, R1 is 21 + 12 = 33 and R2 is 7.25.
            Charge(ds, bill, "A", "R1", 2m, 10.5m, "Y");
            Charge(ds, bill, "B", "R1", 3m, 4m, "Y");
            Charge(ds, bill, "A", "R2", 1m, 7.25m, "N");
            return ds;
        }

        private static int Count(string table, string bill)
        {
            // A null table, such as the HK order table, counts as zero rows.
            return table == null ? 0 : Query("select * from " + table + " where BillCode=@Bill", bill).Rows.Count;
        }

        private static string Amount(object value)
        {
            // The format drops trailing zeros and always uses a dot, so 12.00 prints as 12 and
            // 28.250 as 28.25.
            return ((decimal)value).ToString("0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>Payable info as "A:28.25 B:12" (supplier:amount).</summary>
        private static string Payable(string[] f, string bill)
        {
            StringBuilder sb = new StringBuilder();
            // Ordering by SuppCode keeps the string stable, with A before B.
            foreach (DataRow r in Query("select * from " + f[4] + " where BillCode=@Bill order by SuppCode", bill).Rows)
                sb.Append(sb.Length > 0 ? " " : "").Append(r["SuppCode"]).Append(':').Append(Amount(r["PayAbleAmount"]));
            return sb.ToString();
        }

        /// <summary>Receivable info as "R1:33@SZ 2026-03-05 00:00" (item:amount@site time).</summary>
        private static string Receivable(string[] f, string bill)
        {
            StringBuilder sb = new StringBuilder();
            // Times print to the minute, so a receivable stored at midnight differs from one that
            // keeps 14:30.
            foreach (DataRow r in Query("select * from " + f[5] + " where BillCode=@Bill order by RecItemCode", bill).Rows)
                sb.Append(sb.Length > 0 ? " " : "").Append(r["RecItemCode"]).Append(':').Append(Amount(r["RecAbleAmount"]))
                    .Append('@').Append(r["HappenSiteCode"]).Append(' ').Append(((DateTime)r["HappenTime"]).ToString("yyyy-MM-dd HH:mm"));
            return sb.ToString();
        }

        private static void SavesBillAndTotals(string family, string bill, string receivable)
        {
            string[] f = Family(family);
            // The bill is new, with two orders and the three ThreeCharges lines. For HK the order
            // count is 0, and the payable and receivable checks fall away because its tables are
            // null.
            Assert.True(Save(family, ThreeCharges(Bill(f, bill, false, bill + "-O1", bill + "-O2"), bill)));
            Assert.Equal(1m, Query("select * from " + f[1] + " where BillCode=@Bill", bill).Rows[0]["PriceAccount"]);
            Assert.Equal(f[2] == null ? 0 : 2, Count(f[2], bill));
            Assert.Equal(3, Count(f[3], bill));
            if (f[4] != null)
            {
                Assert.Equal("A:28.25 B:12", Payable(f, bill));
                Assert.Equal(receivable, Receivable(f, bill));
            }
        }

        [Fact]
        public void BillOnThe2015TablesIsSavedWithPayableAndReceivableTotals()
        {
            // Only NeedReceive = 'Y' lines are receivable; the 2015 BLL sends the day alone.
            SavesBillAndTotals("2015", "J48-1", "R1:33@SZ 2026-03-05 00:00");
        }

        [Fact]
        public void CurrentTablesBillIsSavedWithTotals()
        {
            // No NeedReceive here: every line with a receivable item counts; the time is kept.
            SavesBillAndTotals("New", "J49-1", "R1:33@SZ 2026-03-05 14:30 R2:7.25@SZ 2026-03-05 14:30");
        }

        [Fact]
        public void CollectedBillsGoToTheirOwnTables()
        {
            SavesBillAndTotals("Collect", "J50-1", "R1:33@SZ 2026-03-05 14:30 R2:7.25@SZ 2026-03-05 14:30");
            SavesBillAndTotals("Collect2015", "J50-2", "R1:33@SZ 2026-03-05 00:00");
            // Plain Collect writes the current tables, Collect "New" the 2015 ones.
            Assert.Equal(0, Count("T_OperateCostChargeCollect_2015", "J50-1"));
            Assert.Equal(0, Count("T_OperateCostChargeCollect", "J50-2"));
        }

        [Fact]
        public void HKAndOtherBillsAreSaved()
        {
            // HK passes null for the receivable string, which is never compared because HK has no
            // payable table.
            SavesBillAndTotals("HK", "J51-HK", null);
            SavesBillAndTotals("Other", "J51-OT", "R1:33@SZ 2026-03-05 00:00");
        }

        [Fact]
        public void IsUpdateOperateReplacesOrdersAndChargesElseTheyAreAdded()
        {
            foreach (string[] f in Families)
            {
                // Each family gets its own bill code, so the bills of one loop stay apart.
                string bill = "JR-" + f[0];
                Assert.True(Save(f[0], ThreeCharges(Bill(f, bill, false, bill + "-O1"), bill)));

                // Without IsUpdateOperate, the stored order and three charges come back Unchanged
                // from Fill, and only O2 and charge C are new. The tables therefore grow to two
                // orders and four charges.
                DataSet again = Bill(f, bill, true, bill + "-O2");
                Charge(again, bill, "C", "R3", 2m, 5m, "Y");
                Assert.True(Save(f[0], again));
                Assert.Equal(f[2] == null ? 0 : 2, Count(f[2], bill));
                Assert.Equal(4, Count(f[3], bill));
                Assert.Equal(2m, Query("select * from " + f[1] + " where BillCode=@Bill", bill).Rows[0]["PriceAccount"]);

                // With IsUpdateOperate set to "1", the stored lines are replaced. The DataSet
                // still holds the two stored orders and four stored charges, yet only the Added O3
                // and C remain, and C's 2 x 5 gives payable C:10 and receivable R3:10; only the
                // prefix is compared because families differ in the stored time.
                DataSet replace = Bill(f, bill, true, bill + "-O3");
                Charge(replace, bill, "C", "R3", 2m, 5m, "Y");
                replace.ExtendedProperties["IsUpdateOperate"] = "1";
                Assert.True(Save(f[0], replace));
                Assert.Equal(f[2] == null ? 0 : 1, Count(f[2], bill));
                Assert.Equal(1, Count(f[3], bill));
                if (f[4] != null)
                {
                    Assert.Equal("C:10", Payable(f, bill));
                    Assert.StartsWith("R3:10@SZ", Receivable(f, bill));
                }
            }
        }

        [Fact]
        public void ChangedAndDeletedLinesAreSavedAndTheTotalsFollow()
        {
            foreach (string[] f in Families)
            {
                string bill = "JE-" + f[0];
                Assert.True(Save(f[0], ThreeCharges(Bill(f, bill, false, bill + "-O1", bill + "-O2"), bill)));

                DataSet ds = Bill(f, bill, true);
                DataTable charges = ds.Tables["T_OperateCostCharge" + f[6]];
                // The rows come back ordered by ID, so row 0 is A's R1 line and row 1 is B's.
                // Raising that price to 20 and deleting B gives payable A = 2 x 20 + 7.25 = 47.25
                // and receivable R1 = 2 x 20 = 40.
                charges.Rows[0]["Price"] = 20m;
                charges.Rows[1].Delete();
                if (f[2] != null)
                    ds.Tables["T_OperateCostOrder"].Rows[0].Delete();
                Assert.True(Save(f[0], ds));
                Assert.Equal(f[2] == null ? 0 : 1, Count(f[2], bill));
                Assert.Equal(2, Count(f[3], bill));
                if (f[4] != null)
                {
                    Assert.Equal("A:47.25", Payable(f, bill));
                    Assert.StartsWith("R1:40@SZ", Receivable(f, bill));
                }
            }
        }

        [Fact]
        public void FailingSaveRollsBackTheWipeAndRaisesTheSqlError()
        {
            foreach (string[] f in Families)
            {
                string bill = "JF-" + f[0];
                Assert.True(Save(f[0], ThreeCharges(Bill(f, bill, false, bill + "-O1"), bill)));

                // A second new main row with the same bill code fails after the wipe.
                DataSet dup = Bill(f, bill, false, bill + "-O2");
                Charge(dup, bill, "C", "R3", 2m, 5m, "Y");
                dup.ExtendedProperties["IsUpdateOperate"] = "1";
                SqlException ex = Assert.Throws<SqlException>(() => Save(f[0], dup));
                // Error 2627 is SQL Server's primary key or unique constraint violation. The
                // counts afterwards match the first save, so the wipe of the stored orders and
                // charges was undone as well.
                Assert.Equal(2627, ex.Number);

                Assert.Equal(f[2] == null ? 0 : 1, Count(f[2], bill));
                Assert.Equal(3, Count(f[3], bill));
                if (f[4] != null)
                    Assert.Equal("A:28.25 B:12", Payable(f, bill));
            }
        }

        /// <summary>An in-bill: main rows, one order (with its vehicle and order details) and two expenses.</summary>
        private static DataSet InBill(string key, int mains)
        {
            using (SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString))
            {
                conn.Open();
                // Both inserts run in one command, and the vehicle-dispatch and order-detail rows
                // use the same key-derived codes as the in-bill order row.
                SqlCommand cmd = new SqlCommand("insert into T_attemperVehicleMain (DispatchingCode, FirstCarNumber, AttemperVehicleCode) values (@D, @C, @V) "
                    + "insert into T_orderDetails (OrderCode) values (@O)", conn);
                cmd.Parameters.AddWithValue("@D", key + "-D");
                cmd.Parameters.AddWithValue("@C", "粤B" + key);
                cmd.Parameters.AddWithValue("@V", key + "-V");
                cmd.Parameters.AddWithValue("@O", key + "-O");
                cmd.ExecuteNonQuery();
            }
            DataSet ds = new DataSet();
            DataTable main = Load(ds, "select * from T_OperateCostInBillMain where 1=0", null, "T_OperateCostInBillMain");
            for (int i = 0; i < mains; i++)
            {
                DataRow m = main.Rows.Add();
                // Every main row starts with the same placeholder BillCode, which the save
                // replaces with the CB number.
                m["BillCode"] = "待生成";
                m["SuppCode"] = key + "-S";
                m["HappenTime"] = HappenTime;
                m["PriceAccount"] = 30m;
            }
            DataRow o = Load(ds, "select * from T_OperateCostInBillOrder where 1=0", null, "T_OperateCostInBillOrder").Rows.Add();
            o["BillCode"] = "待生成";
            o["OrderCode"] = key + "-O";
            o["AttemperVehicleCode"] = key + "-V";
            o["DispatchingCode"] = key + "-D";
            // Expense rows get no BillCode here, yet the test later finds them under the assigned
            // CB number. CostPriceName carries the key so that each test's expenses can be told
            // apart.
            DataTable expenses = Load(ds, "select * from T_OperateCostInBillExpenses where 1=0", null, "T_OperateCostInBillExpenses");
            foreach (decimal price in new[] { 10m, 20m })
            {
                DataRow e = expenses.Rows.Add();
                e["CostPriceName"] = key;
                e["Count"] = 1m;
                e["Price"] = price;
            }
            return ds;
        }

        [Fact]
        public void CostInBillGetsOneNewCBNumberOnAllItsRows()
        {
            DataSet ds = InBill("J52A", 1);
            Assert.True(new DALAffairs().Updatep_getSysDocNO_1(ds));
            string billCode = ds.Tables["T_OperateCostInBillMain"].Rows[0]["BillCode"].ToString();
            // After the save the DataSet's main row holds the assigned code: CB followed by six
            // digits.
            Assert.Matches(new Regex(@"^CB\d{6}$"), billCode);

            // The filter names T_OperateCostInBillOrder, so the select's query reaches that table.
            // The row found must carry the supplier from the main row and the dispatching code
            // from the order.
            DataTable found = new T_OperateCostInBillMainDAL().SelectT_OperateCostInBillMain(" and T_OperateCostInBillOrder.OrderCode='J52A-O'").Tables["T_OperateCostInBillMain"];
            Assert.Equal(1, found.Rows.Count);
            Assert.Equal(billCode, found.Rows[0]["BillCode"]);
            Assert.Equal("J52A-S", found.Rows[0]["SuppCode"]);
            Assert.Equal("J52A-D", found.Rows[0]["DispatchingCode"]);
            Assert.Equal(2, Query("select * from T_OperateCostInBillExpenses where BillCode=@Bill and CostPriceName='J52A'", billCode).Rows.Count);

            DataSet next = InBill("J52B", 1);
            Assert.True(new DALAffairs().Updatep_getSysDocNO_1(next));
            // A second in-bill must get the next number, compared as integers after the CB prefix:
            // if the first were CB000041, the second must be CB000042.
            Assert.Equal(int.Parse(billCode.Substring(2)) + 1, int.Parse(next.Tables["T_OperateCostInBillMain"].Rows[0]["BillCode"].ToString().Substring(2)));
        }

        [Fact]
        public void FailingInBillSaveLeavesNoOrderOrExpense()
        {
            // Two main rows get the same CB number: the second insert fails after the orders and
            // expenses are written, and all of it is rolled back.
            SqlException ex = Assert.Throws<SqlException>(() => new DALAffairs().Updatep_getSysDocNO_1(InBill("J52F", 2)));
            Assert.Equal(2627, ex.Number);
            // Here @Bill carries an order code and a cost price name rather than a bill code,
            // because no CB number survives the rollback to search by.
            Assert.Equal(0, Query("select * from T_OperateCostInBillOrder where OrderCode=@Bill", "J52F-O").Rows.Count);
            Assert.Equal(0, Query("select * from T_OperateCostInBillExpenses where CostPriceName=@Bill", "J52F").Rows.Count);
        }
    }
}
