/*
 * Reads, saves and numbers short-transfer main records held in the T_ShortTransShipMain table.
 * Queries pass a pagination parameter to the shared SQL helper with the table name forced. Saving
 * takes a DataSet, opens its own connection and transaction, and runs the table's changed rows
 * through three stored procedures (add, update, delete) on a second instance whose helper is bound
 * to that transaction. AddCommandParam overrides the base-class hook and routes each operation
 * type to the matching parameter builder. SelectBillCode asks a stored procedure for the next
 * document number through an output parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;

namespace Services.DAL
{
    /// <summary>
    /// 短拨DAL层
    /// </summary>
    public class DALShortTransShip : CommonClass
    {
        /// <summary>
        /// Default helper used by queries and numbering on this instance; the transactional save
        /// never changes it and builds its own instance with a helper made from (false, sqlTran,
        /// conn) instead.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();

        #region 查询
        /// <summary>
        /// 查询短拨主信息[运输管理>短拨操作]
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SelectShortTransShipMain(SelectPaginationParameter parameter)
        {
            // Results are merged into this fresh DataSet, so the caller gets a new container
            // rather than the helper's own object.
            DataSet dataResult = new DataSet();
            try
            {
                // A null argument is replaced by a default SelectPaginationParameter built with
                // true, so callers may pass null to use that default.
                if (parameter == null)
                {
                    parameter = new SelectPaginationParameter(true);
                }
                // The table name is always overwritten here, so any StrTableName the caller set is
                // ignored and the query targets only the short-transfer main table.
                parameter.StrTableName = "T_ShortTransShipMain";
                dataResult.Merge(this.DALL.SelectDataSet(parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dataResult;
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改短拨主信息,带事务
        /// </summary>
        /// <param name="ds">短拨操作，Tables["T_ShortTransShipMain"]</param>        
        /// <returns></returns>
        public  bool UpdateShortTransShipMain(DataSet ds)
        {
            SqlTransaction sqlTran = null;
            // A new connection is made on every call and is closed in the finally block whether
            // the save commits or fails.
            SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString);
            try
            {
                //判断连接是否打开
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // The transaction must begin after the connection is open, because
                // BeginTransaction needs an open connection.
                sqlTran = conn.BeginTransaction();
                // The using block disposes the transaction when control leaves it, after the
                // commit or when an exception passes through.
                using (sqlTran)
                {
                    //修改短拨操作主信息
                    if (!new DALShortTransShip { DALL = new SQLHelper(false, sqlTran, conn) }.UpdateInfoMain(ds.Tables["T_ShortTransShipMain"]))
                    {
                        // A false result from the adapter update is turned into an exception so
                        // that control reaches the catch block and commit is skipped.
                        throw new Exception("短拨操作主信息更新失败！");
                    }
                    // Commit runs only after every changed row has gone through its stored
                    // procedure; returning true is the only non-exception outcome.
                    sqlTran.Commit();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // sqlTran is null if opening the connection or BeginTransaction threw, and its
                // Connection is null once the transaction has completed, so rollback is attempted
                // only while the transaction is still attached.
                if (sqlTran != null && sqlTran.Connection != null)
                {
                    sqlTran.Rollback();
                }
                throw ex;
            }
            finally
            {
                //如果连接没有关闭，则关闭连接
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    // Closing only when the state is not Closed covers failures that happen before
                    // Open succeeded.
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// 修改短拨操作主信息,带事务
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private  bool UpdateInfoMain(DataTable dt)
        {
            // Each changed row of dt is sent to the procedure for its row state: added rows to the
            // ADD procedure, modified rows to Update, deleted rows to Delete.
            return this.DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_ShortTransShipMain_ADD", SqlCommandOptEnum.Insert),
                                                 this.InitSqlSPCommand("P_ShortTransShipMain_Update", SqlCommandOptEnum.Update),
                                                 this.InitSqlSPCommand("P_ShortTransShipMain_Delete", SqlCommandOptEnum.Delete));
        }
        #endregion

        #region 初始化存储过程与参数对象
        /// <summary>
        /// 设置存储过程参数
        /// </summary>
        /// <param name="objSqlCommand"></param>
        /// <param name="optType"></param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Operation types other than Insert, Update and Delete add no parameters to the
            // command.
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
        /// <summary>
        /// 参数替换
        /// </summary>
        /// <param name="sqlComandInsert"></param>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            // Adds 26 parameters, each bound by SourceColumn to the DataTable column of the same
            // name, so an adapter fills its value from that column of each added row; the names
            // and their order must match what P_ShortTransShipMain_ADD declares.
            SqlParameterCollection Parameters = sqlComandInsert.Parameters;

            // Both BillCode and Bill_Code are bound, each to its own column, so the table needs
            // both columns.
            Parameters.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            Parameters["@BillCode"].SourceColumn = "BillCode";
            Parameters.Add(new SqlParameter("@IsOldCar", DbType.AnsiString));
            Parameters["@IsOldCar"].SourceColumn = "IsOldCar";
            Parameters.Add(new SqlParameter("@SuppCode", DbType.AnsiString));
            Parameters["@SuppCode"].SourceColumn = "SuppCode";
            Parameters.Add(new SqlParameter("@SuppName", DbType.AnsiString));
            Parameters["@SuppName"].SourceColumn = "SuppName";
            Parameters.Add(new SqlParameter("@HappenSiteCode", DbType.AnsiString));
            Parameters["@HappenSiteCode"].SourceColumn = "HappenSiteCode";
            Parameters.Add(new SqlParameter("@HappenSite", DbType.AnsiString));
            Parameters["@HappenSite"].SourceColumn = "HappenSite";
            Parameters.Add(new SqlParameter("@HappenTime", DbType.DateTime));
            Parameters["@HappenTime"].SourceColumn = "HappenTime";
            Parameters.Add(new SqlParameter("@CarNumber", DbType.AnsiString));
            Parameters["@CarNumber"].SourceColumn = "CarNumber";
            Parameters.Add(new SqlParameter("@CarType", DbType.AnsiString));
            Parameters["@CarType"].SourceColumn = "CarType";
            Parameters.Add(new SqlParameter("@ShipLine", DbType.AnsiString));
            Parameters["@ShipLine"].SourceColumn = "ShipLine";
            Parameters.Add(new SqlParameter("@Charge", DbType.Double));
            Parameters["@Charge"].SourceColumn = "Charge";
            Parameters.Add(new SqlParameter("@Currency", DbType.AnsiString));
            Parameters["@Currency"].SourceColumn = "Currency";
            Parameters.Add(new SqlParameter("@ChargeRMB", DbType.Double));
            Parameters["@ChargeRMB"].SourceColumn = "ChargeRMB";
            Parameters.Add(new SqlParameter("@Rate", DbType.Double));
            Parameters["@Rate"].SourceColumn = "Rate";
            Parameters.Add(new SqlParameter("@Remk", DbType.AnsiString));
            Parameters["@Remk"].SourceColumn = "Remk";
            Parameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            Parameters["@Recorder"].SourceColumn = "Recorder";
            Parameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            Parameters["@RecordDate"].SourceColumn = "RecordDate";
            Parameters.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            Parameters["@Modifier"].SourceColumn = "Modifier";
            Parameters.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            Parameters["@ModifyDate"].SourceColumn = "ModifyDate";
            Parameters.Add(new SqlParameter("@Auditor", DbType.AnsiString));
            Parameters["@Auditor"].SourceColumn = "Auditor";
            Parameters.Add(new SqlParameter("@AuditingDate", DbType.DateTime));
            Parameters["@AuditingDate"].SourceColumn = "AuditingDate";
            Parameters.Add(new SqlParameter("@IsAuditing", DbType.AnsiString));
            Parameters["@IsAuditing"].SourceColumn = "IsAuditing";
            Parameters.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            Parameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            Parameters.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            Parameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            Parameters.Add(new SqlParameter("@LoadGoodsCharge", DbType.Double));
            Parameters["@LoadGoodsCharge"].SourceColumn = "LoadGoodsCharge";
            Parameters.Add(new SqlParameter("@Bill_Code", DbType.AnsiString));
            Parameters["@Bill_Code"].SourceColumn = "Bill_Code";
        }
        /// <summary>
        /// 参数替换
        /// </summary>
        /// <param name="sqlComandUpdate"></param>
        public void AddParameter_Update(SqlCommand sqlComandUpdate)
        {
            // Builds the same 26 parameters in the same order as the insert builder; a column
            // added to the save must be added to both builders to reach both procedures.
            SqlParameterCollection Parameters = sqlComandUpdate.Parameters;

            Parameters.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            Parameters["@BillCode"].SourceColumn = "BillCode";
            Parameters.Add(new SqlParameter("@IsOldCar", DbType.AnsiString));
            Parameters["@IsOldCar"].SourceColumn = "IsOldCar";
            Parameters.Add(new SqlParameter("@SuppCode", DbType.AnsiString));
            Parameters["@SuppCode"].SourceColumn = "SuppCode";
            Parameters.Add(new SqlParameter("@SuppName", DbType.AnsiString));
            Parameters["@SuppName"].SourceColumn = "SuppName";
            Parameters.Add(new SqlParameter("@HappenSiteCode", DbType.AnsiString));
            Parameters["@HappenSiteCode"].SourceColumn = "HappenSiteCode";
            Parameters.Add(new SqlParameter("@HappenSite", DbType.AnsiString));
            Parameters["@HappenSite"].SourceColumn = "HappenSite";
            Parameters.Add(new SqlParameter("@HappenTime", DbType.DateTime));
            Parameters["@HappenTime"].SourceColumn = "HappenTime";
            Parameters.Add(new SqlParameter("@CarNumber", DbType.AnsiString));
            Parameters["@CarNumber"].SourceColumn = "CarNumber";
            Parameters.Add(new SqlParameter("@CarType", DbType.AnsiString));
            Parameters["@CarType"].SourceColumn = "CarType";
            Parameters.Add(new SqlParameter("@ShipLine", DbType.AnsiString));
            Parameters["@ShipLine"].SourceColumn = "ShipLine";
            Parameters.Add(new SqlParameter("@Charge", DbType.Double));
            Parameters["@Charge"].SourceColumn = "Charge";
            Parameters.Add(new SqlParameter("@Currency", DbType.AnsiString));
            Parameters["@Currency"].SourceColumn = "Currency";
            Parameters.Add(new SqlParameter("@ChargeRMB", DbType.Double));
            Parameters["@ChargeRMB"].SourceColumn = "ChargeRMB";
            Parameters.Add(new SqlParameter("@Rate", DbType.Double));
            Parameters["@Rate"].SourceColumn = "Rate";
            Parameters.Add(new SqlParameter("@Remk", DbType.AnsiString));
            Parameters["@Remk"].SourceColumn = "Remk";
            Parameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            Parameters["@Recorder"].SourceColumn = "Recorder";
            Parameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            Parameters["@RecordDate"].SourceColumn = "RecordDate";
            Parameters.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            Parameters["@Modifier"].SourceColumn = "Modifier";
            Parameters.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            Parameters["@ModifyDate"].SourceColumn = "ModifyDate";
            Parameters.Add(new SqlParameter("@Auditor", DbType.AnsiString));
            Parameters["@Auditor"].SourceColumn = "Auditor";
            Parameters.Add(new SqlParameter("@AuditingDate", DbType.DateTime));
            Parameters["@AuditingDate"].SourceColumn = "AuditingDate";
            Parameters.Add(new SqlParameter("@IsAuditing", DbType.AnsiString));
            Parameters["@IsAuditing"].SourceColumn = "IsAuditing";
            Parameters.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            Parameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            Parameters.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            Parameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            Parameters.Add(new SqlParameter("@LoadGoodsCharge", DbType.Double));
            Parameters["@LoadGoodsCharge"].SourceColumn = "LoadGoodsCharge";
            Parameters.Add(new SqlParameter("@Bill_Code", DbType.AnsiString));
            Parameters["@Bill_Code"].SourceColumn = "Bill_Code";
        }
        /// <summary>
        /// 参数替换-Del
        /// </summary>
        /// <param name="sqlComandDelete"></param>
        public void AddParameter_Delete(SqlCommand sqlComandDelete)
        {
            // Deletes are keyed by BillCode alone, so that column must still hold its value on
            // rows marked deleted.
            SqlParameterCollection Parameters = sqlComandDelete.Parameters;

            Parameters.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            Parameters["@BillCode"].SourceColumn = "BillCode";
        }
        /// <summary>
        /// 生成新的短拨单号
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public decimal SelectBillCode(String type)
        {
            // Stays 0 only if the helper's result converts to 0, since it is always replaced by
            // the converted value below.
            decimal billNumber = 0;
            SqlCommand command = new SqlCommand();
            // The document number comes from a stored procedure, not from a table query.
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "p_getSysDocNO";
            SqlParameterCollection spc = command.Parameters;
            // type picks which document series the procedure numbers; it is passed through
            // unchanged.
            spc.AddWithValue("@DocType", type);
            // AddWithValue with 1 infers an int parameter type, so the output value comes back as
            // an int; the 1 itself is only the starting value before the direction is set to
            // Output.
            spc.AddWithValue("@numMaxNO", 1);
            spc["@numMaxNO"].Direction = ParameterDirection.Output;

            // The helper is given the output parameter's name; its result is converted with
            // Convert.ToDecimal, which gives 0 for a null result, so a failed lookup can surface
            // as number 0.
            decimal f = Convert.ToDecimal(this.DALL.ExecuteNonQuery(command, "@numMaxNO"));

            billNumber = f;
            return billNumber;
        }
        #endregion
    }
}
