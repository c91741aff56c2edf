/*
 * Sends the inserted, changed and deleted rows of a DataTable of customer and salesperson records
 * to the database through three stored procedures. Each procedure command is built with
 * InitSqlSPCommand and an operation kind, and AddCommandParam is the override that turns that kind
 * into a parameter set. Each parameter is bound by SourceColumn to a column of the table, so a
 * row's values reach the procedure without being copied by hand.
 */
using System;
using DBUtility;
using System.Data.SqlClient;
using System.Data;

namespace Services.DAL
{
    public class DALVeditionPotentialConsumer : CommonClass
    {
        public DALVeditionPotentialConsumer()
        { }

        /// <summary>
        /// Passes the autonomy flag, transaction and connection to the base class and also sets
        /// them on this instance, so this object's commands use the caller's connection and
        /// transaction.
        /// </summary>
        public DALVeditionPotentialConsumer(bool IsAutonomy, SqlTransaction trans, SqlConnection conn) : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // An operation kind other than Insert, Update or Delete falls through the switch and
            // leaves the command with no parameters.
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

        public bool UpdateVeditionPotentialConsumer(DataTable dt)
        {
            // Builds the insert, update and delete commands and gives them with the table to
            // DALL.DBAdapterUpdate, returning its result unchanged.
            return DALL.DBAdapterUpdate(dt,
                this.InitSqlSPCommand("P_Insert_baseSale_CustMan", SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_Update_baseSale_CustMan", SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("P_Delete_baseSale_CustMan", SqlCommandOptEnum.Delete)
                );
        }

        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // Insert and update bind the same five columns, so the table must contain all of them,
            // each sent as a non-Unicode string.
            SqlParameterCollection pc = commandInsert.Parameters;
            pc.Add(new SqlParameter("@Cust_Code", DbType.AnsiString)).SourceColumn = "Cust_Code";
            pc.Add(new SqlParameter("@Sale_Name", DbType.AnsiString)).SourceColumn = "Sale_Name";
            pc.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString)).SourceColumn = "Operation_Company_Code";
            pc.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString)).SourceColumn = "Sys_Company_Code";
            pc.Add(new SqlParameter("@Recorder", DbType.AnsiString)).SourceColumn = "Recorder";
        }

        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection pc = commandUpdate.Parameters;
            pc.Add(new SqlParameter("@Cust_Code", DbType.AnsiString)).SourceColumn = "Cust_Code";
            pc.Add(new SqlParameter("@Sale_Name", DbType.AnsiString)).SourceColumn = "Sale_Name";
            pc.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString)).SourceColumn = "Operation_Company_Code";
            pc.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString)).SourceColumn = "Sys_Company_Code";
            pc.Add(new SqlParameter("@Recorder", DbType.AnsiString)).SourceColumn = "Recorder";
        }
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection pc = commandDelete.Parameters;
            // Delete binds only Cust_Code, declared as Int32 rather than the string type used by
            // insert and update.
            pc.Add(new SqlParameter("@Cust_Code", DbType.Int32)).SourceColumn = "Cust_Code";
        }
    }
}
