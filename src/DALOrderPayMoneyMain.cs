/*
 * Writes a DataTable of order payment rows back to SQL Server through three stored procedures: one
 * to insert, one to update and one to delete. UpdateOrderPayMoneyMain asks the base class for one
 * command per procedure, each tagged with a SqlCommandOptEnum value, and hands the table and all
 * three commands to a SQLHelper. The AddCommandParam override picks the parameter set from that
 * value. Insert and update bind the same twenty-five columns in the same order, while delete binds
 * only ID. Every parameter is tied to a DataTable column through SourceColumn, which is how
 * ADO.NET adapters fill parameters from each row, so no parameter values are set in this class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references

namespace Services.DAL
{
    /// <summary>
    /// 数据访问类:DALOrderPayMoneyMain
    /// </summary>
    public class DALOrderPayMoneyMain:CommonClass
    {
        /// <summary>
        /// One helper per DAL instance, created with the object; every call to
        /// UpdateOrderPayMoneyMain goes through it.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();
        /// <summary>
        /// 派工单付款信息明细表 更新
        /// </summary>
        /// <param name="dt">传入DataTable</param>
        /// <returns>bool</returns>
        public bool UpdateOrderPayMoneyMain(DataTable dt)
        {
            // The commands are built anew on each call. Each is paired with the operation type
            // whose parameter set it needs, and the procedure names must match the server's
            // procedures as spelled here.
            SqlCommand sqlInsert = InitSqlSPCommand("P_Order_PayMoneyMain_ADD", SqlCommandOptEnum.Insert);
            SqlCommand sqlUpdate = InitSqlSPCommand("P_Order_PayMoneyMain_Update", SqlCommandOptEnum.Update);
            SqlCommand sqlDelete = InitSqlSPCommand("P_OrderPayMoneyMain_Delete", SqlCommandOptEnum.Delete);

            // Returns DBAdapterUpdate's bool unchanged. There is no try/catch here, so any
            // exception thrown by the helper reaches the caller.
            return DALL.DBAdapterUpdate(dt, sqlInsert, sqlUpdate, sqlDelete);
        }

        /// <summary>
        /// 按操作类型添加参数
        /// </summary>
        /// <param name="objSqlCommand">传入 SqlCommand</param>
        /// <param name="optType">操作类型</param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // The three cases match the operation types passed to InitSqlSPCommand above. Any
            // other enum value hits no case and leaves the command with no parameters.
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Delete:
                    // Delete sends only the key: one Guid parameter read from the ID column. The
                    // procedure can therefore use nothing but ID to find the row.
                    objSqlCommand.Parameters.Add(new SqlParameter("@ID", DbType.Guid)).SourceColumn = "ID";
                    break;
            }
        }

        /// <summary>
        /// DataTable INSERT 参数集合
        /// </summary>
        /// <param name="sqlComandInsert">传入 Insert SqlCommand</param>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            //调用存储过程[P_Order_PayMoneyMain_ADD] 参数
            #region 参数集合
            SqlParameterCollection sqlParams = sqlComandInsert.Parameters;

            // Each pair adds a parameter, then looks it up again by name to set SourceColumn. The
            // parameter name must match the procedure's, and the SourceColumn must match a
            // DataTable column; for example, @SuppCode reads column SuppCode. ID is typed Guid and
            // nothing here generates it, so inserted rows must already carry a Guid in ID.
            sqlParams.Add(new SqlParameter("@ID", DbType.Guid)); 
            sqlParams["@ID"].SourceColumn = "ID"; 

            // DbType.AnsiString is sent to SQL Server as varchar, unlike the Reason parameters
            // further down, which use DbType.String.
            sqlParams.Add(new SqlParameter("@SuppCode", DbType.AnsiString)); 
            sqlParams["@SuppCode"].SourceColumn = "SuppCode"; 
            
            sqlParams.Add(new SqlParameter("@SuppName", DbType.AnsiString));
            sqlParams["@SuppName"].SourceColumn = "SuppName"; 

            sqlParams.Add(new SqlParameter("@OrderCode", DbType.AnsiString)); 
            sqlParams["@OrderCode"].SourceColumn = "OrderCode"; 

            // HappenTime, AuditingDate, RecordDate and ModifyDate are all bound as
            // DbType.DateTime, so those columns must hold values convertible to DateTime or be
            // DBNull.
            sqlParams.Add(new SqlParameter("@HappenTime", DbType.DateTime)); 
            sqlParams["@HappenTime"].SourceColumn = "HappenTime"; 

            sqlParams.Add(new SqlParameter("@HappenSite", DbType.AnsiString)); 
            sqlParams["@HappenSite"].SourceColumn = "HappenSite"; 

            sqlParams.Add(new SqlParameter("@Remark", DbType.AnsiString)); 
            sqlParams["@Remark"].SourceColumn = "Remark"; 
         
            // IsAuditing is typed AnsiString, so the flag travels as text rather than as a boolean
            // or bit.
            sqlParams.Add(new SqlParameter("@IsAuditing", DbType.AnsiString));
            sqlParams["@IsAuditing"].SourceColumn = "IsAuditing";

            sqlParams.Add(new SqlParameter("@Auditor", DbType.AnsiString)); 
            sqlParams["@Auditor"].SourceColumn = "Auditor"; 

            sqlParams.Add(new SqlParameter("@AuditingDate", DbType.DateTime)); 
            sqlParams["@AuditingDate"].SourceColumn = "AuditingDate";
         
            sqlParams.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            sqlParams["@Recorder"].SourceColumn = "Recorder";

            sqlParams.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            sqlParams["@RecordDate"].SourceColumn = "RecordDate";
         
            sqlParams.Add(new SqlParameter("@Modifier", DbType.AnsiString)); 
            sqlParams["@Modifier"].SourceColumn = "Modifier"; 

            sqlParams.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            sqlParams["@ModifyDate"].SourceColumn = "ModifyDate"; 
                       
            sqlParams.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString)); 
            sqlParams["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
         
            sqlParams.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString)); 
            sqlParams["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";

            // The four amounts (PriceAccount, PriceCiq, PriceStation, PricePerson and PriceOther
            // give five Decimal fields in all, four of them with a paired Reason) are bound
            // without precision or scale, so SqlClient derives these from each value it sends.
            sqlParams.Add(new SqlParameter("@PriceAccount", DbType.Decimal)); //应付账款金额
            sqlParams["@PriceAccount"].SourceColumn = "PriceAccount"; //应付账款金额

            sqlParams.Add(new SqlParameter("@PriceCiq", DbType.Decimal)); //出入境
            sqlParams["@PriceCiq"].SourceColumn = "PriceCiq"; //出入境

            // Reason parameters use DbType.String, which SqlClient sends as nvarchar, so their
            // text goes as Unicode while the AnsiString fields above do not.
            sqlParams.Add(new SqlParameter("@PriceCiqReason", DbType.String)); //出入境原因
            sqlParams["@PriceCiqReason"].SourceColumn = "PriceCiqReason"; //出入境原因

            sqlParams.Add(new SqlParameter("@PriceStation", DbType.Decimal)); //站费
            sqlParams["@PriceStation"].SourceColumn = "PriceStation"; //站费

            sqlParams.Add(new SqlParameter("@PriceStationReason", DbType.String)); //站费原因
            sqlParams["@PriceStationReason"].SourceColumn = "PriceStationReason"; //站费原因

            sqlParams.Add(new SqlParameter("@PricePerson", DbType.Decimal)); //人身意外伤害
            sqlParams["@PricePerson"].SourceColumn = "PricePerson"; //人身意外伤害

            sqlParams.Add(new SqlParameter("@PricePersonReason", DbType.String)); //人身意外伤害原因
            sqlParams["@PricePersonReason"].SourceColumn = "PricePersonReason"; //人身意外伤害原因

            sqlParams.Add(new SqlParameter("@PriceOther", DbType.Decimal)); //其他费用
            sqlParams["@PriceOther"].SourceColumn = "PriceOther"; //其他费用

            sqlParams.Add(new SqlParameter("@PriceOtherReason", DbType.String)); //其他费用原因
            sqlParams["@PriceOtherReason"].SourceColumn = "PriceOtherReason"; //其他费用原因
            #endregion        
        }

        /// <summary>
        /// DataTable UPDATE 参数集合
        /// </summary>
        /// <param name="sqlCommandUpdate">传入 Update SqlCommand</param>
        public void AddParameter_Update(SqlCommand sqlCommandUpdate)
        {
            //调用存储过程[P_Order_PayMoneyMain_Update] 参数
            #region 参数集合
            SqlParameterCollection sqlParams = sqlCommandUpdate.Parameters;

            // The same twenty-five parameters as AddParameter_Insert, with identical names, types,
            // order and source columns. Each procedure receives only what its own list binds, so a
            // column change has to be made in both lists to reach both procedures.
            sqlParams.Add(new SqlParameter("@ID", DbType.Guid)); 
            sqlParams["@ID"].SourceColumn = "ID"; 

            sqlParams.Add(new SqlParameter("@SuppCode", DbType.AnsiString)); 
            sqlParams["@SuppCode"].SourceColumn = "SuppCode"; 
            
            sqlParams.Add(new SqlParameter("@SuppName", DbType.AnsiString));
            sqlParams["@SuppName"].SourceColumn = "SuppName"; 

            sqlParams.Add(new SqlParameter("@OrderCode", DbType.AnsiString)); 
            sqlParams["@OrderCode"].SourceColumn = "OrderCode"; 

            // The dates are DbType.DateTime here too. A row whose ModifyDate or AuditingDate is
            // DBNull passes a null to the update procedure instead of failing here.
            sqlParams.Add(new SqlParameter("@HappenTime", DbType.DateTime)); 
            sqlParams["@HappenTime"].SourceColumn = "HappenTime"; 

            sqlParams.Add(new SqlParameter("@HappenSite", DbType.AnsiString)); 
            sqlParams["@HappenSite"].SourceColumn = "HappenSite"; 

            sqlParams.Add(new SqlParameter("@Remark", DbType.AnsiString)); 
            sqlParams["@Remark"].SourceColumn = "Remark"; 
         
            // IsAuditing again goes as AnsiString text, matching the insert list, so both
            // procedures see the flag in the same form.
            sqlParams.Add(new SqlParameter("@IsAuditing", DbType.AnsiString));
            sqlParams["@IsAuditing"].SourceColumn = "IsAuditing";

            sqlParams.Add(new SqlParameter("@Auditor", DbType.AnsiString)); 
            sqlParams["@Auditor"].SourceColumn = "Auditor"; 

            sqlParams.Add(new SqlParameter("@AuditingDate", DbType.DateTime)); 
            sqlParams["@AuditingDate"].SourceColumn = "AuditingDate";
         
            sqlParams.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            sqlParams["@Recorder"].SourceColumn = "Recorder";

            sqlParams.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            sqlParams["@RecordDate"].SourceColumn = "RecordDate";
         
            sqlParams.Add(new SqlParameter("@Modifier", DbType.AnsiString)); 
            sqlParams["@Modifier"].SourceColumn = "Modifier"; 

            sqlParams.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            sqlParams["@ModifyDate"].SourceColumn = "ModifyDate"; 
                       
            sqlParams.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString)); 
            sqlParams["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
         
            sqlParams.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString)); 
            sqlParams["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";

            // The amount and Reason parameters mirror the insert list one for one: Decimal for the
            // five amounts and DbType.String for the four Reason texts.
            sqlParams.Add(new SqlParameter("@PriceAccount", DbType.Decimal)); //应付账款金额
            sqlParams["@PriceAccount"].SourceColumn = "PriceAccount"; //应付账款金额

            sqlParams.Add(new SqlParameter("@PriceCiq", DbType.Decimal)); //出入境
            sqlParams["@PriceCiq"].SourceColumn = "PriceCiq"; //出入境

            sqlParams.Add(new SqlParameter("@PriceCiqReason", DbType.String)); //出入境原因
            sqlParams["@PriceCiqReason"].SourceColumn = "PriceCiqReason"; //出入境原因

            sqlParams.Add(new SqlParameter("@PriceStation", DbType.Decimal)); //站费
            sqlParams["@PriceStation"].SourceColumn = "PriceStation"; //站费

            sqlParams.Add(new SqlParameter("@PriceStationReason", DbType.String)); //站费原因
            sqlParams["@PriceStationReason"].SourceColumn = "PriceStationReason"; //站费原因

            sqlParams.Add(new SqlParameter("@PricePerson", DbType.Decimal)); //人身意外伤害
            sqlParams["@PricePerson"].SourceColumn = "PricePerson"; //人身意外伤害

            sqlParams.Add(new SqlParameter("@PricePersonReason", DbType.String)); //人身意外伤害原因
            sqlParams["@PricePersonReason"].SourceColumn = "PricePersonReason"; //人身意外伤害原因

            // PriceOther and PriceOtherReason close the list. Any new fee column would be added
            // after them in both parameter methods, and as a matching parameter in both
            // procedures.
            sqlParams.Add(new SqlParameter("@PriceOther", DbType.Decimal)); //其他费用
            sqlParams["@PriceOther"].SourceColumn = "PriceOther"; //其他费用

            sqlParams.Add(new SqlParameter("@PriceOtherReason", DbType.String)); //其他费用原因
            sqlParams["@PriceOtherReason"].SourceColumn = "PriceOtherReason"; //其他费用原因
            #endregion
        }
    }
}
