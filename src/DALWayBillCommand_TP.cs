/*
 * Saves waybill-command rows through the stored procedures P_WayBillCommand_TP_ADD, _Update and
 * _Delete. UpdateWayBillCommand_TP_ADD runs inserts alone and returns the new row's ID as a
 * string. UpdateWayBillCommand_TP passes all three commands in one call. AddCommandParam chooses
 * the parameter set for each command, and every parameter reads its value from the same-named
 * DataTable column. The constructor that takes a transaction lets a caller run these writes inside
 * its own transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.DAL;

namespace Services.DAL
{
	/// <summary>
	/// DAL 
	/// </summary>
	public class DALWayBillCommand_TP:CommonClass
	{
		public DALWayBillCommand_TP()
		{
		}

		/// <summary>
		/// Passes the mode flag, transaction and connection to the base class and also stores them
		/// in the inherited fields.
		/// </summary>
		public DALWayBillCommand_TP(bool IsAutonomy, SqlTransaction trans, SqlConnection conn):base(IsAutonomy,trans,conn)
		{
			this.IsAutonomy = IsAutonomy;
			this.trans = trans;
			this.conn = conn ;
		}

		/// <summary>
		/// Insert, Update and Delete map to the builders below; other values add nothing.
		/// </summary>
		public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
		{
			switch(optType)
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
		/// 新增操作
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public string UpdateWayBillCommand_TP_ADD(DataTable dt)
		{
			// Returns the first row's ID as text: if the insert reports success and row 0 then
			// holds 57, the result is "57". On a false result it stays empty. The table must hold
			// a row when the update succeeds, since Rows[0] is read, and IDs of later rows are not
			// returned.
			string BillCode = "";
			if ( DALL.DBAdapterUpdate(dt,
				//新增
				InitSqlSPCommand("P_WayBillCommand_TP_ADD",SqlCommandOptEnum.Insert),
				//修改
				null,
				//删除
				null
				)
				)
			{
				// ID is read right after the update, which relies on the Output @ID from
				// AddParameter_Insert having been copied into the row.
				BillCode = dt.Rows[0]["ID"].ToString();
			}
			return BillCode;
		}

		/// <summary>
		/// 更新数据表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public bool UpdateWayBillCommand_TP(DataTable dt)
		{
			// One call supplies insert, update and delete commands, so a table holding new,
			// changed and deleted rows can be saved together; the boolean result is passed
			// straight through.
			return DALL.DBAdapterUpdate(dt,
				//新增
				InitSqlSPCommand("P_WayBillCommand_TP_ADD",SqlCommandOptEnum.Insert),
				//修改
				InitSqlSPCommand("P_WayBillCommand_TP_Update",SqlCommandOptEnum.Update),
				//删除
				InitSqlSPCommand("P_WayBillCommand_TP_Delete",SqlCommandOptEnum.Delete)
				);
		}

		/// <summary>
		/// 新增参数
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Insert(SqlCommand command)
		{
			// Insert declares @ID as Output so the procedure can return the generated key. Every
			// input after it is bound by SourceColumn to the same-named column of the row.
			SqlParameterCollection objSPCollection = command.Parameters;
			objSPCollection.Add(new SqlParameter("@ID", DbType.Int32)) ;
			objSPCollection["@ID"].Direction = ParameterDirection.Output ;
			objSPCollection["@ID"].SourceColumn = "ID" ;
			
			objSPCollection.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
			objSPCollection["@DispatchingCode"].SourceColumn = "DispatchingCode";
			objSPCollection.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
			objSPCollection["@WayB_Code"].SourceColumn = "WayB_Code";
			// WayB_ChildCode is sent as Int32 rather than text, so its column must hold an integer
			// or DBNull.
			objSPCollection.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
			objSPCollection["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
			objSPCollection.Add(new SqlParameter("@WayB_BalanceCustCode", DbType.AnsiString));
			objSPCollection["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";
			objSPCollection.Add(new SqlParameter("@WayB_BalanceCust", DbType.AnsiString));
			objSPCollection["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";
			objSPCollection.Add(new SqlParameter("@WayB_OrderCode", DbType.AnsiString));
			objSPCollection["@WayB_OrderCode"].SourceColumn = "WayB_OrderCode";
			objSPCollection.Add(new SqlParameter("@TP_Address", DbType.AnsiString));
			objSPCollection["@TP_Address"].SourceColumn = "TP_Address";
			objSPCollection.Add(new SqlParameter("@TP_Address_End", DbType.AnsiString));
			objSPCollection["@TP_Address_End"].SourceColumn = "TP_Address_End";
			objSPCollection.Add(new SqlParameter("@TP_Time", DbType.DateTime));
			objSPCollection["@TP_Time"].SourceColumn = "TP_Time";
			objSPCollection.Add(new SqlParameter("@TP_Person", DbType.AnsiString));
			objSPCollection["@TP_Person"].SourceColumn = "TP_Person";
			objSPCollection.Add(new SqlParameter("@TP_Tel", DbType.AnsiString));
			objSPCollection["@TP_Tel"].SourceColumn = "TP_Tel";
			objSPCollection.Add(new SqlParameter("@TP_Type", DbType.AnsiString));
			objSPCollection["@TP_Type"].SourceColumn = "TP_Type";
			objSPCollection.Add(new SqlParameter("@TP_TruckType", DbType.AnsiString));
			objSPCollection["@TP_TruckType"].SourceColumn = "TP_TruckType";

            // The four area code and name parameters use DbType.String, which SqlClient sends as
            // nvarchar. The other text parameters use AnsiString, sent as varchar.
            objSPCollection.Add(new SqlParameter("@TP_BLBeginAreaCode", DbType.String));
            objSPCollection["@TP_BLBeginAreaCode"].SourceColumn = "TP_BLBeginAreaCode";
            objSPCollection.Add(new SqlParameter("@TP_BLBeginAreaName", DbType.String));
            objSPCollection["@TP_BLBeginAreaName"].SourceColumn = "TP_BLBeginAreaName";
            objSPCollection.Add(new SqlParameter("@TP_BLEndAreaCode", DbType.String));
            objSPCollection["@TP_BLEndAreaCode"].SourceColumn = "TP_BLEndAreaCode";
            objSPCollection.Add(new SqlParameter("@TP_BLEndAreaName", DbType.String));
            objSPCollection["@TP_BLEndAreaName"].SourceColumn = "TP_BLEndAreaName";

			objSPCollection.Add(new SqlParameter("@TP_IsContainCharge", DbType.AnsiString));
			objSPCollection["@TP_IsContainCharge"].SourceColumn = "TP_IsContainCharge";
			// Recorder is sent only on insert; the update set replaces it with Modifier and
			// ModifyDate.
			objSPCollection.Add(new SqlParameter("@Recorder", DbType.AnsiString));
			objSPCollection["@Recorder"].SourceColumn = "Recorder";
			objSPCollection.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
			objSPCollection["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
			objSPCollection.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
			objSPCollection["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
			objSPCollection.Add(new SqlParameter("@TP_Repeat", DbType.AnsiString));
			objSPCollection["@TP_Repeat"].SourceColumn = "TP_Repeat";
			objSPCollection.Add(new SqlParameter("@TP_Carry", DbType.AnsiString));
			objSPCollection["@TP_Carry"].SourceColumn = "TP_Carry";
			objSPCollection.Add(new SqlParameter("@TP_Remark", DbType.AnsiString));
			objSPCollection["@TP_Remark"].SourceColumn = "TP_Remark";
		}

		/// <summary>
		/// 修改参数
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Update(SqlCommand command)
		{
			SqlParameterCollection objSPCollection = command.Parameters;
			// On update @ID is an input that selects the row to change, not an output.
			objSPCollection.Add(new SqlParameter("@ID", DbType.Int32)) ;
			objSPCollection["@ID"].SourceColumn = "ID" ;
			
			objSPCollection.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
			objSPCollection["@DispatchingCode"].SourceColumn = "DispatchingCode";
			objSPCollection.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
			objSPCollection["@WayB_Code"].SourceColumn = "WayB_Code";
			objSPCollection.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
			objSPCollection["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
			objSPCollection.Add(new SqlParameter("@WayB_BalanceCustCode", DbType.AnsiString));
			objSPCollection["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";
			objSPCollection.Add(new SqlParameter("@WayB_BalanceCust", DbType.AnsiString));
			objSPCollection["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";
			objSPCollection.Add(new SqlParameter("@WayB_OrderCode", DbType.AnsiString));
			objSPCollection["@WayB_OrderCode"].SourceColumn = "WayB_OrderCode";
			objSPCollection.Add(new SqlParameter("@TP_Address", DbType.AnsiString));
			objSPCollection["@TP_Address"].SourceColumn = "TP_Address";
			objSPCollection.Add(new SqlParameter("@TP_Address_End", DbType.AnsiString));
			objSPCollection["@TP_Address_End"].SourceColumn = "TP_Address_End";
			objSPCollection.Add(new SqlParameter("@TP_Time", DbType.DateTime));
			objSPCollection["@TP_Time"].SourceColumn = "TP_Time";
			objSPCollection.Add(new SqlParameter("@TP_Person", DbType.AnsiString));
			objSPCollection["@TP_Person"].SourceColumn = "TP_Person";
			objSPCollection.Add(new SqlParameter("@TP_Tel", DbType.AnsiString));
			objSPCollection["@TP_Tel"].SourceColumn = "TP_Tel";
			objSPCollection.Add(new SqlParameter("@TP_Type", DbType.AnsiString));
			objSPCollection["@TP_Type"].SourceColumn = "TP_Type";
			objSPCollection.Add(new SqlParameter("@TP_TruckType", DbType.AnsiString));
			objSPCollection["@TP_TruckType"].SourceColumn = "TP_TruckType";

            objSPCollection.Add(new SqlParameter("@TP_BLBeginAreaCode", DbType.String));
            objSPCollection["@TP_BLBeginAreaCode"].SourceColumn = "TP_BLBeginAreaCode";
            objSPCollection.Add(new SqlParameter("@TP_BLBeginAreaName", DbType.String));
            objSPCollection["@TP_BLBeginAreaName"].SourceColumn = "TP_BLBeginAreaName";
            objSPCollection.Add(new SqlParameter("@TP_BLEndAreaCode", DbType.String));
            objSPCollection["@TP_BLEndAreaCode"].SourceColumn = "TP_BLEndAreaCode";
            objSPCollection.Add(new SqlParameter("@TP_BLEndAreaName", DbType.String));
            objSPCollection["@TP_BLEndAreaName"].SourceColumn = "TP_BLEndAreaName";

			objSPCollection.Add(new SqlParameter("@TP_IsContainCharge", DbType.AnsiString));
			objSPCollection["@TP_IsContainCharge"].SourceColumn = "TP_IsContainCharge";
			// Modifier and ModifyDate are taken from the row like every other value; this code
			// does not set the time.
			objSPCollection.Add(new SqlParameter("@Modifier", DbType.AnsiString));
			objSPCollection["@Modifier"].SourceColumn = "Modifier";
			objSPCollection.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
			objSPCollection["@ModifyDate"].SourceColumn = "ModifyDate";
			objSPCollection.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
			objSPCollection["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
			objSPCollection.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
			objSPCollection["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";

			// TP_Repeat, TP_Carry and TP_Remark close both sets. The insert and update lists
			// differ only in the direction of ID and in Recorder versus Modifier and ModifyDate.
			objSPCollection.Add(new SqlParameter("@TP_Repeat", DbType.AnsiString));
			objSPCollection["@TP_Repeat"].SourceColumn = "TP_Repeat";
			objSPCollection.Add(new SqlParameter("@TP_Carry", DbType.AnsiString));
			objSPCollection["@TP_Carry"].SourceColumn = "TP_Carry";
			objSPCollection.Add(new SqlParameter("@TP_Remark", DbType.AnsiString));
			objSPCollection["@TP_Remark"].SourceColumn = "TP_Remark";

		}

		/// <summary>
		/// 删除参数
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Delete(SqlCommand command)
		{
			SqlParameterCollection objSPCollection = command.Parameters;
			// Delete binds ID alone, so the row's key is the only value the delete procedure
			// receives.
			objSPCollection.Add(new SqlParameter("@ID", DbType.Int32)) ;
			objSPCollection["@ID"].SourceColumn = "ID" ;
		}

	}
}
