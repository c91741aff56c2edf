/*
 * Reads and saves rows of T_OperateCostInBillMain. SelectT_OperateCostInBillMain joins the bill
 * header to T_OperateCostInBillOrder, T_attemperVehicleMain and T_orderDetails, filters the result
 * with a condition string from the caller and returns it as a DataSet.
 * UpdateT_OperateCostInBillMain writes a changed DataTable back through three stored procedures.
 * AddCommandParam fills the parameters of each procedure's command according to its operation
 * kind. Insert and update bind the same 36 columns through SourceColumn, and delete binds BillCode
 * alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace Services.DAL
{
    public class T_OperateCostInBillMainDAL : CommonClass
    {
        public T_OperateCostInBillMainDAL()
            : base() { }

        /// <summary>
        /// Passes the autonomy flag, transaction and connection to the base constructor, then
        /// stores them again on this instance's IsAutonomy, trans and conn members.
        /// </summary>
        public T_OperateCostInBillMainDAL(Boolean IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// Any operation kind other than Insert, Update or Delete matches no case and leaves the
        /// command with no parameters.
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

        public DataSet SelectT_OperateCostInBillMain(string strwhere)
        {
            // Because these are inner joins, a bill appears only if it has a
            // T_OperateCostInBillOrder row whose AttemperVehicleCode exists in
            // T_attemperVehicleMain and whose OrderCode exists in T_orderDetails. A bill with two
            // orders gives at least two rows, and distinct removes only rows that match in every
            // column of all four tables. strwhere follows "where 1=1" directly, so it must be
            // empty or start with a space and an operator, as in " and
            // T_OperateCostInBillMain.SuppCode='S1'". An empty string returns every joined row.
            string strSql = "select distinct * from T_OperateCostInBillMain inner join  T_OperateCostInBillOrder on  T_OperateCostInBillMain.BillCode=T_OperateCostInBillOrder.BillCode " +
                            "inner join T_attemperVehicleMain on T_attemperVehicleMain.AttemperVehicleCode=T_OperateCostInBillOrder.AttemperVehicleCode   " +
                            "inner join T_orderDetails  on T_OperateCostInBillOrder.OrderCode=T_orderDetails.OrderCode where 1=1"+strwhere+" ";
            return DALL.ExecuteDataSet(strSql,"T_OperateCostInBillMain");
        }

        public bool UpdateT_OperateCostInBillMain(DataTable dt)
        {
            // The three procedure names pair with the three operation kinds, so ADD gets the
            // insert set, Update gets the update set and Delete gets only BillCode. The update set
            // has no key column besides BillCode.
            return DALL.DBAdapterUpdate(dt,
                this.InitSqlSPCommand("P_OperateCostInBillMain_ADD", SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_OperateCostInBillMain_Update", SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("P_OperateCostInBillMain_Delete", SqlCommandOptEnum.Delete)
                );
        }

        /// <summary>
        /// Each name must match a parameter of P_OperateCostInBillMain_ADD, and each SourceColumn
        /// must match a column of the saved table. ADO.NET reads each value from that column of the
        /// row being inserted.
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection sqlPc = commandInsert.Parameters;
            sqlPc.Add(new SqlParameter("@BillCode", System.Data.DbType.AnsiString));
            sqlPc["@BillCode"].SourceColumn = "BillCode";

            sqlPc.Add(new SqlParameter("@SuppCode", System.Data.DbType.AnsiString));
            sqlPc["@SuppCode"].SourceColumn = "SuppCode";

            sqlPc.Add(new SqlParameter("@SuppName", System.Data.DbType.AnsiString));
            sqlPc["@SuppName"].SourceColumn = "SuppName";

            sqlPc.Add(new SqlParameter("@HappenSite", System.Data.DbType.AnsiString));
            sqlPc["@HappenSite"].SourceColumn = "HappenSite";

            // HappenTime, RecordDate, ModifyDate and AuditingDate are the date values sent with
            // the bill.
            sqlPc.Add(new SqlParameter("@HappenTime", System.Data.DbType.DateTime));
            sqlPc["@HappenTime"].SourceColumn = "HappenTime";

            sqlPc.Add(new SqlParameter("@CancelAfterVerificationCode", System.Data.DbType.AnsiString));
            sqlPc["@CancelAfterVerificationCode"].SourceColumn = "CancelAfterVerificationCode";

            sqlPc.Add(new SqlParameter("@ExpenseAccount", System.Data.DbType.AnsiString));
            sqlPc["@ExpenseAccount"].SourceColumn = "ExpenseAccount";

            sqlPc.Add(new SqlParameter("@InOrOutStock", System.Data.DbType.AnsiString));
            sqlPc["@InOrOutStock"].SourceColumn = "InOrOutStock";

            sqlPc.Add(new SqlParameter("@StockName", System.Data.DbType.AnsiString));
            sqlPc["@StockName"].SourceColumn = "StockName";

            sqlPc.Add(new SqlParameter("@PriceAccount", System.Data.DbType.Decimal));
            sqlPc["@PriceAccount"].SourceColumn = "PriceAccount";

            // PriceCiq, PriceStation, PricePerson and PriceOther each come with a matching Reason
            // parameter. Adding another charge means adding both a price binding and a reason
            // binding here and in AddParameter_Update.
            sqlPc.Add(new SqlParameter("@PriceCiq", System.Data.DbType.Decimal));
            sqlPc["@PriceCiq"].SourceColumn = "PriceCiq";

            sqlPc.Add(new SqlParameter("@PriceCiqReason", System.Data.DbType.AnsiString));
            sqlPc["@PriceCiqReason"].SourceColumn = "PriceCiqReason";

            sqlPc.Add(new SqlParameter("@PriceStation", System.Data.DbType.Decimal));
            sqlPc["@PriceStation"].SourceColumn = "PriceStation";

            sqlPc.Add(new SqlParameter("@PriceStationReason", System.Data.DbType.String));
            sqlPc["@PriceStationReason"].SourceColumn = "PriceStationReason";

            sqlPc.Add(new SqlParameter("@PricePerson", System.Data.DbType.Decimal));
            sqlPc["@PricePerson"].SourceColumn = "PricePerson";

            sqlPc.Add(new SqlParameter("@PricePersonReason", System.Data.DbType.AnsiString));
            sqlPc["@PricePersonReason"].SourceColumn = "PricePersonReason";

            sqlPc.Add(new SqlParameter("@PriceOther", System.Data.DbType.Decimal));
            sqlPc["@PriceOther"].SourceColumn = "PriceOther";

            sqlPc.Add(new SqlParameter("@PriceOtherReason", System.Data.DbType.AnsiString));
            sqlPc["@PriceOtherReason"].SourceColumn = "PriceOtherReason";

            sqlPc.Add(new SqlParameter("@Remark", System.Data.DbType.AnsiString));
            sqlPc["@Remark"].SourceColumn = "Remark";

            // Recorder, RecordDate, Modifier, ModifyDate, Auditor, AuditingDate and IsAuditing are
            // all read from the row as it is. Nothing here fills them in, so the caller sets them
            // before the update.
            sqlPc.Add(new SqlParameter("@Recorder", System.Data.DbType.AnsiString));
            sqlPc["@Recorder"].SourceColumn = "Recorder";

            sqlPc.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            sqlPc["@RecordDate"].SourceColumn = "RecordDate";

            sqlPc.Add(new SqlParameter("@Modifier", System.Data.DbType.AnsiString));
            sqlPc["@Modifier"].SourceColumn = "Modifier";

            sqlPc.Add(new SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            sqlPc["@ModifyDate"].SourceColumn = "ModifyDate";

            sqlPc.Add(new SqlParameter("@Auditor", System.Data.DbType.AnsiString));
            sqlPc["@Auditor"].SourceColumn = "Auditor";

            sqlPc.Add(new SqlParameter("@AuditingDate", System.Data.DbType.DateTime));
            sqlPc["@AuditingDate"].SourceColumn = "AuditingDate";

            sqlPc.Add(new SqlParameter("@IsAuditing", System.Data.DbType.String));
            sqlPc["@IsAuditing"].SourceColumn = "IsAuditing";

            // Two company codes are sent, each read from its own column.
            sqlPc.Add(new SqlParameter("@Operation_Company_Code", System.Data.DbType.AnsiString));
            sqlPc["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";


            sqlPc.Add(new SqlParameter("@Sys_Company_Code", System.Data.DbType.AnsiString));
            sqlPc["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";

            //币种
            sqlPc.Add(new SqlParameter("@PriceCurrency", System.Data.DbType.AnsiString));
            sqlPc["@PriceCurrency"].SourceColumn = "PriceCurrency";

            // PriceCurrency, Rate and PriceAccountRMB are each read from the row on their own.
            // Nothing here computes PriceAccountRMB from PriceAccount and Rate, so the table must
            // already hold a consistent value.
            sqlPc.Add(new SqlParameter("@Rate", System.Data.DbType.AnsiString));
            sqlPc["@Rate"].SourceColumn = "Rate";

            //支出金额(人民币)
            sqlPc.Add(new SqlParameter("@PriceAccountRMB", System.Data.DbType.AnsiString));
            sqlPc["@PriceAccountRMB"].SourceColumn = "PriceAccountRMB";

            //费用类型
            sqlPc.Add(new SqlParameter("@Type", System.Data.DbType.AnsiString));
            sqlPc["@Type"].SourceColumn = "Type";

            // In the insert set HappenSiteCode comes after Type, while in the update set it comes
            // after Sys_Company_Code. Apart from this order, the two sets have the same names.
            sqlPc.Add(new SqlParameter("@HappenSiteCode", System.Data.DbType.AnsiString));
            sqlPc["@HappenSiteCode"].SourceColumn = "HappenSiteCode";
            
            // TradeModel, CiqModel and CiqType are the last three parameters in both the insert
            // set and the update set.
            sqlPc.Add(new SqlParameter("@TradeModel", System.Data.DbType.AnsiString));
            sqlPc["@TradeModel"].SourceColumn = "TradeModel";

            sqlPc.Add(new SqlParameter("@CiqModel", System.Data.DbType.AnsiString));
            sqlPc["@CiqModel"].SourceColumn = "CiqModel";

            sqlPc.Add(new SqlParameter("@CiqType", System.Data.DbType.AnsiString));
            sqlPc["@CiqType"].SourceColumn = "CiqType";
        }

        /// <summary>
        /// Binds the same 36 parameters as AddParameter_Insert, BillCode included. A change to the
        /// column set has to be made in both methods to keep insert and update in step.
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection sqlPc = commandUpdate.Parameters;
            // BillCode is bound from the row's own column, the same way as on insert and delete.
            sqlPc.Add(new SqlParameter("@BillCode", System.Data.DbType.AnsiString));
            sqlPc["@BillCode"].SourceColumn = "BillCode";

            sqlPc.Add(new SqlParameter("@SuppCode", System.Data.DbType.AnsiString));
            sqlPc["@SuppCode"].SourceColumn = "SuppCode";

            sqlPc.Add(new SqlParameter("@SuppName", System.Data.DbType.AnsiString));
            sqlPc["@SuppName"].SourceColumn = "SuppName";

            sqlPc.Add(new SqlParameter("@HappenSite", System.Data.DbType.AnsiString));
            sqlPc["@HappenSite"].SourceColumn = "HappenSite";

            sqlPc.Add(new SqlParameter("@HappenTime", System.Data.DbType.DateTime));
            sqlPc["@HappenTime"].SourceColumn = "HappenTime";

            sqlPc.Add(new SqlParameter("@CancelAfterVerificationCode", System.Data.DbType.AnsiString));
            sqlPc["@CancelAfterVerificationCode"].SourceColumn = "CancelAfterVerificationCode";

            sqlPc.Add(new SqlParameter("@ExpenseAccount", System.Data.DbType.AnsiString));
            sqlPc["@ExpenseAccount"].SourceColumn = "ExpenseAccount";

            sqlPc.Add(new SqlParameter("@InOrOutStock", System.Data.DbType.AnsiString));
            sqlPc["@InOrOutStock"].SourceColumn = "InOrOutStock";

            sqlPc.Add(new SqlParameter("@StockName", System.Data.DbType.AnsiString));
            sqlPc["@StockName"].SourceColumn = "StockName";

            sqlPc.Add(new SqlParameter("@PriceAccount", System.Data.DbType.Decimal));
            sqlPc["@PriceAccount"].SourceColumn = "PriceAccount";

            sqlPc.Add(new SqlParameter("@PriceCiq", System.Data.DbType.Decimal));
            sqlPc["@PriceCiq"].SourceColumn = "PriceCiq";

            sqlPc.Add(new SqlParameter("@PriceCiqReason", System.Data.DbType.AnsiString));
            sqlPc["@PriceCiqReason"].SourceColumn = "PriceCiqReason";

            sqlPc.Add(new SqlParameter("@PriceStation", System.Data.DbType.Decimal));
            sqlPc["@PriceStation"].SourceColumn = "PriceStation";

            sqlPc.Add(new SqlParameter("@PriceStationReason", System.Data.DbType.String));
            sqlPc["@PriceStationReason"].SourceColumn = "PriceStationReason";

            sqlPc.Add(new SqlParameter("@PricePerson", System.Data.DbType.Decimal));
            sqlPc["@PricePerson"].SourceColumn = "PricePerson";

            sqlPc.Add(new SqlParameter("@PricePersonReason", System.Data.DbType.AnsiString));
            sqlPc["@PricePersonReason"].SourceColumn = "PricePersonReason";

            sqlPc.Add(new SqlParameter("@PriceOther", System.Data.DbType.Decimal));
            sqlPc["@PriceOther"].SourceColumn = "PriceOther";

            sqlPc.Add(new SqlParameter("@PriceOtherReason", System.Data.DbType.AnsiString));
            sqlPc["@PriceOtherReason"].SourceColumn = "PriceOtherReason";

            sqlPc.Add(new SqlParameter("@Remark", System.Data.DbType.AnsiString));
            sqlPc["@Remark"].SourceColumn = "Remark";

            sqlPc.Add(new SqlParameter("@Recorder", System.Data.DbType.AnsiString));
            sqlPc["@Recorder"].SourceColumn = "Recorder";

            sqlPc.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            sqlPc["@RecordDate"].SourceColumn = "RecordDate";

            sqlPc.Add(new SqlParameter("@Modifier", System.Data.DbType.AnsiString));
            sqlPc["@Modifier"].SourceColumn = "Modifier";

            sqlPc.Add(new SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            sqlPc["@ModifyDate"].SourceColumn = "ModifyDate";

            sqlPc.Add(new SqlParameter("@Auditor", System.Data.DbType.AnsiString));
            sqlPc["@Auditor"].SourceColumn = "Auditor";

            sqlPc.Add(new SqlParameter("@AuditingDate", System.Data.DbType.DateTime));
            sqlPc["@AuditingDate"].SourceColumn = "AuditingDate";

            sqlPc.Add(new SqlParameter("@IsAuditing", System.Data.DbType.String));
            sqlPc["@IsAuditing"].SourceColumn = "IsAuditing";

            sqlPc.Add(new SqlParameter("@Operation_Company_Code", System.Data.DbType.AnsiString));
            sqlPc["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";


            sqlPc.Add(new SqlParameter("@Sys_Company_Code", System.Data.DbType.AnsiString));
            sqlPc["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";

            sqlPc.Add(new SqlParameter("@HappenSiteCode", System.Data.DbType.AnsiString));
            sqlPc["@HappenSiteCode"].SourceColumn = "HappenSiteCode";

            //币种
            sqlPc.Add(new SqlParameter("@PriceCurrency", System.Data.DbType.AnsiString));
            sqlPc["@PriceCurrency"].SourceColumn = "PriceCurrency";

            // As on insert, Rate and PriceAccountRMB are sent as stored in the row, with nothing
            // recomputed here.
            sqlPc.Add(new SqlParameter("@Rate", System.Data.DbType.AnsiString));
            sqlPc["@Rate"].SourceColumn = "Rate";

            //支出金额(人民币)
            sqlPc.Add(new SqlParameter("@PriceAccountRMB", System.Data.DbType.AnsiString));
            sqlPc["@PriceAccountRMB"].SourceColumn = "PriceAccountRMB";

            //费用类型
            sqlPc.Add(new SqlParameter("@Type", System.Data.DbType.AnsiString));
            sqlPc["@Type"].SourceColumn = "Type";

            sqlPc.Add(new SqlParameter("@TradeModel", System.Data.DbType.AnsiString));
            sqlPc["@TradeModel"].SourceColumn = "TradeModel";

            sqlPc.Add(new SqlParameter("@CiqModel", System.Data.DbType.AnsiString));
            sqlPc["@CiqModel"].SourceColumn = "CiqModel";
            
            sqlPc.Add(new SqlParameter("@CiqType", System.Data.DbType.AnsiString));
            sqlPc["@CiqType"].SourceColumn = "CiqType";
        }

        /// <summary>
        /// Delete needs only BillCode. No other column of a deleted row is sent to the procedure.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection sqlPc = commandDelete.Parameters;
            sqlPc.Add(new SqlParameter("@BillCode", System.Data.DbType.AnsiString));
            sqlPc["@BillCode"].SourceColumn = "BillCode";

        }
    }
}
