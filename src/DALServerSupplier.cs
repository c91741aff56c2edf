/*
 * Saves supplier records from a DataTable in one call. UpdateServerSupplier builds insert, update
 * and delete stored-procedure commands through the inherited InitSqlSPCommand and passes them,
 * with the table, to DALL.DBAdapterUpdate. AddCommandParam supplies each command's parameters by
 * operation kind. The insert and update sets bind the same twelve columns through SourceColumn,
 * while delete binds only Code. The table's column names have to match these SourceColumn strings
 * for row values to reach the procedures.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// 资料设置 -> 供应商管理 API数据访问类
    /// </summary>
    public class DALServerSupplier:CommonClass
    {
        /// <summary>
        /// Helper owned by this object. It is used only by UpdateServerSupplier.
        /// </summary>
        private DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();

        /// <summary>
        /// 保存供应商信息
        /// </summary>
        public bool UpdateServerSupplier(DataTable dt)
        {
            // Each procedure name stays paired with the operation kind whose parameter set fits
            // it. Swapping the kinds would give a procedure the wrong parameter list. The bool
            // comes straight from DBAdapterUpdate.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_ServerSupplier_ADD", SqlCommandOptEnum.Insert),
                                            InitSqlSPCommand("P_ServerSupplier_Update", SqlCommandOptEnum.Update),
                                            InitSqlSPCommand("P_ServerSupplier_Delete", SqlCommandOptEnum.Delete));
        }


        /// <summary>
        /// Delete is handled inline here rather than in its own method. Any enum value not listed
        /// adds no parameters at all.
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
                    // Add returns the new parameter, so SourceColumn is set in the same statement.
                    // Code is the only value the delete procedure receives.
                    objSqlCommand.Parameters.Add(new SqlParameter("@Code", DbType.AnsiString)).SourceColumn = "Code";
                    break;
            }
        }

        /// <summary>
        /// 给参数列表中添加元素
        /// </summary>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            // Insert sends Code from the row like any other column. The caller therefore sets the
            // supplier code in the table before saving, and nothing here reads a code back.
            SqlParameterCollection pc = sqlComandInsert.Parameters;

            pc.Add(new SqlParameter("@Code", DbType.AnsiString));
            pc["@Code"].SourceColumn = "Code";

            pc.Add(new SqlParameter("@Name", DbType.AnsiString));
            pc["@Name"].SourceColumn = "Name";

            pc.Add(new SqlParameter("@Tel", DbType.AnsiString));
            pc["@Tel"].SourceColumn = "Tel";

            pc.Add(new SqlParameter("@Address", DbType.AnsiString));
            pc["@Address"].SourceColumn = "Address";

            pc.Add(new SqlParameter("@BankName", DbType.AnsiString));
            pc["@BankName"].SourceColumn = "BankName";

            pc.Add(new SqlParameter("@BankNumber", DbType.AnsiString));
            pc["@BankNumber"].SourceColumn = "BankNumber";

            pc.Add(new SqlParameter("@Licence", DbType.AnsiString));
            pc["@Licence"].SourceColumn = "Licence";

            pc.Add(new SqlParameter("@Remk", DbType.AnsiString));
            pc["@Remk"].SourceColumn = "Remk";

            pc.Add(new SqlParameter("@ShortName", DbType.AnsiString));
            pc["@ShortName"].SourceColumn = "ShortName";

            pc.Add(new SqlParameter("@BusinessArea", DbType.AnsiString));
            pc["@BusinessArea"].SourceColumn = "BusinessArea";

            pc.Add(new SqlParameter("@OperationArea", DbType.AnsiString));
            pc["@OperationArea"].SourceColumn = "OperationArea";

            // IsAuditing is bound the same way as every other column, so an inserted supplier
            // carries whatever flag the row holds.
            pc.Add(new SqlParameter("@IsAuditing", DbType.AnsiString));
            pc["@IsAuditing"].SourceColumn = "IsAuditing";
        }

        public void AddParameter_Update(SqlCommand sqlCommandUpdate)
        {
            // This set is identical to the insert set, Code included. No parameter reads an
            // original row version, so the update procedure receives only the row's current Code.
            SqlParameterCollection pc = sqlCommandUpdate.Parameters;

            pc.Add(new SqlParameter("@Code", DbType.AnsiString));
            pc["@Code"].SourceColumn = "Code";

            pc.Add(new SqlParameter("@Name", DbType.AnsiString));
            pc["@Name"].SourceColumn = "Name";

            pc.Add(new SqlParameter("@Tel", DbType.AnsiString));
            pc["@Tel"].SourceColumn = "Tel";

            pc.Add(new SqlParameter("@Address", DbType.AnsiString));
            pc["@Address"].SourceColumn = "Address";

            pc.Add(new SqlParameter("@BankName", DbType.AnsiString));
            pc["@BankName"].SourceColumn = "BankName";

            pc.Add(new SqlParameter("@BankNumber", DbType.AnsiString));
            pc["@BankNumber"].SourceColumn = "BankNumber";

            pc.Add(new SqlParameter("@Licence", DbType.AnsiString));
            pc["@Licence"].SourceColumn = "Licence";

            pc.Add(new SqlParameter("@Remk", DbType.AnsiString));
            pc["@Remk"].SourceColumn = "Remk";

            pc.Add(new SqlParameter("@ShortName", DbType.AnsiString));
            pc["@ShortName"].SourceColumn = "ShortName";

            pc.Add(new SqlParameter("@BusinessArea", DbType.AnsiString));
            pc["@BusinessArea"].SourceColumn = "BusinessArea";

            pc.Add(new SqlParameter("@OperationArea", DbType.AnsiString));
            pc["@OperationArea"].SourceColumn = "OperationArea";

            // IsAuditing is also sent on update, so changing the flag in the table changes what
            // the procedure receives.
            pc.Add(new SqlParameter("@IsAuditing", DbType.AnsiString));
            pc["@IsAuditing"].SourceColumn = "IsAuditing";
        }
    }
}
