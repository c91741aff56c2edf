/*
 * Draws document serial numbers from the p_getSysDocNO stored procedure and uses them to number a
 * dispatch sign record before saving it with its related tables in one transaction. SelectNo runs
 * the procedure for a document type and returns its output value as a decimal. The nested
 * DALAffairsDocNO opens its own connection and fills in SignNo on the header, detail and order
 * tables when the first header row has none. It then has four table helpers write their tables
 * under one shared transaction, which is committed as a whole or rolled back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{ 
    /// <summary>
    /// 功能： 流水号
    /// 时间： 2007-04-22
    /// </summary>
    /// 
    public class DAL_SerialNumber : CommonClass
    {

        public DAL_SerialNumber() { }
        /// <summary>
        /// Stores the flag, transaction and connection on this instance, besides passing them to
        /// the base constructor.
        /// </summary>
        public DAL_SerialNumber(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn) { this.IsAutonomy = IsAutonomy; this.trans = trans; this.conn = conn; }

        #region 添加查询参数

        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Only Insert gets parameters here; an Update or Delete command passed in is left with
            // none added.
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
            }
        }
        #endregion

        #region 数据更新方法-采用Data Adapter
        /// <summary>
        /// 更新sp过程
        /// </summary>
        /// <param name="dstype"></param>
        /// <returns></returns>
        public bool Updatep_getSysDocNO(DataTable dstype)
        {
            // All three commands name the same p_getSysDocNO procedure and differ only in the
            // optType each is built with.
            return DALL.DBAdapterUpdate(dstype, InitSqlSPCommand("p_getSysDocNO", SqlCommandOptEnum.Insert), InitSqlSPCommand("p_getSysDocNO", SqlCommandOptEnum.Update), InitSqlSPCommand("p_getSysDocNO", SqlCommandOptEnum.Delete));
        }
        #endregion

        #region 参数设置方法
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            #region Parameters
            SqlParameterCollection paramColl = commandInsert.Parameters;
            // @DocType and @Remk take their values from the DocType and Remk columns of each row
            // processed; @MaxNo is output only and reads no column.
            paramColl.Add(new SqlParameter("@DocType", DbType.String));
            paramColl["@DocType"].SourceColumn = "DocType";
            paramColl.Add(new SqlParameter("@MaxNo", DbType.String));
            paramColl["@MaxNo"].Direction = ParameterDirection.Output;
            paramColl.Add(new SqlParameter("@Remk", DbType.String));
            paramColl["@Remk"].SourceColumn = "Remk";
            #endregion
        }

        #endregion

        #region 处理
        public decimal SelectNo(string type)
        {
            decimal  num = 0;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "p_getSysDocNO";
            SqlParameterCollection paramColl = cmd.Parameters;
            // The document type is the only input; @numMaxNO is marked as output, so the value
            // read back is the one the procedure sets.
            paramColl.AddWithValue("@DocType", type);
            paramColl.AddWithValue("@numMaxNO", 1);
            paramColl["@numMaxNO"].Direction = System.Data.ParameterDirection.Output;
            // DALL returns the @numMaxNO value as a string; Convert.ToDecimal gives 0 for a null
            // string and throws FormatException for text that is not a number.
            string outNo = DALL.ExecuteNonQuery(cmd, "@numMaxNO");
            num = Convert.ToDecimal(outNo); 
            return num;
        }
        #endregion

        #region 事务处理类
        public  class DALAffairsDocNO
        {
            public bool Updatep_getSysDocNO(DataSet ds)
            {
                // Each call opens a fresh connection from the shared connection string, and the
                // finally block closes it on every path, including after a rethrown exception.
                SqlConnection myConnection_Affair = new SqlConnection(SQLHelper.SQLConnectionString);
                if (myConnection_Affair.State != ConnectionState.Open)
                {
                    myConnection_Affair.Open();
                }

                SqlTransaction trans = null;
         
                string SignNo = "CB000913";
                string type = "SI";
                DALp_getSysDocNO DALP_SerialNumber = new DALp_getSysDocNO();

                trans = myConnection_Affair.BeginTransaction();
                try
                {
                    using (SqlTransaction tran = trans)
                    {
                        DALt_attemperSign_ADD VDALT_attemperSign = new DALt_attemperSign_ADD(false, tran, myConnection_Affair);
                        DALattemperSign_Details_ADD VDALattemperSign_Details = new DALattemperSign_Details_ADD(false, tran, myConnection_Affair);
                        DALAttemperSignState VDALAttemperSignState = new DALAttemperSignState(false, tran, myConnection_Affair);
                        DALT_attemperSignOrder VDALT_attemperSignOrder = new DALT_attemperSignOrder(false, tran, myConnection_Affair);
                        // Only the first header row is checked. A blank SignNo there gives every
                        // header row a new number, while a filled one saves all tables as they
                        // are. A DBNull cell becomes an empty string through ToString, so it
                        // counts as blank, and an empty T_attemperSign table throws here and is
                        // rolled back by the catch.
                        string NO = ds.Tables["T_attemperSign"].Rows[0]["SignNo"].ToString();
                        if (NO == "" || NO == null)
                        {
                            foreach (DataRow row in ds.Tables["T_attemperSign"].Rows)
                            {
                                // Each header row draws its own number. For example, 42 becomes
                                // "42", is padded to "000042" and is prefixed to give "SI000042".
                                // A number with more than six digits is neither padded nor cut, so
                                // 1234567 gives "SI1234567".
                                decimal number = DALP_SerialNumber.SelectNo(type);
                                SignNo = number.ToString();
                                SignNo = SignNo.PadLeft(6, '0');
                                SignNo = "SI" + SignNo;
                                row["SignNo"] = SignNo;
                                // Every detail and order row is overwritten with the current
                                // number, so with several header rows they end up holding the
                                // number drawn for the last one.
                                foreach (DataRow rowattemperSign_Details in ds.Tables["T_attemperSign_Details"].Rows)
                                {
                                    rowattemperSign_Details["SignNo"] = SignNo;
                                }
                                foreach (DataRow rowattemperSignOrder in ds.Tables["T_attemperSignOrder"].Rows)
                                {
                                    rowattemperSignOrder["SignNo"] = SignNo;
                                }
                            }

                              // The four helpers were all built with false and this transaction,
                              // so their writes are committed together below, or all undone if any
                              // one of them throws.
                              VDALattemperSign_Details.updateP_attemperSign_Details(ds.Tables["T_attemperSign_Details"]);
                              VDALT_attemperSignOrder.updateP_attemperSignOrder(ds.Tables["T_attemperSignOrder"]);
                              VDALT_attemperSign.updateAttemperSign(ds.Tables["T_attemperSign"]);
                              VDALAttemperSignState.updateP_SetBusinessSignState(ds.Tables["t_ordermain"]);
                            tran.Commit();
                            return true;
                        }
                        else
                        {
                            VDALattemperSign_Details.updateP_attemperSign_Details(ds.Tables["T_attemperSign_Details"]);
                            VDALT_attemperSignOrder.updateP_attemperSignOrder(ds.Tables["T_attemperSignOrder"]);
                            VDALT_attemperSign.updateAttemperSign(ds.Tables["T_attemperSign"]);
                            VDALAttemperSignState.updateP_SetBusinessSignState(ds.Tables["t_ordermain"]);
                            tran.Commit();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A transaction that has already been committed or rolled back has no
                    // connection, so Rollback is tried only while the transaction is still
                    // pending; the exception then goes on to the caller.
                    if (trans.Connection != null)
                    {
                        trans.Rollback();
                    }
                    throw ex;
                }
                finally
                {
                    if (myConnection_Affair.State != ConnectionState.Closed)
                    {
                        myConnection_Affair.Close();
                    }
                }
            }
        }
        #endregion
    }
}
