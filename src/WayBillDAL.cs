/*
 * Saves waybill rows from a DataTable through three stored procedures by passing
 * SQLHelper.DBAdapterUpdate insert, update and delete commands obtained from the inherited
 * InitSqlSPCommand. The AddCommandParam override maps each operation value to one parameter
 * builder, and InitSqlSPCommand receives the matching value with each procedure name. Every
 * parameter is bound by SourceColumn to the table column that has its name without the "@", so row
 * values feed the procedures. UpdateWayBill supplies all three commands and returns the helper's
 * flag. AddWayBill supplies only the insert command and reads back the code that the two-way
 * @WayB_Code leaves in row 0. Both share one SQLHelper field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// 类WayBillDAL 继承于 CommonClass
    /// </summary>
    public class WayBillDAL :CommonClass
    {

        public override void AddCommandParam(System.Data.SqlClient.SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
            // There is no default branch. Any operation value other than Insert, Update or Delete
            // adds no parameters and raises no error, and the command's collection is left as it
            // was.
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    // The insert set is the only one in which @WayB_Code is two-way, and
                    // AddWayBill needs that to read the new code back.
                    AddParameter_Insert(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Update:
                    // The update set sends every field again, each one taken from the row being
                    // saved.
                    AddParameter_Update(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Delete:
                    // The delete set binds only @WayB_Code, so the delete procedure receives
                    // nothing else from the row.
                    AddParameter_Delete(objSqlCommand);
                    break;
            }
        }

        /// <summary>
        /// Created with each WayBillDAL object and used by both UpdateWayBill and AddWayBill. The
        /// class keeps no other fields, so consecutive saves on one object share only whatever
        /// state SQLHelper itself holds.
        /// </summary>
        SQLHelper DALL = new SQLHelper();

        /// <summary>
        /// Passes one table together with a command for each of the three kinds of save, so that
        /// new, changed and removed rows each have a procedure to go to. The result is
        /// DBAdapterUpdate's own true or false, with no further check here. Rows saved through the
        /// insert command can still get a code back in WayB_Code through the same two-way parameter
        /// AddWayBill relies on, but this method does not read it.
        /// </summary>
        public bool UpdateWayBill(DataTable dt)
        {
            // The three commands reach DBAdapterUpdate by position: insert, then update, then
            // delete. Each procedure name is paired with the operation value of the same kind, and
            // that value is what AddCommandParam switches on, so keep each name and its value
            // together when editing. InitSqlSPCommand is called three times on every call of this
            // method.
            return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_ComGoodsWayBill_ADD", SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_ComGoodsWayBill_Update", SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("P_ComGoodsWayBill_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// 添加方法
        /// </summary>
        /// <param name="dt">传入的数据表</param>
        /// <returns>返回新的运单号</returns>
        public string AddWayBill(DataTable dt)
        {
            // Starts as an empty string, so a save that reports failure returns "" rather than
            // null.
            string NewWayCode = "";
            // Only the insert command is given, and null takes the place of the update and delete
            // commands. That leaves P_ComGoodsWayBill_ADD with the insert parameter set as the
            // only procedure this save can use. It is the same procedure and parameter set that
            // UpdateWayBill uses for inserts.
            if (DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_ComGoodsWayBill_ADD", SqlCommandOptEnum.Insert), null, null))
            {
                // Reads the code from row 0 only, and relies on the save having copied the
                // procedure's returned @WayB_Code into that cell. Example: a table with one new
                // row and an empty WayB_Code goes in, the procedure sets @WayB_Code, and the save
                // returns true, so the cell now holds that value and it is returned. A DBNull cell
                // gives "" through ToString, which looks the same as a failure. Rows[0] needs at
                // least one row in the table, and codes in any further rows stay in the table for
                // the caller.
                NewWayCode = dt.Rows[0]["WayB_Code"].ToString();
            }
            return NewWayCode;
        }

        /// <summary>
        /// 插入方法
        /// </summary>
        /// <param name="commandInsert"></param>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // Appends to whatever the command already holds. Each Add is followed by a lookup of
            // the same name through the indexer, which throws IndexOutOfRangeException if the two
            // spellings differ. A mismatch therefore shows up as soon as this builder runs rather
            // than when the procedure executes.
            SqlParameterCollection paraCollection = commandInsert.Parameters;
            // The only parameter built with an explicit SqlDbType and size: VarChar with room for
            // 100 characters, which also sets how much the procedure can pass back through it.
            // Every other parameter leaves the size unset, and for input values ADO.NET takes the
            // length from the value itself. New SqlParameter objects are made on each call because
            // one SqlParameter cannot belong to two collections.
            paraCollection.Add(new SqlParameter("@WayB_Code", System.Data.SqlDbType.VarChar, 100));
            // InputOutput makes the parameter carry the row's WayB_Code into P_ComGoodsWayBill_ADD
            // and carry back whatever the procedure leaves in it. Because it is bound to the
            // WayB_Code column, a command left at ADO.NET's default UpdatedRowSource lets that
            // returned value be copied into the row after the insert. That cell is where
            // AddWayBill reads the new code.
            paraCollection["@WayB_Code"].Direction = ParameterDirection.InputOutput;
            // SourceColumn ties the parameter to a table column by name. When a row is saved, its
            // value in that column becomes the parameter value, and a DBNull cell is sent as SQL
            // NULL. The string must match the column name exactly, so renaming a table column
            // means editing it here and in AddParameter_Update.
            paraCollection["@WayB_Code"].SourceColumn = "WayB_Code";
            // From here on every pair follows one pattern: the parameter name is the column name
            // with "@" in front. None of these sets Direction, so all of them are input-only and
            // nothing they carry comes back into the row.
            paraCollection.Add(new SqlParameter("@WayB_MailDate", DbType.DateTime));
            paraCollection["@WayB_MailDate"].SourceColumn = "WayB_MailDate";
            paraCollection.Add(new SqlParameter("@WayB_PriceMode", DbType.String));
            paraCollection["@WayB_PriceMode"].SourceColumn = "WayB_PriceMode";
            paraCollection.Add(new SqlParameter("@WayB_PriceType", DbType.String));
            paraCollection["@WayB_PriceType"].SourceColumn = "WayB_PriceType";
            paraCollection.Add(new SqlParameter("@WayB_BalanceCustCode", DbType.String));
            paraCollection["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";
            paraCollection.Add(new SqlParameter("@WayB_BalanceCust", DbType.AnsiString));
            paraCollection["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";
            paraCollection.Add(new SqlParameter("@WayB_Settlement", DbType.AnsiString));
            paraCollection["@WayB_Settlement"].SourceColumn = "WayB_Settlement";
            paraCollection.Add(new SqlParameter("@WayB_Payment", DbType.AnsiString));
            paraCollection["@WayB_Payment"].SourceColumn = "WayB_Payment";
            paraCollection.Add(new SqlParameter("@WayB_OrigCity_Code", DbType.AnsiString));
            paraCollection["@WayB_OrigCity_Code"].SourceColumn = "WayB_OrigCity_Code";
            paraCollection.Add(new SqlParameter("@WayB_OrigCity_Name", DbType.AnsiString));
            paraCollection["@WayB_OrigCity_Name"].SourceColumn = "WayB_OrigCity_Name";
            paraCollection.Add(new SqlParameter("@WayB_DestCity_Code", DbType.AnsiString));
            paraCollection["@WayB_DestCity_Code"].SourceColumn = "WayB_DestCity_Code";
            paraCollection.Add(new SqlParameter("@WayB_DestCity_Name", DbType.AnsiString));
            paraCollection["@WayB_DestCity_Name"].SourceColumn = "WayB_DestCity_Name";
            paraCollection.Add(new SqlParameter("@WayB_ShipperCode", DbType.AnsiString));
            paraCollection["@WayB_ShipperCode"].SourceColumn = "WayB_ShipperCode";
            paraCollection.Add(new SqlParameter("@WayB_ShipperCompany", DbType.AnsiString));
            paraCollection["@WayB_ShipperCompany"].SourceColumn = "WayB_ShipperCompany";
            paraCollection.Add(new SqlParameter("@WayB_ShipperPerson", DbType.AnsiString));
            paraCollection["@WayB_ShipperPerson"].SourceColumn = "WayB_ShipperPerson";
            paraCollection.Add(new SqlParameter("@WayB_ShipperTel", DbType.AnsiString));
            paraCollection["@WayB_ShipperTel"].SourceColumn = "WayB_ShipperTel";
            paraCollection.Add(new SqlParameter("@WayB_PickUpAddress", DbType.AnsiString));
            paraCollection["@WayB_PickUpAddress"].SourceColumn = "WayB_PickUpAddress";
            paraCollection.Add(new SqlParameter("@WayB_PickUpTime", DbType.DateTime));
            paraCollection["@WayB_PickUpTime"].SourceColumn = "WayB_PickUpTime";
            paraCollection.Add(new SqlParameter("@WayB_PickUpPerson", DbType.AnsiString));
            paraCollection["@WayB_PickUpPerson"].SourceColumn = "WayB_PickUpPerson";
            paraCollection.Add(new SqlParameter("@WayB_PickUpTel", DbType.AnsiString));
            paraCollection["@WayB_PickUpTel"].SourceColumn = "WayB_PickUpTel";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeCode", DbType.AnsiString));
            paraCollection["@WayB_ConsigneeCode"].SourceColumn = "WayB_ConsigneeCode";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeCompany", DbType.AnsiString));
            paraCollection["@WayB_ConsigneeCompany"].SourceColumn = "WayB_ConsigneeCompany";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneePerson", DbType.AnsiString));
            paraCollection["@WayB_ConsigneePerson"].SourceColumn = "WayB_ConsigneePerson";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeTel", DbType.AnsiString));
            paraCollection["@WayB_ConsigneeTel"].SourceColumn = "WayB_ConsigneeTel";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeAddress", DbType.AnsiString));
            paraCollection["@WayB_ConsigneeAddress"].SourceColumn = "WayB_ConsigneeAddress";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeTime", DbType.DateTime));
            paraCollection["@WayB_ConsigneeTime"].SourceColumn = "WayB_ConsigneeTime";
            paraCollection.Add(new SqlParameter("@WayB_GoodsName", DbType.AnsiString));
            paraCollection["@WayB_GoodsName"].SourceColumn = "WayB_GoodsName";
            // @WayB_TotalCout keeps the spelling used by the table column and the procedure, as do
            // @WayB_Safety_Ratge, @WayB_StandarCharge and @WayB_SafttyAddFree further down. The
            // binding is a plain string match, so changing a spelling in this file alone breaks
            // the link on both sides.
            paraCollection.Add(new SqlParameter("@WayB_TotalCout", DbType.Decimal));
            paraCollection["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";
            paraCollection.Add(new SqlParameter("@WayB_TotalVol", DbType.Decimal));
            paraCollection["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";
            paraCollection.Add(new SqlParameter("@WayB_TotalWeight", DbType.Decimal));
            paraCollection["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";
            paraCollection.Add(new SqlParameter("@WayB_TotalPlt", DbType.Decimal));
            paraCollection["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";
            paraCollection.Add(new SqlParameter("@WayB_TotalCarton", DbType.Decimal));
            paraCollection["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";
            paraCollection.Add(new SqlParameter("@WayB_PickUp_Flag", DbType.AnsiString));
            paraCollection["@WayB_PickUp_Flag"].SourceColumn = "WayB_PickUp_Flag";
            paraCollection.Add(new SqlParameter("@WayB_PickUpTruck", DbType.AnsiString));
            paraCollection["@WayB_PickUpTruck"].SourceColumn = "WayB_PickUpTruck";
            paraCollection.Add(new SqlParameter("@WayB_PickUpMinCharge", DbType.Decimal));
            paraCollection["@WayB_PickUpMinCharge"].SourceColumn = "WayB_PickUpMinCharge";
            paraCollection.Add(new SqlParameter("@WayB_PickUpCharge", DbType.Decimal));
            paraCollection["@WayB_PickUpCharge"].SourceColumn = "WayB_PickUpCharge";
            paraCollection.Add(new SqlParameter("@WayB_Delivery_Flag", DbType.AnsiString));
            paraCollection["@WayB_Delivery_Flag"].SourceColumn = "WayB_Delivery_Flag";
            paraCollection.Add(new SqlParameter("@WayB_DeliverTruck", DbType.AnsiString));
            paraCollection["@WayB_DeliverTruck"].SourceColumn = "WayB_DeliverTruck";
            paraCollection.Add(new SqlParameter("@WayB_DeliveryMinCharge", DbType.Decimal));
            paraCollection["@WayB_DeliveryMinCharge"].SourceColumn = "WayB_DeliveryMinCharge";
            paraCollection.Add(new SqlParameter("@WayB_DeliveryCharge", DbType.Decimal));
            paraCollection["@WayB_DeliveryCharge"].SourceColumn = "WayB_DeliveryCharge";
            paraCollection.Add(new SqlParameter("@WayB_OilAddCharge", DbType.Decimal));
            paraCollection["@WayB_OilAddCharge"].SourceColumn = "WayB_OilAddCharge";
            paraCollection.Add(new SqlParameter("@WayB_ReturnWayBill_Flag", DbType.Decimal));
            paraCollection["@WayB_ReturnWayBill_Flag"].SourceColumn = "WayB_ReturnWayBill_Flag";
            paraCollection.Add(new SqlParameter("@WayB_ReturnWayBill_Week", DbType.AnsiString));
            paraCollection["@WayB_ReturnWayBill_Week"].SourceColumn = "WayB_ReturnWayBill_Week";
            paraCollection.Add(new SqlParameter("@WayB_ReturnWayBill_Way", DbType.AnsiString));
            paraCollection["@WayB_ReturnWayBill_Way"].SourceColumn = "WayB_ReturnWayBill_Way";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Flag", DbType.AnsiString));
            paraCollection["@WayB_Safety_Flag"].SourceColumn = "WayB_Safety_Flag";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Mode", DbType.AnsiString));
            paraCollection["@WayB_Safety_Mode"].SourceColumn = "WayB_Safety_Mode";
            paraCollection.Add(new SqlParameter("@WayB_Safety_MinCharge", DbType.Decimal));
            paraCollection["@WayB_Safety_MinCharge"].SourceColumn = "WayB_Safety_MinCharge";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Ratge", DbType.Decimal));
            paraCollection["@WayB_Safety_Ratge"].SourceColumn = "WayB_Safety_Ratge";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Charge", DbType.Decimal));
            paraCollection["@WayB_Safety_Charge"].SourceColumn = "WayB_Safety_Charge";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Person", DbType.AnsiString));
            paraCollection["@WayB_Safety_Person"].SourceColumn = "WayB_Safety_Person";
            // No field is checked or converted in this class. Required values, ranges and defaults
            // are left to the caller's table and to the procedure, and an empty cell simply
            // arrives as NULL.
            paraCollection.Add(new SqlParameter("@WayB_BalanceUnit", DbType.AnsiString));
            paraCollection["@WayB_BalanceUnit"].SourceColumn = "WayB_BalanceUnit";
            paraCollection.Add(new SqlParameter("@WayB_StandardPrice", DbType.Decimal));
            paraCollection["@WayB_StandardPrice"].SourceColumn = "WayB_StandardPrice";
            paraCollection.Add(new SqlParameter("@WayB_BalancePrice", DbType.Decimal));
            paraCollection["@WayB_BalancePrice"].SourceColumn = "WayB_BalancePrice";
            paraCollection.Add(new SqlParameter("@WayB_Discount", DbType.Decimal));
            paraCollection["@WayB_Discount"].SourceColumn = "WayB_Discount";
            paraCollection.Add(new SqlParameter("@WayB_BalanceQty", DbType.Decimal));
            paraCollection["@WayB_BalanceQty"].SourceColumn = "WayB_BalanceQty";
            paraCollection.Add(new SqlParameter("@WayB_Lowest", DbType.Decimal));
            paraCollection["@WayB_Lowest"].SourceColumn = "WayB_Lowest";
            paraCollection.Add(new SqlParameter("@WayB_StandarCharge", DbType.Decimal));
            paraCollection["@WayB_StandarCharge"].SourceColumn = "WayB_StandarCharge";
            paraCollection.Add(new SqlParameter("@WayB_BalanceCharge", DbType.Decimal));
            paraCollection["@WayB_BalanceCharge"].SourceColumn = "WayB_BalanceCharge";
            // @WayB_TotalCharge is passed as the row holds it. No total is worked out here from
            // the charge, price or discount fields above it.
            paraCollection.Add(new SqlParameter("@WayB_TotalCharge", DbType.Decimal));
            paraCollection["@WayB_TotalCharge"].SourceColumn = "WayB_TotalCharge";
            paraCollection.Add(new SqlParameter("@WayB_Remk", DbType.AnsiString));
            paraCollection["@WayB_Remk"].SourceColumn = "WayB_Remk";
            paraCollection.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            paraCollection["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";
            paraCollection.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.AnsiString));
            paraCollection["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";
            // @WayB_Audit, @WayB_AuditingMan and @WayB_AuditingDate are ordinary input fields
            // here. This class sets none of them itself, so whatever the row holds is saved.
            paraCollection.Add(new SqlParameter("@WayB_Audit", DbType.AnsiString));
            paraCollection["@WayB_Audit"].SourceColumn = "WayB_Audit";
            paraCollection.Add(new SqlParameter("@WayB_AuditingMan", DbType.AnsiString));
            paraCollection["@WayB_AuditingMan"].SourceColumn = "WayB_AuditingMan";
            paraCollection.Add(new SqlParameter("@WayB_AuditingDate", DbType.DateTime));
            paraCollection["@WayB_AuditingDate"].SourceColumn = "WayB_AuditingDate";
            paraCollection.Add(new SqlParameter("@WayB_DisAuthorizedBy", DbType.AnsiString));
            paraCollection["@WayB_DisAuthorizedBy"].SourceColumn = "WayB_DisAuthorizedBy";
            paraCollection.Add(new SqlParameter("@WayB_DisAuthorizeDate", DbType.DateTime));
            paraCollection["@WayB_DisAuthorizeDate"].SourceColumn = "WayB_DisAuthorizeDate";
            paraCollection.Add(new SqlParameter("@WayB_PackUnit", DbType.String));
            paraCollection["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";
            // @Way_PickUp_Area and the other Way_ names below use the prefix Way_ rather than
            // WayB_, in both the parameter and the column name. A search for WayB_ alone misses
            // them when columns are added or renamed.
            paraCollection.Add(new SqlParameter("@Way_PickUp_Area", DbType.String));
            paraCollection["@Way_PickUp_Area"].SourceColumn = "Way_PickUp_Area";
            paraCollection.Add(new SqlParameter("@Way_Delivery_Area", DbType.String));
            paraCollection["@Way_Delivery_Area"].SourceColumn = "Way_Delivery_Area";
            paraCollection.Add(new SqlParameter("@WayB_ReturnWayBill_Charge", DbType.Decimal));
            paraCollection["@WayB_ReturnWayBill_Charge"].SourceColumn = "WayB_ReturnWayBill_Charge";
            paraCollection.Add(new SqlParameter("@WayB_OilAddCharge_Flag", DbType.String));
            paraCollection["@WayB_OilAddCharge_Flag"].SourceColumn = "WayB_OilAddCharge_Flag";
            paraCollection.Add(new SqlParameter("@WayB_Sign_Flag", DbType.String));
            paraCollection["@WayB_Sign_Flag"].SourceColumn = "WayB_Sign_Flag";
            paraCollection.Add(new SqlParameter("@WayB_Sign_Datetime", DbType.DateTime));
            paraCollection["@WayB_Sign_Datetime"].SourceColumn = "WayB_Sign_Datetime";
            paraCollection.Add(new SqlParameter("@WayB_Sign_Person", DbType.String));
            paraCollection["@WayB_Sign_Person"].SourceColumn = "WayB_Sign_Person";
            paraCollection.Add(new SqlParameter("@WayB_Saler_Code", DbType.String));
            paraCollection["@WayB_Saler_Code"].SourceColumn = "WayB_Saler_Code";
            paraCollection.Add(new SqlParameter("@WayB_Saler_Name", DbType.String));
            paraCollection["@WayB_Saler_Name"].SourceColumn = "WayB_Saler_Name";
            paraCollection.Add(new SqlParameter("@Way_PickUp_AreaCode", DbType.String));
            paraCollection["@Way_PickUp_AreaCode"].SourceColumn = "Way_PickUp_AreaCode";
            paraCollection.Add(new SqlParameter("@Way_Delivery_AreaCode", DbType.String));
            paraCollection["@Way_Delivery_AreaCode"].SourceColumn = "Way_Delivery_AreaCode";
            paraCollection.Add(new SqlParameter("@WayB_Sign_Recorder", DbType.String));
            paraCollection["@WayB_Sign_Recorder"].SourceColumn = "WayB_Sign_Recorder";
            paraCollection.Add(new SqlParameter("@WayB_Safety_shengming", DbType.Decimal));
            paraCollection["@WayB_Safety_shengming"].SourceColumn = "WayB_Safety_shengming";
            paraCollection.Add(new SqlParameter("@WayB_ServerTime", DbType.Int32));
            paraCollection["@WayB_ServerTime"].SourceColumn = "WayB_ServerTime";
            paraCollection.Add(new SqlParameter("@Way_PickUp_EndAreaCode", DbType.String));
            paraCollection["@Way_PickUp_EndAreaCode"].SourceColumn = "Way_PickUp_EndAreaCode";
            paraCollection.Add(new SqlParameter("@Way_PickUp_EndArea", DbType.String));
            paraCollection["@Way_PickUp_EndArea"].SourceColumn = "Way_PickUp_EndArea";
            paraCollection.Add(new SqlParameter("@Way_Delivery_EndAreaCode", DbType.String));
            paraCollection["@Way_Delivery_EndAreaCode"].SourceColumn = "Way_Delivery_EndAreaCode";
            paraCollection.Add(new SqlParameter("@Way_Delivery_EndArea", DbType.String));
            paraCollection["@Way_Delivery_EndArea"].SourceColumn = "Way_Delivery_EndArea";
            paraCollection.Add(new SqlParameter("@WayB_OilAddPrice", DbType.Decimal));
            paraCollection["@WayB_OilAddPrice"].SourceColumn = "WayB_OilAddPrice";
            paraCollection.Add(new SqlParameter("@WayB_InvoiceNumber", DbType.String));
            paraCollection["@WayB_InvoiceNumber"].SourceColumn = "WayB_InvoiceNumber";
            paraCollection.Add(new SqlParameter("@WayB_BalCompany_Code", DbType.String));
            paraCollection["@WayB_BalCompany_Code"].SourceColumn = "WayB_BalCompany_Code";
            paraCollection.Add(new SqlParameter("@WayB_AdditiveCharge", DbType.Decimal));
            paraCollection["@WayB_AdditiveCharge"].SourceColumn = "WayB_AdditiveCharge";
            paraCollection.Add(new SqlParameter("@WayB_AdditiveChargeReason", DbType.String));
            paraCollection["@WayB_AdditiveChargeReason"].SourceColumn = "WayB_AdditiveChargeReason";
            // @WayB_Currency, @WayB_Rate and @WayB_TotalChargeRMB travel as three separate cells.
            // Nothing here derives one from the others, so any relation between them must already
            // hold in the row.
            paraCollection.Add(new SqlParameter("@WayB_Currency", DbType.String));
            paraCollection["@WayB_Currency"].SourceColumn = "WayB_Currency";
            paraCollection.Add(new SqlParameter("@WayB_Rate", DbType.Decimal));
            paraCollection["@WayB_Rate"].SourceColumn = "WayB_Rate";
            paraCollection.Add(new SqlParameter("@WayB_TotalChargeRMB", DbType.Decimal));
            paraCollection["@WayB_TotalChargeRMB"].SourceColumn = "WayB_TotalChargeRMB";
            paraCollection.Add(new SqlParameter("@WayB_PackList", DbType.String));
            paraCollection["@WayB_PackList"].SourceColumn = "WayB_PackList";
            paraCollection.Add(new SqlParameter("@WayB_SafttyAddFree", DbType.Decimal));
            paraCollection["@WayB_SafttyAddFree"].SourceColumn = "WayB_SafttyAddFree";
            paraCollection.Add(new SqlParameter("@WayB_TotalValue", DbType.Decimal));
            paraCollection["@WayB_TotalValue"].SourceColumn = "WayB_TotalValue";


            // A field added to the insert procedure goes in this list as an Add line plus a
            // SourceColumn line, and its column must exist in the table handed to AddWayBill or
            // UpdateWayBill. If the update procedure takes the field too, the same pair belongs in
            // AddParameter_Update.
            paraCollection.Add(new SqlParameter("@WayB_ValueCurrency", DbType.String));
            paraCollection["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";
            paraCollection.Add(new SqlParameter("@WayB_Check", DbType.String));
            paraCollection["@WayB_Check"].SourceColumn = "WayB_Check";
            paraCollection.Add(new SqlParameter("@WayB_Checkman", DbType.String));
            paraCollection["@WayB_Checkman"].SourceColumn = "WayB_Checkman";
            paraCollection.Add(new SqlParameter("@WayB_Checkdate", DbType.DateTime));
            paraCollection["@WayB_Checkdate"].SourceColumn = "WayB_Checkdate";
            // Last insert parameter. After @WayB_Code, this list and the update list hold the same
            // parameter names in the same order, so the two builders can be compared side by side.
            paraCollection.Add(new SqlParameter("@WayB_PriceWay", DbType.String));
            paraCollection["@WayB_PriceWay"].SourceColumn = "WayB_PriceWay";




        }


        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="commandUpdate"></param>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            // Builds the parameters for P_ComGoodsWayBill_Update, reached through the Update case
            // of AddCommandParam. Like the insert builder, it only appends, and every name is
            // checked again through the indexer right after it is added.
            SqlParameterCollection paraCollection = commandUpdate.Parameters;
            // Unlike the insert set, @WayB_Code here is input-only with no size, so nothing is
            // read back into the row. Its SourceVersion stays at the default Current. If WayB_Code
            // was edited in the row, the procedure receives the edited code rather than the one
            // first loaded.
            paraCollection.Add(new SqlParameter("@WayB_Code", DbType.String));
            paraCollection["@WayB_Code"].SourceColumn = "WayB_Code";
            // The rest mirrors the insert list field for field. Changing a field in one builder
            // but not the other makes inserts and updates bind different sets of columns.
            paraCollection.Add(new SqlParameter("@WayB_MailDate", DbType.DateTime));
            paraCollection["@WayB_MailDate"].SourceColumn = "WayB_MailDate";
            paraCollection.Add(new SqlParameter("@WayB_PriceMode", DbType.String));
            paraCollection["@WayB_PriceMode"].SourceColumn = "WayB_PriceMode";
            paraCollection.Add(new SqlParameter("@WayB_PriceType", DbType.String));
            paraCollection["@WayB_PriceType"].SourceColumn = "WayB_PriceType";
            paraCollection.Add(new SqlParameter("@WayB_BalanceCustCode", DbType.String));
            paraCollection["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";
            paraCollection.Add(new SqlParameter("@WayB_BalanceCust", DbType.AnsiString));
            paraCollection["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";
            paraCollection.Add(new SqlParameter("@WayB_Settlement", DbType.AnsiString));
            paraCollection["@WayB_Settlement"].SourceColumn = "WayB_Settlement";
            paraCollection.Add(new SqlParameter("@WayB_Payment", DbType.AnsiString));
            paraCollection["@WayB_Payment"].SourceColumn = "WayB_Payment";
            paraCollection.Add(new SqlParameter("@WayB_OrigCity_Code", DbType.AnsiString));
            paraCollection["@WayB_OrigCity_Code"].SourceColumn = "WayB_OrigCity_Code";
            paraCollection.Add(new SqlParameter("@WayB_OrigCity_Name", DbType.AnsiString));
            paraCollection["@WayB_OrigCity_Name"].SourceColumn = "WayB_OrigCity_Name";
            paraCollection.Add(new SqlParameter("@WayB_DestCity_Code", DbType.AnsiString));
            paraCollection["@WayB_DestCity_Code"].SourceColumn = "WayB_DestCity_Code";
            paraCollection.Add(new SqlParameter("@WayB_DestCity_Name", DbType.AnsiString));
            paraCollection["@WayB_DestCity_Name"].SourceColumn = "WayB_DestCity_Name";
            paraCollection.Add(new SqlParameter("@WayB_ShipperCode", DbType.AnsiString));
            paraCollection["@WayB_ShipperCode"].SourceColumn = "WayB_ShipperCode";
            paraCollection.Add(new SqlParameter("@WayB_ShipperCompany", DbType.AnsiString));
            paraCollection["@WayB_ShipperCompany"].SourceColumn = "WayB_ShipperCompany";
            paraCollection.Add(new SqlParameter("@WayB_ShipperPerson", DbType.AnsiString));
            paraCollection["@WayB_ShipperPerson"].SourceColumn = "WayB_ShipperPerson";
            paraCollection.Add(new SqlParameter("@WayB_ShipperTel", DbType.AnsiString));
            paraCollection["@WayB_ShipperTel"].SourceColumn = "WayB_ShipperTel";
            paraCollection.Add(new SqlParameter("@WayB_PickUpAddress", DbType.AnsiString));
            paraCollection["@WayB_PickUpAddress"].SourceColumn = "WayB_PickUpAddress";
            paraCollection.Add(new SqlParameter("@WayB_PickUpTime", DbType.DateTime));
            paraCollection["@WayB_PickUpTime"].SourceColumn = "WayB_PickUpTime";
            paraCollection.Add(new SqlParameter("@WayB_PickUpPerson", DbType.AnsiString));
            paraCollection["@WayB_PickUpPerson"].SourceColumn = "WayB_PickUpPerson";
            paraCollection.Add(new SqlParameter("@WayB_PickUpTel", DbType.AnsiString));
            paraCollection["@WayB_PickUpTel"].SourceColumn = "WayB_PickUpTel";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeCode", DbType.AnsiString));
            paraCollection["@WayB_ConsigneeCode"].SourceColumn = "WayB_ConsigneeCode";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeCompany", DbType.AnsiString));
            paraCollection["@WayB_ConsigneeCompany"].SourceColumn = "WayB_ConsigneeCompany";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneePerson", DbType.AnsiString));
            paraCollection["@WayB_ConsigneePerson"].SourceColumn = "WayB_ConsigneePerson";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeTel", DbType.AnsiString));
            paraCollection["@WayB_ConsigneeTel"].SourceColumn = "WayB_ConsigneeTel";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeAddress", DbType.AnsiString));
            paraCollection["@WayB_ConsigneeAddress"].SourceColumn = "WayB_ConsigneeAddress";
            paraCollection.Add(new SqlParameter("@WayB_ConsigneeTime", DbType.DateTime));
            paraCollection["@WayB_ConsigneeTime"].SourceColumn = "WayB_ConsigneeTime";
            paraCollection.Add(new SqlParameter("@WayB_GoodsName", DbType.AnsiString));
            paraCollection["@WayB_GoodsName"].SourceColumn = "WayB_GoodsName";
            // The same unusual spellings as in the insert list appear here, and they must match
            // the update procedure's parameter names as well as the table's columns.
            paraCollection.Add(new SqlParameter("@WayB_TotalCout", DbType.Decimal));
            paraCollection["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";
            paraCollection.Add(new SqlParameter("@WayB_TotalVol", DbType.Decimal));
            paraCollection["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";
            paraCollection.Add(new SqlParameter("@WayB_TotalWeight", DbType.Decimal));
            paraCollection["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";
            paraCollection.Add(new SqlParameter("@WayB_TotalPlt", DbType.Decimal));
            paraCollection["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";
            paraCollection.Add(new SqlParameter("@WayB_TotalCarton", DbType.Decimal));
            paraCollection["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";
            paraCollection.Add(new SqlParameter("@WayB_PickUp_Flag", DbType.AnsiString));
            paraCollection["@WayB_PickUp_Flag"].SourceColumn = "WayB_PickUp_Flag";
            paraCollection.Add(new SqlParameter("@WayB_PickUpTruck", DbType.AnsiString));
            paraCollection["@WayB_PickUpTruck"].SourceColumn = "WayB_PickUpTruck";
            paraCollection.Add(new SqlParameter("@WayB_PickUpMinCharge", DbType.Decimal));
            paraCollection["@WayB_PickUpMinCharge"].SourceColumn = "WayB_PickUpMinCharge";
            paraCollection.Add(new SqlParameter("@WayB_PickUpCharge", DbType.Decimal));
            paraCollection["@WayB_PickUpCharge"].SourceColumn = "WayB_PickUpCharge";
            paraCollection.Add(new SqlParameter("@WayB_Delivery_Flag", DbType.AnsiString));
            paraCollection["@WayB_Delivery_Flag"].SourceColumn = "WayB_Delivery_Flag";
            paraCollection.Add(new SqlParameter("@WayB_DeliverTruck", DbType.AnsiString));
            paraCollection["@WayB_DeliverTruck"].SourceColumn = "WayB_DeliverTruck";
            paraCollection.Add(new SqlParameter("@WayB_DeliveryMinCharge", DbType.Decimal));
            paraCollection["@WayB_DeliveryMinCharge"].SourceColumn = "WayB_DeliveryMinCharge";
            paraCollection.Add(new SqlParameter("@WayB_DeliveryCharge", DbType.Decimal));
            paraCollection["@WayB_DeliveryCharge"].SourceColumn = "WayB_DeliveryCharge";
            paraCollection.Add(new SqlParameter("@WayB_OilAddCharge", DbType.Decimal));
            paraCollection["@WayB_OilAddCharge"].SourceColumn = "WayB_OilAddCharge";
            paraCollection.Add(new SqlParameter("@WayB_ReturnWayBill_Flag", DbType.Decimal));
            paraCollection["@WayB_ReturnWayBill_Flag"].SourceColumn = "WayB_ReturnWayBill_Flag";
            paraCollection.Add(new SqlParameter("@WayB_ReturnWayBill_Week", DbType.AnsiString));
            paraCollection["@WayB_ReturnWayBill_Week"].SourceColumn = "WayB_ReturnWayBill_Week";
            paraCollection.Add(new SqlParameter("@WayB_ReturnWayBill_Way", DbType.AnsiString));
            paraCollection["@WayB_ReturnWayBill_Way"].SourceColumn = "WayB_ReturnWayBill_Way";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Flag", DbType.AnsiString));
            paraCollection["@WayB_Safety_Flag"].SourceColumn = "WayB_Safety_Flag";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Mode", DbType.AnsiString));
            paraCollection["@WayB_Safety_Mode"].SourceColumn = "WayB_Safety_Mode";
            paraCollection.Add(new SqlParameter("@WayB_Safety_MinCharge", DbType.Decimal));
            paraCollection["@WayB_Safety_MinCharge"].SourceColumn = "WayB_Safety_MinCharge";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Ratge", DbType.Decimal));
            paraCollection["@WayB_Safety_Ratge"].SourceColumn = "WayB_Safety_Ratge";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Charge", DbType.Decimal));
            paraCollection["@WayB_Safety_Charge"].SourceColumn = "WayB_Safety_Charge";
            paraCollection.Add(new SqlParameter("@WayB_Safety_Person", DbType.AnsiString));
            paraCollection["@WayB_Safety_Person"].SourceColumn = "WayB_Safety_Person";
            paraCollection.Add(new SqlParameter("@WayB_BalanceUnit", DbType.AnsiString));
            paraCollection["@WayB_BalanceUnit"].SourceColumn = "WayB_BalanceUnit";
            paraCollection.Add(new SqlParameter("@WayB_StandardPrice", DbType.Decimal));
            paraCollection["@WayB_StandardPrice"].SourceColumn = "WayB_StandardPrice";
            paraCollection.Add(new SqlParameter("@WayB_BalancePrice", DbType.Decimal));
            paraCollection["@WayB_BalancePrice"].SourceColumn = "WayB_BalancePrice";
            paraCollection.Add(new SqlParameter("@WayB_Discount", DbType.Decimal));
            paraCollection["@WayB_Discount"].SourceColumn = "WayB_Discount";
            paraCollection.Add(new SqlParameter("@WayB_BalanceQty", DbType.Decimal));
            paraCollection["@WayB_BalanceQty"].SourceColumn = "WayB_BalanceQty";
            paraCollection.Add(new SqlParameter("@WayB_Lowest", DbType.Decimal));
            paraCollection["@WayB_Lowest"].SourceColumn = "WayB_Lowest";
            paraCollection.Add(new SqlParameter("@WayB_StandarCharge", DbType.Decimal));
            paraCollection["@WayB_StandarCharge"].SourceColumn = "WayB_StandarCharge";
            paraCollection.Add(new SqlParameter("@WayB_BalanceCharge", DbType.Decimal));
            paraCollection["@WayB_BalanceCharge"].SourceColumn = "WayB_BalanceCharge";
            paraCollection.Add(new SqlParameter("@WayB_TotalCharge", DbType.Decimal));
            paraCollection["@WayB_TotalCharge"].SourceColumn = "WayB_TotalCharge";
            paraCollection.Add(new SqlParameter("@WayB_Remk", DbType.AnsiString));
            paraCollection["@WayB_Remk"].SourceColumn = "WayB_Remk";
            paraCollection.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            paraCollection["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";
            paraCollection.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.AnsiString));
            paraCollection["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";
            paraCollection.Add(new SqlParameter("@WayB_Audit", DbType.AnsiString));
            paraCollection["@WayB_Audit"].SourceColumn = "WayB_Audit";
            paraCollection.Add(new SqlParameter("@WayB_AuditingMan", DbType.AnsiString));
            paraCollection["@WayB_AuditingMan"].SourceColumn = "WayB_AuditingMan";
            paraCollection.Add(new SqlParameter("@WayB_AuditingDate", DbType.DateTime));
            paraCollection["@WayB_AuditingDate"].SourceColumn = "WayB_AuditingDate";
            paraCollection.Add(new SqlParameter("@WayB_DisAuthorizedBy", DbType.AnsiString));
            paraCollection["@WayB_DisAuthorizedBy"].SourceColumn = "WayB_DisAuthorizedBy";
            paraCollection.Add(new SqlParameter("@WayB_DisAuthorizeDate", DbType.DateTime));
            paraCollection["@WayB_DisAuthorizeDate"].SourceColumn = "WayB_DisAuthorizeDate";
            paraCollection.Add(new SqlParameter("@WayB_PackUnit", DbType.String));
            paraCollection["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";
            // As in the insert list, the Way_ names are bound to columns that also carry the Way_
            // prefix.
            paraCollection.Add(new SqlParameter("@Way_PickUp_Area", DbType.String));
            paraCollection["@Way_PickUp_Area"].SourceColumn = "Way_PickUp_Area";
            paraCollection.Add(new SqlParameter("@Way_Delivery_Area", DbType.String));
            paraCollection["@Way_Delivery_Area"].SourceColumn = "Way_Delivery_Area";
            paraCollection.Add(new SqlParameter("@WayB_ReturnWayBill_Charge", DbType.Decimal));
            paraCollection["@WayB_ReturnWayBill_Charge"].SourceColumn = "WayB_ReturnWayBill_Charge";
            paraCollection.Add(new SqlParameter("@WayB_OilAddCharge_Flag", DbType.Decimal));
            paraCollection["@WayB_OilAddCharge_Flag"].SourceColumn = "WayB_OilAddCharge_Flag";
            paraCollection.Add(new SqlParameter("@WayB_Sign_Flag", DbType.String));
            paraCollection["@WayB_Sign_Flag"].SourceColumn = "WayB_Sign_Flag";
            paraCollection.Add(new SqlParameter("@WayB_Sign_Datetime", DbType.DateTime));
            paraCollection["@WayB_Sign_Datetime"].SourceColumn = "WayB_Sign_Datetime";
            paraCollection.Add(new SqlParameter("@WayB_Sign_Person", DbType.String));
            paraCollection["@WayB_Sign_Person"].SourceColumn = "WayB_Sign_Person";
            paraCollection.Add(new SqlParameter("@WayB_Saler_Code", DbType.String));
            paraCollection["@WayB_Saler_Code"].SourceColumn = "WayB_Saler_Code";
            paraCollection.Add(new SqlParameter("@WayB_Saler_Name", DbType.String));
            paraCollection["@WayB_Saler_Name"].SourceColumn = "WayB_Saler_Name";
            paraCollection.Add(new SqlParameter("@Way_PickUp_AreaCode", DbType.String));
            paraCollection["@Way_PickUp_AreaCode"].SourceColumn = "Way_PickUp_AreaCode";
            paraCollection.Add(new SqlParameter("@Way_Delivery_AreaCode", DbType.String));
            paraCollection["@Way_Delivery_AreaCode"].SourceColumn = "Way_Delivery_AreaCode";
            paraCollection.Add(new SqlParameter("@WayB_Sign_Recorder", DbType.String));
            paraCollection["@WayB_Sign_Recorder"].SourceColumn = "WayB_Sign_Recorder";
            paraCollection.Add(new SqlParameter("@WayB_Safety_shengming", DbType.Decimal));
            paraCollection["@WayB_Safety_shengming"].SourceColumn = "WayB_Safety_shengming";
            paraCollection.Add(new SqlParameter("@WayB_ServerTime", DbType.Int32));
            paraCollection["@WayB_ServerTime"].SourceColumn = "WayB_ServerTime";
            paraCollection.Add(new SqlParameter("@Way_PickUp_EndAreaCode", DbType.String));
            paraCollection["@Way_PickUp_EndAreaCode"].SourceColumn = "Way_PickUp_EndAreaCode";
            paraCollection.Add(new SqlParameter("@Way_PickUp_EndArea", DbType.String));
            paraCollection["@Way_PickUp_EndArea"].SourceColumn = "Way_PickUp_EndArea";
            paraCollection.Add(new SqlParameter("@Way_Delivery_EndAreaCode", DbType.String));
            paraCollection["@Way_Delivery_EndAreaCode"].SourceColumn = "Way_Delivery_EndAreaCode";
            paraCollection.Add(new SqlParameter("@Way_Delivery_EndArea", DbType.String));
            paraCollection["@Way_Delivery_EndArea"].SourceColumn = "Way_Delivery_EndArea";
            paraCollection.Add(new SqlParameter("@WayB_OilAddPrice", DbType.Decimal));
            paraCollection["@WayB_OilAddPrice"].SourceColumn = "WayB_OilAddPrice";
            paraCollection.Add(new SqlParameter("@WayB_InvoiceNumber", DbType.String));
            paraCollection["@WayB_InvoiceNumber"].SourceColumn = "WayB_InvoiceNumber";
            paraCollection.Add(new SqlParameter("@WayB_BalCompany_Code", DbType.String));
            paraCollection["@WayB_BalCompany_Code"].SourceColumn = "WayB_BalCompany_Code";
            paraCollection.Add(new SqlParameter("@WayB_AdditiveCharge", DbType.Decimal));
            paraCollection["@WayB_AdditiveCharge"].SourceColumn = "WayB_AdditiveCharge";
            paraCollection.Add(new SqlParameter("@WayB_AdditiveChargeReason", DbType.String));
            paraCollection["@WayB_AdditiveChargeReason"].SourceColumn = "WayB_AdditiveChargeReason";
            paraCollection.Add(new SqlParameter("@WayB_Currency", DbType.String));
            paraCollection["@WayB_Currency"].SourceColumn = "WayB_Currency";
            paraCollection.Add(new SqlParameter("@WayB_Rate", DbType.Decimal));
            paraCollection["@WayB_Rate"].SourceColumn = "WayB_Rate";
            paraCollection.Add(new SqlParameter("@WayB_TotalChargeRMB", DbType.Decimal));
            paraCollection["@WayB_TotalChargeRMB"].SourceColumn = "WayB_TotalChargeRMB";
            paraCollection.Add(new SqlParameter("@WayB_PackList", DbType.String));
            paraCollection["@WayB_PackList"].SourceColumn = "WayB_PackList";
            paraCollection.Add(new SqlParameter("@WayB_SafttyAddFree", DbType.Decimal));
            paraCollection["@WayB_SafttyAddFree"].SourceColumn = "WayB_SafttyAddFree";
            paraCollection.Add(new SqlParameter("@WayB_TotalValue", DbType.Decimal));
            paraCollection["@WayB_TotalValue"].SourceColumn = "WayB_TotalValue";
            paraCollection.Add(new SqlParameter("@WayB_ValueCurrency", DbType.String));
            paraCollection["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";
            paraCollection.Add(new SqlParameter("@WayB_Check", DbType.String));
            paraCollection["@WayB_Check"].SourceColumn = "WayB_Check";
            paraCollection.Add(new SqlParameter("@WayB_Checkman", DbType.String));
            paraCollection["@WayB_Checkman"].SourceColumn = "WayB_Checkman";
            paraCollection.Add(new SqlParameter("@WayB_Checkdate", DbType.DateTime));
            paraCollection["@WayB_Checkdate"].SourceColumn = "WayB_Checkdate";
            // Last update parameter. The command now holds @WayB_Code plus the full field list,
            // and nothing else is added.
            paraCollection.Add(new SqlParameter("@WayB_PriceWay", DbType.String));
            paraCollection["@WayB_PriceWay"].SourceColumn = "WayB_PriceWay";
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        /// <param name="commandDelete"></param>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            // Builds the set for P_ComGoodsWayBill_Delete, reached through the Delete case of
            // AddCommandParam.
            SqlParameterCollection paraCollection = commandDelete.Parameters;
            // Only @WayB_Code is bound, so it is the only value the delete procedure receives from
            // each row. None of the other columns are sent.
            paraCollection.Add(new SqlParameter("@WayB_Code", DbType.String));
            // Bound the same way as in the other two builders, with the default input direction,
            // so nothing comes back into the row.
            paraCollection["@WayB_Code"].SourceColumn = "WayB_Code";
        }



    }
}
