/*
 * Saves the changes in a DataTable to SQL Server through three stored procedures: one for inserted
 * rows, one for updated rows and one for deleted rows. UpdatereportTranffic_Main_ADD builds the
 * three commands with the inherited InitSqlSPCommand, tagging each with a SqlCommandOptEnum value.
 * It then passes them, with the table, to DBAdapterUpdate on the SQLHelper held in DALL.
 * AddCommandParam switches on that same enum value to fill a command's parameter list. Insert and
 * update each get 74 column-bound parameters, while delete gets only OrderCode. Every parameter is
 * tied to a table column through SourceColumn, so the table's column names and the procedures'
 * parameter names must match these strings exactly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// Inherits CommonClass and supplies the parameter lists for the three stored-procedure
    /// commands through the AddCommandParam override. Its only field of its own is DALL.
    /// </summary>
    public class DALreportTranffic_Main_ADD : CommonClass
    {
        /// <summary>
        /// Called once for each command kind when it is built. Delete gets only the key OrderCode;
        /// any kind not listed falls through with no parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Each branch only appends to objSqlCommand.Parameters. The procedure name passed to
            // InitSqlSPCommand and the rest of the command are left as they arrive.
            switch (optType)
            {
                // For an inserted row, a DataAdapter fills every parameter from the row's current
                // values. A new row whose OrderDate is DBNull therefore sends DBNull for
                // @OrderDate.
                case SqlCommandOptEnum.Insert://加入insert语句参数
                    AddParameter_Insert(objSqlCommand);
                    break;
                // SourceVersion is left at its default of Current on every update parameter, and
                // an update statement reads that version. So a row whose OrderCode was changed
                // from A1 to A2 reaches the procedure with @OrderCode set to A2, not A1.
                case SqlCommandOptEnum.Update://加入update语句参数
                    AddParameter_Update(objSqlCommand);
                    break;
                // The delete command carries no BusinessCode and none of the other 72 columns, so
                // the delete procedure only ever sees the key.
                case SqlCommandOptEnum.Delete:
                    // Add returns the parameter it added, which lets SourceColumn be set in the
                    // same statement. For a deleted row, a DataAdapter reads the original version,
                    // so a row loaded with OrderCode A1 and then deleted sends A1.
                    objSqlCommand.Parameters.Add(new SqlParameter("@OrderCode", DbType.AnsiString)).SourceColumn = "OrderCode";
                    break;
            }
        }

        /// <summary>
        /// Created by the field initializer once per DAL instance and reused by every call to
        /// UpdatereportTranffic_Main_ADD on that instance.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();
        /// <summary>
        /// 更新SqlServer的一个DataTable中数据到数据库中
        /// </summary>
        public bool UpdatereportTranffic_Main_ADD(DataTable dt)
        {
            // The arguments are evaluated left to right, so the insert, update and delete commands
            // are built in that order before DBAdapterUpdate runs. All three are built even when
            // the table holds no changed rows. Each procedure name is a literal paired with the
            // enum value that AddCommandParam switches on. Swapping a name or an enum value
            // therefore changes which parameter list a procedure receives. The bool is returned
            // exactly as DBAdapterUpdate gives it.
            return DALL.DBAdapterUpdate
                (
                    dt,
                    InitSqlSPCommand(@"P_reportTranffic_Main_ADD_new", SqlCommandOptEnum.Insert),
                    InitSqlSPCommand(@"P_reportTranffic_Main_Update", SqlCommandOptEnum.Update),
                    InitSqlSPCommand(@"P_reportTranffic_Main_Delete", SqlCommandOptEnum.Delete)
                 );
        }

        public void AddParameter_Insert(SqlCommand commandInsert)
        {

            // Local alias for the command's own collection, so every Add below lands directly on
            // commandInsert.
            SqlParameterCollection commandInsertParam = commandInsert.Parameters;
            // OrderCode is the one column shared by this list, the update list and the delete
            // branch. Renaming it means changing all three, plus the table and the procedures.
            commandInsertParam.Add(new SqlParameter(@"@BusinessCode", DbType.AnsiString));
            commandInsertParam[@"@BusinessCode"].SourceColumn = @"BusinessCode";
            commandInsertParam.Add(new SqlParameter(@"@OrderCode", DbType.AnsiString));
            commandInsertParam[@"@OrderCode"].SourceColumn = @"OrderCode";
            // SourceColumn is how a DataAdapter finds each value in a row: it looks the column up
            // by this exact name for every row it sends.
            commandInsertParam.Add(new SqlParameter(@"@OrderDate", DbType.DateTime));
            commandInsertParam[@"@OrderDate"].SourceColumn = @"OrderDate";
            commandInsertParam.Add(new SqlParameter(@"@ProductOrder", DbType.AnsiString));
            commandInsertParam[@"@ProductOrder"].SourceColumn = @"ProductOrder";
            // Nine shipper columns, from code through post code. The nine consignee columns that
            // follow use the same field names in the same order.
            commandInsertParam.Add(new SqlParameter(@"@ShipperCode", DbType.AnsiString));
            commandInsertParam[@"@ShipperCode"].SourceColumn = @"ShipperCode";
            commandInsertParam.Add(new SqlParameter(@"@ShipperName", DbType.AnsiString));
            commandInsertParam[@"@ShipperName"].SourceColumn = @"ShipperName";
            commandInsertParam.Add(new SqlParameter(@"@ShipperLinkman", DbType.AnsiString));
            commandInsertParam[@"@ShipperLinkman"].SourceColumn = @"ShipperLinkman";
            commandInsertParam.Add(new SqlParameter(@"@ShipperPhone", DbType.AnsiString));
            commandInsertParam[@"@ShipperPhone"].SourceColumn = @"ShipperPhone";
            commandInsertParam.Add(new SqlParameter(@"@ShipperCity", DbType.AnsiString));
            commandInsertParam[@"@ShipperCity"].SourceColumn = @"ShipperCity";
            commandInsertParam.Add(new SqlParameter(@"@ShipperState", DbType.AnsiString));
            commandInsertParam[@"@ShipperState"].SourceColumn = @"ShipperState";
            commandInsertParam.Add(new SqlParameter(@"@ShipperCountry", DbType.AnsiString));
            commandInsertParam[@"@ShipperCountry"].SourceColumn = @"ShipperCountry";
            commandInsertParam.Add(new SqlParameter(@"@ShipperAddress", DbType.AnsiString));
            commandInsertParam[@"@ShipperAddress"].SourceColumn = @"ShipperAddress";
            commandInsertParam.Add(new SqlParameter(@"@ShipperPostCode", DbType.AnsiString));
            commandInsertParam[@"@ShipperPostCode"].SourceColumn = @"ShipperPostCode";
            // Consignee block, matching the shipper block above field for field: Code, Name,
            // Linkman, Phone, City, State, Country, Address, PostCode.
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeCode", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeCode"].SourceColumn = @"ConsigneeCode";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeName", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeName"].SourceColumn = @"ConsigneeName";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeLinkman", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeLinkman"].SourceColumn = @"ConsigneeLinkman";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneePhone", DbType.AnsiString));
            commandInsertParam[@"@ConsigneePhone"].SourceColumn = @"ConsigneePhone";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeCity", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeCity"].SourceColumn = @"ConsigneeCity";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeState", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeState"].SourceColumn = @"ConsigneeState";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeCountry", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeCountry"].SourceColumn = @"ConsigneeCountry";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeAddress", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeAddress"].SourceColumn = @"ConsigneeAddress";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneePostCode", DbType.AnsiString));
            commandInsertParam[@"@ConsigneePostCode"].SourceColumn = @"ConsigneePostCode";
            // Four notify-party columns, starting with NotifyPartyFAX. This party has no code or
            // address column in the list.
            commandInsertParam.Add(new SqlParameter(@"@NotifyPartyFAX", DbType.AnsiString));
            commandInsertParam[@"@NotifyPartyFAX"].SourceColumn = @"NotifyPartyFAX";
            commandInsertParam.Add(new SqlParameter(@"@NotifyPartyLinkman", DbType.AnsiString));
            commandInsertParam[@"@NotifyPartyLinkman"].SourceColumn = @"NotifyPartyLinkman";
            commandInsertParam.Add(new SqlParameter(@"@NotifyPartyCompany", DbType.AnsiString));
            commandInsertParam[@"@NotifyPartyCompany"].SourceColumn = @"NotifyPartyCompany";
            commandInsertParam.Add(new SqlParameter(@"@NotifyPartyPhone", DbType.AnsiString));
            commandInsertParam[@"@NotifyPartyPhone"].SourceColumn = @"NotifyPartyPhone";
            // OpsRecelpt, ReceiptDate and ReciplentsSignature are matched by exact name. The table
            // columns and the procedure parameters must carry these names as written here.
            commandInsertParam.Add(new SqlParameter(@"@OpsRecelpt", DbType.AnsiString));
            commandInsertParam[@"@OpsRecelpt"].SourceColumn = @"OpsRecelpt";
            commandInsertParam.Add(new SqlParameter(@"@ReceiptDate", DbType.DateTime));
            commandInsertParam[@"@ReceiptDate"].SourceColumn = @"ReceiptDate";
            commandInsertParam.Add(new SqlParameter(@"@ReciplentsSignature", DbType.AnsiString));
            commandInsertParam[@"@ReciplentsSignature"].SourceColumn = @"ReciplentsSignature";
            // Two legs, First and Second, each with a begin, transfer and end place, for six
            // parameters in all.
            commandInsertParam.Add(new SqlParameter(@"@FirstBeginPlace", DbType.AnsiString));
            commandInsertParam[@"@FirstBeginPlace"].SourceColumn = @"FirstBeginPlace";
            commandInsertParam.Add(new SqlParameter(@"@FirstTransferPlace", DbType.AnsiString));
            commandInsertParam[@"@FirstTransferPlace"].SourceColumn = @"FirstTransferPlace";
            commandInsertParam.Add(new SqlParameter(@"@FirstEndPlace", DbType.AnsiString));
            commandInsertParam[@"@FirstEndPlace"].SourceColumn = @"FirstEndPlace";
            commandInsertParam.Add(new SqlParameter(@"@SecondBeginPlace", DbType.AnsiString));
            commandInsertParam[@"@SecondBeginPlace"].SourceColumn = @"SecondBeginPlace";
            commandInsertParam.Add(new SqlParameter(@"@SecondTransferPlace", DbType.AnsiString));
            commandInsertParam[@"@SecondTransferPlace"].SourceColumn = @"SecondTransferPlace";
            commandInsertParam.Add(new SqlParameter(@"@SecondEndPlace", DbType.AnsiString));
            commandInsertParam[@"@SecondEndPlace"].SourceColumn = @"SecondEndPlace";
            // Service, then four broker columns ending in BrokerTEL. Two more broker columns,
            // BrokerDordaRia and BrokerCust, appear later in the list.
            commandInsertParam.Add(new SqlParameter(@"@Service", DbType.AnsiString));
            commandInsertParam[@"@Service"].SourceColumn = @"Service";
            commandInsertParam.Add(new SqlParameter(@"@BrokerSelection", DbType.AnsiString));
            commandInsertParam[@"@BrokerSelection"].SourceColumn = @"BrokerSelection";
            commandInsertParam.Add(new SqlParameter(@"@BrokerName", DbType.AnsiString));
            commandInsertParam[@"@BrokerName"].SourceColumn = @"BrokerName";
            commandInsertParam.Add(new SqlParameter(@"@BrokerAddress", DbType.AnsiString));
            commandInsertParam[@"@BrokerAddress"].SourceColumn = @"BrokerAddress";
            commandInsertParam.Add(new SqlParameter(@"@BrokerTEL", DbType.AnsiString));
            commandInsertParam[@"@BrokerTEL"].SourceColumn = @"BrokerTEL";
            commandInsertParam.Add(new SqlParameter(@"@CompaniedWithWaybill", DbType.AnsiString));
            commandInsertParam[@"@CompaniedWithWaybill"].SourceColumn = @"CompaniedWithWaybill";
            // Trans and Taxes each get the same four fields in the same order: balance type,
            // account number, first balance customer code and first balance customer name. The
            // Taxes group starts four parameters later.
            commandInsertParam.Add(new SqlParameter(@"@TransBlanceType", DbType.AnsiString));
            commandInsertParam[@"@TransBlanceType"].SourceColumn = @"TransBlanceType";
            commandInsertParam.Add(new SqlParameter(@"@TransAccountNumber", DbType.AnsiString));
            commandInsertParam[@"@TransAccountNumber"].SourceColumn = @"TransAccountNumber";
            commandInsertParam.Add(new SqlParameter(@"@TransFirstBalanceCustomerCode", DbType.AnsiString));
            commandInsertParam[@"@TransFirstBalanceCustomerCode"].SourceColumn = @"TransFirstBalanceCustomerCode";
            commandInsertParam.Add(new SqlParameter(@"@TransFirstBalanceCustomerName", DbType.AnsiString));
            commandInsertParam[@"@TransFirstBalanceCustomerName"].SourceColumn = @"TransFirstBalanceCustomerName";
            commandInsertParam.Add(new SqlParameter(@"@TaxesBlanceType", DbType.AnsiString));
            commandInsertParam[@"@TaxesBlanceType"].SourceColumn = @"TaxesBlanceType";
            commandInsertParam.Add(new SqlParameter(@"@TaxesAccountNumber", DbType.AnsiString));
            commandInsertParam[@"@TaxesAccountNumber"].SourceColumn = @"TaxesAccountNumber";
            commandInsertParam.Add(new SqlParameter(@"@TaxesFirstBalanceCustomerCode", DbType.AnsiString));
            commandInsertParam[@"@TaxesFirstBalanceCustomerCode"].SourceColumn = @"TaxesFirstBalanceCustomerCode";
            commandInsertParam.Add(new SqlParameter(@"@TaxesFirstBalanceCustomerName", DbType.AnsiString));
            commandInsertParam[@"@TaxesFirstBalanceCustomerName"].SourceColumn = @"TaxesFirstBalanceCustomerName";
            // TradeTermsName sits here, while TradeTermsDisplayName is the last parameter in the
            // list. They are separate columns, each needing its own entry.
            commandInsertParam.Add(new SqlParameter(@"@TradeTermsName", DbType.AnsiString));
            commandInsertParam[@"@TradeTermsName"].SourceColumn = @"TradeTermsName";
            commandInsertParam.Add(new SqlParameter(@"@Currency_Type_Name", DbType.AnsiString));
            commandInsertParam[@"@Currency_Type_Name"].SourceColumn = @"Currency_Type_Name";
            commandInsertParam.Add(new SqlParameter(@"@VauleForCarriage", DbType.AnsiString));
            commandInsertParam[@"@VauleForCarriage"].SourceColumn = @"VauleForCarriage";
            // Four transport-mode columns (Air, Sea, Land, Stock), followed by seven Service
            // columns from ServiceInternational to ServiceDistribution.
            commandInsertParam.Add(new SqlParameter(@"@TransModeAir", DbType.AnsiString));
            commandInsertParam[@"@TransModeAir"].SourceColumn = @"TransModeAir";
            commandInsertParam.Add(new SqlParameter(@"@TransModeSea", DbType.AnsiString));
            commandInsertParam[@"@TransModeSea"].SourceColumn = @"TransModeSea";
            commandInsertParam.Add(new SqlParameter(@"@TransModeLand", DbType.AnsiString));
            commandInsertParam[@"@TransModeLand"].SourceColumn = @"TransModeLand";
            commandInsertParam.Add(new SqlParameter(@"@TransModeStock", DbType.AnsiString));
            commandInsertParam[@"@TransModeStock"].SourceColumn = @"TransModeStock";
            commandInsertParam.Add(new SqlParameter(@"@ServiceInternational", DbType.AnsiString));
            commandInsertParam[@"@ServiceInternational"].SourceColumn = @"ServiceInternational";
            commandInsertParam.Add(new SqlParameter(@"@ServiceDomestic", DbType.AnsiString));
            commandInsertParam[@"@ServiceDomestic"].SourceColumn = @"ServiceDomestic";
            commandInsertParam.Add(new SqlParameter(@"@ServiceCargo", DbType.AnsiString));
            commandInsertParam[@"@ServiceCargo"].SourceColumn = @"ServiceCargo";
            commandInsertParam.Add(new SqlParameter(@"@ServiceForwarding", DbType.AnsiString));
            commandInsertParam[@"@ServiceForwarding"].SourceColumn = @"ServiceForwarding";
            commandInsertParam.Add(new SqlParameter(@"@ServiceTranking", DbType.AnsiString));
            commandInsertParam[@"@ServiceTranking"].SourceColumn = @"ServiceTranking";
            commandInsertParam.Add(new SqlParameter(@"@ServiceStock", DbType.AnsiString));
            commandInsertParam[@"@ServiceStock"].SourceColumn = @"ServiceStock";
            commandInsertParam.Add(new SqlParameter(@"@ServiceDistribution", DbType.AnsiString));
            commandInsertParam[@"@ServiceDistribution"].SourceColumn = @"ServiceDistribution";
            // The two broker columns placed apart from the BrokerName group; they are still bound
            // by name like every other parameter.
            commandInsertParam.Add(new SqlParameter(@"@BrokerDordaRia", DbType.AnsiString));
            commandInsertParam[@"@BrokerDordaRia"].SourceColumn = @"BrokerDordaRia";
            commandInsertParam.Add(new SqlParameter(@"@BrokerCust", DbType.AnsiString));
            commandInsertParam[@"@BrokerCust"].SourceColumn = @"BrokerCust";
            // Freight payer and taxes payer each have the same four options (Shipper, consignee,
            // Third, Cash) as eight separate columns. Payconsignee and PayTaxesConsignee differ in
            // letter case, and both spellings must match the table as written.
            commandInsertParam.Add(new SqlParameter(@"@PayShipper", DbType.AnsiString));
            commandInsertParam[@"@PayShipper"].SourceColumn = @"PayShipper";
            commandInsertParam.Add(new SqlParameter(@"@Payconsignee", DbType.AnsiString));
            commandInsertParam[@"@Payconsignee"].SourceColumn = @"Payconsignee";
            commandInsertParam.Add(new SqlParameter(@"@PayThird", DbType.AnsiString));
            commandInsertParam[@"@PayThird"].SourceColumn = @"PayThird";
            commandInsertParam.Add(new SqlParameter(@"@PayCash", DbType.AnsiString));
            commandInsertParam[@"@PayCash"].SourceColumn = @"PayCash";
            commandInsertParam.Add(new SqlParameter(@"@PayTaxesShipper", DbType.AnsiString));
            commandInsertParam[@"@PayTaxesShipper"].SourceColumn = @"PayTaxesShipper";
            commandInsertParam.Add(new SqlParameter(@"@PayTaxesConsignee", DbType.AnsiString));
            commandInsertParam[@"@PayTaxesConsignee"].SourceColumn = @"PayTaxesConsignee";
            commandInsertParam.Add(new SqlParameter(@"@PayTaxesThird", DbType.AnsiString));
            commandInsertParam[@"@PayTaxesThird"].SourceColumn = @"PayTaxesThird";
            commandInsertParam.Add(new SqlParameter(@"@PayTaxesCash", DbType.AnsiString));
            commandInsertParam[@"@PayTaxesCash"].SourceColumn = @"PayTaxesCash";
            // Final parameter, the 74th. A column added to the table needs a matching pair of
            // lines here and in AddParameter_Update, or inserts and updates will send different
            // column sets.
            commandInsertParam.Add(new SqlParameter(@"@TradeTermsDisplayName", DbType.AnsiString));
            commandInsertParam[@"@TradeTermsDisplayName"].SourceColumn = @"TradeTermsDisplayName";

        }

        /// <summary>
        /// Fills the update command with the same 74 names, in the same order and with the same
        /// SourceColumn values as AddParameter_Insert. Only the command it fills differs. No extra
        /// parameter for an original key value is added, so the update procedure gets BusinessCode
        /// and OrderCode as current values alongside every other column.
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            // The local keeps the name commandInsertParam, but here it is commandUpdate's
            // collection; every Add below goes to the update command.
            SqlParameterCollection commandInsertParam = commandUpdate.Parameters;
            // Same two-step pattern as the insert list. Keeping both lists in the same order lets
            // a missing or extra column be found by reading the two methods side by side.
            commandInsertParam.Add(new SqlParameter(@"@BusinessCode", DbType.AnsiString));
            commandInsertParam[@"@BusinessCode"].SourceColumn = @"BusinessCode";
            commandInsertParam.Add(new SqlParameter(@"@OrderCode", DbType.AnsiString));
            commandInsertParam[@"@OrderCode"].SourceColumn = @"OrderCode";
            // OrderDate, like ReceiptDate further down, carries whatever the row's current value
            // is, including DBNull when the cell is empty.
            commandInsertParam.Add(new SqlParameter(@"@OrderDate", DbType.DateTime));
            commandInsertParam[@"@OrderDate"].SourceColumn = @"OrderDate";
            commandInsertParam.Add(new SqlParameter(@"@ProductOrder", DbType.AnsiString));
            commandInsertParam[@"@ProductOrder"].SourceColumn = @"ProductOrder";
            commandInsertParam.Add(new SqlParameter(@"@ShipperCode", DbType.AnsiString));
            commandInsertParam[@"@ShipperCode"].SourceColumn = @"ShipperCode";
            commandInsertParam.Add(new SqlParameter(@"@ShipperName", DbType.AnsiString));
            commandInsertParam[@"@ShipperName"].SourceColumn = @"ShipperName";
            commandInsertParam.Add(new SqlParameter(@"@ShipperLinkman", DbType.AnsiString));
            commandInsertParam[@"@ShipperLinkman"].SourceColumn = @"ShipperLinkman";
            commandInsertParam.Add(new SqlParameter(@"@ShipperPhone", DbType.AnsiString));
            commandInsertParam[@"@ShipperPhone"].SourceColumn = @"ShipperPhone";
            commandInsertParam.Add(new SqlParameter(@"@ShipperCity", DbType.AnsiString));
            commandInsertParam[@"@ShipperCity"].SourceColumn = @"ShipperCity";
            commandInsertParam.Add(new SqlParameter(@"@ShipperState", DbType.AnsiString));
            commandInsertParam[@"@ShipperState"].SourceColumn = @"ShipperState";
            commandInsertParam.Add(new SqlParameter(@"@ShipperCountry", DbType.AnsiString));
            commandInsertParam[@"@ShipperCountry"].SourceColumn = @"ShipperCountry";
            commandInsertParam.Add(new SqlParameter(@"@ShipperAddress", DbType.AnsiString));
            commandInsertParam[@"@ShipperAddress"].SourceColumn = @"ShipperAddress";
            commandInsertParam.Add(new SqlParameter(@"@ShipperPostCode", DbType.AnsiString));
            commandInsertParam[@"@ShipperPostCode"].SourceColumn = @"ShipperPostCode";
            // The consignee block follows the shipper block with the same nine field names, as in
            // the insert list.
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeCode", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeCode"].SourceColumn = @"ConsigneeCode";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeName", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeName"].SourceColumn = @"ConsigneeName";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeLinkman", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeLinkman"].SourceColumn = @"ConsigneeLinkman";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneePhone", DbType.AnsiString));
            commandInsertParam[@"@ConsigneePhone"].SourceColumn = @"ConsigneePhone";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeCity", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeCity"].SourceColumn = @"ConsigneeCity";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeState", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeState"].SourceColumn = @"ConsigneeState";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeCountry", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeCountry"].SourceColumn = @"ConsigneeCountry";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneeAddress", DbType.AnsiString));
            commandInsertParam[@"@ConsigneeAddress"].SourceColumn = @"ConsigneeAddress";
            commandInsertParam.Add(new SqlParameter(@"@ConsigneePostCode", DbType.AnsiString));
            commandInsertParam[@"@ConsigneePostCode"].SourceColumn = @"ConsigneePostCode";
            // Notify-party and receipt columns are matched by exact name. For example, the update
            // procedure must declare @NotifyPartyFAX for the value of column NotifyPartyFAX to
            // reach it.
            commandInsertParam.Add(new SqlParameter(@"@NotifyPartyFAX", DbType.AnsiString));
            commandInsertParam[@"@NotifyPartyFAX"].SourceColumn = @"NotifyPartyFAX";
            commandInsertParam.Add(new SqlParameter(@"@NotifyPartyLinkman", DbType.AnsiString));
            commandInsertParam[@"@NotifyPartyLinkman"].SourceColumn = @"NotifyPartyLinkman";
            commandInsertParam.Add(new SqlParameter(@"@NotifyPartyCompany", DbType.AnsiString));
            commandInsertParam[@"@NotifyPartyCompany"].SourceColumn = @"NotifyPartyCompany";
            commandInsertParam.Add(new SqlParameter(@"@NotifyPartyPhone", DbType.AnsiString));
            commandInsertParam[@"@NotifyPartyPhone"].SourceColumn = @"NotifyPartyPhone";
            commandInsertParam.Add(new SqlParameter(@"@OpsRecelpt", DbType.AnsiString));
            commandInsertParam[@"@OpsRecelpt"].SourceColumn = @"OpsRecelpt";
            commandInsertParam.Add(new SqlParameter(@"@ReceiptDate", DbType.DateTime));
            commandInsertParam[@"@ReceiptDate"].SourceColumn = @"ReceiptDate";
            commandInsertParam.Add(new SqlParameter(@"@ReciplentsSignature", DbType.AnsiString));
            commandInsertParam[@"@ReciplentsSignature"].SourceColumn = @"ReciplentsSignature";
            // Six route-place parameters for the First and Second legs, the same as in the insert
            // list.
            commandInsertParam.Add(new SqlParameter(@"@FirstBeginPlace", DbType.AnsiString));
            commandInsertParam[@"@FirstBeginPlace"].SourceColumn = @"FirstBeginPlace";
            commandInsertParam.Add(new SqlParameter(@"@FirstTransferPlace", DbType.AnsiString));
            commandInsertParam[@"@FirstTransferPlace"].SourceColumn = @"FirstTransferPlace";
            commandInsertParam.Add(new SqlParameter(@"@FirstEndPlace", DbType.AnsiString));
            commandInsertParam[@"@FirstEndPlace"].SourceColumn = @"FirstEndPlace";
            commandInsertParam.Add(new SqlParameter(@"@SecondBeginPlace", DbType.AnsiString));
            commandInsertParam[@"@SecondBeginPlace"].SourceColumn = @"SecondBeginPlace";
            commandInsertParam.Add(new SqlParameter(@"@SecondTransferPlace", DbType.AnsiString));
            commandInsertParam[@"@SecondTransferPlace"].SourceColumn = @"SecondTransferPlace";
            commandInsertParam.Add(new SqlParameter(@"@SecondEndPlace", DbType.AnsiString));
            commandInsertParam[@"@SecondEndPlace"].SourceColumn = @"SecondEndPlace";
            commandInsertParam.Add(new SqlParameter(@"@Service", DbType.AnsiString));
            commandInsertParam[@"@Service"].SourceColumn = @"Service";
            commandInsertParam.Add(new SqlParameter(@"@BrokerSelection", DbType.AnsiString));
            commandInsertParam[@"@BrokerSelection"].SourceColumn = @"BrokerSelection";
            commandInsertParam.Add(new SqlParameter(@"@BrokerName", DbType.AnsiString));
            commandInsertParam[@"@BrokerName"].SourceColumn = @"BrokerName";
            commandInsertParam.Add(new SqlParameter(@"@BrokerAddress", DbType.AnsiString));
            commandInsertParam[@"@BrokerAddress"].SourceColumn = @"BrokerAddress";
            commandInsertParam.Add(new SqlParameter(@"@BrokerTEL", DbType.AnsiString));
            commandInsertParam[@"@BrokerTEL"].SourceColumn = @"BrokerTEL";
            commandInsertParam.Add(new SqlParameter(@"@CompaniedWithWaybill", DbType.AnsiString));
            commandInsertParam[@"@CompaniedWithWaybill"].SourceColumn = @"CompaniedWithWaybill";
            commandInsertParam.Add(new SqlParameter(@"@TransBlanceType", DbType.AnsiString));
            commandInsertParam[@"@TransBlanceType"].SourceColumn = @"TransBlanceType";
            commandInsertParam.Add(new SqlParameter(@"@TransAccountNumber", DbType.AnsiString));
            commandInsertParam[@"@TransAccountNumber"].SourceColumn = @"TransAccountNumber";
            commandInsertParam.Add(new SqlParameter(@"@TransFirstBalanceCustomerCode", DbType.AnsiString));
            commandInsertParam[@"@TransFirstBalanceCustomerCode"].SourceColumn = @"TransFirstBalanceCustomerCode";
            commandInsertParam.Add(new SqlParameter(@"@TransFirstBalanceCustomerName", DbType.AnsiString));
            commandInsertParam[@"@TransFirstBalanceCustomerName"].SourceColumn = @"TransFirstBalanceCustomerName";
            commandInsertParam.Add(new SqlParameter(@"@TaxesBlanceType", DbType.AnsiString));
            commandInsertParam[@"@TaxesBlanceType"].SourceColumn = @"TaxesBlanceType";
            commandInsertParam.Add(new SqlParameter(@"@TaxesAccountNumber", DbType.AnsiString));
            commandInsertParam[@"@TaxesAccountNumber"].SourceColumn = @"TaxesAccountNumber";
            commandInsertParam.Add(new SqlParameter(@"@TaxesFirstBalanceCustomerCode", DbType.AnsiString));
            commandInsertParam[@"@TaxesFirstBalanceCustomerCode"].SourceColumn = @"TaxesFirstBalanceCustomerCode";
            commandInsertParam.Add(new SqlParameter(@"@TaxesFirstBalanceCustomerName", DbType.AnsiString));
            commandInsertParam[@"@TaxesFirstBalanceCustomerName"].SourceColumn = @"TaxesFirstBalanceCustomerName";
            commandInsertParam.Add(new SqlParameter(@"@TradeTermsName", DbType.AnsiString));
            commandInsertParam[@"@TradeTermsName"].SourceColumn = @"TradeTermsName";
            commandInsertParam.Add(new SqlParameter(@"@Currency_Type_Name", DbType.AnsiString));
            commandInsertParam[@"@Currency_Type_Name"].SourceColumn = @"Currency_Type_Name";
            commandInsertParam.Add(new SqlParameter(@"@VauleForCarriage", DbType.AnsiString));
            commandInsertParam[@"@VauleForCarriage"].SourceColumn = @"VauleForCarriage";
            // Transport-mode and service columns: four TransMode names, then seven Service names,
            // as in the insert list.
            commandInsertParam.Add(new SqlParameter(@"@TransModeAir", DbType.AnsiString));
            commandInsertParam[@"@TransModeAir"].SourceColumn = @"TransModeAir";
            commandInsertParam.Add(new SqlParameter(@"@TransModeSea", DbType.AnsiString));
            commandInsertParam[@"@TransModeSea"].SourceColumn = @"TransModeSea";
            commandInsertParam.Add(new SqlParameter(@"@TransModeLand", DbType.AnsiString));
            commandInsertParam[@"@TransModeLand"].SourceColumn = @"TransModeLand";
            commandInsertParam.Add(new SqlParameter(@"@TransModeStock", DbType.AnsiString));
            commandInsertParam[@"@TransModeStock"].SourceColumn = @"TransModeStock";
            commandInsertParam.Add(new SqlParameter(@"@ServiceInternational", DbType.AnsiString));
            commandInsertParam[@"@ServiceInternational"].SourceColumn = @"ServiceInternational";
            commandInsertParam.Add(new SqlParameter(@"@ServiceDomestic", DbType.AnsiString));
            commandInsertParam[@"@ServiceDomestic"].SourceColumn = @"ServiceDomestic";
            commandInsertParam.Add(new SqlParameter(@"@ServiceCargo", DbType.AnsiString));
            commandInsertParam[@"@ServiceCargo"].SourceColumn = @"ServiceCargo";
            commandInsertParam.Add(new SqlParameter(@"@ServiceForwarding", DbType.AnsiString));
            commandInsertParam[@"@ServiceForwarding"].SourceColumn = @"ServiceForwarding";
            commandInsertParam.Add(new SqlParameter(@"@ServiceTranking", DbType.AnsiString));
            commandInsertParam[@"@ServiceTranking"].SourceColumn = @"ServiceTranking";
            commandInsertParam.Add(new SqlParameter(@"@ServiceStock", DbType.AnsiString));
            commandInsertParam[@"@ServiceStock"].SourceColumn = @"ServiceStock";
            commandInsertParam.Add(new SqlParameter(@"@ServiceDistribution", DbType.AnsiString));
            commandInsertParam[@"@ServiceDistribution"].SourceColumn = @"ServiceDistribution";
            commandInsertParam.Add(new SqlParameter(@"@BrokerDordaRia", DbType.AnsiString));
            commandInsertParam[@"@BrokerDordaRia"].SourceColumn = @"BrokerDordaRia";
            commandInsertParam.Add(new SqlParameter(@"@BrokerCust", DbType.AnsiString));
            commandInsertParam[@"@BrokerCust"].SourceColumn = @"BrokerCust";
            // Eight payer columns, four for freight and four for taxes, with Payconsignee in the
            // same letter case as in the insert list.
            commandInsertParam.Add(new SqlParameter(@"@PayShipper", DbType.AnsiString));
            commandInsertParam[@"@PayShipper"].SourceColumn = @"PayShipper";
            commandInsertParam.Add(new SqlParameter(@"@Payconsignee", DbType.AnsiString));
            commandInsertParam[@"@Payconsignee"].SourceColumn = @"Payconsignee";
            commandInsertParam.Add(new SqlParameter(@"@PayThird", DbType.AnsiString));
            commandInsertParam[@"@PayThird"].SourceColumn = @"PayThird";
            commandInsertParam.Add(new SqlParameter(@"@PayCash", DbType.AnsiString));
            commandInsertParam[@"@PayCash"].SourceColumn = @"PayCash";
            commandInsertParam.Add(new SqlParameter(@"@PayTaxesShipper", DbType.AnsiString));
            commandInsertParam[@"@PayTaxesShipper"].SourceColumn = @"PayTaxesShipper";
            commandInsertParam.Add(new SqlParameter(@"@PayTaxesConsignee", DbType.AnsiString));
            commandInsertParam[@"@PayTaxesConsignee"].SourceColumn = @"PayTaxesConsignee";
            commandInsertParam.Add(new SqlParameter(@"@PayTaxesThird", DbType.AnsiString));
            commandInsertParam[@"@PayTaxesThird"].SourceColumn = @"PayTaxesThird";
            commandInsertParam.Add(new SqlParameter(@"@PayTaxesCash", DbType.AnsiString));
            commandInsertParam[@"@PayTaxesCash"].SourceColumn = @"PayTaxesCash";
            // Last of the 74 update parameters. Any column added to the insert list needs the same
            // pair of lines here.
            commandInsertParam.Add(new SqlParameter(@"@TradeTermsDisplayName", DbType.AnsiString));
            commandInsertParam[@"@TradeTermsDisplayName"].SourceColumn = @"TradeTermsDisplayName";

        }
    }
}
