/*
 * Writes detail rows from a DataSet inside one database transaction. UpdateShortTransShipDetails
 * opens its own connection and starts a transaction. It then runs UpdateInfoDetails on a second
 * instance whose SQLHelper is bound to that transaction and connection. That method passes the
 * T_OperateCostOrder table to the adapter update with insert, update and delete procedures, and
 * AddCommandParam supplies each procedure's parameters by operation type. A false result or any
 * exception leaves the transaction uncommitted, and the connection is closed on every path.
 */
using System;
using Services.PUBLIC;
using System.Data.SqlClient;
using System.Data;
using DBUtility;

namespace Services.DAL
{
    public class DALShortTransShipDetails: CommonClass
    {


        public bool UpdateShortTransShipDetails(DataSet ds)
        {
            SqlTransaction trans = null;
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = SQLHelper.SQLConnectionString;
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // The transaction has to exist before the helper below is built, because that
                // helper is handed this transaction object.
                trans = conn.BeginTransaction();
                // Leaving the using block without Commit disposes the SqlTransaction, which rolls
                // back the uncommitted work.
                using (SqlTransaction tran = trans)
                {
                    
        
                    // A fresh instance is used so its DALL can be set to a SQLHelper tied to trans
                    // and conn, while this object's helper stays as it was. ds must hold a table
                    // named T_OperateCostOrder.
                    if (!new DALShortTransShipDetails { DALL = new SQLHelper(false, trans, conn) }.UpdateInfoDetails(ds.Tables["T_OperateCostOrder"]))
                    {
                        // Throwing on a false result leaves the using block before Commit, so
                        // nothing written so far is kept.
                        throw new Exception("短拨操作子信息更新失败！");
                    }
                    trans.Commit();
                    return true;
                }

            }
            catch (Exception ex)
            {
                // The error reaches the caller after the transaction has been disposed, and the
                // finally block still closes the connection.
                throw ex;
            }
            finally
            {
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
        }


        /// <summary>
        /// 短拨账户信息
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool UpdateInfoDetails(DataTable dt)
        {
            // Each procedure's command is built for one SqlCommandOptEnum value, which
            // AddCommandParam below maps to its parameter set.
            return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_ShortTransShipDetails_ADD", DBUtility.SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_ShortTransShipDetails_Update", DBUtility.SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("P_ShortTransShipDetails_Delete", DBUtility.SqlCommandOptEnum.Delete));
        }
        public override void AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    {
                        AddParameter_Insert(objSqlCommand);
                        break;
                    }
                case DBUtility.SqlCommandOptEnum.Update:
                    {
                        AddParameter_Update(objSqlCommand);
                        break;
                    }
                case DBUtility.SqlCommandOptEnum.Delete:
                    {
                        AddParameter_Delete(objSqlCommand);
                        break;
                    }
            }
        }
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            SqlParameterCollection paramCol = sqlComandInsert.Parameters;
            // Insert and update bind the same five columns: four codes as non-Unicode AnsiString
            // text and ChildCode as a 32-bit integer.
            paramCol.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            paramCol["@BillCode"].SourceColumn = "BillCode";
            paramCol.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramCol["@DispatchingCode"].SourceColumn = "DispatchingCode";
            paramCol.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            paramCol["@OrderCode"].SourceColumn = "OrderCode";
            paramCol.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            paramCol["@BusinessCode"].SourceColumn = "BusinessCode";
            paramCol.Add(new SqlParameter("@ChildCode", DbType.Int32));
            paramCol["@ChildCode"].SourceColumn = "ChildCode";
        }
        public void AddParameter_Update(SqlCommand sqlComandUpdate)
        {
            SqlParameterCollection paramCol = sqlComandUpdate.Parameters;
            paramCol.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            paramCol["@BillCode"].SourceColumn = "BillCode";
            paramCol.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramCol["@DispatchingCode"].SourceColumn = "DispatchingCode";
            paramCol.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            paramCol["@OrderCode"].SourceColumn = "OrderCode";
            paramCol.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            paramCol["@BusinessCode"].SourceColumn = "BusinessCode";
            paramCol.Add(new SqlParameter("@ChildCode", DbType.Int32));
            paramCol["@ChildCode"].SourceColumn = "ChildCode";
        }
        public void AddParameter_Delete(SqlCommand sqlComandDelete)
        {
            SqlParameterCollection paramCol = sqlComandDelete.Parameters;
            // Delete sends only BillCode from each removed row to P_ShortTransShipDetails_Delete.
            paramCol.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            paramCol["@BillCode"].SourceColumn = "BillCode";
         
        }

    }
}
