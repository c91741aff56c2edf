/*
 * Saves a POD header with its detail rows as one unit, either as a new record or as a replacement
 * of an existing one. Each method opens its own connection and transaction and hands both to the
 * header and detail data-access objects, so their writes share that transaction. Before the detail
 * write, detail rows get a running Seq and the header's PODCode. Afterwards each row's er_out text
 * is gathered into msg: any text rolls the transaction back, otherwise it commits. Exceptions roll
 * back and are rethrown, and the connection is closed in every case.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services;
using Services.DAL;
using Services.MODEL;
using DBUtility;


namespace Services.DAL
{
    /// <summary>
    /// 新增或删除T_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail表
    /// </summary>
    public class BLLT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail : CommonClass
    {
        /// <summary>
        /// 新增表T_CsPortGoodsPODMain和T_CsPortGoodsPODDetail记录
        /// </summary>
        /// <param name="ds">待新增表T_CsPortGoodsPODMain和T_CsPortGoodsPODDetail记录</param>
        /// <returns>插入表T_CsPortGoodsPODMain和T_CsPortGoodsPODDetail返回的编号</returns>
        public String AddT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail(System.Data.DataSet ds, ref string msg)
        {
            // Stays empty unless the header insert returns a code and the save commits, so callers
            // can treat an empty result as failure.
            string AddReturnStr = "";

            SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction tran = null;
            tran = conn.BeginTransaction();

            try
            {
               

                // Disposing this transaction at the end of the block rolls back any work not yet
                // committed, so an exception inside it leaves nothing written.
                using (SqlTransaction sqlTran = tran)
                {
                    DALT_CsPortGoodsPODMain pODMainDAL = new DALT_CsPortGoodsPODMain(false, tran, conn);//表T_CsPortGoodsPODMain
                    DALT_CsPortGoodsPODDetail pODDetailDAL = new DALT_CsPortGoodsPODDetail(false, tran, conn);//表T_CsPortGoodsPODDetail   
                    //新增表T_CsPortGoodsPODMain记录并返回新增编号
                    
                    AddReturnStr = pODMainDAL.AddT_CsPortGoodsPODMain(ds.Tables["T_CsPortGoodsPODMain"]);
                    
                    // When the header insert returns no code, the detail rows keep their own
                    // PODCode and Seq values but are still written below.
                    if (AddReturnStr.Length > 0)
                    {
                        //新增表T_CsPortGoodsPODDetail和商品信息新增返回编号
                        if (ds.Tables["T_CsPortGoodsPODDetail"] != null)
                        {

                            // Seq follows row position from zero: three detail rows get Seq 0, 1
                            // and 2, all carrying the new header code.
                            for (int i = 0; i <= ds.Tables["T_CsPortGoodsPODDetail"].Rows.Count - 1; i++)
                            {
                                ds.Tables["T_CsPortGoodsPODDetail"].Rows[i]["Seq"] = i;
                                ds.Tables["T_CsPortGoodsPODDetail"].Rows[i]["PODCode"] = AddReturnStr;
                            }

                        }
                    }
                    
                    if (ds.Tables["T_CsPortGoodsPODDetail"] != null)
                    {
                         
                        pODDetailDAL.UpdateT_CsPortGoodsPODDetail(ds.Tables["T_CsPortGoodsPODDetail"]);

                        // Each detail row must have an er_out column; its text after the detail
                        // write is appended to msg, and any non-empty result decides the rollback
                        // below.
                        foreach (DataRow item in ds.Tables["T_CsPortGoodsPODDetail"].Rows)
                        {
                            msg += item["er_out"].ToString();

                        }
                        
                    }
                    


                    // msg is compared as a whole, so a caller must pass it in empty; text already
                    // in it, or null when no detail table is given, leads to rollback.
                    if (msg == "")
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                        AddReturnStr = "";
                    }

                }
            }
            catch (Exception ex)
            {
                // By the time this runs, the using block has disposed the transaction, which
                // leaves Connection null; the check keeps Rollback from running on a finished
                // transaction.
                if (tran.Connection != null)
                {
                    tran.Rollback();
                }
                AddReturnStr = "";
                throw ex;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                { conn.Close(); }
            }

            return AddReturnStr;
        }


        /// <summary>
        /// 修改表T_CsPortGoodsPODMain和T_CsPortGoodsPODDetail记录
        /// </summary>
        /// <param name="ds">待修改表T_CsPortGoodsPODMain和T_CsPortGoodsPODDetail记录</param>
        /// <returns>修改是否成功</returns>
        public bool UpdateT_CsPortGoodsPODMainAndT_CsPortGoodsPODDetail(System.Data.DataSet ds,ref string msg)
        {
            bool tf = true;

            SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction tran = null;
            tran = conn.BeginTransaction();

            try
            {
               

                using (SqlTransaction sqlTran = tran)
                {
                    DALT_CsPortGoodsPODMain pODMainDAL = new DALT_CsPortGoodsPODMain(false, tran, conn);//表T_CsPortGoodsPODMain
                    DALT_CsPortGoodsPODDetail pODDetailDAL = new DALT_CsPortGoodsPODDetail(false, tran, conn);//表T_CsPortGoodsPODDetail   
                    // The header table must hold at least one row; the first row's PODCode keys
                    // both the detail delete and the rewritten detail rows.
                    String PODCodeStr = ds.Tables["T_CsPortGoodsPODMain"].Rows[0]["PODCode"].ToString();
                    tf=pODMainDAL.UpdateT_CsPortGoodsPODMain(ds.Tables["T_CsPortGoodsPODMain"]);
                    if (ds.Tables["T_CsPortGoodsPODDetail"] != null)
                    {

                        // Old details are removed only when a detail table is supplied, so passing
                        // none keeps the stored details as they are.
                        pODMainDAL.DeleteT_CsPortGoodsPODDetail(PODCodeStr);
                    }
                    if (ds.Tables["T_CsPortGoodsPODDetail"] != null)
                    {

                        for (int i = 0; i <= ds.Tables["T_CsPortGoodsPODDetail"].Rows.Count - 1; i++)
                        {
                            ds.Tables["T_CsPortGoodsPODDetail"].Rows[i]["Seq"] = i;
                            ds.Tables["T_CsPortGoodsPODDetail"].Rows[i]["PODCode"] = PODCodeStr;
                            //明细已先全部删除，所有行按新增重新写入
                            ds.Tables["T_CsPortGoodsPODDetail"].Rows[i].AcceptChanges();
                            // SetAdded only accepts an Unchanged row, hence AcceptChanges first;
                            // each row then reaches the detail write as an insert, whatever its
                            // earlier state.
                            ds.Tables["T_CsPortGoodsPODDetail"].Rows[i].SetAdded();
                        }

                    }

                    if (ds.Tables["T_CsPortGoodsPODDetail"] != null)
                    {

                        pODDetailDAL.UpdateT_CsPortGoodsPODDetail(ds.Tables["T_CsPortGoodsPODDetail"]);

                        foreach (DataRow item in ds.Tables["T_CsPortGoodsPODDetail"].Rows)
                        {
                            msg += item["er_out"].ToString();

                        }

                    }

                    // tf keeps the header update's result, so a false from it is still returned
                    // even when this commit runs.
                    if (msg == "")
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                        tf = false;
                    }
                   

                }
            }
            catch (Exception ex)
            {
                if (tran.Connection != null)
                {
                    tran.Rollback();
                }
                tf = false;
                throw ex;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                { conn.Close(); }
            }

            return tf;
        }
    }
}
