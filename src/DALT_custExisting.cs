/*
 * Writes the customer rows of a DataTable back to the database through three stored procedures:
 * one for added rows, one for changed rows and one for deleted rows. UpdateT_custExisting builds
 * the insert, update and delete commands with InitSqlSPCommand, giving each a procedure name and a
 * SqlCommandOptEnum value. It then hands all three commands, with the table, to
 * DALL.DBAdapterUpdate. AddCommandParam is the override that gives a command of each kind its
 * parameter list through one of the three AddParameter methods. Every parameter is tied to a table
 * column through SourceColumn rather than given a value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using DBUtility;
namespace Services.DAL
{
 /// <summary>
 /// Inherits InitSqlSPCommand, the IsAutonomy, trans and conn members and the AddCommandParam hook
 /// through CommonClass. Only the parameter layouts and the procedure names are defined here.
 /// </summary>
 public class DALT_custExisting:CommonClass 
	{
		
        /// <summary>
        /// This is the constructor transT_custExisting uses. IsAutonomy, trans and conn keep
        /// whatever the base parameterless constructor gives them.
        /// </summary>
        public DALT_custExisting() { }

        /// <summary>
        /// Takes the caller's connection, transaction and IsAutonomy flag. The same three values go
        /// to the base constructor and are also assigned to the inherited members in the body, so
        /// those members hold exactly what was passed.
        /// </summary>
        public DALT_custExisting(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }


        #region update
        /// <summary>
        /// Routes a command to the builder for its kind. Any SqlCommandOptEnum value other than
        /// Insert, Update or Delete falls through the switch and leaves the command's parameters as
        /// they were. The builders add without clearing first, so calling this twice on one command
        /// adds a second parameter of each name.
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
        /// 更新数据库，返回成功或失败，不能够通过主键的差异来约定所以使用传统方式实现。
        /// </summary>
		public bool UpdateT_custExisting(DataTable dt)
        {
            // Builds the three commands in insert, update, delete order, each from a fixed
            // procedure name and the matching SqlCommandOptEnum value. A procedure renamed in the
            // database has to be renamed in these strings as well.
            bool uResult = DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_LatentCust_ADD_new", SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_LatentCust_Update_new", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_LatentCust_Delete_new", SqlCommandOptEnum.Delete));
            // The result of DALL.DBAdapterUpdate is returned unchanged. Nothing is caught here, so
            // an exception from building the commands or from the update reaches the caller.
            return uResult;
		}
	
		//添加参数  [InsertCommand]
		public void  AddParameter_Insert(SqlCommand commandInsert)
		{
            // Parameters are added with no row values; each is bound to a column through
            // SourceColumn and is filled from that column of the row being written. Every
            // SourceColumn below must therefore name a column of the table passed to
            // UpdateT_custExisting, spelled exactly. Every parameter name must match one the
            // insert procedure declares.
            SqlParameterCollection parameters = commandInsert.Parameters;
			// @Cust_Code is output only, so no value is read from the row for inserts. The code the
			// procedure generates lands in the row's Cust_Code column.
			parameters.Add(new SqlParameter("@Cust_Code", SqlDbType.VarChar, 20) { SourceColumn = "Cust_Code" });
			// Direction is set after Add through the collection indexer. This is the only
			// parameter here built with a SqlDbType and an explicit size, varchar of 20.
			parameters["@Cust_Code"].Direction=System.Data.ParameterDirection.Output;
			// From here on each parameter takes the column of the same name. The columns and their
			// order match AddParameter_Update; the two lists differ only in the @Cust_Code line.
			parameters.Add(new SqlParameter("@Cust_Type", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Type" });
			parameters.Add(new SqlParameter("@Cust_BalanceType", System.Data.DbType.AnsiString) { SourceColumn = "Cust_BalanceType" });
			parameters.Add(new SqlParameter("@Cust_Name", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Name" });
			parameters.Add(new SqlParameter("@Cust_Name_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Name_Eng" });
			parameters.Add(new SqlParameter("@Cust_Name_Short", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Name_Short" });
			parameters.Add(new SqlParameter("@Cust_Name_Short_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Name_Short_Eng" });
			parameters.Add(new SqlParameter("@Cust_Address", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Address" });
			parameters.Add(new SqlParameter("@Cust_Address_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Address_Eng" });
			parameters.Add(new SqlParameter("@Legal_Person", System.Data.DbType.AnsiString) { SourceColumn = "Legal_Person" });
			parameters.Add(new SqlParameter("@Link_Man", System.Data.DbType.AnsiString) { SourceColumn = "Link_Man" });
			parameters.Add(new SqlParameter("@Cust_Business_Enrol", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Business_Enrol" });
			parameters.Add(new SqlParameter("@Business_Check", System.Data.DbType.AnsiString) { SourceColumn = "Business_Check" });
			parameters.Add(new SqlParameter("@Cust_Bank", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank" });
			parameters.Add(new SqlParameter("@Cust_Bank_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank_Eng" });
			parameters.Add(new SqlParameter("@Cust_Bank_Address", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank_Address" });
			parameters.Add(new SqlParameter("@Cust_Bank_Address_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank_Address_Eng" });
			parameters.Add(new SqlParameter("@Cust_Bank_Code", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank_Code" });
			parameters.Add(new SqlParameter("@Cust_Internet", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Internet" });
			parameters.Add(new SqlParameter("@Cust_Email", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Email" });
			parameters.Add(new SqlParameter("@Cust_Phone", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Phone" });
			parameters.Add(new SqlParameter("@Cust_Fax", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Fax" });
			parameters.Add(new SqlParameter("@Cust_Post_Code", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Post_Code" });
			parameters.Add(new SqlParameter("@Cust_CIQ_Code", System.Data.DbType.AnsiString) { SourceColumn = "Cust_CIQ_Code" });
			parameters.Add(new SqlParameter("@Cust_CIQ_Area", System.Data.DbType.AnsiString) { SourceColumn = "Cust_CIQ_Area" });
			parameters.Add(new SqlParameter("@CustCity", System.Data.DbType.AnsiString) { SourceColumn = "CustCity" });
			parameters.Add(new SqlParameter("@CustState", System.Data.DbType.AnsiString) { SourceColumn = "CustState" });
			parameters.Add(new SqlParameter("@CustCountry", System.Data.DbType.AnsiString) { SourceColumn = "CustCountry" });
			parameters.Add(new SqlParameter("@Cust_Area", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Area" });
			// Area_ID, DeductScale and BalanceDays pass a numeric DbType, and the three date
			// columns pass DateTime, where the rest pass AnsiString.
			parameters.Add(new SqlParameter("@Area_ID", System.Data.DbType.Decimal) { SourceColumn = "Area_ID" });
			parameters.Add(new SqlParameter("@Cust_State", System.Data.DbType.AnsiString) { SourceColumn = "Cust_State" });
			parameters.Add(new SqlParameter("@Cust_Credit", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Credit" });
			parameters.Add(new SqlParameter("@Cust_Calling", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Calling" });
			parameters.Add(new SqlParameter("@Cust_Big", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Big" });
			parameters.Add(new SqlParameter("@Cust_Kind", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Kind" });
			parameters.Add(new SqlParameter("@System_State", System.Data.DbType.AnsiString) { SourceColumn = "System_State" });
			parameters.Add(new SqlParameter("@Relation_State", System.Data.DbType.AnsiString) { SourceColumn = "Relation_State" });
			parameters.Add(new SqlParameter("@Mostly_Product", System.Data.DbType.AnsiString) { SourceColumn = "Mostly_Product" });
			parameters.Add(new SqlParameter("@Operate_Condition", System.Data.DbType.AnsiString) { SourceColumn = "Operate_Condition" });
			parameters.Add(new SqlParameter("@Port_Condition", System.Data.DbType.AnsiString) { SourceColumn = "Port_Condition" });
			parameters.Add(new SqlParameter("@Balance_Condition", System.Data.DbType.AnsiString) { SourceColumn = "Balance_Condition" });
			parameters.Add(new SqlParameter("@Main_Business_Man", System.Data.DbType.AnsiString) { SourceColumn = "Main_Business_Man" });
			// @Main_Business_Man and @MainBusinessUserName are separate parameters bound to
			// separate columns, so the table needs both columns.
			parameters.Add(new SqlParameter("@MainBusinessUserName", System.Data.DbType.AnsiString) { SourceColumn = "MainBusinessUserName" });
			parameters.Add(new SqlParameter("@Operation_Company_Code", System.Data.DbType.AnsiString) { SourceColumn = "Operation_Company_Code" });
			parameters.Add(new SqlParameter("@Sys_Company_Code", System.Data.DbType.AnsiString) { SourceColumn = "Sys_Company_Code" });
			// Recorder, RecordDate, Modifier and ModifyDate are read from the row like every other
			// column. Nothing in this class sets a user or a time for them, so the procedure
			// receives whatever the row holds.
			parameters.Add(new SqlParameter("@Recorder", System.Data.DbType.AnsiString) { SourceColumn = "Recorder" });
			parameters.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime) { SourceColumn = "RecordDate" });
			parameters.Add(new SqlParameter("@Modifier", System.Data.DbType.AnsiString) { SourceColumn = "Modifier" });
			parameters.Add(new SqlParameter("@ModifyDate", System.Data.DbType.DateTime) { SourceColumn = "ModifyDate" });
			parameters.Add(new SqlParameter("@IsCommission", System.Data.DbType.AnsiString) { SourceColumn = "IsCommission" });
			// A DBNull in any bound column, such as an empty CommissionDate, is sent to the
			// procedure as a database null.
			parameters.Add(new SqlParameter("@CommissionDate", System.Data.DbType.DateTime) { SourceColumn = "CommissionDate" });
			parameters.Add(new SqlParameter("@DeductScale", System.Data.DbType.Decimal) { SourceColumn = "DeductScale" });
			parameters.Add(new SqlParameter("@RepeatIsAuditing", System.Data.DbType.AnsiString) { SourceColumn = "RepeatIsAuditing" });
		    parameters.Add(new SqlParameter("@CurrencyType", System.Data.DbType.AnsiString) { SourceColumn = "CurrencyType" });
            parameters.Add(new SqlParameter("@BalanceDays", System.Data.DbType.Int32) { SourceColumn = "BalanceDays" });
		}
	
		//添加参数  [UpdateCommand]
		public void  AddParameter_Update(SqlCommand commandUpdate)
		{
            // The update command receives every column of the row, unchanged ones included, so the
            // procedure gets a full row each time.
            SqlParameterCollection parameters = commandUpdate.Parameters;
			// Here @Cust_Code keeps the default input direction and carries the row's code. With
			// the default source version the current value is sent, and no parameter carries an
			// original value, so a changed Cust_Code reaches the procedure only as its new value.
			parameters.Add(new SqlParameter("@Cust_Code", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Code" });
			parameters.Add(new SqlParameter("@Cust_Type", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Type" });
			parameters.Add(new SqlParameter("@Cust_BalanceType", System.Data.DbType.AnsiString) { SourceColumn = "Cust_BalanceType" });
			parameters.Add(new SqlParameter("@Cust_Name", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Name" });
			parameters.Add(new SqlParameter("@Cust_Name_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Name_Eng" });
			parameters.Add(new SqlParameter("@Cust_Name_Short", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Name_Short" });
			parameters.Add(new SqlParameter("@Cust_Name_Short_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Name_Short_Eng" });
			parameters.Add(new SqlParameter("@Cust_Address", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Address" });
			parameters.Add(new SqlParameter("@Cust_Address_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Address_Eng" });
			parameters.Add(new SqlParameter("@Legal_Person", System.Data.DbType.AnsiString) { SourceColumn = "Legal_Person" });
			parameters.Add(new SqlParameter("@Link_Man", System.Data.DbType.AnsiString) { SourceColumn = "Link_Man" });
			parameters.Add(new SqlParameter("@Cust_Business_Enrol", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Business_Enrol" });
			parameters.Add(new SqlParameter("@Business_Check", System.Data.DbType.AnsiString) { SourceColumn = "Business_Check" });
			parameters.Add(new SqlParameter("@Cust_Bank", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank" });
			parameters.Add(new SqlParameter("@Cust_Bank_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank_Eng" });
			parameters.Add(new SqlParameter("@Cust_Bank_Address", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank_Address" });
			parameters.Add(new SqlParameter("@Cust_Bank_Address_Eng", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank_Address_Eng" });
			parameters.Add(new SqlParameter("@Cust_Bank_Code", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Bank_Code" });
			parameters.Add(new SqlParameter("@Cust_Internet", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Internet" });
			parameters.Add(new SqlParameter("@Cust_Email", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Email" });
			parameters.Add(new SqlParameter("@Cust_Phone", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Phone" });
			parameters.Add(new SqlParameter("@Cust_Fax", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Fax" });
			parameters.Add(new SqlParameter("@Cust_Post_Code", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Post_Code" });
			parameters.Add(new SqlParameter("@Cust_CIQ_Code", System.Data.DbType.AnsiString) { SourceColumn = "Cust_CIQ_Code" });
			parameters.Add(new SqlParameter("@Cust_CIQ_Area", System.Data.DbType.AnsiString) { SourceColumn = "Cust_CIQ_Area" });
			parameters.Add(new SqlParameter("@CustCity", System.Data.DbType.AnsiString) { SourceColumn = "CustCity" });
			parameters.Add(new SqlParameter("@CustState", System.Data.DbType.AnsiString) { SourceColumn = "CustState" });
			parameters.Add(new SqlParameter("@CustCountry", System.Data.DbType.AnsiString) { SourceColumn = "CustCountry" });
			parameters.Add(new SqlParameter("@Cust_Area", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Area" });
			parameters.Add(new SqlParameter("@Area_ID", System.Data.DbType.Decimal) { SourceColumn = "Area_ID" });
			parameters.Add(new SqlParameter("@Cust_State", System.Data.DbType.AnsiString) { SourceColumn = "Cust_State" });
			parameters.Add(new SqlParameter("@Cust_Credit", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Credit" });
			parameters.Add(new SqlParameter("@Cust_Calling", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Calling" });
			parameters.Add(new SqlParameter("@Cust_Big", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Big" });
			parameters.Add(new SqlParameter("@Cust_Kind", System.Data.DbType.AnsiString) { SourceColumn = "Cust_Kind" });
			parameters.Add(new SqlParameter("@System_State", System.Data.DbType.AnsiString) { SourceColumn = "System_State" });
			parameters.Add(new SqlParameter("@Relation_State", System.Data.DbType.AnsiString) { SourceColumn = "Relation_State" });
			parameters.Add(new SqlParameter("@Mostly_Product", System.Data.DbType.AnsiString) { SourceColumn = "Mostly_Product" });
			parameters.Add(new SqlParameter("@Operate_Condition", System.Data.DbType.AnsiString) { SourceColumn = "Operate_Condition" });
			parameters.Add(new SqlParameter("@Port_Condition", System.Data.DbType.AnsiString) { SourceColumn = "Port_Condition" });
			parameters.Add(new SqlParameter("@Balance_Condition", System.Data.DbType.AnsiString) { SourceColumn = "Balance_Condition" });
			parameters.Add(new SqlParameter("@Main_Business_Man", System.Data.DbType.AnsiString) { SourceColumn = "Main_Business_Man" });
			parameters.Add(new SqlParameter("@MainBusinessUserName", System.Data.DbType.AnsiString) { SourceColumn = "MainBusinessUserName" });
			parameters.Add(new SqlParameter("@Operation_Company_Code", System.Data.DbType.AnsiString) { SourceColumn = "Operation_Company_Code" });
			parameters.Add(new SqlParameter("@Sys_Company_Code", System.Data.DbType.AnsiString) { SourceColumn = "Sys_Company_Code" });
			parameters.Add(new SqlParameter("@Recorder", System.Data.DbType.AnsiString) { SourceColumn = "Recorder" });
			// RecordDate is sent on update too, carrying whatever value the row currently holds.
			parameters.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime) { SourceColumn = "RecordDate" });
			parameters.Add(new SqlParameter("@Modifier", System.Data.DbType.AnsiString) { SourceColumn = "Modifier" });
			parameters.Add(new SqlParameter("@ModifyDate", System.Data.DbType.DateTime) { SourceColumn = "ModifyDate" });
			parameters.Add(new SqlParameter("@IsCommission", System.Data.DbType.AnsiString) { SourceColumn = "IsCommission" });
			parameters.Add(new SqlParameter("@CommissionDate", System.Data.DbType.DateTime) { SourceColumn = "CommissionDate" });
			parameters.Add(new SqlParameter("@DeductScale", System.Data.DbType.Decimal) { SourceColumn = "DeductScale" });
			parameters.Add(new SqlParameter("@RepeatIsAuditing", System.Data.DbType.AnsiString) { SourceColumn = "RepeatIsAuditing" });
			parameters.Add(new SqlParameter("@CurrencyType", System.Data.DbType.AnsiString) { SourceColumn = "CurrencyType" });
            parameters.Add(new SqlParameter("@BalanceDays", System.Data.DbType.Int32) { SourceColumn = "BalanceDays" }); 
		}
	
		//添加参数  [DeleteCommand]
        public void AddParameter_Delete(SqlCommand commandDelete)
		{
            // Only the key is sent for deletes; no other column of the deleted row goes to this
            // command.
            SqlParameterCollection parameters = commandDelete.Parameters;
            // This is the only parameter the delete procedure receives. A row whose Cust_Code is
            // null therefore sends a null key.
            parameters.Add(new SqlParameter("@Cust_Code", DbType.AnsiString) { SourceColumn = "Cust_Code" });
		}

        #endregion
	}
}
