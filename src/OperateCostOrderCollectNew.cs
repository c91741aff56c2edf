/*
 * Writes rows of an operating-cost order DataTable through insert, update and delete stored
 * procedures in one DALL.DBAdapterUpdate call. The parameter sets match OperateCostOrderCollect
 * field for field; only the procedure names differ. UpdateT_OperateCostOrder names the procedures
 * and tags each with a SqlCommandOptEnum value, and AddCommandParam turns that value into the
 * matching set of parameters. Each parameter is bound to the same-named DataTable column through
 * SourceColumn. A caller can share its connection and transaction through the second constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;
namespace Services.DAL
{
    public class OperateCostOrderCollectNew : CommonClass
    {
        #region 操作方法
        public OperateCostOrderCollectNew()
        {
        }
        /// <summary>
        /// Passes the caller's transaction and connection to the base, then assigns them again to
        /// the inherited members so this instance works within that caller's transaction.
        /// </summary>
        public OperateCostOrderCollectNew(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }


        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Dispatches on the value UpdateT_OperateCostOrder gives InitSqlSPCommand next to each
            // procedure name. An unmatched value adds no parameters.
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);
                    break;
            }
        } 
        /// <summary>
        /// Builds the three commands in insert, update, delete order from this class's own
        /// procedure names and returns the bool DALL.DBAdapterUpdate reports for dt.
        /// </summary>
        public bool UpdateT_OperateCostOrder(DataTable dt)
        {
            return DALL.DBAdapterUpdate(dt,
                InitSqlSPCommand("P_OperateCostOrderCollect2015_ADD", SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_OperateCostOrderCollect2015_Update", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_OperateCostOrderCollect2015_Delete", SqlCommandOptEnum.Delete));
        }
        #endregion
        #region 新增参数
        /// <summary>
        /// The insert set sends every business field but not ID.
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection parameter = commandInsert.Parameters;
            parameter.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            parameter["@BillCode"].SourceColumn = "BillCode";
            parameter.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            parameter["@DispatchingCode"].SourceColumn = "DispatchingCode";
            parameter.Add(new SqlParameter("@AttemperVehicleCode", DbType.AnsiString));
            parameter["@AttemperVehicleCode"].SourceColumn = "AttemperVehicleCode";
            parameter.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            parameter["@OrderCode"].SourceColumn = "OrderCode";
            parameter.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            parameter["@BusinessCode"].SourceColumn = "BusinessCode";
            // ChildCode is the one field here besides ID that is created with DbType.Int32 instead
            // of DbType.AnsiString.
            parameter.Add(new SqlParameter("@ChildCode", DbType.Int32));
            parameter["@ChildCode"].SourceColumn = "ChildCode";
            parameter.Add(new SqlParameter("@DispatchingType", DbType.AnsiString));
            parameter["@DispatchingType"].SourceColumn = "DispatchingType";
            parameter.Add(new SqlParameter("@InOutArea", DbType.AnsiString));
            parameter["@InOutArea"].SourceColumn = "InOutArea";
        }
        #endregion
        #region 更新参数
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection parameter = commandUpdate.Parameters;
            parameter.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            parameter["@BillCode"].SourceColumn = "BillCode";
            parameter.Add(new SqlParameter("@ID", DbType.Int32));
            parameter["@ID"].SourceColumn = "ID";
            parameter.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            parameter["@DispatchingCode"].SourceColumn = "DispatchingCode";
            parameter.Add(new SqlParameter("@AttemperVehicleCode", DbType.AnsiString));
            parameter["@AttemperVehicleCode"].SourceColumn = "AttemperVehicleCode";
            parameter.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            parameter["@OrderCode"].SourceColumn = "OrderCode";
            parameter.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            parameter["@BusinessCode"].SourceColumn = "BusinessCode";
            parameter.Add(new SqlParameter("@ChildCode", DbType.Int32));
            parameter["@ChildCode"].SourceColumn = "ChildCode";
            parameter.Add(new SqlParameter("@DispatchingType", DbType.AnsiString));
            parameter["@DispatchingType"].SourceColumn = "DispatchingType";
            parameter.Add(new SqlParameter("@InOutArea", DbType.AnsiString));
            parameter["@InOutArea"].SourceColumn = "InOutArea";

        }
        #endregion
        #region 删除参数
        /// <summary>
        /// A delete needs only the row's ID column.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection parameter = commandDelete.Parameters;
            parameter.Add(new SqlParameter("@ID", DbType.Int32));
            parameter["@ID"].SourceColumn = "ID";
        }
        #endregion
    }
}
