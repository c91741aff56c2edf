/*
 * Reads and saves the links between customs goods codes and order goods. The readers take one of
 * two routes: they append the caller's condition text to a select on a view, or they set a fixed
 * table name on a pagination parameter. Either way the rows are merged into a DataSet, often a
 * typed one. UpdateCIQGoodsRelation opens its own connection and transaction, then builds a second
 * instance of this class whose DALL helper is bound to them. That instance runs DCIQGoodsRelation,
 * which pushes the relation table through three stored procedures. The AddParameter methods tie
 * each procedure parameter by SourceColumn to a DataTable column of the same name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.MODEL;
using Services.PUBLIC;

namespace Services.DAL
{
    /// <summary>
    /// 海关编码库和订单商品库对应关系
    /// </summary>
    public class DALDataBaseOrderGoodsAndCIQGoodsRelation : CommonClass
    {
        /// <summary>
        /// Helper behind every query and write here. UpdateCIQGoodsRelation replaces it on a fresh
        /// instance; the object initializer can do that because a private field is reachable from
        /// code in the same class.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();

        /// <summary>
        /// 获得海关对应关系信息
        /// </summary>
        /// <param name="Parameter"></param>
        /// <returns></returns>
        public DataSet SelectCIQGoodsRelationToParameter(SelectPaginationParameter Parameter)
        {
            try
            {
                DataSet dsInfo = new DataSet();
                SqlCommand mSqlCmdinfo = new SqlCommand();

                // The 1=1 lets StrSqlSelectCondition begin with " and " and still form valid SQL.
                // The condition is appended verbatim, so an empty one returns every row of the
                // view.
                mSqlCmdinfo.CommandText = "select * from V_baseCIQ_GoodsRelation where 1=1 " + Parameter.StrSqlSelectCondition;
                mSqlCmdinfo.CommandType = CommandType.Text;
                DataSet tableInfo = DALL.SelectDataSet(mSqlCmdinfo, new string[] { "V_baseCIQ_GoodsRelation" });
                // Merge copies the rows into a new DataSet, so the caller does not get the
                // instance SelectDataSet returned.
                dsInfo.Merge(tableInfo);
                return dsInfo;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// 得到海关计量单位编码库
        /// </summary>
        /// <returns></returns>
        public DataSet SelectBaseWareUnit(SelectPaginationParameter parameter)
        {
            DataSetBaseWareUnit DST = new DataSetBaseWareUnit();
            try
            {
                // A null parameter is replaced by a new SelectPaginationParameter(true). A
                // non-null one is changed in place, so the caller's object still has StrTableName
                // set to T_base_Unit afterwards.
                if (parameter == null)
                    parameter = new SelectPaginationParameter(true);

                parameter.StrTableName = "T_base_Unit";
                // DataSet.Merge matches tables by name and by default adds any table the typed
                // DataSetBaseWareUnit lacks.
                DST.Merge(DALL.SelectDataSet(parameter));
            }
            catch (Exception ex)
            { throw ex; }
            return DST;
        }

        /// <summary>
        /// 得到保税备案清单
        /// </summary>
        /// <returns></returns>
        public DataSet SelectBaseEbooks(SelectPaginationParameter parameter)
        {
            DataSet DST = new DataSet();
            try
            {
                // Same null handling as SelectBaseWareUnit, but the parameter is pointed at
                // T_EBooksInfo and the rows land in a plain DataSet.
                if (parameter == null)
                    parameter = new SelectPaginationParameter(true);

                parameter.StrTableName = "T_EBooksInfo";
                DST.Merge(DALL.SelectDataSet(parameter));
            }
            catch (Exception ex)
            { throw ex; }
            return DST;
        }

        /// <summary>
        /// 获取海关商品对应
        /// </summary>
        /// <param name="mParameter"></param>
        /// <returns></returns>
        public DataSetCIQGoodsInfo SelectCIQGoodsInfo(SelectPaginationParameter mParameter)
        {
            DataSet dsA = new DataSet();
            SqlCommand mSqlCmdA = new SqlCommand();

            // mParameter is read directly with no null check, so it must not be null. Its
            // condition follows 1=1 in the same way as in SelectCIQGoodsRelationToParameter.
            mSqlCmdA.CommandText = "select * from V_baseCIQ_GoodsInfo where 1=1 " + mParameter.StrSqlSelectCondition;
            mSqlCmdA.CommandType = CommandType.Text;
            // The rows come from the V_baseCIQ_GoodsInfo view but are named T_baseCIQ_GoodsInfo.
            // Because Merge matches tables by name, that name decides which table of
            // DataSetCIQGoodsInfo receives them.
            dsA = DALL.SelectDataSet(mSqlCmdA, new string[] { "T_baseCIQ_GoodsInfo" });

            DataSetCIQGoodsInfo DST = new DataSetCIQGoodsInfo();
            DST.Merge(dsA);
            return DST;
        }

        /// <summary>
        /// 更新海关档案信息
        /// </summary>
        /// <param name="dst"></param>
        /// <returns></returns>
        public bool UpdateCIQGoodsRelation(DataSetBaseCIQGoodsInfo dst)
        {
            try
            {
                // Each call opens its own connection. A newly created SqlConnection starts closed,
                // so the State check always leads to Open.
                SqlConnection MyConnection = new SqlConnection();
                MyConnection.ConnectionString = SQLHelper.SQLConnectionString;
                if (MyConnection.State != System.Data.ConnectionState.Open)
                {
                    MyConnection.Open();
                }
                SqlTransaction Trans = null;
                Trans = MyConnection.BeginTransaction();
                try
                {
                    // Disposing an uncommitted SqlTransaction rolls it back. When an exception
                    // leaves this block, the work is undone before the catch below runs.
                    using (Trans)
                    {
                        // A fresh instance carries a DALL built with false and this transaction
                        // and connection, and this instance's own helper stays untouched. Only
                        // dst's V_baseCIQ_GoodsRelation table is saved, and a false result is
                        // turned into exception EX0_HT0021.
                        if (!new DALDataBaseOrderGoodsAndCIQGoodsRelation { DALL = new SQLHelper(false, Trans, MyConnection) }.DCIQGoodsRelation(dst.V_baseCIQ_GoodsRelation))
                        {
                            throw new Exception("EX0_HT0021:更新操作失败！");
                        }
                        Trans.Commit();
                        return true;
                    }
                }
                catch (Exception Ex)
                {
                    // SqlTransaction.Connection becomes null once the transaction has been
                    // committed or rolled back. This check therefore skips a second rollback, for
                    // example after the using block above has disposed it.
                    if (Trans.Connection != null)
                    {
                        Trans.Rollback();
                    }
                    throw Ex;
                }
                finally
                {
                    // Runs on success as well, after Commit, so the connection opened above is
                    // closed on every path.
                    if (MyConnection.State != System.Data.ConnectionState.Closed)
                    {
                        MyConnection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 新增或更新海关商品对应关系数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool DCIQGoodsRelation(DataTable dt)
        {
            // Builds one stored-procedure command per operation, hands them with the table to
            // DBAdapterUpdate and returns its bool. Each InitSqlSPCommand call receives the same
            // operation value that AddCommandParam switches on.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_baseCIQ_GoodsRelation_ADD", SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_baseCIQ_GoodsRelation_Update", SqlCommandOptEnum.Update)
                , InitSqlSPCommand("P_baseCIQ_GoodsRelation_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// Overrides the CommonClass member to pick the parameter builder for each operation type.
        /// Any other value adds no parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    this.AddParameter_Insert(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Update:
                    this.AddParameter_Update(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Delete:
                    this.AddParameter_Delete(objSqlCommand);
                    break;
            }
        }

        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {

            SqlParameterCollection mSqlParameterCollection = sqlComandInsert.Parameters;
            // Each SourceColumn names the DataRow column whose value an adapter copies in for
            // every row. The DataTable must therefore carry these exact names, BooksNumeber
            // included. The insert set has no RowID.
            mSqlParameterCollection.Add(new SqlParameter("@CIQGoodsNumber", DbType.AnsiString));
            mSqlParameterCollection["@CIQGoodsNumber"].SourceColumn = "CIQGoodsNumber";

            mSqlParameterCollection.Add(new SqlParameter("@BooksNumeber", DbType.AnsiString));
            mSqlParameterCollection["@BooksNumeber"].SourceColumn = "BooksNumeber";

            mSqlParameterCollection.Add(new SqlParameter("@Cust_Code", DbType.AnsiString));
            mSqlParameterCollection["@Cust_Code"].SourceColumn = "Cust_Code";

            mSqlParameterCollection.Add(new SqlParameter("@GoodsRowID", DbType.Decimal));
            mSqlParameterCollection["@GoodsRowID"].SourceColumn = "GoodsRowID";

            mSqlParameterCollection.Add(new SqlParameter("@FirstConvertQuotiety", DbType.Decimal));
            mSqlParameterCollection["@FirstConvertQuotiety"].SourceColumn = "FirstConvertQuotiety";

            mSqlParameterCollection.Add(new SqlParameter("@SecondConvertQuotiety", DbType.Decimal));
            mSqlParameterCollection["@SecondConvertQuotiety"].SourceColumn = "SecondConvertQuotiety";

            mSqlParameterCollection.Add(new SqlParameter("@DeclareUnit", DbType.AnsiString));
            mSqlParameterCollection["@DeclareUnit"].SourceColumn = "DeclareUnit";
        }

        public void AddParameter_Update(SqlCommand sqlComandUpdate)
        {
            SqlParameterCollection mSqlParameterCollection = sqlComandUpdate.Parameters;
            // The update set holds the seven insert columns plus RowID, read from the row's RowID
            // column.
            mSqlParameterCollection.Add(new SqlParameter("@RowID", DbType.Decimal));
            mSqlParameterCollection["@RowID"].SourceColumn = "RowID";

            mSqlParameterCollection.Add(new SqlParameter("@CIQGoodsNumber", DbType.AnsiString));
            mSqlParameterCollection["@CIQGoodsNumber"].SourceColumn = "CIQGoodsNumber";

            mSqlParameterCollection.Add(new SqlParameter("@BooksNumeber", DbType.AnsiString));
            mSqlParameterCollection["@BooksNumeber"].SourceColumn = "BooksNumeber";

            mSqlParameterCollection.Add(new SqlParameter("@Cust_Code", DbType.AnsiString));
            mSqlParameterCollection["@Cust_Code"].SourceColumn = "Cust_Code";

            mSqlParameterCollection.Add(new SqlParameter("@GoodsRowID", DbType.Decimal));
            mSqlParameterCollection["@GoodsRowID"].SourceColumn = "GoodsRowID";

            mSqlParameterCollection.Add(new SqlParameter("@FirstConvertQuotiety", DbType.Decimal));
            mSqlParameterCollection["@FirstConvertQuotiety"].SourceColumn = "FirstConvertQuotiety";

            mSqlParameterCollection.Add(new SqlParameter("@SecondConvertQuotiety", DbType.Decimal));
            mSqlParameterCollection["@SecondConvertQuotiety"].SourceColumn = "SecondConvertQuotiety";

            mSqlParameterCollection.Add(new SqlParameter("@DeclareUnit", DbType.AnsiString));
            mSqlParameterCollection["@DeclareUnit"].SourceColumn = "DeclareUnit";

        }

        public void AddParameter_Delete(SqlCommand sqlComandDelete)
        {
            SqlParameterCollection mSqlParameterCollection = sqlComandDelete.Parameters;
            // Delete binds only RowID, so that column must be filled on every row to be removed.
            mSqlParameterCollection.Add(new SqlParameter("@RowID", DbType.Decimal));
            mSqlParameterCollection["@RowID"].SourceColumn = "RowID";
        }
    }
}
