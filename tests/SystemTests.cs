/*
 * Checks the system configuration save path and the document number counter against the shared
 * test database. Config rows are read with DALCIQBillSelect.SelectSysConfig and saved with
 * BSystemConfig or DSystemConfig, so each write is verified through a separate read path. Each
 * test uses its own KeyID or document type, so other tests' rows do not affect it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;
using Xunit;

namespace Services.DAL.Tests
{
    /// <summary>
    /// System configuration and document numbers.
    /// </summary>
    [Collection("Database")]
    public class SystemTests
    {
        /// <summary>
        /// Returns the V_sysConfigAtom rows for one KeyID, using a condition fragment that begins
        /// with " and ".
        /// </summary>
        private static DataSet ReadConfig(string keyID)
        {
            SelectPaginationParameter parameter = new SelectPaginationParameter();
            parameter.StrSqlSelectCondition = " and KeyID='" + keyID + "'";
            return new DALCIQBillSelect().SelectSysConfig(parameter);
        }

        /// <summary>
        /// Reads first so the dataset already has the V_sysConfigAtom schema, then adds the new row
        /// in Added state. If the key is already stored, the stored row stays Unchanged and only
        /// the new row is sent on save.
        /// </summary>
        private static DataSet NewConfig(string keyID, string address)
        {
            DataSet ds = ReadConfig(keyID);
            DataRow row = ds.Tables["V_sysConfigAtom"].NewRow();
            row["KeyID"] = keyID;
            row["CIQServiceAddress"] = address;
            row["Recorder"] = "张三";
            row["RecordDate"] = new DateTime(2026, 12, 1, 9, 30, 0);
            ds.Tables["V_sysConfigAtom"].Rows.Add(row);
            return ds;
        }

        [Fact]
        public void ConfigRowIsAddedModifiedAndDeleted()
        {
            Assert.True(new BSystemConfig().UpdateSysConfig(NewConfig("K13", "http://ciq/甲")));
            DataRow saved = ReadConfig("K13").Tables["V_sysConfigAtom"].Rows[0];
            Assert.Equal("http://ciq/甲", saved["CIQServiceAddress"]);
            // Comparing with a DateTime also checks that RecordDate comes back as a DateTime, not
            // a string.
            Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0), saved["RecordDate"]);

            DataSet ds = ReadConfig("K13");
            ds.Tables["V_sysConfigAtom"].Rows[0]["CIQServiceAddress"] = "http://ciq/乙";
            new BSystemConfig().UpdateSysConfig(ds);
            Assert.Equal("http://ciq/乙", ReadConfig("K13").Tables["V_sysConfigAtom"].Rows[0]["CIQServiceAddress"]);

            ds = ReadConfig("K13");
            // Delete only marks the row Deleted, so the next save sends a delete instead of
            // dropping the row silently.
            ds.Tables["V_sysConfigAtom"].Rows[0].Delete();
            new BSystemConfig().UpdateSysConfig(ds);
            Assert.Equal(0, ReadConfig("K13").Tables["V_sysConfigAtom"].Rows.Count);
        }

        [Fact]
        public void FailingSaveRaisesSqlExceptionAndLeavesTheFirstRow()
        {
            new BSystemConfig().UpdateSysConfig(NewConfig("K13dup", "first"));
            // The second insert with the same KeyID must fail with 2627, SQL Server's duplicate
            // key error, and must not overwrite "first".
            SqlException ex = Assert.Throws<SqlException>(() => new BSystemConfig().UpdateSysConfig(NewConfig("K13dup", "second")));
            Assert.Equal(2627, ex.Number);
            Assert.Equal("first", ReadConfig("K13dup").Tables["V_sysConfigAtom"].Rows[0]["CIQServiceAddress"]);
        }

        [Fact]
        public void RollbackOfTheCallersTransactionLeavesNothing()
        {
            using (SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                // The insert runs inside the test's own connection and transaction. After Rollback
                // no K13tx row remains, which shows DSystemConfig does not commit that transaction
                // itself.
                Assert.True(new DSystemConfig(false, tran, conn).UpdateSystemConfig(NewConfig("K13tx", "x").Tables["V_sysConfigAtom"]));
                tran.Rollback();
            }
            Assert.Equal(0, ReadConfig("K13tx").Tables["V_sysConfigAtom"].Rows.Count);
        }

        [Fact]
        public void DocumentNumbersCountPerType()
        {
            // Counters are per type: a second T14A call returns one more than the first, and the
            // unused type T14B starts at 1.
            DALp_getSysDocNO docNo = new DALp_getSysDocNO();
            decimal first = docNo.SelectNo("T14A");
            Assert.Equal(first + 1, docNo.SelectNo("T14A"));
            Assert.Equal(1m, docNo.SelectNo("T14B"));
        }
    }
}
