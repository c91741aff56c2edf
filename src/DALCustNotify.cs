/*
 * Reads and saves customer notify-party rows in T_CustNotify. A read either builds a plain select
 * from the caller's field list and condition, or hands the parameter object to the helper's paging
 * query. Either way the result is merged into a fresh DataSet. A save passes a changed DataTable
 * to the helper's adapter update with three stored-procedure commands, one each for insert, update
 * and delete. AddCommandParam overrides a CommonClass member and fills a command's parameters by
 * operation type. Each parameter is tied to a DataTable column through SourceColumn, so its value
 * comes from each changed row.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Services.DAL
{
    public class DALCustNotify:CommonClass
    {
        DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();

        public DataSet SelectCustNotify(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet dsCustNotify = new DataSet();

            try
            {
                // A null argument is replaced by one built with the true-argument constructor. The
                // branch below reads its IsNotPagination flag to choose between the plain query
                // and the paged query.
                if (parameter == null)
                {
                    parameter = new Services.PUBLIC.SelectPaginationParameter(true);
                }
                if (parameter.IsNotPagination)
                {
                    SqlCommand sqlCom=new SqlCommand();
                    // The field list and condition text are pasted into the SQL as given. The
                    // condition follows "where 1=1", so it must be empty or begin with "and".
                    sqlCom.CommandText = "select " + parameter.StrSelectField + " from T_CustNotify where 1=1 ";
                    sqlCom.CommandText += parameter.StrSqlSelectCondition;
                    sqlCom.CommandType = CommandType.Text;
                    string[] table={"T_CustNotify"};
                    dsCustNotify.Merge(DALL.SelectDataSet(sqlCom, table));
                }
                else
                {
                    // The table name is written into the caller's own parameter object, which
                    // keeps StrTableName set after the call.
                    parameter.StrTableName = "T_CustNotify";
                    dsCustNotify.Merge(DALL.SelectPagination(parameter));
                }
            }
            catch (Exception)
            {
                // Any exception from either query yields null rather than a DataSet, so callers
                // must check for null. A query with no matches still returns an empty DataSet.
                return null;
            }

            return dsCustNotify;
        }

        public  bool UpdateCustNotify(DataTable dt)
        {
            // The table goes to the helper with commands built for P_CustNotify_ADD,
            // P_CustNotify_Update and P_CustNotify_Delete, and the helper's bool result is
            // returned as is.
            return DALL.DBAdapterUpdate(dt,InitSqlSPCommand("P_CustNotify_ADD",DBUtility.SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_CustNotify_Update",DBUtility.SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_CustNotify_Delete",DBUtility.SqlCommandOptEnum.Delete)
                );
        }

        public override void  AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
 	       // Any operation type other than Insert, Update or Delete falls through, and no
 	       // parameters are added.
 	       switch(optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);
                    break;
            }
        }
        public void AddParameter_Delete(SqlCommand sqlComandDelete)
        {
            SqlParameterCollection paramCol = sqlComandDelete.Parameters;
            // A delete binds only the row key, so each deleted row is identified by its RowID
            // value alone.
            paramCol.Add(new SqlParameter("@RowID", DbType.Guid));
            paramCol["@RowID"].SourceColumn = "RowId";
        }
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            SqlParameterCollection paramCol = sqlComandInsert.Parameters;
            // An insert sends the ten data columns but no @RowID, so the new row's key is not
            // taken from the DataTable.
            paramCol.Add(new SqlParameter("@Notify_Party", DbType.AnsiString));
            paramCol["@Notify_Party"].SourceColumn = "Notify_Party";
            paramCol.Add(new SqlParameter("@Linkman_Name", DbType.AnsiString));
            paramCol["@Linkman_Name"].SourceColumn = "Linkman_Name";
            paramCol.Add(new SqlParameter("@Notify_Fax", DbType.AnsiString));
            paramCol["@Notify_Fax"].SourceColumn = "Notify_Fax";
            paramCol.Add(new SqlParameter("@Notify_Phone", DbType.AnsiString));
            paramCol["@Notify_Phone"].SourceColumn = "Notify_Phone";
            paramCol.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            paramCol["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            paramCol.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            paramCol["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            paramCol.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            paramCol["@Recorder"].SourceColumn = "Recorder";
            paramCol.Add(new SqlParameter("@RecordDate", DbType.AnsiString));
            paramCol["@RecordDate"].SourceColumn = "RecordDate";
            paramCol.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            paramCol["@Modifier"].SourceColumn = "Modifier";
            paramCol.Add(new SqlParameter("@ModifyDate", DbType.AnsiString));
            paramCol["@ModifyDate"].SourceColumn = "ModifyDate";
        }

        public  void AddParameter_Update(SqlCommand sqlCommandUpdate)
        {
            SqlParameterCollection paramCol = sqlCommandUpdate.Parameters;
            // An update sends the key plus the same ten columns as an insert. Each parameter reads
            // the row's current value, so the whole row is written back, not only the changed
            // fields.
            paramCol.Add(new SqlParameter("@RowID", DbType.Guid));
            paramCol["@RowID"].SourceColumn = "RowID";
            paramCol.Add(new SqlParameter("@Notify_Party", DbType.AnsiString));
            paramCol["@Notify_Party"].SourceColumn = "Notify_Party";
            paramCol.Add(new SqlParameter("@Linkman_Name", DbType.AnsiString));
            paramCol["@Linkman_Name"].SourceColumn = "Linkman_Name";
            paramCol.Add(new SqlParameter("@Notify_Fax", DbType.AnsiString));
            paramCol["@Notify_Fax"].SourceColumn = "Notify_Fax";
            paramCol.Add(new SqlParameter("@Notify_Phone", DbType.AnsiString));
            paramCol["@Notify_Phone"].SourceColumn = "Notify_Phone";
            paramCol.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            paramCol["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            paramCol.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            paramCol["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            paramCol.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            paramCol["@Recorder"].SourceColumn = "Recorder";
            paramCol.Add(new SqlParameter("@RecordDate", DbType.AnsiString));
            paramCol["@RecordDate"].SourceColumn = "RecordDate";
            paramCol.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            paramCol["@Modifier"].SourceColumn = "Modifier";
            paramCol.Add(new SqlParameter("@ModifyDate", DbType.AnsiString));
            paramCol["@ModifyDate"].SourceColumn = "ModifyDate";
        }
    }
}
