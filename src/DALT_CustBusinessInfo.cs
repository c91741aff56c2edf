/*
 * Saves customer business info rows through stored procedures. UpdateT_CustBusinessInfo hands
 * DALL.DBAdapterUpdate the table plus insert, update and delete commands from InitSqlSPCommand.
 * AddCommandParam chooses a builder from the operation kind, and each AddParameter_* method binds
 * procedure parameters to the same-named columns of the rows being saved.
 */
#region 1.命名空间

using System;
using System.Data.SqlClient;
using System.Data;
using DBUtility;
using DBUtility.Entity;
#endregion

namespace Services.DAL
{
    /// <summary>
    ///客户业务信息数据访问类
    ///</summary>
    public class DALT_CustBusinessInfo : CommonClass
    {
        #region 重载AddCommandParam
        /// <summary>
        /// Maps Insert, Update and Delete to their parameter builders; any other operation kind
        /// leaves the command without parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)//会调用基本类的公共方法
        {
            switch (optType)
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
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        ///更新客户业务信息表;
        /// </summary>
        public bool UpdateT_CustBusinessInfo(DataTable dt)
        {
            // Added, changed and deleted rows of dt go to the ADD, Update and Delete procedures,
            // and the result is whatever DBAdapterUpdate reports for the table.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_CustBusinessInfo_ADD_new ", SqlCommandOptEnum.Insert),
                              InitSqlSPCommand("P_CustBusinessInfo_Update_new ", SqlCommandOptEnum.Update),
                              InitSqlSPCommand("P_CustBusinessInfo_Delete_new", SqlCommandOptEnum.Delete));
        }

        #region 添加参数
        /// <summary>
        /// Setting SourceColumn makes the adapter fill each parameter from the column of that name
        /// in the row being inserted. Inserts carry the eight data columns but no RowID.
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection ParaCollect = commandInsert.Parameters;

            ParaCollect.Add(new SqlParameter("@Cust_Code", DbType.AnsiString));
            ParaCollect["@Cust_Code"].SourceColumn = "Cust_Code";
            ParaCollect.Add(new SqlParameter("@BusinessUserName", DbType.AnsiString));
            ParaCollect["@BusinessUserName"].SourceColumn = "BusinessUserName";
            ParaCollect.Add(new SqlParameter("@Business_Name", DbType.AnsiString));
            ParaCollect["@Business_Name"].SourceColumn = "Business_Name";
            ParaCollect.Add(new SqlParameter("@Business_Type", DbType.AnsiString));
            ParaCollect["@Business_Type"].SourceColumn = "Business_Type";
            ParaCollect.Add(new SqlParameter("@OperationArea", DbType.AnsiString));
            ParaCollect["@OperationArea"].SourceColumn = "OperationArea";
            ParaCollect.Add(new SqlParameter("@enddate", DbType.DateTime));
            ParaCollect["@enddate"].SourceColumn = "enddate";
            ParaCollect.Add(new SqlParameter("@Startdate", DbType.DateTime));
            ParaCollect["@Startdate"].SourceColumn = "Startdate";
            ParaCollect.Add(new SqlParameter("@status", DbType.Int32));
            ParaCollect["@status"].SourceColumn = "status";
        }

        /// <summary>
        /// Updates send RowID plus the same eight columns, each read from the row being saved.
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection ParaCollect = commandUpdate.Parameters;

            ParaCollect.Add(new SqlParameter("@RowID", DbType.Int32));
            ParaCollect["@RowID"].SourceColumn = "RowID";
            ParaCollect.Add(new SqlParameter("@Cust_Code", DbType.AnsiString));
            ParaCollect["@Cust_Code"].SourceColumn = "Cust_Code";
            ParaCollect.Add(new SqlParameter("@BusinessUserName", DbType.AnsiString));
            ParaCollect["@BusinessUserName"].SourceColumn = "BusinessUserName";
            ParaCollect.Add(new SqlParameter("@Business_Name", DbType.AnsiString));
            ParaCollect["@Business_Name"].SourceColumn = "Business_Name";
            ParaCollect.Add(new SqlParameter("@Business_Type", DbType.AnsiString));
            ParaCollect["@Business_Type"].SourceColumn = "Business_Type";
            ParaCollect.Add(new SqlParameter("@OperationArea", DbType.AnsiString));
            ParaCollect["@OperationArea"].SourceColumn = "OperationArea";
            ParaCollect.Add(new SqlParameter("@enddate", DbType.DateTime));
            ParaCollect["@enddate"].SourceColumn = "enddate";
            ParaCollect.Add(new SqlParameter("@Startdate", DbType.DateTime));
            ParaCollect["@Startdate"].SourceColumn = "Startdate";
            ParaCollect.Add(new SqlParameter("@status ", DbType.Int32));
            ParaCollect["@status "].SourceColumn = "status";
        }

        /// <summary>
        /// Deletes pass only RowID, taken from the deleted row.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection ParaCollect = commandDelete.Parameters;

            ParaCollect.Add(new SqlParameter("@RowID", DbType.Int32));
            ParaCollect["@RowID"].SourceColumn = "RowID";
        } 
        #endregion
    }
}
