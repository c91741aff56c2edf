/*
 * Saves edited operating-cost rows from a DataTable through the procedures without the 2015
 * suffix, in the same way as OperateCostChargeDAL. UpdateT_OperateCostCharge asks the inherited
 * InitSqlSPCommand for an insert, an update and a delete command, each tagged with a
 * SqlCommandOptEnum value, and gives them with the table to the inherited DALL.DBAdapterUpdate.
 * The AddCommandParam override turns those enum values into the parameter lists built below, each
 * parameter tied to a table column by SourceColumn. Its lists match OperateCostChargeDAL's except
 * that NeedReceive is never sent.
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
	public class OperateCostChargeDALNew : CommonClass
	{
		#region "构造方法"
		/// <summary>
		/// Leaves IsAutonomy, trans and conn at the CommonClass parameterless defaults.
		/// </summary>
		public OperateCostChargeDALNew() : base()
		{
		}
		/// <summary>
		/// Uses the caller's flag, transaction and connection rather than the parameterless
		/// defaults.
		/// </summary>
		public OperateCostChargeDALNew(bool IsAutonomy, SqlTransaction trans, SqlConnection conn): base(IsAutonomy,trans,conn)
		{
			// Reassigning the base members after the base call guarantees they equal the
			// arguments, whatever the base constructor did with them.
			base.IsAutonomy = IsAutonomy;
			base.trans = trans;
			base.conn = conn;
		}
		#endregion

		#region "sql操作命令的参数列表"
		/// <summary>
		/// Dispatches on the operation type; a value other than Insert, Update or Delete adds
		/// nothing to the command.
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
        /// Every column named by a SourceColumn below must exist in the DataTable, because each
        /// parameter takes its value from the column of that name. The result of DBAdapterUpdate is
        /// returned as is.
        /// </summary>
        public bool UpdateT_OperateCostCharge(System.Data.DataTable dt)
        {

            // The enum value beside each procedure name decides which AddParameter method fills
            // that command, so P_OperateCostCharge_Update receives the 19-parameter update list.
            return base.DALL.DBAdapterUpdate(
                dt,
                InitSqlSPCommand("P_OperateCostCharge_ADD", SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_OperateCostCharge_Update", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_OperateCostCharge_Delete", SqlCommandOptEnum.Delete));

        }
		/// <summary>
		/// Binds 18 parameters, each to the column named like the parameter minus its @ sign; no ID
		/// is sent for a new row.
		/// </summary>
		public void AddParameter_Insert(SqlCommand commandInsert)
		{
			SqlParameterCollection parameters=commandInsert.Parameters;
						// Setting SourceColumn lets an adapter update fill the parameter from this
						// column of each row it saves.
						parameters.Add(new SqlParameter("@BillCode",DbType.AnsiString));
			parameters["@BillCode"].SourceColumn="BillCode";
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
			// Remk ends the list here; unlike OperateCostChargeDAL, no NeedReceive parameter
			// follows.
			parameters["@Remk"].SourceColumn="Remk";
					}

		public void AddParameter_Update(SqlCommand commandUpdate)
		{
			SqlParameterCollection parameters=commandUpdate.Parameters;
						parameters.Add(new SqlParameter("@BillCode",DbType.AnsiString));
			parameters["@BillCode"].SourceColumn="BillCode";
						// @ID is read from the row's ID column and is the only parameter the
						// delete list uses as well.
						parameters.Add(new SqlParameter("@ID",DbType.Int32));
			parameters["@ID"].SourceColumn="ID";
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
		/// A deleted row is passed to its procedure by ID alone.
		/// </summary>
		public void AddParameter_Delete(SqlCommand commandDelete)
		{
			SqlParameterCollection parameters=commandDelete.Parameters;
						parameters.Add(new SqlParameter("@ID",DbType.Int32));
			parameters["@ID"].SourceColumn="ID";
					}
		#endregion

	}
}
