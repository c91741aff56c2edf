/*
 * Writes a DataTable's changes through the P_OperateCostInBillOrder_ADD, _Update and _Delete
 * stored procedures and supplies their parameters. UpdateT_OperateCostInBillOrder hands the three
 * commands built by InitSqlSPCommand to DBAdapterUpdate on the inherited DALL. The AddCommandParam
 * override then fills each command according to the enum value passed with it. Every parameter is
 * bound by SourceColumn to a DataTable column of the same name, so the table must carry all of
 * these columns. The second constructor takes a flag, a transaction and a connection from the
 * caller.
 */
using System.Data.SqlClient;

namespace Services.DAL
{
	public class T_OperateCostInBillOrderDAL : CommonClass
	{
		#region 构造函数

		/// <summary>
		/// Leaves IsAutonomy, trans and conn at whatever the CommonClass parameterless constructor
		/// sets.
		/// </summary>
		public T_OperateCostInBillOrderDAL()
		{
			
		}
		/// <summary>
		/// Passes the flag, transaction and connection to the CommonClass constructor, then assigns
		/// the same three values to the fields. The fields therefore hold the caller's objects
		/// whatever the base constructor did with them.
		/// </summary>
		public T_OperateCostInBillOrderDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
			: base(IsAutonomy, trans, conn)
		{
			this.IsAutonomy = IsAutonomy;
			this.trans = trans;
			this.conn = conn;
		}


		#endregion
		#region 更新操作

		/// <summary>
		/// Picks the parameter set by optType. Any value other than Insert, Update or Delete falls
		/// through the switch and leaves the command without added parameters.
		/// </summary>
		public override void AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
		{
			switch (optType)
			{
				case DBUtility.SqlCommandOptEnum.Insert:
					{
						AddParameter_Insert(objSqlCommand);
						break;
					}
				case DBUtility.SqlCommandOptEnum.Update:
					{
						AddParameter_Update(objSqlCommand);
						break;
					}
				case DBUtility.SqlCommandOptEnum.Delete:
					{
						AddParameter_Delete(objSqlCommand);
						break;
					}
			}
		}
		/// <summary>
		/// Returns DBAdapterUpdate's result unchanged. The three procedure names must stay paired
		/// with Insert, Update and Delete, because AddCommandParam chooses each command's
		/// parameters from that value.
		/// </summary>
		public bool UpdateT_OperateCostInBillOrder(System.Data.DataTable dt)
		{
			return DALL.DBAdapterUpdate(dt,
				InitSqlSPCommand("P_OperateCostInBillOrder_ADD", DBUtility.SqlCommandOptEnum.Insert),
				InitSqlSPCommand("P_OperateCostInBillOrder_Update", DBUtility.SqlCommandOptEnum.Update),
				InitSqlSPCommand("P_OperateCostInBillOrder_Delete", DBUtility.SqlCommandOptEnum.Delete));
		}
		#endregion

		#region 数据添加操作参数


		public void AddParameter_Insert(SqlCommand commandInsert)
		{

			// SqlClient binds stored-procedure parameters by name, so each name here must match
			// the procedure's own parameter name. The order in which they are added does not
			// decide the binding.
			commandInsert.Parameters.Add(new SqlParameter("@BillCode", System.Data.DbType.String));
			commandInsert.Parameters["@BillCode"].SourceColumn = "BillCode";


			commandInsert.Parameters.Add(new SqlParameter("@ChildCode", System.Data.DbType.String));
			commandInsert.Parameters["@ChildCode"].SourceColumn = "ChildCode";


			commandInsert.Parameters.Add(new SqlParameter("@DispatchingCode", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@DispatchingCode"].SourceColumn = "DispatchingCode";


			commandInsert.Parameters.Add(new SqlParameter("@OrderCode", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@OrderCode"].SourceColumn = "OrderCode";


			commandInsert.Parameters.Add(new SqlParameter("@BusinessCode", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@BusinessCode"].SourceColumn = "BusinessCode";


			commandInsert.Parameters.Add(new SqlParameter("@ShipperCode", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@ShipperCode"].SourceColumn = "ShipperCode";


			commandInsert.Parameters.Add(new SqlParameter("@ShipperName", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@ShipperName"].SourceColumn = "ShipperName";


			commandInsert.Parameters.Add(new SqlParameter("@ConsigneeCode", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@ConsigneeCode"].SourceColumn = "ConsigneeCode";


			commandInsert.Parameters.Add(new SqlParameter("@ConsigneeName", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@ConsigneeName"].SourceColumn = "ConsigneeName";


			commandInsert.Parameters.Add(new SqlParameter("@BalanceCustCode", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@BalanceCustCode"].SourceColumn = "BalanceCustCode";


			commandInsert.Parameters.Add(new SqlParameter("@BalanceCustName", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@BalanceCustName"].SourceColumn = "BalanceCustName";


			commandInsert.Parameters.Add(new SqlParameter("@Volume", System.Data.DbType.Decimal));
			commandInsert.Parameters["@Volume"].SourceColumn = "Volume";


			commandInsert.Parameters.Add(new SqlParameter("@GrossWeight", System.Data.DbType.Decimal));
			commandInsert.Parameters["@GrossWeight"].SourceColumn = "GrossWeight";


			commandInsert.Parameters.Add(new SqlParameter("@Plate", System.Data.DbType.Decimal));
			commandInsert.Parameters["@Plate"].SourceColumn = "Plate";


			// IsMainCostOrder is typed AnsiString, so it travels to the procedure as text rather
			// than as a numeric or bit value.
			commandInsert.Parameters.Add(new SqlParameter("@IsMainCostOrder", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@IsMainCostOrder"].SourceColumn = "IsMainCostOrder";


			commandInsert.Parameters.Add(new SqlParameter("@AttemperVehicleCode", System.Data.DbType.AnsiString));
			commandInsert.Parameters["@AttemperVehicleCode"].SourceColumn = "AttemperVehicleCode";
		}
		#endregion

		#region 数据更新操作参数


		public void AddParameter_Update(SqlCommand commandUpdate)
		{
			commandUpdate.Parameters.Add(new SqlParameter("@BillCode", System.Data.DbType.String));
			commandUpdate.Parameters["@BillCode"].SourceColumn = "BillCode";


			commandUpdate.Parameters.Add(new SqlParameter("@ChildCode", System.Data.DbType.String));
			commandUpdate.Parameters["@ChildCode"].SourceColumn = "ChildCode";


			// @ID is the only parameter in this set that the insert set lacks, so rows being
			// updated must carry a filled ID column.
			commandUpdate.Parameters.Add(new SqlParameter("@ID", System.Data.DbType.Int32));
			commandUpdate.Parameters["@ID"].SourceColumn = "ID";


			commandUpdate.Parameters.Add(new SqlParameter("@DispatchingCode", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@DispatchingCode"].SourceColumn = "DispatchingCode";


			commandUpdate.Parameters.Add(new SqlParameter("@OrderCode", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@OrderCode"].SourceColumn = "OrderCode";


			commandUpdate.Parameters.Add(new SqlParameter("@BusinessCode", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@BusinessCode"].SourceColumn = "BusinessCode";


			commandUpdate.Parameters.Add(new SqlParameter("@ShipperCode", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@ShipperCode"].SourceColumn = "ShipperCode";


			commandUpdate.Parameters.Add(new SqlParameter("@ShipperName", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@ShipperName"].SourceColumn = "ShipperName";


			commandUpdate.Parameters.Add(new SqlParameter("@ConsigneeCode", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@ConsigneeCode"].SourceColumn = "ConsigneeCode";


			commandUpdate.Parameters.Add(new SqlParameter("@ConsigneeName", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@ConsigneeName"].SourceColumn = "ConsigneeName";


			commandUpdate.Parameters.Add(new SqlParameter("@BalanceCustCode", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@BalanceCustCode"].SourceColumn = "BalanceCustCode";


			commandUpdate.Parameters.Add(new SqlParameter("@BalanceCustName", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@BalanceCustName"].SourceColumn = "BalanceCustName";


			commandUpdate.Parameters.Add(new SqlParameter("@Volume", System.Data.DbType.Decimal));
			commandUpdate.Parameters["@Volume"].SourceColumn = "Volume";


			commandUpdate.Parameters.Add(new SqlParameter("@GrossWeight", System.Data.DbType.Decimal));
			commandUpdate.Parameters["@GrossWeight"].SourceColumn = "GrossWeight";


			commandUpdate.Parameters.Add(new SqlParameter("@Plate", System.Data.DbType.Decimal));
			commandUpdate.Parameters["@Plate"].SourceColumn = "Plate";


			commandUpdate.Parameters.Add(new SqlParameter("@IsMainCostOrder", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@IsMainCostOrder"].SourceColumn = "IsMainCostOrder";


			commandUpdate.Parameters.Add(new SqlParameter("@AttemperVehicleCode", System.Data.DbType.AnsiString));
			commandUpdate.Parameters["@AttemperVehicleCode"].SourceColumn = "AttemperVehicleCode";
		}
		#endregion

		#region 数据删除操作参数

		public void AddParameter_Delete(SqlCommand commandDelete)
		{
			commandDelete.Parameters.Add(new SqlParameter("@ID", System.Data.DbType.Int32));
			commandDelete.Parameters["@ID"].SourceColumn = "ID";
		}
		#endregion

	}
}
