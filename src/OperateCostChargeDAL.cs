/*
 * Saves edited operating-cost rows from a DataTable by pairing each kind of row change with a
 * stored procedure and a matching parameter list. UpdateT_OperateCostCharge builds insert, update
 * and delete commands through the inherited InitSqlSPCommand, tagging each with a
 * SqlCommandOptEnum value, and hands them with the table to the inherited DALL.DBAdapterUpdate.
 * AddCommandParam is the override that maps those same enum values to AddParameter_Insert,
 * AddParameter_Update and AddParameter_Delete, which bind each parameter to a table column through
 * SourceColumn. Its procedures carry a 2015 suffix, and of the three classes in this document only
 * this one sends NeedReceive.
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
	public class OperateCostChargeDAL : CommonClass
	{
		#region "构造方法"
		/// <summary>
		/// Leaves IsAutonomy, trans and conn at whatever the CommonClass parameterless constructor
		/// gives them.
		/// </summary>
		public OperateCostChargeDAL() : base()
		{
		}
		/// <summary>
		/// Takes the flag, transaction and connection from the caller instead of the defaults used
		/// by the parameterless form.
		/// </summary>
		public OperateCostChargeDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn): base(IsAutonomy,trans,conn)
		{
			// The three base members are assigned again after the base constructor has received
			// the same values, so they end up equal to the arguments whatever that constructor
			// does with them.
			base.IsAutonomy = IsAutonomy;
			base.trans = trans;
			base.conn = conn;
		}
		#endregion

		#region "sql操作命令的参数列表"
		/// <summary>
		/// Only Insert, Update and Delete add parameters; any other SqlCommandOptEnum value leaves
		/// the command's parameter collection as it was. Each branch must stay in step with the
		/// enum value passed next to the matching procedure name in UpdateT_OperateCostCharge, or a
		/// procedure would receive another operation's parameter list.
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
        /// The DataTable needs a column for every SourceColumn named below (BillCode, ID, Count and
        /// the rest), since the parameters are matched to columns by those names. The bool is
        /// whatever DBAdapterUpdate returns, passed back unchanged.
        /// </summary>
        public bool UpdateT_OperateCostCharge(System.Data.DataTable dt)
        {

            // Each command is built from a procedure name plus the enum value that picks its
            // parameter list; for example the ADD procedure is paired with Insert, so it gets the
            // 19 parameters of AddParameter_Insert.
            return base.DALL.DBAdapterUpdate(
                dt,
                InitSqlSPCommand("P_OperateCostCharge2015_ADD", SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_OperateCostCharge2015_Update", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_OperateCostCharge2015_Delete", SqlCommandOptEnum.Delete));

        }
		/// <summary>
		/// Binds 19 parameters, each to the column whose name is the parameter name without its @
		/// sign; ID is not among them, so a new row's ID value is not sent.
		/// </summary>
		public void AddParameter_Insert(SqlCommand commandInsert)
		{
			SqlParameterCollection parameters=commandInsert.Parameters;
						// SourceColumn is the ADO.NET link through which an adapter update copies
						// this column's value from each changed row into the parameter when the
						// command runs.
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
			parameters["@Remk"].SourceColumn="Remk";
						// NeedReceive makes this class's insert and update lists one parameter
						// longer than those of OperateCostChargeDALNew, which otherwise match them
						// name for name.
						parameters.Add(new SqlParameter("@NeedReceive",DbType.AnsiString));
			parameters["@NeedReceive"].SourceColumn="NeedReceive";
					}

		public void AddParameter_Update(SqlCommand commandUpdate)
		{
			SqlParameterCollection parameters=commandUpdate.Parameters;
						parameters.Add(new SqlParameter("@BillCode",DbType.AnsiString));
			parameters["@BillCode"].SourceColumn="BillCode";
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
						parameters.Add(new SqlParameter("@NeedReceive",DbType.AnsiString));
			parameters["@NeedReceive"].SourceColumn="NeedReceive";
					}

		/// <summary>
		/// Sends only the row's ID, so the delete procedure receives no other column of the removed
		/// row.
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
