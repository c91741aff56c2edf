/*
 * Saves the waybill rows of a DataSet inside one transaction and returns the code of the first
 * saved waybill. It opens a connection, hands the connection and transaction to
 * CsPortWayBillDAL_NEW, and commits on success. On failure it rolls back and rethrows, and it
 * closes the connection afterwards either way.
 */
using System;
using Services.MODEL;
using System.Data;
using System.Data.SqlClient;

namespace Services.DAL
{
    public class CsPortWayBillBLL_NEW
    {
        public string AddT_WayBill(DataSet ds)
        {
            string result = "";
              //创建连接
                SqlConnection conn = new SqlConnection(DBUtility.SQLHelper.SQLConnectionString);

                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    conn.Open();
                }

                SqlTransaction trans = null; //创建事务

                trans = conn.BeginTransaction();
                try
                {

                    // Disposing the transaction ends it. An error inside this block rolls it back
                    // and clears trans.Connection, which is why the catch checks that before
                    // calling Rollback.
                    using (trans)
                    {
                        CsPortWayBillDAL_NEW objPortWayBillDAL = new CsPortWayBillDAL_NEW(false, trans, conn);
                        // Only the table named T_WayBill is saved. An empty string here means the
                        // insert reported failure, and the transaction is still committed.
                        string flag = result = objPortWayBillDAL.AddWayBill_ADD(ds.Tables["T_WayBill"]);
                        trans.Commit();
                    }
                }
                catch (Exception ex)
                {
                    if (trans.Connection != null)
                    {
                        trans.Rollback();
                    }
                    
                    result = "";
                    throw ex;
                }
                finally
                {
                    //资源的释放
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                    }

                }
            return result;
        }
    }
}
