/*
 * Saves waybill rows held in a DataTable through three stored procedures: add, update and delete.
 * Each procedure gets a parameter set built by hand in this class, and DALL.DBAdapterUpdate runs
 * them. Both public methods get their commands from the inherited InitSqlSPCommand and pass it an
 * operation type. AddCommandParam routes that same operation type to AddParameter_Insert,
 * AddParameter_Update or AddParameter_Delete. Every parameter is tied to a table column through
 * SourceColumn, so its value comes from the row being saved and is never set in this class. After
 * a successful add, AddCsPortWayBill reads the first row's WayB_Code back out.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// 数据层 运单管理
    /// </summary>
    public class CsPortWayBillDAL : CommonClass
    {
        #region Construct
        /// <summary>
        /// Construct
        /// </summary>
        public CsPortWayBillDAL()
        {
        }

        /// <summary>
        /// Builds the DAL around a flag, a transaction and a connection the caller already holds,
        /// and hands all three to CommonClass. Use this constructor when the waybill save has to
        /// share that connection and transaction with other work. The parameterless constructor
        /// above leaves all three to the base class defaults.
        /// </summary>
        public CsPortWayBillDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // The three inherited members are set again right after the base constructor has run.
            // After construction they therefore hold exactly the arguments passed in, whatever the
            // base constructor did with them.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }
        #endregion
        /// <summary>
        /// Fills a command's parameter collection according to the operation the command will
        /// perform. Insert and Update each receive the full column list, while Delete receives only
        /// the key. So the optType given decides how much of each row reaches the procedure.
        /// </summary>
        override public void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // There is no default branch. A SqlCommandOptEnum value other than Insert, Update or
            // Delete adds no parameters here, and the command is left as it came in.
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    // The insert list is the only one whose key parameter is two-way, so a code
                    // set during the insert can return to the row.
                    AddParameter_Insert(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Update:
                    // The update list carries the same columns as the insert list, but its
                    // @WayB_Code is an ordinary input.
                    AddParameter_Update(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Delete:
                    // A delete only needs to identify the row, so a single key parameter is added
                    // and no other column is read.
                    AddParameter_Delete(objSqlCommand);
                    break;
            }
        }
        /// <summary>
        /// 修改运单信息表
        /// </summary>
        /// <param name="dt">更新的DataTable</param>
        /// <returns>返回是否成功</returns>
        public bool UpdateCsPortWayBill(DataTable dt)
        {
            // Saves all pending changes in dt in one call. DALL.DBAdapterUpdate receives an
            // insert, an update and a delete command, each built fresh for this call. The bool it
            // returns is passed straight back, so callers learn only overall success or failure,
            // not which rows were written. The insert command here is built exactly as in
            // AddCsPortWayBill, so added rows saved through this method take the same path, key
            // write-back included.
            return DALL.DBAdapterUpdate(dt,
                        InitSqlSPCommand("P_CsPortGoodsWayBill_ADD", SqlCommandOptEnum.Insert),
                        InitSqlSPCommand("P_CsPortGoodsWayBill_Update", SqlCommandOptEnum.Update),
                        InitSqlSPCommand("P_CsPortGoodsWayBill_Delete", SqlCommandOptEnum.Delete));
        }
        /// <summary>
        /// 添加运单信息
        /// </summary>
        /// <param name="dt">添加数据</param>
        /// <returns>返回运单编号</returns>
        public string AddCsPortWayBill(DataTable dt)
        {
            // Starts empty and is replaced only after the save reports success. An empty return
            // therefore means either a failed save or a first row whose WayB_Code is empty.
            string strOut = "";
            // Only the insert command is built. This method is meant for tables whose rows are all
            // new, since no update or delete command goes with it.
            SqlCommand cmdInsert = InitSqlSPCommand("P_CsPortGoodsWayBill_ADD", SqlCommandOptEnum.Insert);

            // Null is passed for the update and delete commands, so DALL.DBAdapterUpdate has
            // nothing of this class to run for modified or deleted rows. How it handles such rows
            // is decided inside that method, so hand in a table of added rows only.
            if (DALL.DBAdapterUpdate(dt, cmdInsert, null, null))
            {
                // Reads the code from row 0 after the save. If dt holds three new rows, only the
                // first row's code is returned, even though all three were sent. If the save
                // reports success on an empty table, Rows[0] throws, so at least one row is
                // required. A database null in WayB_Code becomes an empty string, because
                // DBNull.ToString() returns String.Empty.
                strOut = dt.Rows[0]["WayB_Code"].ToString();
            }
            return strOut;
        }
        #region Adds the Parameter
        /// <summary>
        /// Adds the Insert Parameter.
        /// </summary>
        /// <param name="commandInsert">The command insert.</param>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // Keeps a reference to the command's own collection, so every Add below lands directly
            // on commandInsert. Calling this method twice on one command would add every name a
            // second time.
            SqlParameterCollection parameters = commandInsert.Parameters;

            // The key is the one parameter in this list created with an explicit SqlDbType and
            // size: VarChar, room for 100 characters. The size matters because the parameter also
            // carries a value back out, and SqlClient requires a non-zero size for variable-length
            // output parameters.
            parameters.Add(new SqlParameter("@WayB_Code", SqlDbType.VarChar, 100));
            // InputOutput sends the row's WayB_Code to the procedure and accepts whatever value
            // the procedure leaves in the parameter. When a data adapter runs the command with its
            // default UpdatedRowSource, that returned value is copied into the row's WayB_Code
            // column. AddCsPortWayBill reads it from there afterwards.
            parameters["@WayB_Code"].Direction = ParameterDirection.InputOutput;
            // SourceColumn lets a data adapter fill this parameter from each row and, because the
            // parameter is two-way, write the result back to the same column. The name must be a
            // column of the table being saved.
            parameters["@WayB_Code"].SourceColumn = "WayB_Code";

            // From here on, every parameter is an input with no size given, and its value comes
            // from the column named in its SourceColumn. When SqlClient runs a stored-procedure
            // call, it matches parameters by name. So each name must match the procedure's
            // declaration, while the order of the Add calls does not matter.
            parameters.Add(new SqlParameter("@WayB_BusinessType", System.Data.DbType.AnsiString));
            parameters["@WayB_BusinessType"].SourceColumn = "WayB_BusinessType";

            // Dates pass whatever the row holds. A null cell in a DataTable is stored as
            // DBNull.Value, so an empty date reaches the procedure as a database null rather than
            // as some default date.
            parameters.Add(new SqlParameter("@WayB_MailDate", System.Data.DbType.DateTime));
            parameters["@WayB_MailDate"].SourceColumn = "WayB_MailDate";

            parameters.Add(new SqlParameter("@WayB_PriceMode", System.Data.DbType.String));
            parameters["@WayB_PriceMode"].SourceColumn = "WayB_PriceMode";

            parameters.Add(new SqlParameter("@WayB_PriceType", System.Data.DbType.String));
            parameters["@WayB_PriceType"].SourceColumn = "WayB_PriceType";

            parameters.Add(new SqlParameter("@WayB_PriceWay", System.Data.DbType.AnsiString));
            parameters["@WayB_PriceWay"].SourceColumn = "WayB_PriceWay";

            // The balance customer is sent as two independent columns, a code and a name. Nothing
            // here keeps them in step, so the caller must update both when the customer changes.
            parameters.Add(new SqlParameter("@WayB_BalanceCustCode", System.Data.DbType.String));
            parameters["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";

            parameters.Add(new SqlParameter("@WayB_BalanceCust", System.Data.DbType.AnsiString));
            parameters["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";

            parameters.Add(new SqlParameter("@WayB_Settlement", System.Data.DbType.AnsiString));
            parameters["@WayB_Settlement"].SourceColumn = "WayB_Settlement";

            parameters.Add(new SqlParameter("@WayB_Payment", System.Data.DbType.AnsiString));
            parameters["@WayB_Payment"].SourceColumn = "WayB_Payment";

            // Origin and destination cities each arrive as a code-and-name pair from four separate
            // columns. Editing a city code in the row does not change its name before saving.
            parameters.Add(new SqlParameter("@WayB_OrigCity_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_OrigCity_Code"].SourceColumn = "WayB_OrigCity_Code";

            parameters.Add(new SqlParameter("@WayB_OrigCity_Name", System.Data.DbType.AnsiString));
            parameters["@WayB_OrigCity_Name"].SourceColumn = "WayB_OrigCity_Name";

            parameters.Add(new SqlParameter("@WayB_DestCity_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_DestCity_Code"].SourceColumn = "WayB_DestCity_Code";

            parameters.Add(new SqlParameter("@WayB_DestCity_Name", System.Data.DbType.AnsiString));
            parameters["@WayB_DestCity_Name"].SourceColumn = "WayB_DestCity_Name";

            // The shipper is described by four text columns: code, company, person and phone. They
            // are sent exactly as the row holds them, with no lookup or check between them.
            parameters.Add(new SqlParameter("@WayB_ShipperCode", System.Data.DbType.AnsiString));
            parameters["@WayB_ShipperCode"].SourceColumn = "WayB_ShipperCode";

            parameters.Add(new SqlParameter("@WayB_ShipperCompany", System.Data.DbType.AnsiString));
            parameters["@WayB_ShipperCompany"].SourceColumn = "WayB_ShipperCompany";

            parameters.Add(new SqlParameter("@WayB_ShipperPerson", System.Data.DbType.AnsiString));
            parameters["@WayB_ShipperPerson"].SourceColumn = "WayB_ShipperPerson";

            parameters.Add(new SqlParameter("@WayB_ShipperTel", System.Data.DbType.AnsiString));
            parameters["@WayB_ShipperTel"].SourceColumn = "WayB_ShipperTel";

            // The pick-up block mixes text fields with one date, WayB_PickUpTime. These columns
            // only have to exist in the table; any of their cells may be null.
            parameters.Add(new SqlParameter("@WayB_PickUpAddress", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUpAddress"].SourceColumn = "WayB_PickUpAddress";

            parameters.Add(new SqlParameter("@WayB_PickUpTime", System.Data.DbType.DateTime));
            parameters["@WayB_PickUpTime"].SourceColumn = "WayB_PickUpTime";

            parameters.Add(new SqlParameter("@WayB_PickUpPerson", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUpPerson"].SourceColumn = "WayB_PickUpPerson";

            parameters.Add(new SqlParameter("@WayB_PickUpTel", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUpTel"].SourceColumn = "WayB_PickUpTel";

            // The consignee block mirrors the shipper block but adds an address and a time, giving
            // six parameters instead of four.
            parameters.Add(new SqlParameter("@WayB_ConsigneeCode", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneeCode"].SourceColumn = "WayB_ConsigneeCode";

            parameters.Add(new SqlParameter("@WayB_ConsigneeCompany", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneeCompany"].SourceColumn = "WayB_ConsigneeCompany";

            parameters.Add(new SqlParameter("@WayB_ConsigneePerson", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneePerson"].SourceColumn = "WayB_ConsigneePerson";

            parameters.Add(new SqlParameter("@WayB_ConsigneeTel", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneeTel"].SourceColumn = "WayB_ConsigneeTel";

            parameters.Add(new SqlParameter("@WayB_ConsigneeAddress", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneeAddress"].SourceColumn = "WayB_ConsigneeAddress";

            parameters.Add(new SqlParameter("@WayB_ConsigneeTime", System.Data.DbType.DateTime));
            parameters["@WayB_ConsigneeTime"].SourceColumn = "WayB_ConsigneeTime";

            parameters.Add(new SqlParameter("@WayB_GoodsName", System.Data.DbType.AnsiString));
            parameters["@WayB_GoodsName"].SourceColumn = "WayB_GoodsName";

            // Five quantity totals follow. WayB_TotalCout is spelled the same way in the parameter
            // name and the source column. Renaming it in the table alone would leave this
            // parameter without a column to read.
            parameters.Add(new SqlParameter("@WayB_TotalCout", System.Data.DbType.Decimal));
            parameters["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";

            parameters.Add(new SqlParameter("@WayB_TotalVol", System.Data.DbType.Decimal));
            parameters["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";

            parameters.Add(new SqlParameter("@WayB_TotalWeight", System.Data.DbType.Decimal));
            parameters["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";

            parameters.Add(new SqlParameter("@WayB_TotalPlt", System.Data.DbType.Decimal));
            parameters["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";

            parameters.Add(new SqlParameter("@WayB_TotalCarton", System.Data.DbType.Decimal));
            parameters["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";

            // Pick-up and delivery each have a flag column and a truck column. The flags go
            // through as stored, so whatever values the table uses for them reach the procedure
            // unchanged.
            parameters.Add(new SqlParameter("@WayB_PickUp_Flag", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUp_Flag"].SourceColumn = "WayB_PickUp_Flag";

            parameters.Add(new SqlParameter("@WayB_PickUpTruck", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUpTruck"].SourceColumn = "WayB_PickUpTruck";

            parameters.Add(new SqlParameter("@WayB_Delivery_Flag", System.Data.DbType.AnsiString));
            parameters["@WayB_Delivery_Flag"].SourceColumn = "WayB_Delivery_Flag";

            parameters.Add(new SqlParameter("@WayB_DeliverTruck", System.Data.DbType.AnsiString));
            parameters["@WayB_DeliverTruck"].SourceColumn = "WayB_DeliverTruck";

            // The three return-waybill settings are sent here. Their amount,
            // WayB_ReturnWayBill_Charge, is bound further down among the charge columns.
            parameters.Add(new SqlParameter("@WayB_ReturnWayBill_Flag", System.Data.DbType.String));
            parameters["@WayB_ReturnWayBill_Flag"].SourceColumn = "WayB_ReturnWayBill_Flag";

            parameters.Add(new SqlParameter("@WayB_ReturnWayBill_Week", System.Data.DbType.String));
            parameters["@WayB_ReturnWayBill_Week"].SourceColumn = "WayB_ReturnWayBill_Week";

            parameters.Add(new SqlParameter("@WayB_ReturnWayBill_Way", System.Data.DbType.String));
            parameters["@WayB_ReturnWayBill_Way"].SourceColumn = "WayB_ReturnWayBill_Way";

            // The safety fields begin here. They continue much later with WayB_Safety_shengming,
            // WayB_Safety_MinCharge, WayB_Safety_Rate and WayB_Safety_Charge, so search by prefix
            // when changing this group.
            parameters.Add(new SqlParameter("@WayB_Safety_Flag", System.Data.DbType.AnsiString));
            parameters["@WayB_Safety_Flag"].SourceColumn = "WayB_Safety_Flag";

            parameters.Add(new SqlParameter("@WayB_Safety_Mode", System.Data.DbType.AnsiString));
            parameters["@WayB_Safety_Mode"].SourceColumn = "WayB_Safety_Mode";

            parameters.Add(new SqlParameter("@WayB_Safety_Person", System.Data.DbType.AnsiString));
            parameters["@WayB_Safety_Person"].SourceColumn = "WayB_Safety_Person";

            // The parameter and its source column share the exact name
            // WayB_Safety_shengmingyCurrency. It is a different column from WayB_Safety_shengming,
            // which is bound on its own below.
            parameters.Add(new SqlParameter("@WayB_Safety_shengmingyCurrency", System.Data.DbType.AnsiString));
            parameters["@WayB_Safety_shengmingyCurrency"].SourceColumn = "WayB_Safety_shengmingyCurrency";

            // The balance unit and the balance quantity are two separate columns, and the table
            // has to supply both of them.
            parameters.Add(new SqlParameter("@WayB_BalanceUnit", System.Data.DbType.AnsiString));
            parameters["@WayB_BalanceUnit"].SourceColumn = "WayB_BalanceUnit";

            parameters.Add(new SqlParameter("@WayB_BalanceQty", System.Data.DbType.Decimal));
            parameters["@WayB_BalanceQty"].SourceColumn = "WayB_BalanceQty";

            parameters.Add(new SqlParameter("@WayB_Remk", System.Data.DbType.AnsiString));
            parameters["@WayB_Remk"].SourceColumn = "WayB_Remk";

            // The operating company is another code-and-name pair read from two independent
            // columns.
            parameters.Add(new SqlParameter("@WayB_OptCompany_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            parameters.Add(new SqlParameter("@WayB_OptCompany_Name", System.Data.DbType.AnsiString));
            parameters["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";

            // Audit state, auditor and audit date are sent on insert as well as on update. The
            // same goes for the person and date that follow them. A new row can therefore be saved
            // already carrying audit values if the table holds them.
            parameters.Add(new SqlParameter("@WayB_Audit", System.Data.DbType.AnsiString));
            parameters["@WayB_Audit"].SourceColumn = "WayB_Audit";

            parameters.Add(new SqlParameter("@WayB_AuditingMan", System.Data.DbType.AnsiString));
            parameters["@WayB_AuditingMan"].SourceColumn = "WayB_AuditingMan";

            parameters.Add(new SqlParameter("@WayB_AuditingDate", System.Data.DbType.DateTime));
            parameters["@WayB_AuditingDate"].SourceColumn = "WayB_AuditingDate";

            parameters.Add(new SqlParameter("@WayB_DisAuthorizedBy", System.Data.DbType.AnsiString));
            parameters["@WayB_DisAuthorizedBy"].SourceColumn = "WayB_DisAuthorizedBy";

            parameters.Add(new SqlParameter("@WayB_DisAuthorizeDate", System.Data.DbType.DateTime));
            parameters["@WayB_DisAuthorizeDate"].SourceColumn = "WayB_DisAuthorizeDate";

            // The pack unit is a lone text column. It has nothing to do with WayB_PackList, which
            // appears later.
            parameters.Add(new SqlParameter("@WayB_PackUnit", System.Data.DbType.String));
            parameters["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";

            // These eight area parameters use the prefix Way_ instead of WayB_. Both the parameter
            // names and the source columns keep that prefix, so it must match the procedure and
            // the table as written.
            parameters.Add(new SqlParameter("@Way_PickUp_Area", System.Data.DbType.String));
            parameters["@Way_PickUp_Area"].SourceColumn = "Way_PickUp_Area";

            parameters.Add(new SqlParameter("@Way_PickUp_AreaCode", System.Data.DbType.String));
            parameters["@Way_PickUp_AreaCode"].SourceColumn = "Way_PickUp_AreaCode";

            parameters.Add(new SqlParameter("@Way_PickUp_EndAreaCode", System.Data.DbType.String));
            parameters["@Way_PickUp_EndAreaCode"].SourceColumn = "Way_PickUp_EndAreaCode";

            parameters.Add(new SqlParameter("@Way_PickUp_EndArea", System.Data.DbType.AnsiString));
            parameters["@Way_PickUp_EndArea"].SourceColumn = "Way_PickUp_EndArea";

            parameters.Add(new SqlParameter("@Way_Delivery_Area", System.Data.DbType.String));
            parameters["@Way_Delivery_Area"].SourceColumn = "Way_Delivery_Area";

            parameters.Add(new SqlParameter("@Way_Delivery_AreaCode", System.Data.DbType.String));
            parameters["@Way_Delivery_AreaCode"].SourceColumn = "Way_Delivery_AreaCode";

            parameters.Add(new SqlParameter("@Way_Delivery_EndAreaCode", System.Data.DbType.AnsiString));
            parameters["@Way_Delivery_EndAreaCode"].SourceColumn = "Way_Delivery_EndAreaCode";

            parameters.Add(new SqlParameter("@Way_Delivery_EndArea", System.Data.DbType.AnsiString));
            parameters["@Way_Delivery_EndArea"].SourceColumn = "Way_Delivery_EndArea";

            // From here on, charge columns are interleaved with flags. For example,
            // WayB_OilAddCharge_Flag is sent here, while its amount, WayB_OilAddCharge, comes much
            // later.
            parameters.Add(new SqlParameter("@WayB_ReturnWayBill_Charge", System.Data.DbType.Decimal));
            parameters["@WayB_ReturnWayBill_Charge"].SourceColumn = "WayB_ReturnWayBill_Charge";

            parameters.Add(new SqlParameter("@WayB_OilAddCharge_Flag", System.Data.DbType.String));
            parameters["@WayB_OilAddCharge_Flag"].SourceColumn = "WayB_OilAddCharge_Flag";

            // The sign-off data is four columns: a flag, the sign time, who signed and who
            // recorded it. All four are written on insert too, not only on update.
            parameters.Add(new SqlParameter("@WayB_Sign_Flag", System.Data.DbType.String));
            parameters["@WayB_Sign_Flag"].SourceColumn = "WayB_Sign_Flag";

            parameters.Add(new SqlParameter("@WayB_Sign_Datetime", System.Data.DbType.DateTime));
            parameters["@WayB_Sign_Datetime"].SourceColumn = "WayB_Sign_Datetime";

            parameters.Add(new SqlParameter("@WayB_Sign_Person", System.Data.DbType.String));
            parameters["@WayB_Sign_Person"].SourceColumn = "WayB_Sign_Person";

            parameters.Add(new SqlParameter("@WayB_Sign_Recorder", System.Data.DbType.String));
            parameters["@WayB_Sign_Recorder"].SourceColumn = "WayB_Sign_Recorder";

            // The salesperson is a code-and-name pair taken from two columns of the same row.
            parameters.Add(new SqlParameter("@WayB_Saler_Code", System.Data.DbType.String));
            parameters["@WayB_Saler_Code"].SourceColumn = "WayB_Saler_Code";

            parameters.Add(new SqlParameter("@WayB_Saler_Name", System.Data.DbType.String));
            parameters["@WayB_Saler_Name"].SourceColumn = "WayB_Saler_Name";

            // WayB_Safety_shengming is separate from the WayB_Safety_shengmingyCurrency column
            // bound earlier. Each is read from its own column.
            parameters.Add(new SqlParameter("@WayB_Safety_shengming", System.Data.DbType.Decimal));
            parameters["@WayB_Safety_shengming"].SourceColumn = "WayB_Safety_shengming";

            parameters.Add(new SqlParameter("@WayB_ServerTime", System.Data.DbType.Int32));
            parameters["@WayB_ServerTime"].SourceColumn = "WayB_ServerTime";

            // The invoice number and WayB_BalCompany_Code are single identifiers without a name
            // partner. WayB_BalCompany_Code is a different column from WayB_BalanceCustCode, which
            // was sent near the top.
            parameters.Add(new SqlParameter("@WayB_InvoiceNumber", System.Data.DbType.AnsiString));
            parameters["@WayB_InvoiceNumber"].SourceColumn = "WayB_InvoiceNumber";

            parameters.Add(new SqlParameter("@WayB_BalCompany_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_BalCompany_Code"].SourceColumn = "WayB_BalCompany_Code";

            // The additional charge and its reason sit next to each other, so the amount and its
            // explanation always come from the same row.
            parameters.Add(new SqlParameter("@WayB_AdditiveCharge", System.Data.DbType.Decimal));
            parameters["@WayB_AdditiveCharge"].SourceColumn = "WayB_AdditiveCharge";

            parameters.Add(new SqlParameter("@WayB_AdditiveChargeReason", System.Data.DbType.AnsiString));
            parameters["@WayB_AdditiveChargeReason"].SourceColumn = "WayB_AdditiveChargeReason";

            // WayB_Currency here and WayB_ValueCurrency further down are separate columns, each
            // sent on its own.
            parameters.Add(new SqlParameter("@WayB_Currency", System.Data.DbType.AnsiString));
            parameters["@WayB_Currency"].SourceColumn = "WayB_Currency";

            parameters.Add(new SqlParameter("@WayB_TradeType", System.Data.DbType.AnsiString));
            parameters["@WayB_TradeType"].SourceColumn = "WayB_TradeType";

            parameters.Add(new SqlParameter("@WayB_TradeCity", System.Data.DbType.AnsiString));
            parameters["@WayB_TradeCity"].SourceColumn = "WayB_TradeCity";

            // WayB_Rate is sent as stored. No amount in this list is converted with it here, so
            // WayB_TotalCharge and WayB_TotalChargeRMB below must both already be filled in the
            // row.
            parameters.Add(new SqlParameter("@WayB_Rate", System.Data.DbType.Decimal));
            parameters["@WayB_Rate"].SourceColumn = "WayB_Rate";

            parameters.Add(new SqlParameter("@WayB_TotalMaterialWeight", System.Data.DbType.Decimal));
            parameters["@WayB_TotalMaterialWeight"].SourceColumn = "WayB_TotalMaterialWeight";

            parameters.Add(new SqlParameter("@WayB_PackList", System.Data.DbType.AnsiString));
            parameters["@WayB_PackList"].SourceColumn = "WayB_PackList";

            // The route city is a third code-and-name pair, alongside origin and destination. A
            // further set of Busin city pairs appears at the end of the list.
            parameters.Add(new SqlParameter("@WayB_RouteCity_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_RouteCity_Code"].SourceColumn = "WayB_RouteCity_Code";

            parameters.Add(new SqlParameter("@WayB_RouteCity_Name", System.Data.DbType.AnsiString));
            parameters["@WayB_RouteCity_Name"].SourceColumn = "WayB_RouteCity_Name";

            // The origin and destination countries are single columns with no separate code field.
            parameters.Add(new SqlParameter("@WayB_OrgCountry", System.Data.DbType.AnsiString));
            parameters["@WayB_OrgCountry"].SourceColumn = "WayB_OrgCountry";

            parameters.Add(new SqlParameter("@WayB_DestCountry", System.Data.DbType.AnsiString));
            parameters["@WayB_DestCountry"].SourceColumn = "WayB_DestCountry";

            // The minimum and actual charges for pick-up and delivery are sent side by side. No
            // comparison between them happens in this class, so any minimum-charge rule lives
            // outside it.
            parameters.Add(new SqlParameter("@WayB_PickUpMinCharge", System.Data.DbType.Decimal));
            parameters["@WayB_PickUpMinCharge"].SourceColumn = "WayB_PickUpMinCharge";

            parameters.Add(new SqlParameter("@WayB_PickUpCharge", System.Data.DbType.Decimal));
            parameters["@WayB_PickUpCharge"].SourceColumn = "WayB_PickUpCharge";

            parameters.Add(new SqlParameter("@WayB_DeliveryMinCharge", System.Data.DbType.Decimal));
            parameters["@WayB_DeliveryMinCharge"].SourceColumn = "WayB_DeliveryMinCharge";

            parameters.Add(new SqlParameter("@WayB_DeliveryCharge", System.Data.DbType.Decimal));
            parameters["@WayB_DeliveryCharge"].SourceColumn = "WayB_DeliveryCharge";

            // RP_OilAddPrice is the one parameter with the RP_ prefix. Both its name and its
            // source column keep that prefix.
            parameters.Add(new SqlParameter("@RP_OilAddPrice", System.Data.DbType.Decimal));
            parameters["@RP_OilAddPrice"].SourceColumn = "RP_OilAddPrice";

            // These three safety columns complete the group that started with WayB_Safety_Flag,
            // split apart by many unrelated columns in between.
            parameters.Add(new SqlParameter("@WayB_Safety_MinCharge", System.Data.DbType.Decimal));
            parameters["@WayB_Safety_MinCharge"].SourceColumn = "WayB_Safety_MinCharge";

            parameters.Add(new SqlParameter("@WayB_Safety_Rate", System.Data.DbType.Decimal));
            parameters["@WayB_Safety_Rate"].SourceColumn = "WayB_Safety_Rate";

            parameters.Add(new SqlParameter("@WayB_Safety_Charge", System.Data.DbType.Decimal));
            parameters["@WayB_Safety_Charge"].SourceColumn = "WayB_Safety_Charge";

            // Three parameters use the prefix Wayb_ with a lower-case b. The names are kept
            // exactly as written, in both the parameter and the source column.
            parameters.Add(new SqlParameter("@Wayb_Bork_Flag", System.Data.DbType.AnsiString));
            parameters["@Wayb_Bork_Flag"].SourceColumn = "Wayb_Bork_Flag";

            parameters.Add(new SqlParameter("@Wayb_Bork_Charge", System.Data.DbType.Decimal));
            parameters["@Wayb_Bork_Charge"].SourceColumn = "Wayb_Bork_Charge";

            parameters.Add(new SqlParameter("@Wayb_Bork_Reason", System.Data.DbType.String));
            parameters["@Wayb_Bork_Reason"].SourceColumn = "Wayb_Bork_Reason";

            // The first and second transport charges and balance prices are four independent
            // amounts, read in the order the procedure does not depend on.
            parameters.Add(new SqlParameter("@WayB_FirstTransCharge", System.Data.DbType.Decimal));
            parameters["@WayB_FirstTransCharge"].SourceColumn = "WayB_FirstTransCharge";

            parameters.Add(new SqlParameter("@WayB_FirstBalancePrice", System.Data.DbType.Decimal));
            parameters["@WayB_FirstBalancePrice"].SourceColumn = "WayB_FirstBalancePrice";

            parameters.Add(new SqlParameter("@WayB_SecondBalancePrice", System.Data.DbType.Decimal));
            parameters["@WayB_SecondBalancePrice"].SourceColumn = "WayB_SecondBalancePrice";

            parameters.Add(new SqlParameter("@WayB_SecondTransCharge", System.Data.DbType.Decimal));
            parameters["@WayB_SecondTransCharge"].SourceColumn = "WayB_SecondTransCharge";

            // The balance charge and both totals are taken from the row as they are. No sum of the
            // charge columns above is computed here before sending.
            parameters.Add(new SqlParameter("@WayB_BalanceCharge", System.Data.DbType.Decimal));
            parameters["@WayB_BalanceCharge"].SourceColumn = "WayB_BalanceCharge";

            parameters.Add(new SqlParameter("@WayB_TotalCharge", System.Data.DbType.Decimal));
            parameters["@WayB_TotalCharge"].SourceColumn = "WayB_TotalCharge";

            parameters.Add(new SqlParameter("@WayB_TotalChargeRMB", System.Data.DbType.Decimal));
            parameters["@WayB_TotalChargeRMB"].SourceColumn = "WayB_TotalChargeRMB";

            parameters.Add(new SqlParameter("@WayB_OilAddCharge", System.Data.DbType.Decimal));
            parameters["@WayB_OilAddCharge"].SourceColumn = "WayB_OilAddCharge";

            // WayB_Lowest and WayB_TotalNetWeight are unrelated amounts that sit next to each
            // other. WayB_TotalNetWeight is separate from WayB_TotalWeight and
            // WayB_TotalMaterialWeight.
            parameters.Add(new SqlParameter("@WayB_Lowest", System.Data.DbType.Decimal));
            parameters["@WayB_Lowest"].SourceColumn = "WayB_Lowest";

            parameters.Add(new SqlParameter("@WayB_TotalNetWeight", System.Data.DbType.Decimal));
            parameters["@WayB_TotalNetWeight"].SourceColumn = "WayB_TotalNetWeight";

            // The declared value and its currency are a pair of separate columns that both come
            // from the same row.
            parameters.Add(new SqlParameter("@WayB_TotalValue", System.Data.DbType.Decimal));
            parameters["@WayB_TotalValue"].SourceColumn = "WayB_TotalValue";

            parameters.Add(new SqlParameter("@WayB_ValueCurrency", System.Data.DbType.String));
            parameters["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";

            // WayB_SafttyAddFree is spelled this way in both the parameter and the source column,
            // and it is not one of the WayB_Safety_ columns.
            parameters.Add(new SqlParameter("@WayB_SafttyAddFree", System.Data.DbType.Decimal));
            parameters["@WayB_SafttyAddFree"].SourceColumn = "WayB_SafttyAddFree";

            // Check state, checker and check date form a second review trio, apart from the
            // WayB_Audit group above, and all three are sent on insert.
            parameters.Add(new SqlParameter("@WayB_Check", System.Data.DbType.String));
            parameters["@WayB_Check"].SourceColumn = "WayB_Check";

            parameters.Add(new SqlParameter("@WayB_Checkman", System.Data.DbType.String));
            parameters["@WayB_Checkman"].SourceColumn = "WayB_Checkman";

            parameters.Add(new SqlParameter("@WayB_Checkdate", System.Data.DbType.DateTime));
            parameters["@WayB_Checkdate"].SourceColumn = "WayB_Checkdate";

            // WayB_CustBill and WayB_CustBillNum are separate columns read side by side, so the
            // table must provide both.
            parameters.Add(new SqlParameter("@WayB_CustBill", System.Data.DbType.DateTime));
            parameters["@WayB_CustBill"].SourceColumn = "WayB_CustBill";

            parameters.Add(new SqlParameter("@WayB_CustBillNum", System.Data.DbType.Int32));
            parameters["@WayB_CustBillNum"].SourceColumn = "WayB_CustBillNum";

            parameters.Add(new SqlParameter("@WayB_Type", System.Data.DbType.String));
            parameters["@WayB_Type"].SourceColumn = "WayB_Type";

            // The Busin city pairs repeat the origin, route and destination code-and-name
            // structure as six columns of their own. They are bound apart from WayB_OrigCity_*,
            // WayB_RouteCity_* and WayB_DestCity_*, so a table must carry both sets.
            parameters.Add(new SqlParameter("@WayB_BusinOrigCity_Code", System.Data.DbType.String));
            parameters["@WayB_BusinOrigCity_Code"].SourceColumn = "WayB_BusinOrigCity_Code";

            parameters.Add(new SqlParameter("@WayB_BusinOrigCity_Name", System.Data.DbType.String));
            parameters["@WayB_BusinOrigCity_Name"].SourceColumn = "WayB_BusinOrigCity_Name";

            parameters.Add(new SqlParameter("@WayB_BusinRouteCity_Code", System.Data.DbType.String));
            parameters["@WayB_BusinRouteCity_Code"].SourceColumn = "WayB_BusinRouteCity_Code";

            parameters.Add(new SqlParameter("@WayB_BusinRouteCity_Name", System.Data.DbType.String));
            parameters["@WayB_BusinRouteCity_Name"].SourceColumn = "WayB_BusinRouteCity_Name";


            parameters.Add(new SqlParameter("@WayB_BusinDestCity_Code", System.Data.DbType.String));
            parameters["@WayB_BusinDestCity_Code"].SourceColumn = "WayB_BusinDestCity_Code";

            // This is the last insert parameter. The update list ends with the same two entries,
            // and apart from the key the two lists match name for name, so a column added to the
            // procedures belongs in both methods.
            parameters.Add(new SqlParameter("@WayB_BusinDestCity_Name", System.Data.DbType.String));
            parameters["@WayB_BusinDestCity_Name"].SourceColumn = "WayB_BusinDestCity_Name";
        }


        /// <summary>
        /// Adds the Update Parameter.
        /// </summary>
        /// <param name="commandUpdate">The command update.</param>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            // Builds the update set on commandUpdate. It uses the same names and source columns as
            // AddParameter_Insert, in the same order, so the two methods should be edited
            // together.
            SqlParameterCollection parameters = commandUpdate.Parameters;
            // The key here is a plain input, with no size and no InputOutput direction. Unlike on
            // insert, nothing is written back into the row's WayB_Code when a row is updated.
            parameters.Add(new SqlParameter("@WayB_Code", System.Data.DbType.String));
            // SourceVersion is left at its default, Current. So when an adapter runs this command,
            // a row whose WayB_Code was edited after loading sends the new code rather than the
            // one it was loaded with.
            parameters["@WayB_Code"].SourceColumn = "WayB_Code";

            // Every remaining column is sent on update. A table passed to UpdateCsPortWayBill must
            // therefore carry all of them, even for rows where only one field changed.
            parameters.Add(new SqlParameter("@WayB_BusinessType", System.Data.DbType.AnsiString));
            parameters["@WayB_BusinessType"].SourceColumn = "WayB_BusinessType";

            parameters.Add(new SqlParameter("@WayB_MailDate", System.Data.DbType.DateTime));
            parameters["@WayB_MailDate"].SourceColumn = "WayB_MailDate";

            parameters.Add(new SqlParameter("@WayB_PriceMode", System.Data.DbType.String));
            parameters["@WayB_PriceMode"].SourceColumn = "WayB_PriceMode";

            parameters.Add(new SqlParameter("@WayB_PriceType", System.Data.DbType.String));
            parameters["@WayB_PriceType"].SourceColumn = "WayB_PriceType";

            parameters.Add(new SqlParameter("@WayB_PriceWay", System.Data.DbType.AnsiString));
            parameters["@WayB_PriceWay"].SourceColumn = "WayB_PriceWay";

            parameters.Add(new SqlParameter("@WayB_BalanceCustCode", System.Data.DbType.String));
            parameters["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";

            parameters.Add(new SqlParameter("@WayB_BalanceCust", System.Data.DbType.AnsiString));
            parameters["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";

            parameters.Add(new SqlParameter("@WayB_Settlement", System.Data.DbType.AnsiString));
            parameters["@WayB_Settlement"].SourceColumn = "WayB_Settlement";

            parameters.Add(new SqlParameter("@WayB_Payment", System.Data.DbType.AnsiString));
            parameters["@WayB_Payment"].SourceColumn = "WayB_Payment";

            // As on insert, the city codes and names are sent as independent columns. An update
            // that changes a city must set both the code and the name in the row.
            parameters.Add(new SqlParameter("@WayB_OrigCity_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_OrigCity_Code"].SourceColumn = "WayB_OrigCity_Code";

            parameters.Add(new SqlParameter("@WayB_OrigCity_Name", System.Data.DbType.AnsiString));
            parameters["@WayB_OrigCity_Name"].SourceColumn = "WayB_OrigCity_Name";

            parameters.Add(new SqlParameter("@WayB_DestCity_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_DestCity_Code"].SourceColumn = "WayB_DestCity_Code";

            parameters.Add(new SqlParameter("@WayB_DestCity_Name", System.Data.DbType.AnsiString));
            parameters["@WayB_DestCity_Name"].SourceColumn = "WayB_DestCity_Name";

            parameters.Add(new SqlParameter("@WayB_ShipperCode", System.Data.DbType.AnsiString));
            parameters["@WayB_ShipperCode"].SourceColumn = "WayB_ShipperCode";

            parameters.Add(new SqlParameter("@WayB_ShipperCompany", System.Data.DbType.AnsiString));
            parameters["@WayB_ShipperCompany"].SourceColumn = "WayB_ShipperCompany";

            parameters.Add(new SqlParameter("@WayB_ShipperPerson", System.Data.DbType.AnsiString));
            parameters["@WayB_ShipperPerson"].SourceColumn = "WayB_ShipperPerson";

            parameters.Add(new SqlParameter("@WayB_ShipperTel", System.Data.DbType.AnsiString));
            parameters["@WayB_ShipperTel"].SourceColumn = "WayB_ShipperTel";

            parameters.Add(new SqlParameter("@WayB_PickUpAddress", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUpAddress"].SourceColumn = "WayB_PickUpAddress";

            parameters.Add(new SqlParameter("@WayB_PickUpTime", System.Data.DbType.DateTime));
            parameters["@WayB_PickUpTime"].SourceColumn = "WayB_PickUpTime";

            parameters.Add(new SqlParameter("@WayB_PickUpPerson", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUpPerson"].SourceColumn = "WayB_PickUpPerson";

            parameters.Add(new SqlParameter("@WayB_PickUpTel", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUpTel"].SourceColumn = "WayB_PickUpTel";

            // The consignee columns are sent in full on every update, so a cell left null in the
            // row is passed to the procedure as a database null.
            parameters.Add(new SqlParameter("@WayB_ConsigneeCode", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneeCode"].SourceColumn = "WayB_ConsigneeCode";

            parameters.Add(new SqlParameter("@WayB_ConsigneeCompany", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneeCompany"].SourceColumn = "WayB_ConsigneeCompany";

            parameters.Add(new SqlParameter("@WayB_ConsigneePerson", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneePerson"].SourceColumn = "WayB_ConsigneePerson";

            parameters.Add(new SqlParameter("@WayB_ConsigneeTel", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneeTel"].SourceColumn = "WayB_ConsigneeTel";

            parameters.Add(new SqlParameter("@WayB_ConsigneeAddress", System.Data.DbType.AnsiString));
            parameters["@WayB_ConsigneeAddress"].SourceColumn = "WayB_ConsigneeAddress";

            parameters.Add(new SqlParameter("@WayB_ConsigneeTime", System.Data.DbType.DateTime));
            parameters["@WayB_ConsigneeTime"].SourceColumn = "WayB_ConsigneeTime";

            parameters.Add(new SqlParameter("@WayB_GoodsName", System.Data.DbType.AnsiString));
            parameters["@WayB_GoodsName"].SourceColumn = "WayB_GoodsName";

            // The quantity totals are sent again on update, including the column spelled
            // WayB_TotalCout, which must keep that spelling to match.
            parameters.Add(new SqlParameter("@WayB_TotalCout", System.Data.DbType.Decimal));
            parameters["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";

            parameters.Add(new SqlParameter("@WayB_TotalVol", System.Data.DbType.Decimal));
            parameters["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";

            parameters.Add(new SqlParameter("@WayB_TotalWeight", System.Data.DbType.Decimal));
            parameters["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";

            parameters.Add(new SqlParameter("@WayB_TotalPlt", System.Data.DbType.Decimal));
            parameters["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";

            parameters.Add(new SqlParameter("@WayB_TotalCarton", System.Data.DbType.Decimal));
            parameters["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";

            parameters.Add(new SqlParameter("@WayB_PickUp_Flag", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUp_Flag"].SourceColumn = "WayB_PickUp_Flag";

            parameters.Add(new SqlParameter("@WayB_PickUpTruck", System.Data.DbType.AnsiString));
            parameters["@WayB_PickUpTruck"].SourceColumn = "WayB_PickUpTruck";

            parameters.Add(new SqlParameter("@WayB_Delivery_Flag", System.Data.DbType.AnsiString));
            parameters["@WayB_Delivery_Flag"].SourceColumn = "WayB_Delivery_Flag";

            parameters.Add(new SqlParameter("@WayB_DeliverTruck", System.Data.DbType.AnsiString));
            parameters["@WayB_DeliverTruck"].SourceColumn = "WayB_DeliverTruck";

            parameters.Add(new SqlParameter("@WayB_ReturnWayBill_Flag", System.Data.DbType.String));
            parameters["@WayB_ReturnWayBill_Flag"].SourceColumn = "WayB_ReturnWayBill_Flag";

            parameters.Add(new SqlParameter("@WayB_ReturnWayBill_Week", System.Data.DbType.String));
            parameters["@WayB_ReturnWayBill_Week"].SourceColumn = "WayB_ReturnWayBill_Week";

            parameters.Add(new SqlParameter("@WayB_ReturnWayBill_Way", System.Data.DbType.String));
            parameters["@WayB_ReturnWayBill_Way"].SourceColumn = "WayB_ReturnWayBill_Way";

            // The safety group is split here just as in the insert list, with its remaining
            // columns appearing much further down.
            parameters.Add(new SqlParameter("@WayB_Safety_Flag", System.Data.DbType.AnsiString));
            parameters["@WayB_Safety_Flag"].SourceColumn = "WayB_Safety_Flag";

            parameters.Add(new SqlParameter("@WayB_Safety_Mode", System.Data.DbType.AnsiString));
            parameters["@WayB_Safety_Mode"].SourceColumn = "WayB_Safety_Mode";

            parameters.Add(new SqlParameter("@WayB_Safety_Person", System.Data.DbType.AnsiString));
            parameters["@WayB_Safety_Person"].SourceColumn = "WayB_Safety_Person";

            parameters.Add(new SqlParameter("@WayB_Safety_shengmingyCurrency", System.Data.DbType.AnsiString));
            parameters["@WayB_Safety_shengmingyCurrency"].SourceColumn = "WayB_Safety_shengmingyCurrency";

            parameters.Add(new SqlParameter("@WayB_BalanceUnit", System.Data.DbType.AnsiString));
            parameters["@WayB_BalanceUnit"].SourceColumn = "WayB_BalanceUnit";

            parameters.Add(new SqlParameter("@WayB_BalanceQty", System.Data.DbType.Decimal));
            parameters["@WayB_BalanceQty"].SourceColumn = "WayB_BalanceQty";

            parameters.Add(new SqlParameter("@WayB_Remk", System.Data.DbType.AnsiString));
            parameters["@WayB_Remk"].SourceColumn = "WayB_Remk";

            parameters.Add(new SqlParameter("@WayB_OptCompany_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            parameters.Add(new SqlParameter("@WayB_OptCompany_Name", System.Data.DbType.AnsiString));
            parameters["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";

            // The audit columns are part of every update, so an update built from a table holding
            // old audit values sends those values back unchanged.
            parameters.Add(new SqlParameter("@WayB_Audit", System.Data.DbType.AnsiString));
            parameters["@WayB_Audit"].SourceColumn = "WayB_Audit";

            parameters.Add(new SqlParameter("@WayB_AuditingMan", System.Data.DbType.AnsiString));
            parameters["@WayB_AuditingMan"].SourceColumn = "WayB_AuditingMan";

            parameters.Add(new SqlParameter("@WayB_AuditingDate", System.Data.DbType.DateTime));
            parameters["@WayB_AuditingDate"].SourceColumn = "WayB_AuditingDate";

            parameters.Add(new SqlParameter("@WayB_DisAuthorizedBy", System.Data.DbType.AnsiString));
            parameters["@WayB_DisAuthorizedBy"].SourceColumn = "WayB_DisAuthorizedBy";

            parameters.Add(new SqlParameter("@WayB_DisAuthorizeDate", System.Data.DbType.DateTime));
            parameters["@WayB_DisAuthorizeDate"].SourceColumn = "WayB_DisAuthorizeDate";

            parameters.Add(new SqlParameter("@WayB_PackUnit", System.Data.DbType.String));
            parameters["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";

            // The Way_ area parameters keep their shorter prefix on update as well.
            parameters.Add(new SqlParameter("@Way_PickUp_Area", System.Data.DbType.String));
            parameters["@Way_PickUp_Area"].SourceColumn = "Way_PickUp_Area";

            parameters.Add(new SqlParameter("@Way_PickUp_AreaCode", System.Data.DbType.String));
            parameters["@Way_PickUp_AreaCode"].SourceColumn = "Way_PickUp_AreaCode";

            parameters.Add(new SqlParameter("@Way_PickUp_EndAreaCode", System.Data.DbType.String));
            parameters["@Way_PickUp_EndAreaCode"].SourceColumn = "Way_PickUp_EndAreaCode";

            parameters.Add(new SqlParameter("@Way_PickUp_EndArea", System.Data.DbType.AnsiString));
            parameters["@Way_PickUp_EndArea"].SourceColumn = "Way_PickUp_EndArea";

            parameters.Add(new SqlParameter("@Way_Delivery_Area", System.Data.DbType.String));
            parameters["@Way_Delivery_Area"].SourceColumn = "Way_Delivery_Area";

            parameters.Add(new SqlParameter("@Way_Delivery_AreaCode", System.Data.DbType.String));
            parameters["@Way_Delivery_AreaCode"].SourceColumn = "Way_Delivery_AreaCode";

            parameters.Add(new SqlParameter("@Way_Delivery_EndAreaCode", System.Data.DbType.AnsiString));
            parameters["@Way_Delivery_EndAreaCode"].SourceColumn = "Way_Delivery_EndAreaCode";

            parameters.Add(new SqlParameter("@Way_Delivery_EndArea", System.Data.DbType.AnsiString));
            parameters["@Way_Delivery_EndArea"].SourceColumn = "Way_Delivery_EndArea";

            parameters.Add(new SqlParameter("@WayB_ReturnWayBill_Charge", System.Data.DbType.Decimal));
            parameters["@WayB_ReturnWayBill_Charge"].SourceColumn = "WayB_ReturnWayBill_Charge";

            parameters.Add(new SqlParameter("@WayB_OilAddCharge_Flag", System.Data.DbType.String));
            parameters["@WayB_OilAddCharge_Flag"].SourceColumn = "WayB_OilAddCharge_Flag";

            // The sign-off columns are sent on every update, whether or not the row's sign data
            // changed.
            parameters.Add(new SqlParameter("@WayB_Sign_Flag", System.Data.DbType.String));
            parameters["@WayB_Sign_Flag"].SourceColumn = "WayB_Sign_Flag";

            parameters.Add(new SqlParameter("@WayB_Sign_Datetime", System.Data.DbType.DateTime));
            parameters["@WayB_Sign_Datetime"].SourceColumn = "WayB_Sign_Datetime";

            parameters.Add(new SqlParameter("@WayB_Sign_Person", System.Data.DbType.String));
            parameters["@WayB_Sign_Person"].SourceColumn = "WayB_Sign_Person";

            parameters.Add(new SqlParameter("@WayB_Sign_Recorder", System.Data.DbType.String));
            parameters["@WayB_Sign_Recorder"].SourceColumn = "WayB_Sign_Recorder";

            parameters.Add(new SqlParameter("@WayB_Saler_Code", System.Data.DbType.String));
            parameters["@WayB_Saler_Code"].SourceColumn = "WayB_Saler_Code";

            parameters.Add(new SqlParameter("@WayB_Saler_Name", System.Data.DbType.String));
            parameters["@WayB_Saler_Name"].SourceColumn = "WayB_Saler_Name";

            parameters.Add(new SqlParameter("@WayB_Safety_shengming", System.Data.DbType.Decimal));
            parameters["@WayB_Safety_shengming"].SourceColumn = "WayB_Safety_shengming";

            parameters.Add(new SqlParameter("@WayB_ServerTime", System.Data.DbType.Int32));
            parameters["@WayB_ServerTime"].SourceColumn = "WayB_ServerTime";

            parameters.Add(new SqlParameter("@WayB_InvoiceNumber", System.Data.DbType.AnsiString));
            parameters["@WayB_InvoiceNumber"].SourceColumn = "WayB_InvoiceNumber";

            parameters.Add(new SqlParameter("@WayB_BalCompany_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_BalCompany_Code"].SourceColumn = "WayB_BalCompany_Code";

            parameters.Add(new SqlParameter("@WayB_AdditiveCharge", System.Data.DbType.Decimal));
            parameters["@WayB_AdditiveCharge"].SourceColumn = "WayB_AdditiveCharge";

            parameters.Add(new SqlParameter("@WayB_AdditiveChargeReason", System.Data.DbType.AnsiString));
            parameters["@WayB_AdditiveChargeReason"].SourceColumn = "WayB_AdditiveChargeReason";

            parameters.Add(new SqlParameter("@WayB_Currency", System.Data.DbType.AnsiString));
            parameters["@WayB_Currency"].SourceColumn = "WayB_Currency";

            parameters.Add(new SqlParameter("@WayB_TradeType", System.Data.DbType.AnsiString));
            parameters["@WayB_TradeType"].SourceColumn = "WayB_TradeType";

            parameters.Add(new SqlParameter("@WayB_TradeCity", System.Data.DbType.AnsiString));
            parameters["@WayB_TradeCity"].SourceColumn = "WayB_TradeCity";

            parameters.Add(new SqlParameter("@WayB_Rate", System.Data.DbType.Decimal));
            parameters["@WayB_Rate"].SourceColumn = "WayB_Rate";

            parameters.Add(new SqlParameter("@WayB_TotalMaterialWeight", System.Data.DbType.Decimal));
            parameters["@WayB_TotalMaterialWeight"].SourceColumn = "WayB_TotalMaterialWeight";

            parameters.Add(new SqlParameter("@WayB_PackList", System.Data.DbType.AnsiString));
            parameters["@WayB_PackList"].SourceColumn = "WayB_PackList";

            parameters.Add(new SqlParameter("@WayB_RouteCity_Code", System.Data.DbType.AnsiString));
            parameters["@WayB_RouteCity_Code"].SourceColumn = "WayB_RouteCity_Code";

            parameters.Add(new SqlParameter("@WayB_RouteCity_Name", System.Data.DbType.AnsiString));
            parameters["@WayB_RouteCity_Name"].SourceColumn = "WayB_RouteCity_Name";

            parameters.Add(new SqlParameter("@WayB_OrgCountry", System.Data.DbType.AnsiString));
            parameters["@WayB_OrgCountry"].SourceColumn = "WayB_OrgCountry";

            parameters.Add(new SqlParameter("@WayB_DestCountry", System.Data.DbType.AnsiString));
            parameters["@WayB_DestCountry"].SourceColumn = "WayB_DestCountry";

            parameters.Add(new SqlParameter("@WayB_PickUpMinCharge", System.Data.DbType.Decimal));
            parameters["@WayB_PickUpMinCharge"].SourceColumn = "WayB_PickUpMinCharge";

            parameters.Add(new SqlParameter("@WayB_PickUpCharge", System.Data.DbType.Decimal));
            parameters["@WayB_PickUpCharge"].SourceColumn = "WayB_PickUpCharge";

            parameters.Add(new SqlParameter("@WayB_DeliveryMinCharge", System.Data.DbType.Decimal));
            parameters["@WayB_DeliveryMinCharge"].SourceColumn = "WayB_DeliveryMinCharge";

            parameters.Add(new SqlParameter("@WayB_DeliveryCharge", System.Data.DbType.Decimal));
            parameters["@WayB_DeliveryCharge"].SourceColumn = "WayB_DeliveryCharge";

            // RP_OilAddPrice keeps its RP_ prefix in the update list too.
            parameters.Add(new SqlParameter("@RP_OilAddPrice", System.Data.DbType.Decimal));
            parameters["@RP_OilAddPrice"].SourceColumn = "RP_OilAddPrice";

            parameters.Add(new SqlParameter("@WayB_Safety_MinCharge", System.Data.DbType.Decimal));
            parameters["@WayB_Safety_MinCharge"].SourceColumn = "WayB_Safety_MinCharge";

            parameters.Add(new SqlParameter("@WayB_Safety_Rate", System.Data.DbType.Decimal));
            parameters["@WayB_Safety_Rate"].SourceColumn = "WayB_Safety_Rate";

            parameters.Add(new SqlParameter("@WayB_Safety_Charge", System.Data.DbType.Decimal));
            parameters["@WayB_Safety_Charge"].SourceColumn = "WayB_Safety_Charge";

            // The three Wayb_ parameters keep their lower-case b here, matching the insert list.
            parameters.Add(new SqlParameter("@Wayb_Bork_Flag", System.Data.DbType.AnsiString));
            parameters["@Wayb_Bork_Flag"].SourceColumn = "Wayb_Bork_Flag";

            parameters.Add(new SqlParameter("@Wayb_Bork_Charge", System.Data.DbType.Decimal));
            parameters["@Wayb_Bork_Charge"].SourceColumn = "Wayb_Bork_Charge";

            parameters.Add(new SqlParameter("@Wayb_Bork_Reason", System.Data.DbType.String));
            parameters["@Wayb_Bork_Reason"].SourceColumn = "Wayb_Bork_Reason";

            parameters.Add(new SqlParameter("@WayB_FirstTransCharge", System.Data.DbType.Decimal));
            parameters["@WayB_FirstTransCharge"].SourceColumn = "WayB_FirstTransCharge";

            parameters.Add(new SqlParameter("@WayB_FirstBalancePrice", System.Data.DbType.Decimal));
            parameters["@WayB_FirstBalancePrice"].SourceColumn = "WayB_FirstBalancePrice";

            parameters.Add(new SqlParameter("@WayB_SecondBalancePrice", System.Data.DbType.Decimal));
            parameters["@WayB_SecondBalancePrice"].SourceColumn = "WayB_SecondBalancePrice";

            parameters.Add(new SqlParameter("@WayB_SecondTransCharge", System.Data.DbType.Decimal));
            parameters["@WayB_SecondTransCharge"].SourceColumn = "WayB_SecondTransCharge";

            parameters.Add(new SqlParameter("@WayB_BalanceCharge", System.Data.DbType.Decimal));
            parameters["@WayB_BalanceCharge"].SourceColumn = "WayB_BalanceCharge";

            parameters.Add(new SqlParameter("@WayB_TotalCharge", System.Data.DbType.Decimal));
            parameters["@WayB_TotalCharge"].SourceColumn = "WayB_TotalCharge";

            parameters.Add(new SqlParameter("@WayB_TotalChargeRMB", System.Data.DbType.Decimal));
            parameters["@WayB_TotalChargeRMB"].SourceColumn = "WayB_TotalChargeRMB";

            parameters.Add(new SqlParameter("@WayB_OilAddCharge", System.Data.DbType.Decimal));
            parameters["@WayB_OilAddCharge"].SourceColumn = "WayB_OilAddCharge";

            parameters.Add(new SqlParameter("@WayB_Lowest", System.Data.DbType.Decimal));
            parameters["@WayB_Lowest"].SourceColumn = "WayB_Lowest";

            parameters.Add(new SqlParameter("@WayB_TotalNetWeight", System.Data.DbType.Decimal));
            parameters["@WayB_TotalNetWeight"].SourceColumn = "WayB_TotalNetWeight";

            parameters.Add(new SqlParameter("@WayB_TotalValue", System.Data.DbType.Decimal));
            parameters["@WayB_TotalValue"].SourceColumn = "WayB_TotalValue";

            parameters.Add(new SqlParameter("@WayB_ValueCurrency", System.Data.DbType.String));
            parameters["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";

            // WayB_SafttyAddFree is repeated with the same spelling as in the insert list.
            parameters.Add(new SqlParameter("@WayB_SafttyAddFree", System.Data.DbType.Decimal));
            parameters["@WayB_SafttyAddFree"].SourceColumn = "WayB_SafttyAddFree";

            parameters.Add(new SqlParameter("@WayB_Check", System.Data.DbType.String));
            parameters["@WayB_Check"].SourceColumn = "WayB_Check";

            parameters.Add(new SqlParameter("@WayB_Checkman", System.Data.DbType.String));
            parameters["@WayB_Checkman"].SourceColumn = "WayB_Checkman";

            parameters.Add(new SqlParameter("@WayB_Checkdate", System.Data.DbType.DateTime));
            parameters["@WayB_Checkdate"].SourceColumn = "WayB_Checkdate";

            parameters.Add(new SqlParameter("@WayB_CustBill", System.Data.DbType.DateTime));
            parameters["@WayB_CustBill"].SourceColumn = "WayB_CustBill";

            parameters.Add(new SqlParameter("@WayB_CustBillNum", System.Data.DbType.Int32));
            parameters["@WayB_CustBillNum"].SourceColumn = "WayB_CustBillNum";

            parameters.Add(new SqlParameter("@WayB_Type", System.Data.DbType.String));
            parameters["@WayB_Type"].SourceColumn = "WayB_Type";

            // The six Busin city parameters close the update list just as they close the insert
            // list.
            parameters.Add(new SqlParameter("@WayB_BusinOrigCity_Code", System.Data.DbType.String));
            parameters["@WayB_BusinOrigCity_Code"].SourceColumn = "WayB_BusinOrigCity_Code";

            parameters.Add(new SqlParameter("@WayB_BusinOrigCity_Name", System.Data.DbType.String));
            parameters["@WayB_BusinOrigCity_Name"].SourceColumn = "WayB_BusinOrigCity_Name";

            parameters.Add(new SqlParameter("@WayB_BusinRouteCity_Code", System.Data.DbType.String));
            parameters["@WayB_BusinRouteCity_Code"].SourceColumn = "WayB_BusinRouteCity_Code";

            parameters.Add(new SqlParameter("@WayB_BusinRouteCity_Name", System.Data.DbType.String));
            parameters["@WayB_BusinRouteCity_Name"].SourceColumn = "WayB_BusinRouteCity_Name";


            parameters.Add(new SqlParameter("@WayB_BusinDestCity_Code", System.Data.DbType.String));
            parameters["@WayB_BusinDestCity_Code"].SourceColumn = "WayB_BusinDestCity_Code";

            // This is the final update parameter. Keeping this list identical to the insert list
            // lets the same DataTable drive both procedures.
            parameters.Add(new SqlParameter("@WayB_BusinDestCity_Name", System.Data.DbType.String));
            parameters["@WayB_BusinDestCity_Name"].SourceColumn = "WayB_BusinDestCity_Name";
        }
        /// <summary>
        /// Adds the Delete Parameter.
        /// </summary>
        /// <param name="commandDelete">The command delete.</param>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            // Builds the delete set on commandDelete, which needs only the waybill code to
            // identify the row.
            SqlParameterCollection parameters = commandDelete.Parameters;
            // The key is the only value the delete procedure receives. Like the update key, it is
            // a plain input with no size.
            parameters.Add(new SqlParameter("@WayB_Code", System.Data.DbType.String));
            // WayB_Code is the only column a deleted row must supply. None of the row's other
            // columns are read for a delete.
            parameters["@WayB_Code"].SourceColumn = "WayB_Code";
        }

        #endregion
    }
}
