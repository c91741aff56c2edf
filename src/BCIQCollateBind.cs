/*
 * Saves a CIQ collate-bind DataSet (declare, service-info, item and detail tables) in one SQL
 * transaction, choosing a write path from the row state of the first declare row. Each table goes
 * to its own data-access object built on the same connection and transaction, so the writes commit
 * or roll back together. CreatDsAdd and CreatDsModify split the item and detail tables into new
 * rows and deleted-or-modified rows. Each returns a new DataSet that holds both tables, possibly
 * empty.
 */
using System;
using System.Data;

using System.Data.SqlClient;
using DBUtility;
using Services.DAL;
namespace Services.DAL
{
    public class BCIQCollateBind
    {
        /// <summary>
        /// CIQ 归并绑定
        /// </summary>
        /// <param name="dsCIQCollateBind"></param>
        /// <returns></returns>
        public bool UpdateCIQCollateBind(DataSet dsCIQCollateBind)
        {
            SqlTransaction trans = null;
            SqlConnection msconn = null;
            bool Return = true;
            try
            {
                // Only the declare table is checked here; the child tables are looked up by name
                // later, and a missing one reaches its data-access object as null.
                if (dsCIQCollateBind == null || dsCIQCollateBind.Tables["V_CIQCollateBindDeclareAtom"] == null)
                {
                    throw new Exception("EXO_GGXX01:客户端未能传入正确的参数");
                }
                // A new connection is opened for each call, and the finally block closes it, so
                // commit or rollback has to happen inside the try.
                msconn = new SqlConnection(DBUtility.SQLHelper.SQLConnectionString);
                if (msconn.State != ConnectionState.Open)
                {
                    msconn.Open();
                }
                trans = msconn.BeginTransaction();

                // Disposing an unfinished SqlTransaction rolls it back, so an exception thrown
                // inside this block is already rolled back by the time the catch runs.
                using (SqlTransaction cmdTrans = trans)
                {
                    // A Deleted first declare row does not satisfy the Added test below, so the
                    // else path handles it.
                    if (dsCIQCollateBind.Tables["V_CIQCollateBindDeclareAtom"].Rows.Count != 0 && dsCIQCollateBind.Tables["V_CIQCollateBindDeclareAtom"].Rows[0].RowState == DataRowState.Deleted)
                    {
                        //删除
                    }
                    // Only the first row's state picks the path: Added means a new record, while
                    // an empty declare table or a first row that is Modified, Deleted or Unchanged
                    // takes the else path.
                    if (dsCIQCollateBind.Tables["V_CIQCollateBindDeclareAtom"].Rows.Count != 0 && dsCIQCollateBind.Tables["V_CIQCollateBindDeclareAtom"].Rows[0].RowState == DataRowState.Added)
                    {
                        DCIQCollateBindDeclare objDCIQCollateBindDeclare = new DCIQCollateBindDeclare(false, trans, msconn);
                        // The declare table is written first, and its boolean result gates the
                        // children: on false the transaction is rolled back and the method returns
                        // false without writing service info, items or details.
                        if (objDCIQCollateBindDeclare.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindDeclareAtom"]))
                        {
                            DCIQCollateBindServiceInfo objDCIQCollateBindServiceInfo = new DCIQCollateBindServiceInfo(false, trans, msconn);
                            objDCIQCollateBindServiceInfo.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindServiceInfoAtom"]);
                            DCIQCollateBindItem objDCIQCollateBindItem = new DCIQCollateBindItem(false, trans, msconn);
                            objDCIQCollateBindItem.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindItemAtom"]);
                            DCIQCollateBindDetail objDCIQCollateBindDetail = new DCIQCollateBindDetail(false, trans, msconn);
                            objDCIQCollateBindDetail.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindDetailAtom"]);
                            trans.Commit();
                        }
                        else
                        {
                            trans.Rollback();
                            Return = false;
                        }
                    }
                    else//修改
                    {
                        //删除的和添加的
                        DataSet dsA = CreatDsAdd(dsCIQCollateBind);
                        DataSet dsD = CreatDsModify(dsCIQCollateBind);
                        // In this path the child tables are written before the declare table.
                        DCIQCollateBindServiceInfo objDCIQCollateBindServiceInfo = new DCIQCollateBindServiceInfo(false, trans, msconn);
                        objDCIQCollateBindServiceInfo.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindServiceInfoAtom"]);
                        DCIQCollateBindItem objDCIQCollateBindItem = new DCIQCollateBindItem(false, trans, msconn);
                        objDCIQCollateBindItem.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindItemAtom"]);
                        DCIQCollateBindDetail objDCIQCollateBindDetail = new DCIQCollateBindDetail(false, trans, msconn);
                        objDCIQCollateBindDetail.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindDetailAtom"]);

                        objDCIQCollateBindItem = new DCIQCollateBindItem(false, trans, msconn);
                        objDCIQCollateBindItem.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindItemAtom"]);
                        objDCIQCollateBindDetail = new DCIQCollateBindDetail(false, trans, msconn);
                        objDCIQCollateBindDetail.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindDetailAtom"]);
                        // Here the declare result does not decide between commit and rollback;
                        // only an exception stops the commit.
                        DCIQCollateBindDeclare objDCIQCollateBindDeclare = new DCIQCollateBindDeclare(false, trans, msconn);
                        objDCIQCollateBindDeclare.UpdateData(dsCIQCollateBind.Tables["V_CIQCollateBindDeclareAtom"]);

                        trans.Commit();
                        Return = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // SqlTransaction.Connection is null once the transaction is committed, rolled back
                // or disposed, so this test avoids calling Rollback on a finished transaction,
                // which would throw.
                if (trans != null && trans.Connection != null)
                {
                    trans.Rollback();
                }
                Return = false;
                throw ex;
            }
            finally
            {
                if (msconn != null)
                {
                    msconn.Close();
                }
            }
            // Reached only without an exception: true after a commit, false when the declare write
            // reported failure.
            return Return;
        }
        /// <summary>
        /// 创建要添加的
        /// </summary>
        /// <param name="dsCIQCollateBind"></param>
        /// <returns></returns>
        public DataSet CreatDsAdd(DataSet dsCIQCollateBind)
        {
            DataRow[] drItemAtomList = null;
            DataRow[] drDetailAtomList = null;
           
            DataSet dsA = new DataSet();
            // The "1=1" filter matches every row and the empty sort keeps table order, so the
            // Added state alone chooses the rows; both source tables must exist, or Select is
            // called on null.
            drItemAtomList = dsCIQCollateBind.Tables["V_CIQCollateBindItemAtom"].Select("1=1", "", DataViewRowState.Added);
            drDetailAtomList = dsCIQCollateBind.Tables["V_CIQCollateBindDetailAtom"].Select("1=1", "", DataViewRowState.Added);
        
            // Merging a row array creates a same-named table with the source columns, but an empty
            // array creates nothing.
            dsA.Merge(drItemAtomList);
            dsA.Merge(drDetailAtomList);
        
            // When no row was selected, the whole source table is merged for its schema and then
            // cleared. For example, all-Unchanged item rows give an empty item table with the same
            // columns.
            if(dsA.Tables["V_CIQCollateBindItemAtom"]==null)
            {
                dsA.Merge(dsCIQCollateBind.Tables["V_CIQCollateBindItemAtom"]);
                dsA.Tables["V_CIQCollateBindItemAtom"].Clear();
            }
        
            if(dsA.Tables["V_CIQCollateBindDetailAtom"]==null)
            {
                dsA.Merge(dsCIQCollateBind.Tables["V_CIQCollateBindDetailAtom"]);
                dsA.Tables["V_CIQCollateBindDetailAtom"].Clear();
            }
         
            return dsA;
        }
        /// <summary>
        /// 创建要修改的DataSet
        /// </summary>
        /// <param name="dsCIQCollateBind"></param>
        /// <returns></returns>
        public DataSet CreatDsModify(DataSet dsCIQCollateBind)
        {

            DataRow[] drItemAtomList = null;
            DataRow[] drDetailAtomList = null;
        
            DataSet dsA = new DataSet();
      
            // Deleted picks rows marked for deletion and ModifiedCurrent picks edited rows in
            // their current version, so Added and Unchanged rows are left out.
            drItemAtomList = dsCIQCollateBind.Tables["V_CIQCollateBindItemAtom"].Select("1=1", "", DataViewRowState.Deleted| DataViewRowState.ModifiedCurrent);
            drDetailAtomList = dsCIQCollateBind.Tables["V_CIQCollateBindDetailAtom"].Select("1=1", "", DataViewRowState.Deleted| DataViewRowState.ModifiedCurrent);

            dsA.Merge(drItemAtomList);
            dsA.Merge(drDetailAtomList);
           
            // This is the same schema-only fallback as in CreatDsAdd, used when no item or detail
            // row is deleted or modified.
            if(dsA.Tables["V_CIQCollateBindItemAtom"]==null)
            {
                dsA.Merge(dsCIQCollateBind.Tables["V_CIQCollateBindItemAtom"]);
                dsA.Tables["V_CIQCollateBindItemAtom"].Clear();
            }
            if(dsA.Tables["V_CIQCollateBindDetailAtom"]==null)
            {
                dsA.Merge(dsCIQCollateBind.Tables["V_CIQCollateBindDetailAtom"]);
                dsA.Tables["V_CIQCollateBindDetailAtom"].Clear();
            }
            return dsA;
        }
    }
}
