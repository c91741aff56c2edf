/*
 * Writes rows of an operating-cost order DataTable through three stored procedures in a single
 * DALL.DBAdapterUpdate call. UpdateT_OperateCostOrder tags each procedure with a SqlCommandOptEnum
 * value. The AddCommandParam override uses that value to attach the matching parameter set, and
 * each parameter is bound to the same-named DataTable column through SourceColumn. Insert and
 * update send the same business fields, update adds ID, and delete sends ID alone. The second
 * constructor lets the object take part in a caller's connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;
namespace Services.DAL
{
    public class OperateCostOrderCollect : CommonClass
    {
        #region 操作方法
        public OperateCostOrderCollect()
        {
        }
        /// <summary>
        /// Hands the caller's transaction and connection to the base and also assigns them to the
        /// inherited members, so this object holds a transaction opened elsewhere.
        /// </summary>
        public OperateCostOrderCollect(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }


        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Any optType other than Insert, Update or Delete falls through the switch and leaves
            // the command without parameters.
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
        /// Passes the insert, update and delete commands in that order along with dt, and returns
        /// the bool that DALL.DBAdapterUpdate reports.
        /// </summary>
        public bool UpdateT_OperateCostOrder(DataTable dt)
        {
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_OperateCostOrderCollect_ADD",
                SqlCommandOptEnum.Insert), InitSqlSPCommand("P_OperateCostOrderCollect_Update", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_OperateCostOrderCollect_Delete", SqlCommandOptEnum.Delete));
        }
        #endregion
        #region 新增参数
        /// <summary>
        /// Binds BillCode through InOutArea by column name. ID is absent, so the insert set never
        /// supplies it.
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
            // @ID sits second here, but the indexer lookups that follow go by name, so its
            // position does not affect which parameter each SourceColumn is set on.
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
        /// Only ID is bound, so a delete reads a single column from the row being removed.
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
