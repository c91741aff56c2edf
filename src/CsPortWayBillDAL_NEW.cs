/*
 * Builds the stored-procedure parameters used to write waybill rows from a DataTable, and runs the
 * writes through the inherited DALL.DBAdapterUpdate helper. The two public write methods pass that
 * helper commands from InitSqlSPCommand, each tagged with an operation type. AddCommandParam, an
 * override of the base hook, routes each type to one of three parameter builders. Every builder
 * binds each parameter to the same-named DataTable column through SourceColumn, so the table's
 * column names must match. Instances made with the three-argument constructor carry a caller's
 * transaction and connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Services.DAL
{
    public class CsPortWayBillDAL_NEW : CommonClass
    {
        /// <summary>
        /// Adds nothing beyond the base class's parameterless constructor. This constructor assigns
        /// no transaction or connection itself.
        /// </summary>
        public CsPortWayBillDAL_NEW()
        {

        }

        /// <summary>
        /// Used to join an outside unit of work. CsPortWayBillBLL_NEW passes false for IsAutonomy,
        /// along with an open connection and a transaction it has already begun, and it commits or
        /// rolls back itself.
        /// </summary>
        public CsPortWayBillDAL_NEW(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // The inherited members are set again after the base constructor has received the same
            // three values, so they hold exactly what the caller passed.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// Insert, Update and Delete each get their own builder. Any other enum value leaves the
        /// command with no parameters added.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);
                    break;
            }
        }

        /// <summary>
        ///  客户下单
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateWayBill_ADD(DataTable dt)
        {
            // Supplies the insert, update and delete procedures together, unlike AddWayBill_ADD.
            // It returns whatever success flag DALL.DBAdapterUpdate reports.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_WayBill_ADD", DBUtility.SqlCommandOptEnum.Insert),
                                         InitSqlSPCommand("P_WayBill_Update", DBUtility.SqlCommandOptEnum.Update),
                                         InitSqlSPCommand("P_WayBill_Delete", DBUtility.SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// Inserts the table's rows with P_WayBill_ADD and returns the WayB_Code held by the first
        /// row afterwards. It returns an empty string when the helper reports failure. With several
        /// rows, only the first row's code comes back; for example, three new waybills still yield
        /// one code.
        /// </summary>
        public string AddWayBill_ADD(DataTable dt)
        {
            string result = string.Empty;
            // The update and delete commands are null, so only the insert procedure is provided
            // and the table is meant to carry new rows.
            bool Excuted = DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_WayBill_ADD", DBUtility.SqlCommandOptEnum.Insert),
                                                     null,
                                                     null);
             // When the insert succeeds, dt needs at least one row, because row 0 is read without
             // a count check in this branch.
             if (Excuted)
             {
                 // Because @WayB_Code is an InputOutput parameter, this is the value present in
                 // the row after the insert, not necessarily what the caller put there.
                 result = dt.Rows[0]["WayB_Code"].ToString();
             }
            return result;
        }

        /// <summary>
        /// Defines the insert procedure's parameters, one per waybill column, each with a
        /// SourceColumn naming the DataTable column its value comes from. The names and types here
        /// must stay in step with P_WayBill_ADD, and a table lacking one of these columns cannot
        /// supply that value.
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection paras = commandInsert.Parameters;

            // This is the only parameter with a declared size, VarChar(20). It is also
            // InputOutput, so the procedure can send a waybill code back through it, and
            // AddWayBill_ADD later reads that column.
            paras.Add(new SqlParameter("@WayB_Code", SqlDbType.VarChar, 20));
            paras["@WayB_Code"].Direction = ParameterDirection.InputOutput;
            paras["@WayB_Code"].SourceColumn = "WayB_Code";

            // From here on, parameters carry no size and take their type from the constructor
            // argument. Text fields use AnsiString, so the values are sent as non-Unicode text.
            paras.Add(new SqlParameter("@WayB_CustBill", DbType.AnsiString));
            paras["@WayB_CustBill"].SourceColumn = "WayB_CustBill";

            // The bill count, and the service time further down, are the only Int32 parameters.
            // The totals further down are Decimal.
            paras.Add(new SqlParameter("@WayB_CustBillNum", DbType.Int32));
            paras["@WayB_CustBillNum"].SourceColumn = "WayB_CustBillNum";

            // The mail date and the auditing date are the only DateTime parameters. Pick-up and
            // consignee times are sent as strings instead.
            paras.Add(new SqlParameter("@WayB_MailDate", DbType.DateTime));
            paras["@WayB_MailDate"].SourceColumn = "WayB_MailDate";

            // The trade type and trade city are plain text, with no code/name pairing, unlike the
            // city fields below.
            paras.Add(new SqlParameter("@WayB_TradeType", DbType.AnsiString));
            paras["@WayB_TradeType"].SourceColumn = "WayB_TradeType";

            paras.Add(new SqlParameter("@WayB_TradeCity", DbType.AnsiString));
            paras["@WayB_TradeCity"].SourceColumn = "WayB_TradeCity";

            // The balance customer is sent as both a code and a name, and the procedure receives
            // both values independently.
            paras.Add(new SqlParameter("@WayB_BalanceCustCode", DbType.AnsiString));
            paras["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";

            paras.Add(new SqlParameter("@WayB_BalanceCust", DbType.AnsiString));
            paras["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";

            // Payment is text, so any encoding of payment terms is left to the procedure.
            paras.Add(new SqlParameter("@WayB_Payment", DbType.AnsiString));
            paras["@WayB_Payment"].SourceColumn = "WayB_Payment";

            paras.Add(new SqlParameter("@WayB_ServerTime", DbType.Int32));
            paras["@WayB_ServerTime"].SourceColumn = "WayB_ServerTime";

            // City fields come as code/name pairs for origin, route and destination, six
            // parameters in all.
            paras.Add(new SqlParameter("@WayB_BusinOrigCity_Code", DbType.AnsiString));
            paras["@WayB_BusinOrigCity_Code"].SourceColumn = "WayB_BusinOrigCity_Code";

            paras.Add(new SqlParameter("@WayB_BusinOrigCity_Name", DbType.AnsiString));
            paras["@WayB_BusinOrigCity_Name"].SourceColumn = "WayB_BusinOrigCity_Name";

            paras.Add(new SqlParameter("@WayB_BusinRouteCity_Code", DbType.AnsiString));
            paras["@WayB_BusinRouteCity_Code"].SourceColumn = "WayB_BusinRouteCity_Code";

            paras.Add(new SqlParameter("@WayB_BusinRouteCity_Name", DbType.AnsiString));
            paras["@WayB_BusinRouteCity_Name"].SourceColumn = "WayB_BusinRouteCity_Name";

            paras.Add(new SqlParameter("@WayB_BusinDestCity_Code", DbType.AnsiString));
            paras["@WayB_BusinDestCity_Code"].SourceColumn = "WayB_BusinDestCity_Code";

            paras.Add(new SqlParameter("@WayB_BusinDestCity_Name", DbType.AnsiString));
            paras["@WayB_BusinDestCity_Name"].SourceColumn = "WayB_BusinDestCity_Name";

            // The shipper group has a code, company, person and telephone, all as strings.
            paras.Add(new SqlParameter("@WayB_ShipperCode", DbType.AnsiString));
            paras["@WayB_ShipperCode"].SourceColumn = "WayB_ShipperCode";

            paras.Add(new SqlParameter("@WayB_ShipperCompany", DbType.AnsiString));
            paras["@WayB_ShipperCompany"].SourceColumn = "WayB_ShipperCompany";

            paras.Add(new SqlParameter("@WayB_ShipperPerson", DbType.AnsiString));
            paras["@WayB_ShipperPerson"].SourceColumn = "WayB_ShipperPerson";

            paras.Add(new SqlParameter("@WayB_ShipperTel", DbType.AnsiString));
            paras["@WayB_ShipperTel"].SourceColumn = "WayB_ShipperTel";

            // The pick-up group has an address, time, person and telephone. Its time is a string,
            // so a value like "09:30" passes through without date parsing.
            paras.Add(new SqlParameter("@WayB_PickUpAddress", DbType.AnsiString));
            paras["@WayB_PickUpAddress"].SourceColumn = "WayB_PickUpAddress";

            paras.Add(new SqlParameter("@WayB_PickUpTime", DbType.AnsiString));
            paras["@WayB_PickUpTime"].SourceColumn = "WayB_PickUpTime";

            paras.Add(new SqlParameter("@WayB_PickUpPerson", DbType.AnsiString));
            paras["@WayB_PickUpPerson"].SourceColumn = "WayB_PickUpPerson";

            paras.Add(new SqlParameter("@WayB_PickUpTel", DbType.AnsiString));
            paras["@WayB_PickUpTel"].SourceColumn = "WayB_PickUpTel";

            // The consignee group mirrors the shipper group and adds an address and a time. This
            // makes six consignee parameters.
            paras.Add(new SqlParameter("@WayB_ConsigneeCode", DbType.AnsiString));
            paras["@WayB_ConsigneeCode"].SourceColumn = "WayB_ConsigneeCode";

            paras.Add(new SqlParameter("@WayB_ConsigneeCompany", DbType.AnsiString));
            paras["@WayB_ConsigneeCompany"].SourceColumn = "WayB_ConsigneeCompany";

            paras.Add(new SqlParameter("@WayB_ConsigneePerson", DbType.AnsiString));
            paras["@WayB_ConsigneePerson"].SourceColumn = "WayB_ConsigneePerson";

            paras.Add(new SqlParameter("@WayB_ConsigneeTel", DbType.AnsiString));
            paras["@WayB_ConsigneeTel"].SourceColumn = "WayB_ConsigneeTel";

            paras.Add(new SqlParameter("@WayB_ConsigneeAddress", DbType.AnsiString));
            paras["@WayB_ConsigneeAddress"].SourceColumn = "WayB_ConsigneeAddress";

            paras.Add(new SqlParameter("@WayB_ConsigneeTime", DbType.AnsiString));
            paras["@WayB_ConsigneeTime"].SourceColumn = "WayB_ConsigneeTime";

            // Goods name and, below, pack unit and pack list are free text alongside the numeric
            // totals.
            paras.Add(new SqlParameter("@WayB_GoodsName", DbType.AnsiString));
            paras["@WayB_GoodsName"].SourceColumn = "WayB_GoodsName";

            // Quantities from pallets through declared value are Decimal, so fractional amounts
            // pass through, for example a volume of 1.25.
            paras.Add(new SqlParameter("@WayB_TotalPlt", DbType.Decimal));
            paras["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";

            paras.Add(new SqlParameter("@WayB_TotalCarton", DbType.Decimal));
            paras["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";

            paras.Add(new SqlParameter("@WayB_TotalCout", DbType.Decimal));
            paras["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";

            paras.Add(new SqlParameter("@WayB_PackUnit", DbType.AnsiString));
            paras["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";

            paras.Add(new SqlParameter("@WayB_TotalVol", DbType.Decimal));
            paras["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";

            paras.Add(new SqlParameter("@WayB_PackList", DbType.AnsiString));
            paras["@WayB_PackList"].SourceColumn = "WayB_PackList";

            paras.Add(new SqlParameter("@WayB_TotalWeight", DbType.Decimal));
            paras["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";

            // Net weight and material weight are separate Decimal values. Nothing here relates
            // them to the total weight; any such rule belongs to the procedure.
            paras.Add(new SqlParameter("@WayB_TotalNetWeight", DbType.Decimal));
            paras["@WayB_TotalNetWeight"].SourceColumn = "WayB_TotalNetWeight";

            paras.Add(new SqlParameter("@WayB_TotalMaterialWeight", DbType.Decimal));
            paras["@WayB_TotalMaterialWeight"].SourceColumn = "WayB_TotalMaterialWeight";

            paras.Add(new SqlParameter("@WayB_TotalValue", DbType.Decimal));
            paras["@WayB_TotalValue"].SourceColumn = "WayB_TotalValue";

            // The currency is a separate string from WayB_TotalValue, and the procedure receives
            // both.
            paras.Add(new SqlParameter("@WayB_ValueCurrency", DbType.AnsiString));
            paras["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";

            paras.Add(new SqlParameter("@WayB_Remk", DbType.AnsiString));
            paras["@WayB_Remk"].SourceColumn = "WayB_Remk";

            // These are the balance company code plus the operation company code and name.
            paras.Add(new SqlParameter("@WayB_BalCompany_Code", DbType.AnsiString));
            paras["@WayB_BalCompany_Code"].SourceColumn = "WayB_BalCompany_Code";

            paras.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            paras["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            paras.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.AnsiString));
            paras["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";

            // Audit flag, auditor and auditing date are sent on insert too, so a new row can
            // already carry audit data.
            paras.Add(new SqlParameter("@WayB_Audit", DbType.AnsiString));
            paras["@WayB_Audit"].SourceColumn = "WayB_Audit";

            paras.Add(new SqlParameter("@WayB_AuditingMan", DbType.AnsiString));
            paras["@WayB_AuditingMan"].SourceColumn = "WayB_AuditingMan";

            paras.Add(new SqlParameter("@WayB_AuditingDate", DbType.DateTime));
            paras["@WayB_AuditingDate"].SourceColumn = "WayB_AuditingDate";

            // These three use the Wayb_ spelling with a lower-case b, and their source columns use
            // the same spelling.
            paras.Add(new SqlParameter("@Wayb_Saler_Code", DbType.AnsiString));
            paras["@Wayb_Saler_Code"].SourceColumn = "Wayb_Saler_Code";

            paras.Add(new SqlParameter("@Wayb_Saler_Name", DbType.AnsiString));
            paras["@Wayb_Saler_Name"].SourceColumn = "Wayb_Saler_Name";

            // This is the last insert parameter. The update builder ends with the same one, so the
            // two lists line up name for name.
            paras.Add(new SqlParameter("@Wayb_Type", DbType.AnsiString));
            paras["@Wayb_Type"].SourceColumn = "Wayb_Type";
        }

        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection paras = commandUpdate.Parameters;

            // This is input only, so the code already in the row is passed to P_WayBill_Update and
            // nothing is sent back through it.
            paras.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            paras["@WayB_Code"].SourceColumn = "WayB_Code";

            paras.Add(new SqlParameter("@WayB_CustBill", DbType.AnsiString));
            paras["@WayB_CustBill"].SourceColumn = "WayB_CustBill";

            // As on insert, the bill count is Int32.
            paras.Add(new SqlParameter("@WayB_CustBillNum", DbType.Int32));
            paras["@WayB_CustBillNum"].SourceColumn = "WayB_CustBillNum";

            // This is one of the two DateTime parameters, matching the insert list.
            paras.Add(new SqlParameter("@WayB_MailDate", DbType.DateTime));
            paras["@WayB_MailDate"].SourceColumn = "WayB_MailDate";

            paras.Add(new SqlParameter("@WayB_TradeType", DbType.AnsiString));
            paras["@WayB_TradeType"].SourceColumn = "WayB_TradeType";

            paras.Add(new SqlParameter("@WayB_TradeCity", DbType.AnsiString));
            paras["@WayB_TradeCity"].SourceColumn = "WayB_TradeCity";

            paras.Add(new SqlParameter("@WayB_BalanceCustCode", DbType.AnsiString));
            paras["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";

            paras.Add(new SqlParameter("@WayB_BalanceCust", DbType.AnsiString));
            paras["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";

            paras.Add(new SqlParameter("@WayB_Payment", DbType.AnsiString));
            paras["@WayB_Payment"].SourceColumn = "WayB_Payment";

            // As on insert, the service time is Int32.
            paras.Add(new SqlParameter("@WayB_ServerTime", DbType.Int32));
            paras["@WayB_ServerTime"].SourceColumn = "WayB_ServerTime";

            // These are the same six origin, route and destination code/name parameters as on
            // insert.
            paras.Add(new SqlParameter("@WayB_BusinOrigCity_Code", DbType.AnsiString));
            paras["@WayB_BusinOrigCity_Code"].SourceColumn = "WayB_BusinOrigCity_Code";

            paras.Add(new SqlParameter("@WayB_BusinOrigCity_Name", DbType.AnsiString));
            paras["@WayB_BusinOrigCity_Name"].SourceColumn = "WayB_BusinOrigCity_Name";

            paras.Add(new SqlParameter("@WayB_BusinRouteCity_Code", DbType.AnsiString));
            paras["@WayB_BusinRouteCity_Code"].SourceColumn = "WayB_BusinRouteCity_Code";

            paras.Add(new SqlParameter("@WayB_BusinRouteCity_Name", DbType.AnsiString));
            paras["@WayB_BusinRouteCity_Name"].SourceColumn = "WayB_BusinRouteCity_Name";

            paras.Add(new SqlParameter("@WayB_BusinDestCity_Code", DbType.AnsiString));
            paras["@WayB_BusinDestCity_Code"].SourceColumn = "WayB_BusinDestCity_Code";

            paras.Add(new SqlParameter("@WayB_BusinDestCity_Name", DbType.AnsiString));
            paras["@WayB_BusinDestCity_Name"].SourceColumn = "WayB_BusinDestCity_Name";

            // The shipper, pick-up and consignee groups repeat the insert list unchanged.
            paras.Add(new SqlParameter("@WayB_ShipperCode", DbType.AnsiString));
            paras["@WayB_ShipperCode"].SourceColumn = "WayB_ShipperCode";

            paras.Add(new SqlParameter("@WayB_ShipperCompany", DbType.AnsiString));
            paras["@WayB_ShipperCompany"].SourceColumn = "WayB_ShipperCompany";

            paras.Add(new SqlParameter("@WayB_ShipperPerson", DbType.AnsiString));
            paras["@WayB_ShipperPerson"].SourceColumn = "WayB_ShipperPerson";

            paras.Add(new SqlParameter("@WayB_ShipperTel", DbType.AnsiString));
            paras["@WayB_ShipperTel"].SourceColumn = "WayB_ShipperTel";

            paras.Add(new SqlParameter("@WayB_PickUpAddress", DbType.AnsiString));
            paras["@WayB_PickUpAddress"].SourceColumn = "WayB_PickUpAddress";

            // The pick-up time stays a string here too.
            paras.Add(new SqlParameter("@WayB_PickUpTime", DbType.AnsiString));
            paras["@WayB_PickUpTime"].SourceColumn = "WayB_PickUpTime";

            paras.Add(new SqlParameter("@WayB_PickUpPerson", DbType.AnsiString));
            paras["@WayB_PickUpPerson"].SourceColumn = "WayB_PickUpPerson";

            paras.Add(new SqlParameter("@WayB_PickUpTel", DbType.AnsiString));
            paras["@WayB_PickUpTel"].SourceColumn = "WayB_PickUpTel";

            paras.Add(new SqlParameter("@WayB_ConsigneeCode", DbType.AnsiString));
            paras["@WayB_ConsigneeCode"].SourceColumn = "WayB_ConsigneeCode";

            paras.Add(new SqlParameter("@WayB_ConsigneeCompany", DbType.AnsiString));
            paras["@WayB_ConsigneeCompany"].SourceColumn = "WayB_ConsigneeCompany";

            paras.Add(new SqlParameter("@WayB_ConsigneePerson", DbType.AnsiString));
            paras["@WayB_ConsigneePerson"].SourceColumn = "WayB_ConsigneePerson";

            paras.Add(new SqlParameter("@WayB_ConsigneeTel", DbType.AnsiString));
            paras["@WayB_ConsigneeTel"].SourceColumn = "WayB_ConsigneeTel";

            paras.Add(new SqlParameter("@WayB_ConsigneeAddress", DbType.AnsiString));
            paras["@WayB_ConsigneeAddress"].SourceColumn = "WayB_ConsigneeAddress";

            paras.Add(new SqlParameter("@WayB_ConsigneeTime", DbType.AnsiString));
            paras["@WayB_ConsigneeTime"].SourceColumn = "WayB_ConsigneeTime";

            paras.Add(new SqlParameter("@WayB_GoodsName", DbType.AnsiString));
            paras["@WayB_GoodsName"].SourceColumn = "WayB_GoodsName";

            // The totals are Decimal, as on insert, so values such as a weight of 12.5 reach the
            // procedure as entered in the row.
            paras.Add(new SqlParameter("@WayB_TotalPlt", DbType.Decimal));
            paras["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";

            paras.Add(new SqlParameter("@WayB_TotalCarton", DbType.Decimal));
            paras["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";

            paras.Add(new SqlParameter("@WayB_TotalCout", DbType.Decimal));
            paras["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";

            paras.Add(new SqlParameter("@WayB_PackUnit", DbType.AnsiString));
            paras["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";

            paras.Add(new SqlParameter("@WayB_TotalVol", DbType.Decimal));
            paras["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";

            paras.Add(new SqlParameter("@WayB_PackList", DbType.AnsiString));
            paras["@WayB_PackList"].SourceColumn = "WayB_PackList";

            paras.Add(new SqlParameter("@WayB_TotalWeight", DbType.Decimal));
            paras["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";

            paras.Add(new SqlParameter("@WayB_TotalNetWeight", DbType.Decimal));
            paras["@WayB_TotalNetWeight"].SourceColumn = "WayB_TotalNetWeight";

            paras.Add(new SqlParameter("@WayB_TotalMaterialWeight", DbType.Decimal));
            paras["@WayB_TotalMaterialWeight"].SourceColumn = "WayB_TotalMaterialWeight";

            paras.Add(new SqlParameter("@WayB_TotalValue", DbType.Decimal));
            paras["@WayB_TotalValue"].SourceColumn = "WayB_TotalValue";

            // The currency travels separately from the total value.
            paras.Add(new SqlParameter("@WayB_ValueCurrency", DbType.AnsiString));
            paras["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";

            paras.Add(new SqlParameter("@WayB_Remk", DbType.AnsiString));
            paras["@WayB_Remk"].SourceColumn = "WayB_Remk";

            // These are the company codes and names, identical to the insert list.
            paras.Add(new SqlParameter("@WayB_BalCompany_Code", DbType.AnsiString));
            paras["@WayB_BalCompany_Code"].SourceColumn = "WayB_BalCompany_Code";

            paras.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            paras["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            paras.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.AnsiString));
            paras["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";

            // The audit flag, auditor and date can be rewritten on update, because they are bound
            // like every other column.
            paras.Add(new SqlParameter("@WayB_Audit", DbType.AnsiString));
            paras["@WayB_Audit"].SourceColumn = "WayB_Audit";

            paras.Add(new SqlParameter("@WayB_AuditingMan", DbType.AnsiString));
            paras["@WayB_AuditingMan"].SourceColumn = "WayB_AuditingMan";

            // The auditing date is DateTime, matching the insert list.
            paras.Add(new SqlParameter("@WayB_AuditingDate", DbType.DateTime));
            paras["@WayB_AuditingDate"].SourceColumn = "WayB_AuditingDate";

            // The Wayb_ spelling with a lower-case b is kept for the last three, as on insert.
            paras.Add(new SqlParameter("@Wayb_Saler_Code", DbType.AnsiString));
            paras["@Wayb_Saler_Code"].SourceColumn = "Wayb_Saler_Code";

            paras.Add(new SqlParameter("@Wayb_Saler_Name", DbType.AnsiString));
            paras["@Wayb_Saler_Name"].SourceColumn = "Wayb_Saler_Name";

            paras.Add(new SqlParameter("@Wayb_Type", DbType.AnsiString));
            paras["@Wayb_Type"].SourceColumn = "Wayb_Type";
        }

        /// <summary>
        /// Delete passes only the waybill code, taken from the row's WayB_Code column.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection paras = commandDelete.Parameters;

            // This is the one parameter in the class created with DbType.String rather than
            // AnsiString.
            paras.Add(new SqlParameter("@WayB_Code", DbType.String));
            paras["@WayB_Code"].SourceColumn = "WayB_Code";
        }
    }
}
