/*
 * Saves handover records through three stored procedures. UpdateTransfertablemanagementTicket
 * hands a table to the SQLHelper in DALL, together with insert, update and delete commands built
 * by the inherited InitSqlSPCommand. The AddCommandParam override picks which parameter list each
 * command receives. Insert and update bind every parameter to the row column of the same name, and
 * delete sends only HandoverCode. This class defines no queries and no transaction of its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.MODEL;//导入模型空间

namespace Services.DAL
{
    /// <summary>
    /// 交接单录入
    /// </summary>
    public class DALTransfertablemanagementTicketEidt: CommonClass
    {
        /// <summary>
        /// 调用数据库类，进行数据操作
        /// </summary>
        private SQLHelper DALL = new SQLHelper();

        /// <summary>
        /// Sends each operation to its matching parameter list. An operation value other than
        /// insert, update or delete adds nothing to the command.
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
            }
            
        }
        /// <summary>
        /// 更新交接单运输基本信息
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateTransfertablemanagementTicket(DataTable dt)
        {
          
            // The result is whatever DBAdapterUpdate returns for dt. Each procedure name is paired
            // with the operation value whose parameter list fits it.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_HandoverMain_Ticket_ADD", SqlCommandOptEnum.Insert),
                                             InitSqlSPCommand("P_HandoverMain_Ticket_Update", SqlCommandOptEnum.Update),
                                             InitSqlSPCommand("P_HandoverMain_Ticket_Delete", SqlCommandOptEnum.Delete));
        }
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="command"></param>
        public  void AddParameter_Insert(SqlCommand command)
        {

            // Insert binds every parameter to the row column of the same name, HandoverCode
            // included, so the key must already be in the row before saving; nothing in this class
            // generates it.
            SqlParameterCollection spcSqlParamsCollection = command.Parameters;
            spcSqlParamsCollection.Add(new SqlParameter("@HandoverCode", DbType.AnsiString));
            spcSqlParamsCollection["@HandoverCode"].SourceColumn = "HandoverCode";

            spcSqlParamsCollection.Add(new SqlParameter("@OperationType",DbType.AnsiString));
            spcSqlParamsCollection["@OperationType"].SourceColumn = "OperationType";

            // The dates are typed as DateTime, and a DBNull in the row column is passed to the
            // procedure as a null value.
            spcSqlParamsCollection.Add(new SqlParameter("@CreateDate",DbType.DateTime));
            spcSqlParamsCollection["@CreateDate"].SourceColumn = "CreateDate";

            spcSqlParamsCollection.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            spcSqlParamsCollection["@DispatchingCode"].SourceColumn = "DispatchingCode";

            spcSqlParamsCollection.Add(new SqlParameter("@CarNumber", DbType.AnsiString));
            spcSqlParamsCollection["@CarNumber"].SourceColumn = "CarNumber";

            spcSqlParamsCollection.Add(new SqlParameter("@GoodsPath", DbType.AnsiString));
            spcSqlParamsCollection["@GoodsPath"].SourceColumn = "GoodsPath";

            spcSqlParamsCollection.Add(new SqlParameter("@Remark", DbType.AnsiString));
            spcSqlParamsCollection["@Remark"].SourceColumn = "Remark";

            spcSqlParamsCollection.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            spcSqlParamsCollection["@Recorder"].SourceColumn = "Recorder";

            spcSqlParamsCollection.Add(new SqlParameter("@RecordDate",DbType.DateTime));
            spcSqlParamsCollection["@RecordDate"].SourceColumn = "RecordDate";

            spcSqlParamsCollection.Add(new SqlParameter("@Modifier",DbType.AnsiString));
            spcSqlParamsCollection["@Modifier"].SourceColumn = "Modifier";

            spcSqlParamsCollection.Add(new SqlParameter("@ModifyDate",DbType.DateTime));
            spcSqlParamsCollection["@ModifyDate"].SourceColumn = "ModifyDate";

            // IsSubmit is sent as ANSI text, not a bit, so the procedure receives whatever text
            // the row column holds.
            spcSqlParamsCollection.Add(new SqlParameter("@IsSubmit",DbType.AnsiString));
            spcSqlParamsCollection["@IsSubmit"].SourceColumn = "IsSubmit";

            spcSqlParamsCollection.Add(new SqlParameter("@SubmitMan",DbType.AnsiString));
            spcSqlParamsCollection["@SubmitMan"].SourceColumn = "SubmitMan";

            // SubmitMan and SubmitDate come straight from the row, so a row that is not yet
            // submitted typically carries DBNull here.
            spcSqlParamsCollection.Add(new SqlParameter("@SubmitDate",DbType.DateTime));
            spcSqlParamsCollection["@SubmitDate"].SourceColumn = "SubmitDate";

        }
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="command"></param>
        public void AddParameter_Update(SqlCommand command)
        {

            // Update sends the same set of values as insert, all from the row's current version.
            SqlParameterCollection spcSqlParamsCollection = command.Parameters;
            spcSqlParamsCollection.Add(new SqlParameter("@HandoverCode", DbType.AnsiString));
            // HandoverCode is taken from the current value, so editing it in the row changes the
            // key the update procedure receives.
            spcSqlParamsCollection["@HandoverCode"].SourceColumn = "HandoverCode";

            spcSqlParamsCollection.Add(new SqlParameter("@OperationType", DbType.AnsiString));
            spcSqlParamsCollection["@OperationType"].SourceColumn = "OperationType";

            spcSqlParamsCollection.Add(new SqlParameter("@createDate", DbType.DateTime));
            spcSqlParamsCollection["@createDate"].SourceColumn = "createDate";

            spcSqlParamsCollection.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            spcSqlParamsCollection["@DispatchingCode"].SourceColumn = "DispatchingCode";

            spcSqlParamsCollection.Add(new SqlParameter("@CarNumber", DbType.AnsiString));
            spcSqlParamsCollection["@CarNumber"].SourceColumn = "CarNumber";

            spcSqlParamsCollection.Add(new SqlParameter("@GoodsPath", DbType.AnsiString));
            spcSqlParamsCollection["@GoodsPath"].SourceColumn = "GoodsPath";

            spcSqlParamsCollection.Add(new SqlParameter("@Remark", DbType.AnsiString));
            spcSqlParamsCollection["@Remark"].SourceColumn = "Remark";

            spcSqlParamsCollection.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            spcSqlParamsCollection["@Recorder"].SourceColumn = "Recorder";

            spcSqlParamsCollection.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            spcSqlParamsCollection["@RecordDate"].SourceColumn = "RecordDate";

            spcSqlParamsCollection.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            spcSqlParamsCollection["@Modifier"].SourceColumn = "Modifier";

            spcSqlParamsCollection.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            spcSqlParamsCollection["@ModifyDate"].SourceColumn = "ModifyDate";

            spcSqlParamsCollection.Add(new SqlParameter("@IsSubmit", DbType.AnsiString));
            spcSqlParamsCollection["@IsSubmit"].SourceColumn = "IsSubmit";

            spcSqlParamsCollection.Add(new SqlParameter("@SubmitMan", DbType.AnsiString));
            spcSqlParamsCollection["@SubmitMan"].SourceColumn = "SubmitMan";

            spcSqlParamsCollection.Add(new SqlParameter("@SubmitDate", DbType.DateTime));
            spcSqlParamsCollection["@SubmitDate"].SourceColumn = "SubmitDate";

        }
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="command"></param>
        public void AddParameter_Delete(SqlCommand command)
        {
            // Delete sends only HandoverCode, bound to the row's HandoverCode column. All other
            // columns are ignored for a removed row.
            SqlParameterCollection spcSqlParamsCollection = command.Parameters;
            spcSqlParamsCollection.Add(new SqlParameter("@HandoverCode", DbType.AnsiString));
            spcSqlParamsCollection["@HandoverCode"].SourceColumn = "HandoverCode";
        }
    }
}
