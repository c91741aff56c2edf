/*
 * Exercises the CIQ data-access and business classes against a live database; most tests build a
 * DataSet by hand or read one back, save it through the class under test, then check the stored
 * rows with direct SQL. Empty copies a table's columns from a zero-row query under the name the
 * save methods receive, Add fills a row from name/value pairs, and Where wraps a filter for the
 * select methods. Keys carry a prefix per test (J7, J9A and so on) so rows of different tests stay
 * apart. Failure tests save a DataSet holding one bad row and then confirm that its other rows did
 * not reach the tables.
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
    /// CIQ goods relation, filed goods, inbound pick-up bill, bill status actions,
    /// collate-bind declaration and customs goods bound quantity.
    /// </summary>
    [Collection("Database")]
    public class CiqBillTests
    {

        private static int Count(string table, string where, params object[] args)
        {
            // Counts rows of table matching where. The table and the where text are pasted into
            // the SQL, while the values travel in args for the @p0-style placeholders the callers
            // write.
            return Convert.ToInt32(Scalar("select count(*) from " + table + " where " + where, args));
        }

        /// <summary>An empty table with the columns of source, named as the callers name it.</summary>
        private static DataTable Empty(DataSet ds, string source, string name)
        {
            DataTable t = new DataTable(name);
            // The where 1=0 query returns no rows, so Fill creates only the source's columns. The
            // table is registered in ds under the name given, not the source name; NewBill, for
            // example, holds the T_CIQDelivery columns as V_CIQDeliveryAtom.
            new SqlDataAdapter("select * from " + source + " where 1=0", SQLHelper.SQLConnectionString).Fill(t);
            ds.Tables.Add(t);
            return t;
        }

        private static DataRow Add(DataTable t, params object[] pairs)
        {
            DataRow row = t.NewRow();
            // pairs alternates column name and value, so an odd count throws at pairs[i + 1], and
            // columns not named stay DBNull. Rows.Add leaves the row in the Added state; some
            // tests later call AcceptChanges to change that.
            for (int i = 0; i < pairs.Length; i += 2)
                row[(string)pairs[i]] = pairs[i + 1];
            t.Rows.Add(row);
            return row;
        }

        private static SelectPaginationParameter Where(string condition)
        {
            // The condition is stored as given. Every caller here begins it with " and ", and one
            // appends an order by clause after the filter.
            SelectPaginationParameter parameter = new SelectPaginationParameter(true);
            parameter.StrSqlSelectCondition = condition;
            return parameter;
        }

        // ---- CIQ goods code <-> order goods relation ----

        private static DataTable ReadRelation(string number)
        {
            // The number is pasted into the filter inside quotes. The rows come back in the
            // V_baseCIQ_GoodsRelation table of the returned DataSet.
            return new DALDataBaseOrderGoodsAndCIQGoodsRelation()
                .SelectCIQGoodsRelationToParameter(Where(" and CIQGoodsNumber='" + number + "'")).Tables["V_baseCIQ_GoodsRelation"];
        }

        private static DataSetBaseCIQGoodsInfo NewRelation(string number, decimal quotiety)
        {
            DataSetBaseCIQGoodsInfo dst = new DataSetBaseCIQGoodsInfo();
            // One Added row whose other fields are fixed, so tests differ only in goods number and
            // quotiety.
            Add(dst.V_baseCIQ_GoodsRelation, "CIQGoodsNumber", number, "BooksNumeber", "J7-B1", "Cust_Code", "J7-C1",
                "GoodsRowID", 5m, "FirstConvertQuotiety", quotiety, "DeclareUnit", "千克");
            return dst;
        }

        [Fact]
        public void GoodsRelationIsAddedModifiedAndDeleted()
        {
            DALDataBaseOrderGoodsAndCIQGoodsRelation dal = new DALDataBaseOrderGoodsAndCIQGoodsRelation();
            // The first save inserts the Added row. The read-back checks that the decimal quotiety
            // and the non-ASCII unit survive the round trip.
            Assert.True(dal.UpdateCIQGoodsRelation(NewRelation("J7-HS01", 1.5m)));
            DataTable read = ReadRelation("J7-HS01");
            Assert.Equal(1.5m, read.Rows[0]["FirstConvertQuotiety"]);
            Assert.Equal("千克", read.Rows[0]["DeclareUnit"]);

            DataSetBaseCIQGoodsInfo dst = new DataSetBaseCIQGoodsInfo();
            // Merge brings the read rows over with their row state, so the save that follows sees
            // an edited stored row rather than a new one. The same row is then deleted and saved
            // again, and zero rows for J7-HS01 must remain.
            dst.Merge(read.DataSet);
            dst.V_baseCIQ_GoodsRelation.Rows[0]["FirstConvertQuotiety"] = 2m;
            Assert.True(dal.UpdateCIQGoodsRelation(dst));
            Assert.Equal(2m, ReadRelation("J7-HS01").Rows[0]["FirstConvertQuotiety"]);

            dst.V_baseCIQ_GoodsRelation.Rows[0].Delete();
            Assert.True(dal.UpdateCIQGoodsRelation(dst));
            Assert.Equal(0, ReadRelation("J7-HS01").Rows.Count);
        }

        [Fact]
        public void GoodsRelationSaveOfAVanishedRowFailsAndRollsTheNewRowsBack()
        {
            DALDataBaseOrderGoodsAndCIQGoodsRelation dal = new DALDataBaseOrderGoodsAndCIQGoodsRelation();
            // J7-HS02 is stored first so it can be read back; this save's result is not checked.
            dal.UpdateCIQGoodsRelation(NewRelation("J7-HS02", 1m));
            DataSetBaseCIQGoodsInfo dst = new DataSetBaseCIQGoodsInfo();
            Add(dst.V_baseCIQ_GoodsRelation, "CIQGoodsNumber", "J7-HS03", "FirstConvertQuotiety", 1m);
            // After the merge the table holds the new J7-HS03 at index 0 and the read J7-HS02 at
            // index 1, and the next lines rely on that order.
            dst.Merge(ReadRelation("J7-HS02").DataSet);
            // The stored row is deleted behind the DataSet's back, so the coming edit of Rows[1]
            // matches no stored row.
            Scalar("delete from T_baseCIQ_GoodsRelation where CIQGoodsNumber=@p0", "J7-HS02");
            dst.V_baseCIQ_GoodsRelation.Rows[1]["FirstConvertQuotiety"] = 3m;

            // The save must throw a plain Exception whose message begins with the given code. The
            // Added J7-HS03 from the same DataSet must not remain, so the insert is undone
            // together with the failed update.
            Exception ex = Assert.Throws<Exception>(() => dal.UpdateCIQGoodsRelation(dst));
            Assert.StartsWith("EX0_HT0021", ex.Message);
            Assert.Equal(0, ReadRelation("J7-HS03").Rows.Count);
        }

        // ---- Filed CIQ goods ----

        [Fact]
        public void FiledGoodsAreSavedAndReadWholeAndPaged()
        {
            DataSetCIQGoodsInfo dst = new DataSetCIQGoodsInfo();
            // Two new rows share one books number; the second leaves price and record date null.
            Add(dst.T_baseCIQ_GoodsInfo, "CIQGoodsCode", "J8-G1", "CIQGoodsName", "羊毛衫", "CIQGoodsPrice", 12.5m, "State", 1,
                "BooksNumeber", "J8-B1", "RecordDate", new DateTime(2026, 3, 1));
            Add(dst.T_baseCIQ_GoodsInfo, "CIQGoodsCode", "J8-G2", "CIQGoodsName", "手套", "State", 1, "BooksNumeber", "J8-B1");
            DALWarehouseBooksInfo dal = new DALWarehouseBooksInfo();
            Assert.True(dal.UpdateCIQGoodsInfo(dst));

            // The order by clause rides at the end of the filter text, which gives the fixed order
            // G1 then G2.
            DataTable whole = dal.SelectCIQGoodsInfo(Where(" and BooksNumeber='J8-B1' order by CIQGoodsCode")).Tables["T_baseCIQ_GoodsInfo"];
            Assert.Equal(2, whole.Rows.Count);
            Assert.Equal("羊毛衫", whole.Rows[0]["CIQGoodsName"]);
            Assert.Equal(12.5m, whole.Rows[0]["CIQGoodsPrice"]);

            // Two rows match, and with a page size of 1 the page index 2 must return J8-G2, so
            // page indexes count from 1.
            SelectPaginationParameter page = new SelectPaginationParameter();
            page.StrSqlSelectCondition = " and BooksNumeber='J8-B1'";
            page.StrOrderField = "CIQGoodsCode";
            page.IntPageSize = 1;
            page.IntPageIndex = 2;
            DataTable paged = dal.SelectCIQGoodsInfo(page).Tables["T_baseCIQ_GoodsInfo"];
            Assert.Equal("J8-G2", paged.Rows[0]["CIQGoodsCode"]);
            // The paged read reports "2" through the row's RowError rather than through a column.
            // Here the page index and the number of matching rows both equal 2.
            Assert.Equal("2", paged.Rows[0].RowError);

            DataSetCIQGoodsInfo edit = new DataSetCIQGoodsInfo();
            edit.Merge(whole.DataSet);
            // By the order above, row 0 is J8-G1. One save carries both an update and a delete.
            edit.T_baseCIQ_GoodsInfo.Rows[0]["State"] = 2;
            edit.T_baseCIQ_GoodsInfo.Rows[1].Delete();
            Assert.True(dal.UpdateCIQGoodsInfo(edit));
            Assert.Equal(2, Convert.ToInt32(Scalar("select State from T_baseCIQ_GoodsInfo where CIQGoodsCode=@p0", "J8-G1")));
            Assert.Equal(0, Count("T_baseCIQ_GoodsInfo", "CIQGoodsCode=@p0", "J8-G2"));
        }

        [Fact]
        public void FiledGoodsSaveWithAFailingRowLeavesNothing()
        {
            DataSetCIQGoodsInfo dst = new DataSetCIQGoodsInfo();
            Add(dst.T_baseCIQ_GoodsInfo, "CIQGoodsCode", "J8-G3", "BooksNumeber", "J8-B2");
            // The second row has no CIQGoodsCode. SQL Server error 515 is raised for inserting
            // NULL into a column that does not allow it, and J8-G3, valid on its own, must not be
            // stored either.
            Add(dst.T_baseCIQ_GoodsInfo, "CIQGoodsName", "no code", "BooksNumeber", "J8-B2");
            Assert.Equal(515, Assert.Throws<SqlException>(() => new DALWarehouseBooksInfo().UpdateCIQGoodsInfo(dst)).Number);
            Assert.Equal(0, Count("T_baseCIQ_GoodsInfo", "BooksNumeber=@p0", "J8-B2"));
        }

        [Fact]
        public void WarehousesAreListed()
        {
            // T_WarehouseCode may hold other rows, so the checks below filter by code instead of
            // counting the whole list.
            Exec("insert into T_WarehouseCode (WarehouseCode, WarehouseName) values ('J8-W1', N'一号仓'), ('J8-W2', N'二号仓')");
            DataTable warehouses = new DALWarehouseBooksInfo().SelectWarehouse().Tables["T_WarehouseCode"];
            Assert.Equal("一号仓", warehouses.Select("WarehouseCode='J8-W1'")[0]["WarehouseName"]);
            Assert.Single(warehouses.Select("WarehouseCode='J8-W2'"));
        }

        // ---- Inbound pick-up bill ----

        /// <summary>A new bill (delivery notice, service info, head, one list line with one detail) keyed by prefix.</summary>
        private static DataSet NewBill(string k)
        {
            DataSet ds = new DataSet();
            // The five rows are chained by KeyID: service info and bill point at the delivery (D),
            // the list line points at the bill (B), and the detail points at the list line (L).
            // Each key is k plus a one-letter suffix, so J9A- gives J9A-D, J9A-B and so on.
            Add(Empty(ds, "T_CIQDelivery", "V_CIQDeliveryAtom"), "KeyID", k + "D", "VehicleLicense", "粤B12345", "State", "0");
            Add(Empty(ds, "T_CIQServiceInfo", "V_CIQServiceInfoAtom"), "KeyID", k + "S", "DeliveryKeyID", k + "D", "ServiceID", "SVC1");
            Add(Empty(ds, "V_CIQBill", "V_CIQBillAtom"), "KeyID", k + "B", "DeliveryKeyID", k + "D", "PackCount", 3m);
            Add(Empty(ds, "V_CIQBillListAtom", "V_CIQBillListAtom"), "KeyID", k + "L", "BillKeyID", k + "B", "GName", "毛衣", "Qty", 10m);
            Add(Empty(ds, "V_CIQBillDetailListAtom", "V_CIQBillDetailListAtom"), "KeyID", k + "X", "BillListKeyID", k + "L", "DetailQty", 10m);
            return ds;
        }

        private static DataSet ReadBill(string k)
        {
            // SelectCIQBillDetail fills the bill, list and detail tables. Empty delivery and
            // service tables are added so the DataSet has the same five table names as one from
            // NewBill.
            DataSet ds = new BCIQBill().SelectCIQBillDetail(" and KeyID='" + k + "B'");
            Empty(ds, "T_CIQDelivery", "V_CIQDeliveryAtom");
            Empty(ds, "T_CIQServiceInfo", "V_CIQServiceInfoAtom");
            return ds;
        }

        [Fact]
        public void NewBillIsSavedWithItsNumbersThenEditedAndItsStateKept()
        {
            DataSet ds = NewBill("J9A-");
            Assert.True(new BCIQBill().UpdateCIQBill(ds));
            // The save writes the generated numbers back into the DataSet rows, which is why they
            // can be read from ds right after: a delivery number starting CK and a bill number
            // starting TH.
            string deliveryNo = (string)ds.Tables["V_CIQDeliveryAtom"].Rows[0]["DeliveryNo"];
            string billNo = (string)ds.Tables["V_CIQBillAtom"].Rows[0]["BillNo"];
            Assert.StartsWith("CK", deliveryNo);
            Assert.StartsWith("TH", billNo);
            Assert.Equal(deliveryNo, Scalar("select DeliveryNo from T_CIQDelivery where KeyID=@p0", "J9A-D"));
            Assert.Equal(1, Count("T_CIQServiceInfo", "DeliveryKeyID=@p0", "J9A-D"));

            DataSet read = ReadBill("J9A-");
            Assert.Equal(billNo, read.Tables["V_CIQBillAtom"].Rows[0]["BillNo"]);
            Assert.Equal("毛衣", read.Tables["V_CIQBillListAtom"].Rows[0]["GName"]);
            Assert.Equal(10m, read.Tables["V_CIQBillDetailListAtom"].Rows[0]["DetailQty"]);

            // One save on the read DataSet carries three edits: a changed list quantity, a deleted
            // detail and a new detail under the same list line.
            read.Tables["V_CIQBillListAtom"].Rows[0]["Qty"] = 8m;
            read.Tables["V_CIQBillDetailListAtom"].Rows[0].Delete();
            Add(read.Tables["V_CIQBillDetailListAtom"], "KeyID", "J9A-Y", "BillListKeyID", "J9A-L", "DetailQty", 8m);
            Assert.True(new BCIQBill().UpdateCIQBill(read));
            read = ReadBill("J9A-");
            Assert.Equal(8m, read.Tables["V_CIQBillListAtom"].Rows[0]["Qty"]);
            Assert.Equal("J9A-Y", read.Tables["V_CIQBillDetailListAtom"].Rows[0]["KeyID"]);
            // Exactly one detail row remains and it is the new J9A-Y, so both the delete and the
            // insert took effect.
            Assert.Equal(1, read.Tables["V_CIQBillDetailListAtom"].Rows.Count);

            DataSet state = new DataSet();
            // State rows live in their own table and go through UpdateState, not UpdateCIQBill.
            // The new row links to the bill by BillKeyID.
            Add(Empty(state, "T_CIQBillState", "V_CIQBillStateAtom"), "KeyID", "J9A-T", "BillKeyID", "J9A-B", "StateCode", "12");
            Assert.True(new BCIQBill().UpdateState(state));
            Assert.Equal("12", Scalar("select StateCode from T_CIQBillState where BillKeyID=@p0", "J9A-B"));
        }

        [Fact]
        public void NewBillWithAFailingDetailLeavesNothing()
        {
            // J9B- is stored first so that its detail key J9B-X already exists.
            new BCIQBill().UpdateCIQBill(NewBill("J9B-"));
            DataSet ds = NewBill("J9C-");
            // Reusing J9B-X as J9C-'s detail key makes that insert a duplicate, which SQL Server
            // reports as error 2627, a primary key or unique constraint violation. The J9C-
            // delivery and bill are otherwise valid, but they must be rolled back with it.
            ds.Tables["V_CIQBillDetailListAtom"].Rows[0]["KeyID"] = "J9B-X";
            Assert.Equal(2627, Assert.Throws<SqlException>(() => new BCIQBill().UpdateCIQBill(ds)).Number);
            Assert.Equal(0, Count("T_CIQDelivery", "KeyID=@p0", "J9C-D"));
            Assert.Equal(0, Count("T_CIQBill", "KeyID=@p0", "J9C-B"));
        }

        [Fact]
        public void NewBillWhoseDeliveryWriteFailsIsNotReportedSaved()
        {
            DataSet ds = NewBill("J9D-");
            DataRow gone = Add(ds.Tables["V_CIQDeliveryAtom"], "KeyID", "J9D-gone");
            // AcceptChanges makes the extra delivery row Unchanged, and the edit after it makes it
            // Modified, so it is saved as an update of a KeyID that is not stored.
            gone.AcceptChanges();
            gone["State"] = "1";
            // Unlike the relation save, this failure is reported by returning false rather than by
            // throwing, and neither the delivery nor the bill of J9D- may remain.
            Assert.False(new BCIQBill().UpdateCIQBill(ds));
            Assert.Equal(0, Count("T_CIQDelivery", "KeyID=@p0", "J9D-D"));
            Assert.Equal(0, Count("T_CIQBill", "KeyID=@p0", "J9D-B"));
        }

        [Fact]
        public void BillStatusActionsChangeTheirRows()
        {
            DataSet bill = NewBill("J10-");
            new BCIQBill().UpdateCIQBill(bill);
            // After the save the delivery row holds its generated DeliveryNo, which the status
            // calls below work from.
            DataRow delivery = bill.Tables["V_CIQDeliveryAtom"].Rows[0];
            delivery["IsNotice"] = "1";
            delivery["StandbyField1"] = "已通知";
            Assert.True(new BCIQBill().UpdateDeliveryState(bill));
            Assert.Equal("已通知", Scalar("select StandbyField1 from T_CIQDelivery where KeyID=@p0 and IsNotice='1'", "J10-D"));
            // UpdateCIQDelState stores State "11" even though the row still holds "0". Once
            // DeliveryNo is changed to one that is not stored, the call returns false, so the
            // delivery is matched by its DeliveryNo.
            Assert.True(new BCIQBill().UpdateCIQDelState(bill));
            Assert.Equal("11", Scalar("select State from T_CIQDelivery where KeyID=@p0", "J10-D"));
            delivery["DeliveryNo"] = "J10-none";
            Assert.False(new BCIQBill().UpdateCIQDelState(bill));

            DataSet list = ReadBill("J10-");
            // The bind flag and bind count are set on the read list line and saved through
            // UpdateCIQBillDel.
            list.Tables["V_CIQBillListAtom"].Rows[0]["IsBindInBill"] = "1";
            list.Tables["V_CIQBillListAtom"].Rows[0]["CollateBindNum"] = 4m;
            Assert.True(new BCIQBill().UpdateCIQBillDel(list));
            Assert.Equal(4m, Scalar("select CollateBindNum from T_CIQBillList where KeyID=@p0 and IsBindInBill='1'", "J10-L"));

            DataSet declare = NewCollateBind("J10-");
            new BCIQCollateBind().UpdateCIQCollateBind(declare);
            // The table is built by hand with only KeyID, IsSend and IsAuditing. The same DataSet
            // goes to both bind-state calls, and the final count needs IsSend '1' and IsAuditing
            // '2' both stored on J10-K.
            DataTable head = new DataTable();
            head.Columns.Add("KeyID");
            head.Columns.Add("IsSend");
            head.Columns.Add("IsAuditing");
            head.Rows.Add("J10-K", "1", "2");
            DataSet action = new DataSet();
            action.Tables.Add(head);
            Assert.True(new BCIQBill().UpdateApplyBindState(action));
            Assert.True(new BCIQBill().UpdateBindAuditState(action));
            Assert.Equal(1, Count("T_CIQCollateBindDeclare", "KeyID=@p0 and IsSend='1' and IsAuditing='2'", "J10-K"));
        }

        // ---- Collate-bind declaration ----

        private static DataSet NewCollateBind(string k)
        {
            DataSet ds = new DataSet();
            Add(Empty(ds, "T_CIQCollateBindDeclare", "V_CIQCollateBindDeclareAtom"), "KeyID", k + "K", "FormID", "F1", "StateCode", "0");
            Add(Empty(ds, "T_CIQCollateBindServiceInfo", "V_CIQCollateBindServiceInfoAtom"), "KeyID", k + "S", "CollateBindDeclareKeyID", k + "K");
            Add(Empty(ds, "T_CIQCollateBindItem", "V_CIQCollateBindItemAtom"), "KeyID", k + "I", "CollateBindDeclareKeyID", k + "K", "GNo", "1");
            Add(Empty(ds, "T_CIQCollateBindDetail", "V_CIQCollateBindDetailAtom"), "KeyID", k + "X", "CollateBindItemKeyID", k + "I", "GCount", 6m);
            return ds;
        }

        [Fact]
        public void CollateBindIsSavedThenEdited()
        {
            DataSet ds = NewCollateBind("J11A-");
            Assert.True(new BCIQCollateBind().UpdateCIQCollateBind(ds));
            Assert.Equal(1, Count("T_CIQCollateBindServiceInfo", "CollateBindDeclareKeyID=@p0", "J11A-K"));
            // The detail is looked up through its item key, which also checks that the
            // item-to-detail link was stored.
            Assert.Equal(6m, Scalar("select GCount from T_CIQCollateBindDetail where CollateBindItemKeyID=@p0", "J11A-I"));

            // The same DataSet is saved a second time, now with a header change, a detail change
            // and a second item J11A-J.
            ds.Tables["V_CIQCollateBindDeclareAtom"].Rows[0]["StateCode"] = "1";
            ds.Tables["V_CIQCollateBindDetailAtom"].Rows[0]["GCount"] = 5m;
            Add(ds.Tables["V_CIQCollateBindItemAtom"], "KeyID", "J11A-J", "CollateBindDeclareKeyID", "J11A-K", "GNo", "2");
            Assert.True(new BCIQCollateBind().UpdateCIQCollateBind(ds));
            Assert.Equal("1", Scalar("select StateCode from T_CIQCollateBindDeclare where KeyID=@p0", "J11A-K"));
            Assert.Equal(5m, Scalar("select GCount from T_CIQCollateBindDetail where KeyID=@p0", "J11A-X"));
            Assert.Equal(2, Count("T_CIQCollateBindItem", "CollateBindDeclareKeyID=@p0", "J11A-K"));

            // Clear removes the header rows outright rather than marking them Deleted, so this
            // save carries no header row; the detail change must still be stored.
            ds.Tables["V_CIQCollateBindDeclareAtom"].Clear();
            ds.Tables["V_CIQCollateBindDetailAtom"].Rows[0]["GCount"] = 4m;
            Assert.True(new BCIQCollateBind().UpdateCIQCollateBind(ds));
            Assert.Equal(4m, Scalar("select GCount from T_CIQCollateBindDetail where KeyID=@p0", "J11A-X"));
        }

        [Fact]
        public void CollateBindWithAFailingDetailLeavesNothingAndRaisesTheError()
        {
            new BCIQCollateBind().UpdateCIQCollateBind(NewCollateBind("J11B-"));
            DataSet ds = NewCollateBind("J11C-");
            // J11B- is stored first. Giving J11C-'s detail the key J11B-X makes that insert fail
            // with 2627, and the SqlException must reach the caller while the whole J11C-
            // declaration, header and item included, is rolled back.
            ds.Tables["V_CIQCollateBindDetailAtom"].Rows[0]["KeyID"] = "J11B-X";
            Assert.Equal(2627, Assert.Throws<SqlException>(() => new BCIQCollateBind().UpdateCIQCollateBind(ds)).Number);
            Assert.Equal(0, Count("T_CIQCollateBindDeclare", "KeyID=@p0", "J11C-K"));
            Assert.Equal(0, Count("T_CIQCollateBindItem", "KeyID=@p0", "J11C-I"));
        }

        [Fact]
        public void CollateBindWhoseHeaderWriteFailsIsNotReportedSaved()
        {
            DataSet ds = NewCollateBind("J11D-");
            // As with the bill, an accepted and then edited header row whose KeyID is not stored
            // makes the save return false, and the new J11D-K header is not kept.
            DataRow gone = Add(ds.Tables["V_CIQCollateBindDeclareAtom"], "KeyID", "J11D-gone");
            gone.AcceptChanges();
            gone["StateCode"] = "1";
            Assert.False(new BCIQCollateBind().UpdateCIQCollateBind(ds));
            Assert.Equal(0, Count("T_CIQCollateBindDeclare", "KeyID=@p0", "J11D-K"));
        }

        // ---- Customs goods bound quantity ----

        [Fact]
        public void CustomsGoodsBoundQuantityIsSaved()
        {
            Scalar("insert into T_CIQApplyGoodsInfo (VirtualApplyCode, KeyID, GoodsNum) values (@p0, @p1, 10)", "J12-A", "J12-G");
            DataSet ds = new DataSet();
            DataTable goods = new DataTable("V_CIQCustomsGoodsInfo");
            // Only RowID and CollateBindNum are read, into a table named V_CIQCustomsGoodsInfo.
            // After the edit below, the save gets a Modified row carrying just those two columns.
            SqlDataAdapter read = new SqlDataAdapter("select RowID, CollateBindNum from T_CIQApplyGoodsInfo where KeyID=@p0", SQLHelper.SQLConnectionString);
            read.SelectCommand.Parameters.AddWithValue("@p0", "J12-G");
            read.Fill(goods);
            ds.Tables.Add(goods);
            goods.Rows[0]["CollateBindNum"] = 3m;
            Assert.True(new BCIQCustoms().UpdateCIQCustoms(ds));
            Assert.Equal(3m, Scalar("select CollateBindNum from T_CIQApplyGoodsInfo where KeyID=@p0", "J12-G"));
        }
    }
}
