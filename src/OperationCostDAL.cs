/*
 * Binds the operation-cost main DataTable to three stored procedures on the 2015 main table, one
 * each for insert, update and delete. UpdateT_OperateCostMain builds the three commands through
 * the inherited InitSqlSPCommand and passes them with the table to DALL.DBAdapterUpdate.
 * AddCommandParam, an override of the CommonClass member, chooses which parameter set a command of
 * a given operation type receives. Every parameter is declared without a value and linked by
 * SourceColumn to a column of the table. The constructor that takes a transaction and connection
 * lets the writes run inside a caller's transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
	/// <summary>
	/// 作业费用表
	/// </summary>
	public class OperationCostDAL : CommonClass
	{

		#region 构造函数

		/// <summary>
		/// Leaves IsAutonomy, trans and conn as the base class's parameterless constructor sets
		/// them.
		/// </summary>
		public OperationCostDAL()
		{
		}
		/// <summary>
		/// The three arguments go to the base constructor and are then assigned again to the
		/// inherited IsAutonomy, trans and conn members.
		/// </summary>
		public OperationCostDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
			: base(IsAutonomy, trans, conn)
		{
			this.IsAutonomy = IsAutonomy;
			this.trans = trans;
			this.conn = conn;
		}

		#endregion

		#region 通用方法




		/// <summary>
		/// 添加命令参数
		/// </summary>
		public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
		{
			// Operation types other than Insert, Update and Delete match no case, so such a
			// command gets no parameters from this method.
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


		#endregion



        /// <summary>
        /// 批量录入
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateT_OperateCostMain( DataTable dt )
        {
            // The three commands are built in insert, update, delete order from the 2015
            // main-table procedures; the result is whatever DALL.DBAdapterUpdate returns for the
            // whole table.
            return DALL.DBAdapterUpdate( dt,
                                         this.InitSqlSPCommand( "P_OperateCostMain2015_ADD", SqlCommandOptEnum.Insert ),
                                         this.InitSqlSPCommand( "P_OperateCostMain2015_Update", SqlCommandOptEnum.Update ),
                                         this.InitSqlSPCommand( "P_OperateCostMain2015_Delete", SqlCommandOptEnum.Delete ) );
        }

		#region 私有方法

		/// <summary>
		/// 添加[新增]命令参数
		/// </summary>
		public void AddParameter_Insert(SqlCommand commandInsert)
		{
				// Declares 22 parameters, one per main-table column; every name has to match a
				// parameter of P_OperateCostMain2015_ADD and every SourceColumn a column name in
				// the DataTable.
				SqlParameterCollection commandParams = commandInsert.Parameters;
				// Each line adds a parameter and then fetches it back by name to set SourceColumn,
				// which names the column a DataAdapter reads from each row it processes.
				commandParams.Add(new SqlParameter("@BillCode", DbType.AnsiString ));commandParams["@BillCode"].SourceColumn ="BillCode";
				commandParams.Add(new SqlParameter("@Type", DbType.AnsiString ));commandParams["@Type"].SourceColumn ="Type";
				commandParams.Add(new SqlParameter("@HappenSiteCode", DbType.AnsiString ));commandParams["@HappenSiteCode"].SourceColumn ="HappenSiteCode";
				commandParams.Add(new SqlParameter("@HappenSite", DbType.AnsiString ));commandParams["@HappenSite"].SourceColumn ="HappenSite";
				// Date columns such as HappenTime use DbType.DateTime, so the DataTable values
				// must be convertible to dates.
				commandParams.Add(new SqlParameter("@HappenTime", DbType.DateTime ));commandParams["@HappenTime"].SourceColumn ="HappenTime";
				commandParams.Add(new SqlParameter("@InOrOutStock", DbType.AnsiString ));commandParams["@InOrOutStock"].SourceColumn ="InOrOutStock";
				commandParams.Add(new SqlParameter("@StockName", DbType.AnsiString ));commandParams["@StockName"].SourceColumn ="StockName";
				commandParams.Add(new SqlParameter("@CiqType", DbType.AnsiString ));commandParams["@CiqType"].SourceColumn ="CiqType";
				// PriceAccount, Rate and PriceAccountRMB are sent as Decimal; each amount is read
				// from its own column and none is derived here.
				commandParams.Add(new SqlParameter("@PriceAccount", DbType.Decimal ));commandParams["@PriceAccount"].SourceColumn ="PriceAccount";
				commandParams.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString ));commandParams["@PriceCurrency"].SourceColumn ="PriceCurrency";
				commandParams.Add(new SqlParameter("@Rate", DbType.Decimal ));commandParams["@Rate"].SourceColumn ="Rate";
				commandParams.Add(new SqlParameter("@PriceAccountRMB", DbType.Decimal ));commandParams["@PriceAccountRMB"].SourceColumn ="PriceAccountRMB";
				// The remaining text fields, including Remark and the recorder, modifier and
				// auditor names, are AnsiString, which maps to non-Unicode varchar.
				commandParams.Add(new SqlParameter("@Remark", DbType.AnsiString ));commandParams["@Remark"].SourceColumn ="Remark";
				commandParams.Add(new SqlParameter("@Recorder", DbType.AnsiString ));commandParams["@Recorder"].SourceColumn ="Recorder";
				commandParams.Add(new SqlParameter("@RecordDate", DbType.DateTime ));commandParams["@RecordDate"].SourceColumn ="RecordDate";
				commandParams.Add(new SqlParameter("@Modifier", DbType.AnsiString ));commandParams["@Modifier"].SourceColumn ="Modifier";
				commandParams.Add(new SqlParameter("@ModifyDate", DbType.DateTime ));commandParams["@ModifyDate"].SourceColumn ="ModifyDate";
				commandParams.Add(new SqlParameter("@Auditor", DbType.AnsiString ));commandParams["@Auditor"].SourceColumn ="Auditor";
				commandParams.Add(new SqlParameter("@AuditingDate", DbType.DateTime ));commandParams["@AuditingDate"].SourceColumn ="AuditingDate";
				commandParams.Add(new SqlParameter("@IsAuditing", DbType.AnsiString ));commandParams["@IsAuditing"].SourceColumn ="IsAuditing";
				// Operation_Company_Code and Sys_Company_Code close the list and are taken from
				// each row like the other columns.
				commandParams.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString ));commandParams["@Operation_Company_Code"].SourceColumn ="Operation_Company_Code";
				commandParams.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString ));commandParams["@Sys_Company_Code"].SourceColumn ="Sys_Company_Code";
		}

		/// <summary>
		/// 添加[更新]命令参数
		/// </summary>
		public void AddParameter_Update(SqlCommand commandUpdate)
		{
				// Repeats the insert set exactly, with the same 22 names, types and order, against
				// P_OperateCostMain2015_Update; a column added to one method must be added to the
				// other as well.
				SqlParameterCollection commandParams = commandUpdate.Parameters;
				commandParams.Add(new SqlParameter("@BillCode", DbType.AnsiString ));commandParams["@BillCode"].SourceColumn ="BillCode";
				commandParams.Add(new SqlParameter("@Type", DbType.AnsiString ));commandParams["@Type"].SourceColumn ="Type";
				commandParams.Add(new SqlParameter("@HappenSiteCode", DbType.AnsiString ));commandParams["@HappenSiteCode"].SourceColumn ="HappenSiteCode";
				commandParams.Add(new SqlParameter("@HappenSite", DbType.AnsiString ));commandParams["@HappenSite"].SourceColumn ="HappenSite";
				commandParams.Add(new SqlParameter("@HappenTime", DbType.DateTime ));commandParams["@HappenTime"].SourceColumn ="HappenTime";
				commandParams.Add(new SqlParameter("@InOrOutStock", DbType.AnsiString ));commandParams["@InOrOutStock"].SourceColumn ="InOrOutStock";
				commandParams.Add(new SqlParameter("@StockName", DbType.AnsiString ));commandParams["@StockName"].SourceColumn ="StockName";
				commandParams.Add(new SqlParameter("@CiqType", DbType.AnsiString ));commandParams["@CiqType"].SourceColumn ="CiqType";
				commandParams.Add(new SqlParameter("@PriceAccount", DbType.Decimal ));commandParams["@PriceAccount"].SourceColumn ="PriceAccount";
				commandParams.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString ));commandParams["@PriceCurrency"].SourceColumn ="PriceCurrency";
				commandParams.Add(new SqlParameter("@Rate", DbType.Decimal ));commandParams["@Rate"].SourceColumn ="Rate";
				commandParams.Add(new SqlParameter("@PriceAccountRMB", DbType.Decimal ));commandParams["@PriceAccountRMB"].SourceColumn ="PriceAccountRMB";
				commandParams.Add(new SqlParameter("@Remark", DbType.AnsiString ));commandParams["@Remark"].SourceColumn ="Remark";
				commandParams.Add(new SqlParameter("@Recorder", DbType.AnsiString ));commandParams["@Recorder"].SourceColumn ="Recorder";
				commandParams.Add(new SqlParameter("@RecordDate", DbType.DateTime ));commandParams["@RecordDate"].SourceColumn ="RecordDate";
				commandParams.Add(new SqlParameter("@Modifier", DbType.AnsiString ));commandParams["@Modifier"].SourceColumn ="Modifier";
				commandParams.Add(new SqlParameter("@ModifyDate", DbType.DateTime ));commandParams["@ModifyDate"].SourceColumn ="ModifyDate";
				commandParams.Add(new SqlParameter("@Auditor", DbType.AnsiString ));commandParams["@Auditor"].SourceColumn ="Auditor";
				commandParams.Add(new SqlParameter("@AuditingDate", DbType.DateTime ));commandParams["@AuditingDate"].SourceColumn ="AuditingDate";
				commandParams.Add(new SqlParameter("@IsAuditing", DbType.AnsiString ));commandParams["@IsAuditing"].SourceColumn ="IsAuditing";
				commandParams.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString ));commandParams["@Operation_Company_Code"].SourceColumn ="Operation_Company_Code";
				commandParams.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString ));commandParams["@Sys_Company_Code"].SourceColumn ="Sys_Company_Code";
		}

		/// <summary>
		/// 添加[删除]命令参数
		/// </summary>
		public void AddParameter_Delete(SqlCommand commandDelete)
		{
				// Delete binds only BillCode, so P_OperateCostMain2015_Delete is given nothing but
				// the bill code of each deleted row.
				SqlParameterCollection commandParams = commandDelete.Parameters;
				commandParams.Add(new SqlParameter("@BillCode", DbType.AnsiString ));commandParams["@BillCode"].SourceColumn ="BillCode";
		}

		#endregion

	}
}
