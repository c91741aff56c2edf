/*
 * Saves a table of city-dispatch vehicle detail rows through three stored procedures, one each for
 * added, modified and deleted rows. UpdateContactVehicleDetailsCity has the base class build a
 * stored-procedure command for each operation kind and passes all three to DALL.DBAdapterUpdate.
 * AddCommandParam, an override of the base class, sends each operation kind to its parameter
 * builder. Insert and update bind the same thirteen columns by name from each row, while delete
 * binds only RowID. The second constructor passes IsAutonomy, a transaction and a connection to
 * the base class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.PUBLIC;
using Services.MODEL;
using DBUtility;

namespace Services.DAL
{
	/// <summary>
	/// 车辆交接清单
	/// </summary>
	public class ContactVehicleDetailsCityDAL : CommonClass
	{
		/// <summary>
		/// 构造方法一
		/// </summary>
		public ContactVehicleDetailsCityDAL()
		{
		}

		/// <summary>
		/// 构造方法二
		/// </summary>
		/// <param name="IsAutonomy"></param>
		/// <param name="trans"></param>
		/// <param name="conn"></param>
        public ContactVehicleDetailsCityDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
		{
			// The three values passed to the base are stored in these fields again, so the fields
			// hold them after construction whatever the base constructor does with them.
			this.IsAutonomy= IsAutonomy; this.trans = trans; this.conn = conn;
		}

		/// <summary>
		/// Maps an operation kind to its parameter builder. Any other enum value leaves the command
		/// with no parameters.
		/// </summary>
		public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
		{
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

		/// <summary>
		/// 更新数据到数据库
		/// </summary>
		/// <param name="dt">DataTable</param>
		/// <returns>是否更新成功</returns>
		public bool UpdateContactVehicleDetailsCity(DataTable dt)
		{
			// Each procedure name is paired with the operation kind whose parameters it needs. The
			// result is whatever DBAdapterUpdate returns. dt needs a column for each SourceColumn
			// named below, since every parameter reads its value from that column of the row being
			// saved.
			return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_trafficRegisterVehicleInfoDetails_CityDispatching_ADD", SqlCommandOptEnum.Insert),
				this.InitSqlSPCommand("P_trafficRegisterVehicleInfoDetails_CityDispatching_Update", SqlCommandOptEnum.Update),
				this.InitSqlSPCommand("P_trafficRegisterVehicleInfoDetails_CityDispatching_Delete", SqlCommandOptEnum.Delete));
		}

		#region 数据更新配置
		/// <summary>
		/// 配置参数集合
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Insert(SqlCommand command)
		{
			// Each parameter is followed by its SourceColumn, so the adapter copies that column's
			// value from the row being inserted. The parameter names here must match those the
			// procedure declares.
			SqlParameterCollection parms = command.Parameters;
            // RowID is bound on insert as well as on update and delete.
            parms.Add(new SqlParameter("@RowID", DbType.Decimal));
            parms["@RowID"].SourceColumn = "RowID";
            // The two code columns are text, bound in the same way as the numeric ones.
            parms.Add(new SqlParameter("@TrafficInstructionsCode", DbType.AnsiString));
            parms["@TrafficInstructionsCode"].SourceColumn = "TrafficInstructionsCode";
            parms.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            parms["@DispatchingCode"].SourceColumn = "DispatchingCode";
            parms.Add(new SqlParameter("@OrderDetailsRowID", DbType.Decimal));
            parms["@OrderDetailsRowID"].SourceColumn = "OrderDetailsRowID";
            parms.Add(new SqlParameter("@Plate", DbType.Decimal));
            parms["@Plate"].SourceColumn = "Plate";
            parms.Add(new SqlParameter("@Carton", DbType.Decimal));
            parms["@Carton"].SourceColumn = "Carton";
            parms.Add(new SqlParameter("@Piece", DbType.Decimal));
            parms["@Piece"].SourceColumn = "Piece";
            parms.Add(new SqlParameter("@Volume", DbType.Decimal));
            parms["@Volume"].SourceColumn = "Volume";
            parms.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            parms["@NetWeight"].SourceColumn = "NetWeight";
            parms.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
            parms["@GrossWeight"].SourceColumn = "GrossWeight";
            parms.Add(new SqlParameter("@VolumeOfTimber", DbType.Decimal));
            parms["@VolumeOfTimber"].SourceColumn = "VolumeOfTimber";
            parms.Add(new SqlParameter("@ExpensesWeight", DbType.Decimal));
            parms["@ExpensesWeight"].SourceColumn = "ExpensesWeight";
            parms.Add(new SqlParameter("@GoodsValue", DbType.Decimal));
            parms["@GoodsValue"].SourceColumn = "GoodsValue";
		}

		/// <summary>
		/// 配置参数集合
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Update(SqlCommand command)
		{
			// Same set as insert, so the update procedure receives the full row, not only the
			// columns that changed.
			SqlParameterCollection parms = command.Parameters;
            parms.Add(new SqlParameter("@RowID", DbType.Decimal));
            parms["@RowID"].SourceColumn = "RowID";
            parms.Add(new SqlParameter("@TrafficInstructionsCode", DbType.AnsiString));
            parms["@TrafficInstructionsCode"].SourceColumn = "TrafficInstructionsCode";
            parms.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            parms["@DispatchingCode"].SourceColumn = "DispatchingCode";
            parms.Add(new SqlParameter("@OrderDetailsRowID", DbType.Decimal));
            parms["@OrderDetailsRowID"].SourceColumn = "OrderDetailsRowID";
            parms.Add(new SqlParameter("@Plate", DbType.Decimal));
            parms["@Plate"].SourceColumn = "Plate";
            parms.Add(new SqlParameter("@Carton", DbType.Decimal));
            parms["@Carton"].SourceColumn = "Carton";
            parms.Add(new SqlParameter("@Piece", DbType.Decimal));
            parms["@Piece"].SourceColumn = "Piece";
            parms.Add(new SqlParameter("@Volume", DbType.Decimal));
            parms["@Volume"].SourceColumn = "Volume";
            parms.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            parms["@NetWeight"].SourceColumn = "NetWeight";
            parms.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
            parms["@GrossWeight"].SourceColumn = "GrossWeight";
            parms.Add(new SqlParameter("@VolumeOfTimber", DbType.Decimal));
            parms["@VolumeOfTimber"].SourceColumn = "VolumeOfTimber";
            parms.Add(new SqlParameter("@ExpensesWeight", DbType.Decimal));
            parms["@ExpensesWeight"].SourceColumn = "ExpensesWeight";
            parms.Add(new SqlParameter("@GoodsValue", DbType.Decimal));
            parms["@GoodsValue"].SourceColumn = "GoodsValue";
		}

		/// <summary>
		/// 配置参数集合
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Delete(SqlCommand command)
		{
			// The delete procedure receives only RowID. No other column of a deleted row is
			// passed.
			SqlParameterCollection parms = command.Parameters;
            parms.Add(new SqlParameter("@RowID", DbType.Decimal));
            parms["@RowID"].SourceColumn = "RowID";
		}
		#endregion
	}
}
