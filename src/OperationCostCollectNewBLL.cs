/*
 * Saves one imported operation-cost bill in a single transaction against the _2015 collected
 * tables. It optionally deletes the bill's collected order and charge rows, then writes the
 * DataSet's order, main and charge tables through three DAL objects sharing one connection and
 * transaction. It then runs two calculation procedures for payable and receivable data and
 * commits. Any exception causes a rollback, a connection close and a rethrow.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DBUtility;
using Services.MODEL;
using Services.DAL;
using Services.PUBLIC;
namespace Services.DAL
{
    public class OperationCostCollectNewBLL
    {

        /// <summary>
        /// 操作导入成本
        /// </summary>
        public bool UpdateOpetateCostCollectWithTransaction(DataSet ds)
        {
            // Becomes true only after Commit, and any failure rethrows, so the method either
            // returns true or throws.
            bool flag = false;

            SqlConnection mconn = new SqlConnection(SQLHelper.SQLConnectionString);
            if (mconn.State == ConnectionState.Open) mconn.Close();
            mconn.Open();

            SqlTransaction mtrans = null;
            mtrans = mconn.BeginTransaction();
            try
            {
                using (mtrans)
                {
                    // Reads the keys from row 0 of T_OperateCostMain. An empty table throws
                    // IndexOutOfRangeException, which leads to a rollback.
                    string billcode = ds.Tables["T_OperateCostMain"].Rows[0]["BillCode"].ToString();
                    string HappenSiteCode = ds.Tables["T_OperateCostMain"].Rows[0]["HappenSiteCode"].ToString();
                    // A DBNull or unparsable HappenTime throws FormatException during conversion.
                    DateTime HappenTime = Convert.ToDateTime(ds.Tables["T_OperateCostMain"].Rows[0]["HappenTime"].ToString());

                    SqlCommand delcomm = new SqlCommand();
                    delcomm.CommandType = CommandType.Text;
                    delcomm.Connection = mtrans.Connection;
                    delcomm.Transaction = mtrans;
                    delcomm.Parameters.Add("@BillCode", SqlDbType.VarChar).Value = billcode;
                    delcomm.Parameters.Add("@HappenSiteCode", SqlDbType.VarChar).Value = HappenSiteCode;
                    // The "yyyy-MM-dd" format drops the time of day: a four-digit year, then
                    // two-digit month and day joined by hyphens, the same text for any hour.
                    delcomm.Parameters.Add("@HappenTime", SqlDbType.VarChar).Value = HappenTime.ToString("yyyy-MM-dd");

                    // Only the key's presence is tested. When it is present, the bill's rows in
                    // both _2015 collected tables are removed before new data is written.
                    if (ds.ExtendedProperties.Contains("IsUpdateOperate"))
                    {
                        delcomm.CommandText = " DELETE T_OperateCostOrderCollect_2015 WHERE [BillCode]=@BillCode \r\n                                                           DELETE T_OperateCostChargeCollect_2015 WHERE [BillCode] = @BillCode";
                        delcomm.ExecuteNonQuery();
                    }

                    OperateCostOrderCollectNew defSubDAL = new OperateCostOrderCollectNew(false, mtrans, mconn);
                    OperationCostCollectNewDAL defMainDAL = new OperationCostCollectNewDAL(false, mtrans, mconn);
                    OperateCostChargeCollectNewDAL childrenDAL = new OperateCostChargeCollectNewDAL(false, mtrans, mconn);

                    defSubDAL.UpdateT_OperateCostOrder(ds.Tables["T_OperateCostOrder"]);
                    defMainDAL.UpdateT_OperateCostMain(ds.Tables["T_OperateCostMain"]);
                    childrenDAL.UpdateT_OperateCostCharge(ds.Tables["T_OperateCostCharge"]);


                    // Runs on the same command, reusing all three parameters. It comes last so
                    // both calculation procedures see the rows written above within the open
                    // transaction.
                    delcomm.CommandText = "EXEC [P_OperateCostCollectPayAbleInfo_Calc] @BillCode = @BillCode\r\nEXEC [P_OperateCostCollectRecAbleInfo_Calc]  @Billcode = @BillCode, @HappenSiteCode = @HappenSiteCode, @HappenTime = @HappenTime,@Optstr='UPDATE' ";
                    delcomm.ExecuteNonQuery();


                    mtrans.Commit();
                    flag = true;
                }
            }
            catch (Exception error)
            {
                // Connection is null after a transaction has completed, so Rollback runs only on
                // one still pending.
                if (mtrans.Connection != null) mtrans.Rollback();
                throw error;
            }
            finally
            {
                // Closes the connection on every path, success or failure.
                if (mconn.State != ConnectionState.Closed) { mconn.Close(); }
            }

            return flag;
        }



    }
}
