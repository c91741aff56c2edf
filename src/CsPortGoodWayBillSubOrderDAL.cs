/*
 * Saves the sub-order rows of a waybill to the database in one batch.
 * UpdateCsPortGoodWayBillSubOrder passes a DataTable and three stored-procedure commands to
 * DALL.DBAdapterUpdate. AddCommandParam gives each command its parameter set, and each parameter
 * is bound to a table column through SourceColumn. Insert and update take Rowid, WayB_Code,
 * WayB_SubCode and WayB_ChildCode, while delete takes only Rowid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.DAL;

namespace Services.DAL
{
    public class CsPortGoodWayBillSubOrderDAL : CommonClass
    {
        public CsPortGoodWayBillSubOrderDAL()
            : base()
        {

        }

        /// <summary>
        /// Passes the flag, transaction and connection to the base class and also copies them into
        /// static fields, so the last instance built sets the values every instance shares.
        /// </summary>
        public CsPortGoodWayBillSubOrderDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            :
            base(IsAutonomy, trans, conn)
        {
            _IsAutonomy = IsAutonomy;
            _tran = trans;
            _conn = conn;
        }

        /// <summary>
        /// Picks the parameter builder for the command's operation; any value other than Insert,
        /// Update or Delete leaves the command's parameters empty.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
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
                default:
                    break;
            }
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateCsPortGoodWayBillSubOrder(DataTable dt)
        {
            // The optType given with each procedure name picks which AddParameter_ method builds
            // that command's parameters, so a name and its type must change together.
            return this.DALL.DBAdapterUpdate(dt,
              this.InitSqlSPCommand("P_CsPortGoodWayBillSubOrder_ADD", SqlCommandOptEnum.Insert),
              this.InitSqlSPCommand("P_CsPortGoodWayBillSubOrder_Update", SqlCommandOptEnum.Update),
              this.InitSqlSPCommand("P_CsPortGoodWayBillSubOrder_Delete", SqlCommandOptEnum.Delete));
        }



        /// <summary>
        /// Parameter names must match those of the insert procedure, and each SourceColumn must
        /// match a DataTable column.
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection parameters = commandInsert.Parameters;
            parameters.Add(new SqlParameter("@Rowid", DbType.Decimal));
            parameters["@Rowid"].SourceColumn = "Rowid";
            parameters.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            parameters["@WayB_Code"].SourceColumn = "WayB_Code";
            parameters.Add(new SqlParameter("@WayB_SubCode", DbType.AnsiString));
            parameters["@WayB_SubCode"].SourceColumn = "WayB_SubCode";
            parameters.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            parameters["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";

        }

        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection parameters = commandUpdate.Parameters;
            parameters.Add(new SqlParameter("@Rowid", DbType.Decimal));
            parameters["@Rowid"].SourceColumn = "Rowid";
            parameters.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            parameters["@WayB_Code"].SourceColumn = "WayB_Code";
            parameters.Add(new SqlParameter("@WayB_SubCode", DbType.AnsiString));
            parameters["@WayB_SubCode"].SourceColumn = "WayB_SubCode";
            parameters.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            parameters["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
        }

        /// <summary>
        /// Rows are identified only by Rowid, so the delete procedure needs no other columns.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection parameters = commandDelete.Parameters;
            parameters.Add(new SqlParameter("@Rowid", DbType.Decimal));
            parameters["@Rowid"].SourceColumn = "Rowid";
        }

        /// <summary>
        /// These are static, so they are shared by all instances of this class rather than kept per
        /// object.
        /// </summary>
        private static bool _IsAutonomy = true;
        private static SqlTransaction _tran = null;
        private static SqlConnection _conn = null;
    }
}
