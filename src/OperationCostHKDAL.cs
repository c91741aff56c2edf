/*
 * Writes the changed rows of a bill's main table through three stored procedures, one each for
 * inserted, updated and deleted rows, named in UpdateT_OperateCostMain. The IsAutonomy, trans and
 * conn members it sets come from its base, as does the AddCommandParam hook it overrides.
 * OperationCostHKBLL builds it with its own open transaction and connection. AddCommandParam
 * routes each operation kind to one of three parameter builders. Every parameter is bound to a
 * same-named DataTable column through SourceColumn, the mapping ADO.NET data adapters use to read
 * each changed row, so no values are set here.
 */
namespace Services.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using DBUtility;
    
    public class OperationCostHKDAL : CommonClass
    {
        /// <summary>
        /// Leaves IsAutonomy, the transaction and the connection at whatever the base class sets.
        /// </summary>
        public OperationCostHKDAL() { }
        /// <summary>
        /// OperationCostHKBLL passes false with its own transaction and connection, and the body
        /// stores them on the inherited members.
        /// </summary>
        public OperationCostHKDAL(Boolean IsAutonomy, SqlTransaction trans, SqlConnection conn) : base(IsAutonomy, trans, conn)
        { 
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        #region "增删改"
        /// <summary>
        /// Values of SqlCommandOptEnum other than Insert, Update and Delete match no case and add
        /// no parameters; UpdateT_OperateCostMain requests exactly those three kinds.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case SqlCommandOptEnum.Insert://增加
                    AddParameter_Insert(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Update://修改
                    AddParameter_Update(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Delete://删除
                    AddParameter_Delete(objSqlCommand);
                    break;
            }
        }

        #region 孛营熏-成本表头
        /// <summary>
        /// 孛营熏-成本表头
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public Boolean UpdateT_OperateCostMain(DataTable dt)
        {
            // Each InitSqlSPCommand call pairs a procedure with an operation kind, and the table
            // plus the three commands go to DALL.DBAdapterUpdate, whose Boolean is returned
            // unchanged. OperationCostHKBLL does not test this result; only an exception keeps it
            // from committing.
            Boolean b = DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_OperateCostMainHK_ADD", SqlCommandOptEnum.Insert)
                                       , this.InitSqlSPCommand("P_OperateCostMainHK_Update", SqlCommandOptEnum.Update)
                                       , this.InitSqlSPCommand("P_OperateCostMainHK_Delete", SqlCommandOptEnum.Delete));
            return b;
        }



        /// <summary>
        /// 添加修改参数
        /// </summary>
        /// <param name="commandInsert"></param>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // Each parameter is added and then looked up by name to set SourceColumn, so the name
            // in both lines must match; the column named must exist in the table handed to
            // UpdateT_OperateCostMain.
            SqlParameterCollection parm = commandInsert.Parameters;

			// BillCode is the same column OperationCostHKBLL reads from the first main row to
			// clear the bill's charge rows.
			parm.Add(new SqlParameter("@BillCode", DbType.AnsiString)); 
			parm["@BillCode"].SourceColumn = "BillCode"; 

			parm.Add(new SqlParameter("@Type", DbType.AnsiString)); 
			parm["@Type"].SourceColumn = "Type";

			parm.Add(new SqlParameter("@HappenSiteCode", DbType.AnsiString)); 
			parm["@HappenSiteCode"].SourceColumn = "HappenSiteCode";

			parm.Add(new SqlParameter("@HappenSite", DbType.AnsiString)); 
			parm["@HappenSite"].SourceColumn = "HappenSite"; 

			// SourceVersion is left at its default, Current, so each value sent is the row's
			// edited value, not the one first loaded.
			parm.Add(new SqlParameter("@HappenTime", DbType.DateTime)); 
			parm["@HappenTime"].SourceColumn = "HappenTime";

			parm.Add(new SqlParameter("@InOrOutStock", DbType.AnsiString)); 
			parm["@InOrOutStock"].SourceColumn = "InOrOutStock";

			parm.Add(new SqlParameter("@StockName", DbType.AnsiString)); 
			parm["@StockName"].SourceColumn = "StockName";

			parm.Add(new SqlParameter("@CiqType", DbType.AnsiString)); 
			parm["@CiqType"].SourceColumn = "CiqType"; 

			// PriceAccount, PriceCurrency, Rate and PriceAccountRMB are bound as four independent
			// columns; nothing here derives one from another, so the row must already carry all
			// four.
			parm.Add(new SqlParameter("@PriceAccount", DbType.Decimal)); 
			parm["@PriceAccount"].SourceColumn = "PriceAccount";

			parm.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString));  
			parm["@PriceCurrency"].SourceColumn = "PriceCurrency";

            parm.Add(new SqlParameter("@Rate", DbType.Decimal));
            parm["@Rate"].SourceColumn = "Rate"; 

			parm.Add(new SqlParameter("@PriceAccountRMB", DbType.Decimal)); 
			parm["@PriceAccountRMB"].SourceColumn = "PriceAccountRMB";

			parm.Add(new SqlParameter("@Remark", DbType.AnsiString)); 
			parm["@Remark"].SourceColumn = "Remark";

			// The recorder, modifier and auditor columns are bound for inserts as well, so the
			// insert procedure is given these columns too.
			parm.Add(new SqlParameter("@Recorder", DbType.AnsiString)); 
			parm["@Recorder"].SourceColumn = "Recorder";

			parm.Add(new SqlParameter("@RecordDate", DbType.DateTime)); 
			parm["@RecordDate"].SourceColumn = "RecordDate"; 

			parm.Add(new SqlParameter("@Modifier", DbType.AnsiString)); 
			parm["@Modifier"].SourceColumn = "Modifier";

			parm.Add(new SqlParameter("@ModifyDate", DbType.DateTime)); 
			parm["@ModifyDate"].SourceColumn = "ModifyDate"; 

			parm.Add(new SqlParameter("@Auditor", DbType.AnsiString)); 
			parm["@Auditor"].SourceColumn = "Auditor"; 

			parm.Add(new SqlParameter("@AuditingDate", DbType.DateTime)); 
			parm["@AuditingDate"].SourceColumn = "AuditingDate";

			parm.Add(new SqlParameter("@IsAuditing", DbType.AnsiString)); 
			parm["@IsAuditing"].SourceColumn = "IsAuditing"; 

			// The update list repeats this list name for name and in the same order, 22 parameters
			// each; a column added to one should also be added to the other.
			parm.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString)); 
			parm["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";

            parm.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            parm["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
        }

        /// <summary>
        /// 添加修改参数
        /// </summary>
        /// <param name="commandUpdate"></param>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            // Built the same way as the insert list; only the command it is attached to differs,
            // the one running P_OperateCostMainHK_Update for modified rows.
            SqlParameterCollection parm = commandUpdate.Parameters;

            // No separate parameter carries the row's original BillCode; the key is bound like
            // every other column, from the current version of the row.
            parm.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            parm["@BillCode"].SourceColumn = "BillCode";

            parm.Add(new SqlParameter("@Type", DbType.AnsiString));
            parm["@Type"].SourceColumn = "Type";

            parm.Add(new SqlParameter("@HappenSiteCode", DbType.AnsiString));
            parm["@HappenSiteCode"].SourceColumn = "HappenSiteCode";

            parm.Add(new SqlParameter("@HappenSite", DbType.AnsiString));
            parm["@HappenSite"].SourceColumn = "HappenSite";

            parm.Add(new SqlParameter("@HappenTime", DbType.DateTime));
            parm["@HappenTime"].SourceColumn = "HappenTime";

            parm.Add(new SqlParameter("@InOrOutStock", DbType.AnsiString));
            parm["@InOrOutStock"].SourceColumn = "InOrOutStock";

            parm.Add(new SqlParameter("@StockName", DbType.AnsiString));
            parm["@StockName"].SourceColumn = "StockName";

            parm.Add(new SqlParameter("@CiqType", DbType.AnsiString));
            parm["@CiqType"].SourceColumn = "CiqType";

            parm.Add(new SqlParameter("@PriceAccount", DbType.Decimal));
            parm["@PriceAccount"].SourceColumn = "PriceAccount";

            parm.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString));
            parm["@PriceCurrency"].SourceColumn = "PriceCurrency";

            parm.Add(new SqlParameter("@Rate", DbType.Decimal));
            parm["@Rate"].SourceColumn = "Rate";

            parm.Add(new SqlParameter("@PriceAccountRMB", DbType.Decimal));
            parm["@PriceAccountRMB"].SourceColumn = "PriceAccountRMB";

            parm.Add(new SqlParameter("@Remark", DbType.AnsiString));
            parm["@Remark"].SourceColumn = "Remark";

            parm.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            parm["@Recorder"].SourceColumn = "Recorder";

            parm.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            parm["@RecordDate"].SourceColumn = "RecordDate";

            parm.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            parm["@Modifier"].SourceColumn = "Modifier";

            parm.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            parm["@ModifyDate"].SourceColumn = "ModifyDate";

            parm.Add(new SqlParameter("@Auditor", DbType.AnsiString));
            parm["@Auditor"].SourceColumn = "Auditor";

            parm.Add(new SqlParameter("@AuditingDate", DbType.DateTime));
            parm["@AuditingDate"].SourceColumn = "AuditingDate";

            parm.Add(new SqlParameter("@IsAuditing", DbType.AnsiString));
            parm["@IsAuditing"].SourceColumn = "IsAuditing";

            parm.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            parm["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";

            parm.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            parm["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
        }

        /// <summary>
        /// 添加删除参数
        /// </summary>
        /// <param name="commandDelete"></param>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            // The delete command gets only the key, so P_OperateCostMainHK_Delete receives no
            // other column of the removed row.
            SqlParameterCollection parm = commandDelete.Parameters;

            parm.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            parm["@BillCode"].SourceColumn = "BillCode";
        }
         #endregion

        #endregion
    }
}
