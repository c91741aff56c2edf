/*
 * Saves one customer value-added charge and its sub-orders in a single SQL transaction. The method
 * opens its own connection, starts a transaction, and hands both to a charge DAL and a sub-order
 * DAL, so their stored-procedure calls share that transaction. The state of the single row in the
 * T_CsPortGoodsAddValueCharge table picks the path. A new charge is inserted first, and its
 * generated WaybSeq is copied into each sub-order row before those rows are saved; other states
 * save the charge table and then the sub-order table. An exception rolls the work back, the
 * connection is closed in finally, and the result is the new WaybSeq as text or an empty string.
 */
using System;
using DBUtility;
using System.Data.SqlClient;
using System.Data;

namespace Services.DAL
{
    /// <summary>
    /// 新增客户增收信息
    /// </summary>
    public class BILLT_CsPortGoodsAddValueCharge
    {
        #region 客户增值收费信息新增
        /// <summary>
        /// 新增客户增值收费信息
        /// </summary>
        /// <param name="ds">绑定数据的DataSet</param>
        /// <returns>新增时返回新记录的WaybSeq，其它情况返回空字符串</returns>
        public string updateT_CsPortGoodsAddValueChargeAndT_CsPortGoodsAddValueSubOrder(DataSet ds)
        {
            string msg = "";
            SqlConnection __Conn = new SqlConnection(SQLHelper.SQLConnectionString);
            //如果连接是关闭，则开启
            if (__Conn.State == ConnectionState.Open == false)
            {
                __Conn.Open();
            }
            SqlTransaction __Trans = null;
            __Trans = __Conn.BeginTransaction();
            try
            {
                // Disposing the transaction without a commit rolls it back, so an exception
                // anywhere in this block undoes every statement already sent.
                using (SqlTransaction objTrans = __Trans)
                {
                    DALT_CsPortGoodsAddValueCharge objUser = new DALT_CsPortGoodsAddValueCharge(false, __Trans, __Conn);
                    DALT_CsPortGoodsAddValueSubOrder objLineDal = new DALT_CsPortGoodsAddValueSubOrder(false, __Trans, __Conn);
                    int waybSeq;
                    // Exactly one charge row is needed to choose a path; zero or several rows go
                    // to the else branch, which saves only sub-orders.
                    if (ds.Tables["T_CsPortGoodsAddValueCharge"].Rows.Count == 1)
                    {
                        switch (ds.Tables["T_CsPortGoodsAddValueCharge"].Rows[0].RowState)
                        {
                            case DataRowState.Added:
                                // The charge is inserted before the sub-orders because they need
                                // its new WaybSeq. If the insert reports failure,
                                // AddT_CsPortGoodsAddValueCharge returns an empty string and
                                // Convert.ToInt32 throws, which leads to the rollback.
                                waybSeq = Convert.ToInt32(objUser.AddT_CsPortGoodsAddValueCharge(ds.Tables["T_CsPortGoodsAddValueCharge"]));
                                msg = waybSeq.ToString();
                                if (ds.Tables["T_CsPortGoodsAddValueSubOrder"] != null && ds.Tables["T_CsPortGoodsAddValueSubOrder"].Rows.Count > 0)
                                {
                                    foreach (DataRow r in ds.Tables["T_CsPortGoodsAddValueSubOrder"].Rows)
                                    {
                                        // Every sub-order row in the table gets the new key,
                                        // whatever its state; a charge saved as WaybSeq 57 makes
                                        // each row carry 57.
                                        r["WaybSeq"] = waybSeq;
                                    }
                                    objLineDal.UpdateT_CsPortGoodsAddValueSubOrder(ds.Tables["T_CsPortGoodsAddValueSubOrder"]);
                                }
                                break;
                            case DataRowState.Deleted:
                                objUser.UpdateT_CsPortGoodsAddValueCharge(ds.Tables["T_CsPortGoodsAddValueCharge"]);
                                objLineDal.UpdateT_CsPortGoodsAddValueSubOrder(ds.Tables["T_CsPortGoodsAddValueSubOrder"]);
                                break;
                            case DataRowState.Detached:
                                break;
                            case DataRowState.Modified:
                            case DataRowState.Unchanged:
                                objUser.UpdateT_CsPortGoodsAddValueCharge(ds.Tables["T_CsPortGoodsAddValueCharge"]);
                                foreach (DataRow r in ds.Tables["T_CsPortGoodsAddValueSubOrder"].Rows)
                                {
                                    // New sub-orders take the charge's WaybSeq before they are
                                    // saved; the others already carry it.
                                    if (r.RowState != DataRowState.Added) continue;
                                    r["WaybSeq"] = ds.Tables["T_CsPortGoodsAddValueCharge"].Rows[0]["WaybSeq"];
                                }
                                objLineDal.UpdateT_CsPortGoodsAddValueSubOrder(ds.Tables["T_CsPortGoodsAddValueSubOrder"]);
                                break;
                            case DataRowState.Detached | DataRowState.Unchanged:
                                break;
                        }
                    }
                    else
                    {
                        // With no single charge row, only the sub-orders are saved.
                        if (ds.Tables["T_CsPortGoodsAddValueSubOrder"].Rows.Count > 0)
                        {
                            objLineDal.UpdateT_CsPortGoodsAddValueSubOrder(ds.Tables["T_CsPortGoodsAddValueSubOrder"]);
                        }
                    }
                    // The commit comes only after both tables are saved, so a charge is not stored
                    // without its sub-orders.
                    objTrans.Commit();
                }

            }
            catch (Exception ex)
            {
                // The using block has already disposed the transaction, and so rolled it back,
                // before this catch runs. SqlTransaction.Connection is then null, and the check
                // keeps Rollback from being called a second time.
                if (__Trans.Connection != null)
                {
                    __Trans.Rollback();
                }
                msg = "";
                throw ex;
            }
            finally
            {
                if (__Conn.State == ConnectionState.Closed == false)
                {
                    __Conn.Close();
                }
            }
            // Reached only without an exception: the WaybSeq text after an insert, otherwise an
            // empty string.
            return msg;
        }
        #endregion





    }
}
