/*
 * Saves edited operating-cost rows from a DataTable through the HK procedures, following the same
 * pattern as the other two classes here. UpdateT_OperateCostCharge builds an insert, an update and
 * a delete command with the inherited InitSqlSPCommand, each tagged by a SqlCommandOptEnum value,
 * and passes them with the table to the inherited DALL.DBAdapterUpdate. The AddCommandParam
 * override maps each tag to one of the AddParameter methods, whose parameters take their values
 * from table columns through SourceColumn. Its insert and update lists add eight columns at the
 * front (BillNO through InOutArea) that the other classes never send, and leave out NeedReceive.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace Services.DAL
{
	/// <summary>
	/// 运营费用录入 数据访问层类
	/// <remarks>
	/// Description: 数据访问层类
	///</remarks>
	/// </summary>
	public class OperateCostChargeHKDAL : CommonClass
	{
		#region "构造方法"
		/// <summary>
		/// IsAutonomy, trans and conn keep whatever the CommonClass parameterless constructor gives
		/// them.
		/// </summary>
		public OperateCostChargeHKDAL() : base()
		{
		}
		/// <summary>
		/// Takes the flag, transaction and connection from the caller instead of relying on the
		/// parameterless defaults.
		/// </summary>
		public OperateCostChargeHKDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn): base(IsAutonomy,trans,conn)
		{
			// The three base members are set again to the arguments after the base constructor
			// runs, so they hold exactly what the caller passed.
			base.IsAutonomy = IsAutonomy;
			base.trans = trans;
			base.conn = conn;
		}
		#endregion

		#region "sql操作命令的参数列表"
		/// <summary>
		/// Insert, Update and Delete each get their own list; any other SqlCommandOptEnum value
		/// adds no parameters. The case chosen here has to fit the procedure paired with that value
		/// in UpdateT_OperateCostCharge.
		/// </summary>
		public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
		{
		
			switch (optType)
			{
				case SqlCommandOptEnum.Insert:      AddParameter_Insert(objSqlCommand);   break;
				case SqlCommandOptEnum.Update:      AddParameter_Update(objSqlCommand);   break;
				case SqlCommandOptEnum.Delete:      AddParameter_Delete(objSqlCommand);   break;
				
			}
			
		}

        /// <summary>
        /// The DataTable must carry every column named by a SourceColumn below, including BillNO,
        /// DispatchingCode, AttemperVehicleCode, OrderCode, BusinessCode, ChildCode,
        /// DispatchingType and InOutArea, which the other two classes do not read. The value
        /// DBAdapterUpdate returns is passed straight back.
        /// </summary>
        public bool UpdateT_OperateCostCharge(System.Data.DataTable dt)
        {

            // Pairs each HK procedure with the enum value that selects its list;
            // P_OperateCostCharge_HK_ADD, for example, is paired with Insert and so receives the
            // 26 parameters of AddParameter_Insert.
            return base.DALL.DBAdapterUpdate(
                dt,
                InitSqlSPCommand("P_OperateCostCharge_HK_ADD", SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_OperateCostCharge_HK_Update", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_OperateCostCharge_HK_Delete", SqlCommandOptEnum.Delete));

        }
		/// <summary>
		/// Binds 26 parameters: BillCode, then the eight HK-only columns, then the 17 shared with
		/// the other classes from ItmClass to Remk; ID is not sent for a new row.
		/// </summary>
		public void AddParameter_Insert(SqlCommand commandInsert)
		{
			SqlParameterCollection parameters=commandInsert.Parameters;
						parameters.Add(new SqlParameter("@BillCode",DbType.AnsiString));
			parameters["@BillCode"].SourceColumn="BillCode";
						// BillNO opens the block of eight columns, running to InOutArea, that only
						// this class sends.
						parameters.Add(new SqlParameter("@BillNO",DbType.AnsiString));
			parameters["@BillNO"].SourceColumn="BillNO";
						parameters.Add(new SqlParameter("@DispatchingCode",DbType.AnsiString));
			parameters["@DispatchingCode"].SourceColumn="DispatchingCode";
						// Each parameter reads the column whose name is the parameter name without
						// its @ sign, so the table's column must be named AttemperVehicleCode
						// exactly.
						parameters.Add(new SqlParameter("@AttemperVehicleCode",DbType.AnsiString));
			parameters["@AttemperVehicleCode"].SourceColumn="AttemperVehicleCode";
						parameters.Add(new SqlParameter("@OrderCode",DbType.AnsiString));
			parameters["@OrderCode"].SourceColumn="OrderCode";
						parameters.Add(new SqlParameter("@BusinessCode",DbType.AnsiString));
			parameters["@BusinessCode"].SourceColumn="BusinessCode";
						// ChildCode is passed like the rest: the adapter copies the row's
						// ChildCode value into it through SourceColumn.
						parameters.Add(new SqlParameter("@ChildCode",DbType.Int32));
			parameters["@ChildCode"].SourceColumn="ChildCode";
						parameters.Add(new SqlParameter("@DispatchingType",DbType.AnsiString));
			parameters["@DispatchingType"].SourceColumn="DispatchingType";
						parameters.Add(new SqlParameter("@InOutArea",DbType.AnsiString));
			parameters["@InOutArea"].SourceColumn="InOutArea";
						// From ItmClass onward the list matches OperateCostChargeDALNew's insert
						// list name for name.
						parameters.Add(new SqlParameter("@ItmClass",DbType.AnsiString));
			parameters["@ItmClass"].SourceColumn="ItmClass";
						parameters.Add(new SqlParameter("@RecItemCode",DbType.AnsiString));
			parameters["@RecItemCode"].SourceColumn="RecItemCode";
						parameters.Add(new SqlParameter("@RecItmName",DbType.AnsiString));
			parameters["@RecItmName"].SourceColumn="RecItmName";
						parameters.Add(new SqlParameter("@CostItemCode",DbType.AnsiString));
			parameters["@CostItemCode"].SourceColumn="CostItemCode";
						parameters.Add(new SqlParameter("@CostItmName",DbType.AnsiString));
			parameters["@CostItmName"].SourceColumn="CostItmName";
						parameters.Add(new SqlParameter("@ItmLink",DbType.AnsiString));
			parameters["@ItmLink"].SourceColumn="ItmLink";
						parameters.Add(new SqlParameter("@ItmCode",DbType.AnsiString));
			parameters["@ItmCode"].SourceColumn="ItmCode";
						parameters.Add(new SqlParameter("@ItmName",DbType.AnsiString));
			parameters["@ItmName"].SourceColumn="ItmName";
						parameters.Add(new SqlParameter("@Count",DbType.Decimal));
			parameters["@Count"].SourceColumn="Count";
						parameters.Add(new SqlParameter("@Unit",DbType.AnsiString));
			parameters["@Unit"].SourceColumn="Unit";
						parameters.Add(new SqlParameter("@InStockDate",DbType.DateTime));
			parameters["@InStockDate"].SourceColumn="InStockDate";
						parameters.Add(new SqlParameter("@OutStockDate",DbType.DateTime));
			parameters["@OutStockDate"].SourceColumn="OutStockDate";
						parameters.Add(new SqlParameter("@DocumentsNO",DbType.AnsiString));
			parameters["@DocumentsNO"].SourceColumn="DocumentsNO";
						parameters.Add(new SqlParameter("@Price",DbType.Decimal));
			parameters["@Price"].SourceColumn="Price";
						parameters.Add(new SqlParameter("@SuppCode",DbType.AnsiString));
			parameters["@SuppCode"].SourceColumn="SuppCode";
						parameters.Add(new SqlParameter("@SuppName",DbType.AnsiString));
			parameters["@SuppName"].SourceColumn="SuppName";
						// Remk closes the list; no NeedReceive parameter is sent here.
						parameters.Add(new SqlParameter("@Remk",DbType.AnsiString));
			parameters["@Remk"].SourceColumn="Remk";
					}

		public void AddParameter_Update(SqlCommand commandUpdate)
		{
			SqlParameterCollection parameters=commandUpdate.Parameters;
						parameters.Add(new SqlParameter("@BillCode",DbType.AnsiString));
			parameters["@BillCode"].SourceColumn="BillCode";
						// @ID is read from the row's ID column and is the only parameter the
						// delete list also uses.
						parameters.Add(new SqlParameter("@ID",DbType.Int32));
			parameters["@ID"].SourceColumn="ID";
						parameters.Add(new SqlParameter("@BillNO",DbType.AnsiString));
			parameters["@BillNO"].SourceColumn="BillNO";
						parameters.Add(new SqlParameter("@DispatchingCode",DbType.AnsiString));
			parameters["@DispatchingCode"].SourceColumn="DispatchingCode";
						parameters.Add(new SqlParameter("@AttemperVehicleCode",DbType.AnsiString));
			parameters["@AttemperVehicleCode"].SourceColumn="AttemperVehicleCode";
						parameters.Add(new SqlParameter("@OrderCode",DbType.AnsiString));
			parameters["@OrderCode"].SourceColumn="OrderCode";
						parameters.Add(new SqlParameter("@BusinessCode",DbType.AnsiString));
			parameters["@BusinessCode"].SourceColumn="BusinessCode";
						parameters.Add(new SqlParameter("@ChildCode",DbType.Int32));
			parameters["@ChildCode"].SourceColumn="ChildCode";
						parameters.Add(new SqlParameter("@DispatchingType",DbType.AnsiString));
			parameters["@DispatchingType"].SourceColumn="DispatchingType";
						parameters.Add(new SqlParameter("@InOutArea",DbType.AnsiString));
			parameters["@InOutArea"].SourceColumn="InOutArea";
						parameters.Add(new SqlParameter("@ItmClass",DbType.AnsiString));
			parameters["@ItmClass"].SourceColumn="ItmClass";
						parameters.Add(new SqlParameter("@RecItemCode",DbType.AnsiString));
			parameters["@RecItemCode"].SourceColumn="RecItemCode";
						parameters.Add(new SqlParameter("@RecItmName",DbType.AnsiString));
			parameters["@RecItmName"].SourceColumn="RecItmName";
						parameters.Add(new SqlParameter("@CostItemCode",DbType.AnsiString));
			parameters["@CostItemCode"].SourceColumn="CostItemCode";
						parameters.Add(new SqlParameter("@CostItmName",DbType.AnsiString));
			parameters["@CostItmName"].SourceColumn="CostItmName";
						parameters.Add(new SqlParameter("@ItmLink",DbType.AnsiString));
			parameters["@ItmLink"].SourceColumn="ItmLink";
						parameters.Add(new SqlParameter("@ItmCode",DbType.AnsiString));
			parameters["@ItmCode"].SourceColumn="ItmCode";
						parameters.Add(new SqlParameter("@ItmName",DbType.AnsiString));
			parameters["@ItmName"].SourceColumn="ItmName";
						parameters.Add(new SqlParameter("@Count",DbType.Decimal));
			parameters["@Count"].SourceColumn="Count";
						parameters.Add(new SqlParameter("@Unit",DbType.AnsiString));
			parameters["@Unit"].SourceColumn="Unit";
						parameters.Add(new SqlParameter("@InStockDate",DbType.DateTime));
			parameters["@InStockDate"].SourceColumn="InStockDate";
						parameters.Add(new SqlParameter("@OutStockDate",DbType.DateTime));
			parameters["@OutStockDate"].SourceColumn="OutStockDate";
						parameters.Add(new SqlParameter("@DocumentsNO",DbType.AnsiString));
			parameters["@DocumentsNO"].SourceColumn="DocumentsNO";
						parameters.Add(new SqlParameter("@Price",DbType.Decimal));
			parameters["@Price"].SourceColumn="Price";
						parameters.Add(new SqlParameter("@SuppCode",DbType.AnsiString));
			parameters["@SuppCode"].SourceColumn="SuppCode";
						parameters.Add(new SqlParameter("@SuppName",DbType.AnsiString));
			parameters["@SuppName"].SourceColumn="SuppName";
						parameters.Add(new SqlParameter("@Remk",DbType.AnsiString));
			parameters["@Remk"].SourceColumn="Remk";
					}

		/// <summary>
		/// Only the row's ID reaches the HK delete procedure; none of the eight HK-only columns is
		/// sent for a removed row.
		/// </summary>
		public void AddParameter_Delete(SqlCommand commandDelete)
		{
			SqlParameterCollection parameters=commandDelete.Parameters;
						// SourceColumn ID ties this parameter to the ID column of the row being
						// deleted.
						parameters.Add(new SqlParameter("@ID",DbType.Int32));
			parameters["@ID"].SourceColumn="ID";
					}
		#endregion

	}
}
