/*
 * Saves a new waybill and its dependent rows from a DataSet as one unit on a single connection and
 * transaction. The waybill row in T_CsPortGoodsWayBill is inserted first through CsPortWayBillDAL.
 * The code that insert returns is written into each non-deleted row of whichever charge,
 * added-value-charge and sub-order tables are present, and then each table is saved through its
 * own DAL object. All four DAL objects share the transaction, and any exception rolls it back and
 * is rethrown. The connection is closed in every case, and on success the method returns the new
 * waybill code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.DAL;
using DBUtility;
namespace Services.DAL
{
    public class CsPortWayBillBLL
    {


        /// <summary>
        /// 事务添加
        /// </summary>
        /// <param name="ds"></param>
        /// <returns>新增的运单编号</returns>
        public string AddCsPortWayBill_UpdateCsPortGoodsAdditiveChargeBill_UpdateT_CsPortGoodsAddValueCharge_UpdateCsPortGoodWayBillSubOrder(DataSet ds)
        {
            string resultCode = "";

            // The connection is created here and closed in the finally block, so this method owns
            // it and the DAL objects only share it.
            SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction transaction = null;//事务              
            transaction = conn.BeginTransaction();

            CsPortWayBillDAL csPortWayDAL;
            CsPortGoodsAdditiveChargeDAL csPortGoodsAdditiveChargeDAL;

            DALT_CsPortGoodsAddValueCharge objT_CsPortGoodsAddValueCharge;
            CsPortGoodWayBillSubOrderDAL csPortGoodWayBillSubOrderDAL;

            try
            {
                // Disposing an uncommitted SqlTransaction rolls it back, so leaving this block by
                // an exception undoes the work even before the catch runs.
                using (transaction)
                {
                    //事务开启                   
                    csPortWayDAL = new CsPortWayBillDAL(false, transaction, conn);
                    csPortGoodsAdditiveChargeDAL = new CsPortGoodsAdditiveChargeDAL(false, transaction, conn);//货物收费项目
                    objT_CsPortGoodsAddValueCharge = new DALT_CsPortGoodsAddValueCharge(false, transaction, conn);//货物附加费信息表                    
                    csPortGoodWayBillSubOrderDAL = new CsPortGoodWayBillSubOrderDAL(false, transaction, conn);



                    // resultCode is set here as well, so on success the waybill code from
                    // AddCsPortWayBill is what the method returns.
                    string resultCSPortWayBill = resultCode = csPortWayDAL.AddCsPortWayBill(ds.Tables["T_CsPortGoodsWayBill"]);


                    // An empty code aborts the whole save through the catch block. A null return
                    // would also land there, because the Length access throws.
                    if (resultCSPortWayBill.Length == 0)
                    {
                        throw new Exception("新增运单失败");
                    }
                    if (resultCSPortWayBill.Length > 0)//新增运单成功
                    {
                        if (ds.Tables["T_CsPortGoodsAdditiveCharge"] != null)
                        {
                            for (int i = 0; i <= ds.Tables["T_CsPortGoodsAdditiveCharge"].Rows.Count - 1; i++)
                            {
                                // Assigning to a deleted DataRow throws
                                // DeletedRowInaccessibleException, so deleted rows are skipped and
                                // keep their old code.
                                if (ds.Tables["T_CsPortGoodsAdditiveCharge"].Rows[i].RowState == DataRowState.Deleted)
                                {
                                    continue;
                                }
                                ds.Tables["T_CsPortGoodsAdditiveCharge"].Rows[i]["WayB_Code"] = resultCSPortWayBill;
                            }
                        }
                        if (ds.Tables["T_CsPortGoodsAddValueCharge"] != null)
                        {
                            for (int i = 0; i <= ds.Tables["T_CsPortGoodsAddValueCharge"].Rows.Count - 1; i++)
                            {
                                if (ds.Tables["T_CsPortGoodsAddValueCharge"].Rows[i].RowState == DataRowState.Deleted)
                                {
                                    continue;
                                }
                                // This table links to the waybill through WayBMainCode rather than
                                // WayB_Code.
                                ds.Tables["T_CsPortGoodsAddValueCharge"].Rows[i]["WayBMainCode"] = resultCSPortWayBill;
                            }
                        }
                    }
                    // Tables are saved only after the code is stamped, so their rows reach the
                    // database carrying the new waybill code. A table missing from the DataSet is
                    // skipped rather than treated as an error.
                    if (ds.Tables["T_CsPortGoodsAdditiveCharge"] != null)//新增货物收费项目
                    {
                        csPortGoodsAdditiveChargeDAL.UpdateCsPortGoodsAdditiveChargeBill(ds.Tables["T_CsPortGoodsAdditiveCharge"]);
                    }
                    if (ds.Tables["T_CsPortGoodsAddValueCharge"] != null)//新增货物附加费
                    {
                        objT_CsPortGoodsAddValueCharge.UpdateT_CsPortGoodsAddValueCharge(ds.Tables["T_CsPortGoodsAddValueCharge"]);
                    }
                    // Sub-orders are stamped with the same waybill code.
                    if (ds.Tables["T_CsPortGoodWayBillSubOrder"] != null)
                    {
                        for (int i = 0; i <= ds.Tables["T_CsPortGoodWayBillSubOrder"].Rows.Count - 1; i++)
                        {
                            if (ds.Tables["T_CsPortGoodWayBillSubOrder"].Rows[i].RowState == DataRowState.Deleted)
                            {
                                continue;
                            }
                            ds.Tables["T_CsPortGoodWayBillSubOrder"].Rows[i]["WayB_Code"] = resultCSPortWayBill;
                        }
                        csPortGoodWayBillSubOrderDAL.UpdateCsPortGoodWayBillSubOrder(ds.Tables["T_CsPortGoodWayBillSubOrder"]);
                    }                  
                    // Commit is reached only when the waybill insert and all child saves have
                    // returned without throwing.
                    transaction.Commit();

                }

            }
            catch (Exception ex)
            {
                // The using block has already disposed the transaction by the time this runs. A
                // committed, rolled-back or disposed SqlTransaction reports a null Connection, so
                // this check keeps Rollback from being called on a finished transaction.
                if (transaction.Connection != null)
                {
                    transaction.Rollback();
                }
                resultCode = "";
                throw ex;
            }
            finally
            {
                // Runs on success and failure alike, so the connection opened above is released
                // either way.
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }

            return resultCode;
        }


    }
}
