/*
 * Saves changes to pay-money main records by passing a DataTable to the helper's adapter update
 * with three stored procedures, one each for insert, update and delete. UpdatePayMoneyMain asks
 * the inherited InitSqlSPCommand for each command. That method calls the AddCommandParam override
 * here, which dispatches on the operation type to fill in the command's parameters. Every
 * parameter is bound by SourceColumn to the DataTable column of the same name, so the table passed
 * in must carry those columns. Updates run through this class's own helper field, which hides the
 * base DALL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Services.DAL
{
	public class DALPayMoneyMain:CommonClass
	{
		/// <summary>
		/// The new modifier hides CommonClass.DALL. Code in this class uses this
		/// default-constructed helper, while inherited methods such as GetDataSetbysql still use
		/// the base field.
		/// </summary>
		private new DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();

		public bool UpdatePayMoneyMain(DataTable dt)
		{
			// Builds the commands in the order insert, update, delete and passes them with dt to
			// DBAdapterUpdate, returning its result. InitSqlSPCommand accepts all three types, so
			// none of the arguments is null.
			return DALL.DBAdapterUpdate(dt,InitSqlSPCommand("P_attemperPayMoneyMain_ADD_CT",DBUtility.SqlCommandOptEnum.Insert),InitSqlSPCommand("P_attemperPayMoneyMain_Update_CT",DBUtility.SqlCommandOptEnum.Update),InitSqlSPCommand("P_attemperPayMoneyMain_Delete",DBUtility.SqlCommandOptEnum.Delete));
			
		}

		/// <summary>
		/// Called by InitSqlSPCommand after it has set the procedure name and command type, so
		/// adding parameters is all each operation needs here.
		/// </summary>
		public override void AddCommandParam( System.Data.SqlClient.SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
		{
			// Any other operation type matches no case and leaves the command with no parameters.
			switch ( optType )
			{
				case DBUtility.SqlCommandOptEnum.Insert:
					AddParameter_Insert( objSqlCommand );
					break;
				case DBUtility.SqlCommandOptEnum.Update:
					AddParameter_Update( objSqlCommand );
					break;
				case DBUtility.SqlCommandOptEnum.Delete: 
					// Delete needs only the row key, so just @ID is added, bound to the ID column.
					objSqlCommand.Parameters.Add(new SqlParameter("@ID", DbType.Guid)).SourceColumn = "ID";
					break;
			}
		}

		/// <summary>
		/// Each parameter is added under a name and then looked up by that same name to set
		/// SourceColumn. If the two spellings ever differ, the lookup throws
		/// IndexOutOfRangeException.
		/// </summary>
		public void  AddParameter_Insert( System.Data.SqlClient.SqlCommand sqlComandInsert )
		{
			// Local alias for the command's own collection, so every addition goes straight onto
			// sqlComandInsert.
			System.Data.SqlClient.SqlParameterCollection Parameters = sqlComandInsert.Parameters;
			
		    // The key is read from each row's ID column; nothing here generates it.
		    Parameters.Add( new System.Data.SqlClient.SqlParameter("@ID", System.Data.DbType.Guid));
			Parameters["@ID"].SourceColumn = "ID";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@SuppCode", System.Data.DbType.AnsiString));
			Parameters["@SuppCode"].SourceColumn = "SuppCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@DispatchingCode", System.Data.DbType.AnsiString));
			Parameters["@DispatchingCode"].SourceColumn = "DispatchingCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@SuppName", System.Data.DbType.AnsiString));
			Parameters["@SuppName"].SourceColumn = "SuppName";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@AttemperVehicleCode", System.Data.DbType.AnsiString));
			Parameters["@AttemperVehicleCode"].SourceColumn = "AttemperVehicleCode";
			// HappenTime, CancelDate, RecordDate, ModifyDate and ApplyDate are the date columns in
			// this list.
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@HappenTime", System.Data.DbType.DateTime));
			Parameters["@HappenTime"].SourceColumn = "HappenTime";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@HappenSite", System.Data.DbType.AnsiString));
			Parameters["@HappenSite"].SourceColumn = "HappenSite";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExpenseAccount", System.Data.DbType.AnsiString));
			Parameters["@ExpenseAccount"].SourceColumn = "ExpenseAccount";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ChargeUnit", System.Data.DbType.AnsiString));
			Parameters["@ChargeUnit"].SourceColumn = "ChargeUnit";
			Parameters.Add(new SqlParameter("@ApplyCode", System.Data.DbType.AnsiString));
			Parameters["@ApplyCode"].SourceColumn = "ApplyCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyNoteCount", System.Data.DbType.AnsiString));
			Parameters["@ApplyNoteCount"].SourceColumn = "ApplyNoteCount";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomsBroker", System.Data.DbType.AnsiString));
			Parameters["@CustomsBroker"].SourceColumn = "CustomsBroker";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Remark", System.Data.DbType.AnsiString));
			Parameters["@Remark"].SourceColumn = "Remark";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@PayType", System.Data.DbType.AnsiString));
			Parameters["@PayType"].SourceColumn = "PayType";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrderCode", System.Data.DbType.AnsiString));
			Parameters["@OrderCode"].SourceColumn = "OrderCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@BusinessCode", System.Data.DbType.AnsiString));
			Parameters["@BusinessCode"].SourceColumn = "BusinessCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@CancelDate", System.Data.DbType.DateTime));
			Parameters["@CancelDate"].SourceColumn = "CancelDate";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyCheckCode", System.Data.DbType.AnsiString));
			Parameters["@ApplyCheckCode"].SourceColumn = "ApplyCheckCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@CancelAfterVerificationCode", System.Data.DbType.AnsiString));
			Parameters["@CancelAfterVerificationCode"].SourceColumn = "CancelAfterVerificationCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@StationCode", System.Data.DbType.AnsiString));
			Parameters["@StationCode"].SourceColumn = "StationCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ShortTranshipCode", System.Data.DbType.AnsiString));
			Parameters["@ShortTranshipCode"].SourceColumn = "ShortTranshipCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ShortTranshipUnit", System.Data.DbType.AnsiString));
			Parameters["@ShortTranshipUnit"].SourceColumn = "ShortTranshipUnit";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ShortTranshipLine", System.Data.DbType.AnsiString));
			Parameters["@ShortTranshipLine"].SourceColumn = "ShortTranshipLine";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@NewLineStartPlace", System.Data.DbType.AnsiString));
			Parameters["@NewLineStartPlace"].SourceColumn = "NewLineStartPlace";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@NewLineEndPlace", System.Data.DbType.AnsiString));
			Parameters["@NewLineEndPlace"].SourceColumn = "NewLineEndPlace";
			// Recorder, RecordDate, Modifier and ModifyDate are read from the row like every other
			// field; nothing here stamps the current user or time.
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Recorder", System.Data.DbType.AnsiString));
			Parameters["@Recorder"].SourceColumn = "Recorder";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@RecordDate", System.Data.DbType.DateTime));
			Parameters["@RecordDate"].SourceColumn = "RecordDate";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Modifier", System.Data.DbType.AnsiString));
			Parameters["@Modifier"].SourceColumn = "Modifier";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
			Parameters["@ModifyDate"].SourceColumn = "ModifyDate";
			// Both company codes come from the row, not from the inherited CompanyCode field.
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Operation_Company_Code", System.Data.DbType.AnsiString));
			Parameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Sys_Company_Code", System.Data.DbType.AnsiString));
			Parameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@RunCarPlace", System.Data.DbType.AnsiString));
			Parameters["@RunCarPlace"].SourceColumn = "RunCarPlace";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@CarType", System.Data.DbType.AnsiString));
			Parameters["@CarType"].SourceColumn = "CarType";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExceptionType", System.Data.DbType.AnsiString));
			Parameters["@ExceptionType"].SourceColumn = "ExceptionType";
            // Amount parameters follow. Each price except PriceAccount is paired with a reason
            // text column.
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceAccount", System.Data.DbType.Decimal));
            Parameters["@PriceAccount"].SourceColumn = "PriceAccount";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceCiq", System.Data.DbType.Decimal));
            Parameters["@PriceCiq"].SourceColumn = "PriceCiq";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceCiqReason", System.Data.DbType.String));
            Parameters["@PriceCiqReason"].SourceColumn = "PriceCiqReason";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceStation", System.Data.DbType.Decimal));
            Parameters["@PriceStation"].SourceColumn = "PriceStation";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceStationReason", System.Data.DbType.String));
            Parameters["@PriceStationReason"].SourceColumn = "PriceStationReason";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PricePerson", System.Data.DbType.Decimal));
            Parameters["@PricePerson"].SourceColumn = "PricePerson";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PricePersonReason", System.Data.DbType.String));
            Parameters["@PricePersonReason"].SourceColumn = "PricePersonReason";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceOther", System.Data.DbType.Decimal));
            Parameters["@PriceOther"].SourceColumn = "PriceOther";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceOtherReason", System.Data.DbType.String));
            Parameters["@PriceOtherReason"].SourceColumn = "PriceOtherReason";
            // ApplyDate is added last. Every name above is sent on each insert, and SQL Server
            // rejects a call that passes a parameter the procedure does not declare, so the
            // procedure must declare all of them.
            Parameters.Add( new System.Data.SqlClient.SqlParameter( "@ApplyDate", System.Data.DbType.DateTime ) );
            Parameters["@ApplyDate"].SourceColumn = "ApplyDate";

		}
	
		/// <summary>
		/// Uses the same parameter names, order and source columns as AddParameter_Insert, so a
		/// column added to one list generally needs adding to the other as well.
		/// </summary>
		public void  AddParameter_Update( System.Data.SqlClient.SqlCommand sqlCommandUpdate )
		{
			// Alias for the update command's collection, used the same way as in the insert
			// method.
			System.Data.SqlClient.SqlParameterCollection Parameters = sqlCommandUpdate.Parameters;
			
			// @ID identifies the row, read from the row's ID column as in the insert list.
			Parameters.Add( new System.Data.SqlClient.SqlParameter("@ID", System.Data.DbType.Guid));
			Parameters["@ID"].SourceColumn = "ID";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@SuppCode", System.Data.DbType.AnsiString));
			Parameters["@SuppCode"].SourceColumn = "SuppCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@DispatchingCode", System.Data.DbType.AnsiString));
			Parameters["@DispatchingCode"].SourceColumn = "DispatchingCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@SuppName", System.Data.DbType.AnsiString));
			Parameters["@SuppName"].SourceColumn = "SuppName";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@AttemperVehicleCode", System.Data.DbType.AnsiString));
			Parameters["@AttemperVehicleCode"].SourceColumn = "AttemperVehicleCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@HappenTime", System.Data.DbType.DateTime));
			Parameters["@HappenTime"].SourceColumn = "HappenTime";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@HappenSite", System.Data.DbType.AnsiString));
			Parameters["@HappenSite"].SourceColumn = "HappenSite";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExpenseAccount", System.Data.DbType.AnsiString));
			Parameters["@ExpenseAccount"].SourceColumn = "ExpenseAccount";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ChargeUnit", System.Data.DbType.AnsiString));
			Parameters["@ChargeUnit"].SourceColumn = "ChargeUnit";
			Parameters.Add(new SqlParameter("@ApplyCode", System.Data.DbType.AnsiString));
			Parameters["@ApplyCode"].SourceColumn = "ApplyCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyNoteCount", System.Data.DbType.AnsiString));
			Parameters["@ApplyNoteCount"].SourceColumn = "ApplyNoteCount";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomsBroker", System.Data.DbType.AnsiString));
			Parameters["@CustomsBroker"].SourceColumn = "CustomsBroker";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Remark", System.Data.DbType.AnsiString));
			Parameters["@Remark"].SourceColumn = "Remark";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@PayType", System.Data.DbType.AnsiString));
			Parameters["@PayType"].SourceColumn = "PayType";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrderCode", System.Data.DbType.AnsiString));
			Parameters["@OrderCode"].SourceColumn = "OrderCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@BusinessCode", System.Data.DbType.AnsiString));
			Parameters["@BusinessCode"].SourceColumn = "BusinessCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@CancelDate", System.Data.DbType.DateTime));
			Parameters["@CancelDate"].SourceColumn = "CancelDate";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplyCheckCode", System.Data.DbType.AnsiString));
			Parameters["@ApplyCheckCode"].SourceColumn = "ApplyCheckCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@CancelAfterVerificationCode", System.Data.DbType.AnsiString));
			Parameters["@CancelAfterVerificationCode"].SourceColumn = "CancelAfterVerificationCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@StationCode", System.Data.DbType.AnsiString));
			Parameters["@StationCode"].SourceColumn = "StationCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ShortTranshipCode", System.Data.DbType.AnsiString));
			Parameters["@ShortTranshipCode"].SourceColumn = "ShortTranshipCode";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ShortTranshipUnit", System.Data.DbType.AnsiString));
			Parameters["@ShortTranshipUnit"].SourceColumn = "ShortTranshipUnit";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ShortTranshipLine", System.Data.DbType.AnsiString));
			Parameters["@ShortTranshipLine"].SourceColumn = "ShortTranshipLine";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@NewLineStartPlace", System.Data.DbType.AnsiString));
			Parameters["@NewLineStartPlace"].SourceColumn = "NewLineStartPlace";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@NewLineEndPlace", System.Data.DbType.AnsiString));
			Parameters["@NewLineEndPlace"].SourceColumn = "NewLineEndPlace";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Recorder", System.Data.DbType.AnsiString));
			Parameters["@Recorder"].SourceColumn = "Recorder";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@RecordDate", System.Data.DbType.DateTime));
			Parameters["@RecordDate"].SourceColumn = "RecordDate";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Modifier", System.Data.DbType.AnsiString));
			Parameters["@Modifier"].SourceColumn = "Modifier";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
			Parameters["@ModifyDate"].SourceColumn = "ModifyDate";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Operation_Company_Code", System.Data.DbType.AnsiString));
			Parameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@Sys_Company_Code", System.Data.DbType.AnsiString));
			Parameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@RunCarPlace", System.Data.DbType.DateTime));
			Parameters["@RunCarPlace"].SourceColumn = "RunCarPlace";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@CarType", System.Data.DbType.AnsiString));
			Parameters["@CarType"].SourceColumn = "CarType";
			Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExceptionType", System.Data.DbType.AnsiString));
			Parameters["@ExceptionType"].SourceColumn = "ExceptionType";
            // Price amounts and their reasons, in the same order as in the insert list.
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceAccount", System.Data.DbType.Decimal));
            Parameters["@PriceAccount"].SourceColumn = "PriceAccount";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceCiq", System.Data.DbType.Decimal));
            Parameters["@PriceCiq"].SourceColumn = "PriceCiq";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceCiqReason", System.Data.DbType.String));
            Parameters["@PriceCiqReason"].SourceColumn = "PriceCiqReason";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceStation", System.Data.DbType.Decimal));
            Parameters["@PriceStation"].SourceColumn = "PriceStation";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceStationReason", System.Data.DbType.String));
            Parameters["@PriceStationReason"].SourceColumn = "PriceStationReason";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PricePerson", System.Data.DbType.Decimal));
            Parameters["@PricePerson"].SourceColumn = "PricePerson";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PricePersonReason", System.Data.DbType.String));
            Parameters["@PricePersonReason"].SourceColumn = "PricePersonReason";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceOther", System.Data.DbType.Decimal));
            Parameters["@PriceOther"].SourceColumn = "PriceOther";
            Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceOtherReason", System.Data.DbType.String));
            Parameters["@PriceOtherReason"].SourceColumn = "PriceOtherReason";
            // ApplyDate closes the list, matching the insert method.
            Parameters.Add( new System.Data.SqlClient.SqlParameter( "@ApplyDate", System.Data.DbType.DateTime ) );
            Parameters["@ApplyDate"].SourceColumn = "ApplyDate";
		}
	}
}
