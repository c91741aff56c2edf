/*
 * Maps the operation-cost main table to three stored procedures. An insert, an update and a delete
 * command are each built with typed parameters bound to DataTable columns, and
 * UpdateT_OperateCostMain hands all three to DALL.DBAdapterUpdate with the table. The overridden
 * AddCommandParam hook chooses which parameter set each command receives. The transaction-taking
 * constructor lets the caller run this inside its own transaction alongside other DAL writes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DBUtility;
using Services.PUBLIC;
using Services.MODEL;

namespace Services.DAL
{
    /// <summary>
    /// Relies on CommonClass for InitSqlSPCommand and for the IsAutonomy, trans and conn fields
    /// that it fills in.
    /// </summary>
    public class OperationCostCollectDAL : CommonClass
    {
        public OperationCostCollectDAL()
            : base()
        {
        }
        /// <summary>
        /// Passes the caller's transaction and connection both to the base constructor and into the
        /// inherited fields. Callers pass false with an open transaction so the writes join that
        /// transaction.
        /// </summary>
        public OperationCostCollectDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }
        /// <summary>
        /// Dispatches by operation type to the matching builder. Any other enum value adds no
        /// parameters.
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
        /// 操作导入成本主表－－更新，不包括费用子表
        /// </summary>
        public bool UpdateT_OperateCostMain(DataTable dt)
        {
            // Each command calls a procedure by name. When the adapter runs them, every
            // parameter's value comes from the row column named in its SourceColumn. The bool
            // result is whatever DBAdapterUpdate returns; the BLL caller does not check it.
            return DALL.DBAdapterUpdate(dt,
                        this.InitSqlSPCommand("P_OperateCostMainCollect_ADD", SqlCommandOptEnum.Insert),
                          this.InitSqlSPCommand("P_OperateCostMainCollect_Update", SqlCommandOptEnum.Update),
                            this.InitSqlSPCommand("P_OperateCostMainCollect_Delete", SqlCommandOptEnum.Delete));
        }

        #region 各种命令参数
        /// <summary>
        /// Adds 22 parameters covering every column of the main row. Names must match those
        /// declared by P_OperateCostMainCollect_ADD, and each SourceColumn must name a column of
        /// the table passed in.
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection Parameters = commandInsert.Parameters;

            // BillCode is the bill key. It is sent as AnsiString, which maps to varchar.
            Parameters.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            Parameters["@BillCode"].SourceColumn = "BillCode";

            Parameters.Add(new SqlParameter("@Type", DbType.AnsiString));
            Parameters["@Type"].SourceColumn = "Type";

            Parameters.Add(new SqlParameter("@HappenSiteCode", DbType.AnsiString));
            Parameters["@HappenSiteCode"].SourceColumn = "HappenSiteCode";

            Parameters.Add(new SqlParameter("@HappenSite", DbType.AnsiString));
            Parameters["@HappenSite"].SourceColumn = "HappenSite";

            // Typed as DateTime, so the column's value is passed as a date rather than text.
            Parameters.Add(new SqlParameter("@HappenTime", DbType.DateTime));
            Parameters["@HappenTime"].SourceColumn = "HappenTime";

            Parameters.Add(new SqlParameter("@InOrOutStock", DbType.AnsiString));
            Parameters["@InOrOutStock"].SourceColumn = "InOrOutStock";

            Parameters.Add(new SqlParameter("@StockName", DbType.AnsiString));
            Parameters["@StockName"].SourceColumn = "StockName";

            Parameters.Add(new SqlParameter("@CiqType", DbType.AnsiString));
            Parameters["@CiqType"].SourceColumn = "CiqType";

            // Amount fields are sent as Decimal with no scale or precision set on the parameter.
            Parameters.Add(new SqlParameter("@PriceAccount", DbType.Decimal));
            Parameters["@PriceAccount"].SourceColumn = "PriceAccount";

            Parameters.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString));
            Parameters["@PriceCurrency"].SourceColumn = "PriceCurrency";

            Parameters.Add(new SqlParameter("@Rate", DbType.Decimal));
            Parameters["@Rate"].SourceColumn = "Rate";

            // Taken straight from the row; nothing here derives it from PriceAccount and Rate.
            Parameters.Add(new SqlParameter("@PriceAccountRMB", DbType.Decimal));
            Parameters["@PriceAccountRMB"].SourceColumn = "PriceAccountRMB";

            Parameters.Add(new SqlParameter("@Remark", DbType.AnsiString));
            Parameters["@Remark"].SourceColumn = "Remark";

            // The audit-trail columns (recorder, modifier, auditor and their dates) are written
            // from whatever the row holds; no value is generated here.
            Parameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            Parameters["@Recorder"].SourceColumn = "Recorder";

            Parameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            Parameters["@RecordDate"].SourceColumn = "RecordDate";

            Parameters.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            Parameters["@Modifier"].SourceColumn = "Modifier";

            Parameters.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            Parameters["@ModifyDate"].SourceColumn = "ModifyDate";

            Parameters.Add(new SqlParameter("@Auditor", DbType.AnsiString));
            Parameters["@Auditor"].SourceColumn = "Auditor";

            Parameters.Add(new SqlParameter("@AuditingDate", DbType.DateTime));
            Parameters["@AuditingDate"].SourceColumn = "AuditingDate";

            // IsAuditing is sent as AnsiString text, not as a bit.
            Parameters.Add(new SqlParameter("@IsAuditing", DbType.AnsiString));
            Parameters["@IsAuditing"].SourceColumn = "IsAuditing";

            // Both company-code columns are passed through unchanged from the row.
            Parameters.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            Parameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";

            Parameters.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            Parameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
        }
        /// <summary>
        /// Builds the same 22 parameters, in the same order and with the same types, as the insert
        /// builder. P_OperateCostMainCollect_Update therefore receives the whole row, not only the
        /// changed fields.
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection Parameters = commandUpdate.Parameters;

            Parameters.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            Parameters["@BillCode"].SourceColumn = "BillCode";

            Parameters.Add(new SqlParameter("@Type", DbType.AnsiString));
            Parameters["@Type"].SourceColumn = "Type";

            Parameters.Add(new SqlParameter("@HappenSiteCode", DbType.AnsiString));
            Parameters["@HappenSiteCode"].SourceColumn = "HappenSiteCode";

            Parameters.Add(new SqlParameter("@HappenSite", DbType.AnsiString));
            Parameters["@HappenSite"].SourceColumn = "HappenSite";

            // Typed as DateTime here as well, matching the insert parameter.
            Parameters.Add(new SqlParameter("@HappenTime", DbType.DateTime));
            Parameters["@HappenTime"].SourceColumn = "HappenTime";

            Parameters.Add(new SqlParameter("@InOrOutStock", DbType.AnsiString));
            Parameters["@InOrOutStock"].SourceColumn = "InOrOutStock";

            Parameters.Add(new SqlParameter("@StockName", DbType.AnsiString));
            Parameters["@StockName"].SourceColumn = "StockName";

            Parameters.Add(new SqlParameter("@CiqType", DbType.AnsiString));
            Parameters["@CiqType"].SourceColumn = "CiqType";

            // Decimal again, so updates and inserts send the same numeric type.
            Parameters.Add(new SqlParameter("@PriceAccount", DbType.Decimal));
            Parameters["@PriceAccount"].SourceColumn = "PriceAccount";

            Parameters.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString));
            Parameters["@PriceCurrency"].SourceColumn = "PriceCurrency";

            Parameters.Add(new SqlParameter("@Rate", DbType.Decimal));
            Parameters["@Rate"].SourceColumn = "Rate";

            Parameters.Add(new SqlParameter("@PriceAccountRMB", DbType.Decimal));
            Parameters["@PriceAccountRMB"].SourceColumn = "PriceAccountRMB";

            Parameters.Add(new SqlParameter("@Remark", DbType.AnsiString));
            Parameters["@Remark"].SourceColumn = "Remark";

            Parameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            Parameters["@Recorder"].SourceColumn = "Recorder";

            Parameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            Parameters["@RecordDate"].SourceColumn = "RecordDate";

            Parameters.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            Parameters["@Modifier"].SourceColumn = "Modifier";

            Parameters.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            Parameters["@ModifyDate"].SourceColumn = "ModifyDate";

            Parameters.Add(new SqlParameter("@Auditor", DbType.AnsiString));
            Parameters["@Auditor"].SourceColumn = "Auditor";

            Parameters.Add(new SqlParameter("@AuditingDate", DbType.DateTime));
            Parameters["@AuditingDate"].SourceColumn = "AuditingDate";

            Parameters.Add(new SqlParameter("@IsAuditing", DbType.AnsiString));
            Parameters["@IsAuditing"].SourceColumn = "IsAuditing";

            Parameters.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            Parameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";

            Parameters.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            Parameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
        }
        /// <summary>
        /// A delete needs only the key, so just BillCode is bound.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection Parameters = commandDelete.Parameters;

            // Its SourceColumn is BillCode, the same column that keys the insert and update.
            Parameters.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            Parameters["@BillCode"].SourceColumn = "BillCode";
        }
        #endregion
    }
}
