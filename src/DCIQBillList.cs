/*
 * Saves changes from a DataTable of bill list rows through P_CIQBillList_ADD, P_CIQBillList_Update
 * and P_CIQBillList_Delete. UpdateData gets one stored-procedure command per operation kind from
 * the inherited InitSqlSPCommand. It hands the table and all three commands to DBAdapterUpdate on
 * the inherited DALL helper and returns its flag. AddCommandParam picks the builder for each kind,
 * and every builder binds its parameters by SourceColumn to like-named columns of that table. The
 * insert and update lists differ: update adds RowID and three CollateBind columns and leaves out
 * IsBindInBill. A table holding both new and changed rows therefore needs all of these columns.
 */
namespace Services.DAL
{
    /// <summary>
    /// Relies on the base class for InitSqlSPCommand, DALL and the IsAutonomy, trans and conn
    /// fields; none of them is declared here.
    /// </summary>
    public class DCIQBillList : Services.DAL.CommonClass
    {
        #region 构造函数 析构函数
        /// <summary>
        /// Parameterless form; the base default constructor decides the flag, transaction and
        /// connection.
        /// </summary>
        public DCIQBillList()
        {
        }

        /// <summary>
        /// Passes the caller's flag, transaction and connection straight to the base constructor.
        /// </summary>
        public DCIQBillList(bool IsAutonomy, System.Data.SqlClient.SqlTransaction trans, System.Data.SqlClient.SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // Writes the same three values to the inherited fields as well, so once construction
            // ends they hold the caller's objects.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }
        #endregion

        #region 业务函数
        /// <summary>
        /// Override that fills a command's parameters by operation kind, delegating to
        /// AddParameter_Insert, AddParameter_Update or AddParameter_Delete.
        /// </summary>
        public override void AddCommandParam(System.Data.SqlClient.SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
            // There is no default branch: a kind other than these three leaves the command without
            // parameters and raises no error.
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    {
                        AddParameter_Insert(objSqlCommand);
                        break;
                    }
                case DBUtility.SqlCommandOptEnum.Update:
                    {
                        AddParameter_Update(objSqlCommand);
                        break;
                    }
                case DBUtility.SqlCommandOptEnum.Delete:
                    {
                        AddParameter_Delete(objSqlCommand);
                        break;
                    }
            }
        }

        /// <summary>
        /// The result is whatever DBAdapterUpdate reports; commands are rebuilt on every call and
        /// nothing is cached between calls.
        /// </summary>
        public bool UpdateData(System.Data.DataTable dt)
        {
            // Each procedure name sits beside its operation kind; when renaming or editing, keep
            // every name paired with the kind whose parameter list fits that procedure.
            System.Data.SqlClient.SqlCommand commandInsert = InitSqlSPCommand("P_CIQBillList_ADD", DBUtility.SqlCommandOptEnum.Insert);
            System.Data.SqlClient.SqlCommand commandUpdate = InitSqlSPCommand("P_CIQBillList_Update", DBUtility.SqlCommandOptEnum.Update);
            System.Data.SqlClient.SqlCommand commandDelete = InitSqlSPCommand("P_CIQBillList_Delete", DBUtility.SqlCommandOptEnum.Delete);
            // Routing of individual rows to the insert, update or delete command happens inside
            // DBAdapterUpdate, not here.
            return DALL.DBAdapterUpdate(dt, commandInsert, commandUpdate, commandDelete);
           
        }

        #region 产生参数集合
        /// <summary>
        /// Declares 43 insert parameters; each name has to match a parameter of the insert
        /// procedure, and each SourceColumn has to match a column of the table given to UpdateData.
        /// </summary>
        public void AddParameter_Insert(System.Data.SqlClient.SqlCommand commandInsert)
        {
            System.Data.SqlClient.SqlParameterCollection parameters = commandInsert.Parameters;
            // Add and the name lookup on the next line use the same string; if the two drift
            // apart, the lookup throws before SourceColumn is set.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@KeyID", System.Data.DbType.String));
            // SourceColumn is the ADO.NET setting through which a DataAdapter copies the row's
            // value for that column into the parameter.
            parameters["@KeyID"].SourceColumn = "KeyID";
            // BillKeyID is sent as the row stores it; this class never checks it against anything.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@BillKeyID", System.Data.DbType.String));
            parameters["@BillKeyID"].SourceColumn = "BillKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TafName", System.Data.DbType.String));
            parameters["@TafName"].SourceColumn = "TafName";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GNo", System.Data.DbType.String));
            parameters["@GNo"].SourceColumn = "GNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CopGNo", System.Data.DbType.String));
            parameters["@CopGNo"].SourceColumn = "CopGNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CodeTS", System.Data.DbType.String));
            parameters["@CodeTS"].SourceColumn = "CodeTS";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GName", System.Data.DbType.String));
            parameters["@GName"].SourceColumn = "GName";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GModel", System.Data.DbType.String));
            parameters["@GModel"].SourceColumn = "GModel";
            // QTY1 and QTY2, like GUnit1 and GUnit2 below, each travel as a separate column;
            // nothing here pairs or converts them.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@QTY1", System.Data.DbType.Decimal));
            parameters["@QTY1"].SourceColumn = "QTY1";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@QTY2", System.Data.DbType.Decimal));
            parameters["@QTY2"].SourceColumn = "QTY2";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnit1", System.Data.DbType.String));
            parameters["@GUnit1"].SourceColumn = "GUnit1";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnit2", System.Data.DbType.String));
            parameters["@GUnit2"].SourceColumn = "GUnit2";
            // GUnitKeyID, GUnit and GUnitName form one of several key, code and name triples,
            // along with Curr, OriginCountry, TransMode and TradeMode. All three members of each
            // triple are sent as separate values, so keeping them consistent is up to the table's
            // contents.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnitKeyID", System.Data.DbType.String));
            parameters["@GUnitKeyID"].SourceColumn = "GUnitKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnit", System.Data.DbType.String));
            parameters["@GUnit"].SourceColumn = "GUnit";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnitName", System.Data.DbType.String));
            parameters["@GUnitName"].SourceColumn = "GUnitName";
            // Qty, UnitPrice and TotalValue are passed as the row holds them; TotalValue is not
            // computed from the other two here.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Qty", System.Data.DbType.Decimal));
            parameters["@Qty"].SourceColumn = "Qty";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@UnitPrice", System.Data.DbType.Decimal));
            parameters["@UnitPrice"].SourceColumn = "UnitPrice";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TotalValue", System.Data.DbType.Decimal));
            parameters["@TotalValue"].SourceColumn = "TotalValue";
            // CurrKeyID, CurrCode and Curr are independent parameters, so changing only the key
            // column in the table leaves the code and name values as they were.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CurrKeyID", System.Data.DbType.String));
            parameters["@CurrKeyID"].SourceColumn = "CurrKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CurrCode", System.Data.DbType.String));
            parameters["@CurrCode"].SourceColumn = "CurrCode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Curr", System.Data.DbType.String));
            parameters["@Curr"].SourceColumn = "Curr";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OriginCountryKeyID", System.Data.DbType.String));
            parameters["@OriginCountryKeyID"].SourceColumn = "OriginCountryKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OriginCountryCode", System.Data.DbType.String));
            parameters["@OriginCountryCode"].SourceColumn = "OriginCountryCode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OriginCountry", System.Data.DbType.String));
            parameters["@OriginCountry"].SourceColumn = "OriginCountry";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TransModeKeyID", System.Data.DbType.String));
            parameters["@TransModeKeyID"].SourceColumn = "TransModeKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TransModeCode", System.Data.DbType.String));
            parameters["@TransModeCode"].SourceColumn = "TransModeCode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TransMode", System.Data.DbType.String));
            parameters["@TransMode"].SourceColumn = "TransMode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TradeModeKeyID", System.Data.DbType.String));
            parameters["@TradeModeKeyID"].SourceColumn = "TradeModeKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TradeModeCode", System.Data.DbType.String));
            parameters["@TradeModeCode"].SourceColumn = "TradeModeCode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TradeMode", System.Data.DbType.String));
            parameters["@TradeMode"].SourceColumn = "TradeMode";
            // ApprTime is bound like the other dates, straight from the row, so a DBNull in that
            // column is passed on as a null value.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@ApprTime", System.Data.DbType.DateTime));
            parameters["@ApprTime"].SourceColumn = "ApprTime";
            // Contrltem is bound under exactly this spelling in both the parameter name and the
            // column name, so the table column must carry the same spelling.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Contrltem", System.Data.DbType.Decimal));
            parameters["@Contrltem"].SourceColumn = "Contrltem";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CorrBillNo", System.Data.DbType.String));
            parameters["@CorrBillNo"].SourceColumn = "CorrBillNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CorrBillGNo", System.Data.DbType.String));
            parameters["@CorrBillGNo"].SourceColumn = "CorrBillGNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@EntryID", System.Data.DbType.String));
            parameters["@EntryID"].SourceColumn = "EntryID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@EntryGNo", System.Data.DbType.String));
            parameters["@EntryGNo"].SourceColumn = "EntryGNo";
            // Recorder, RecordDate, Modifier and ModifyDate come from the row; no current user or
            // time is filled in by this class.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Recorder", System.Data.DbType.String));
            parameters["@Recorder"].SourceColumn = "Recorder";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            parameters["@RecordDate"].SourceColumn = "RecordDate";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Modifier", System.Data.DbType.String));
            parameters["@Modifier"].SourceColumn = "Modifier";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            parameters["@ModifyDate"].SourceColumn = "ModifyDate";
            // OwnerWarehouse and OwnerCompanyCode are written from the row like any other column;
            // this method adds no owner check.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerWarehouse", System.Data.DbType.String));
            parameters["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerCompanyCode", System.Data.DbType.String));
            parameters["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode";
            // IsBindInBill is sent only on insert; the update list has no such parameter, so a
            // changed value in an existing row is not passed by the update command.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@IsBindInBill", System.Data.DbType.String));
            parameters["@IsBindInBill"].SourceColumn = "IsBindInBill";
        }

        /// <summary>
        /// Declares 46 update parameters: RowID, then the first 42 insert columns in the same
        /// order, then three CollateBind columns; IsBindInBill is left out.
        /// </summary>
        public void AddParameter_Update(System.Data.SqlClient.SqlCommand commandUpdate)
        {
            System.Data.SqlClient.SqlParameterCollection parameters = commandUpdate.Parameters;
            // RowID leads the update list and is absent from the insert list, so the table must
            // include a RowID column for rows that go through the update path.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@RowID", System.Data.DbType.Decimal));
            parameters["@RowID"].SourceColumn = "RowID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@KeyID", System.Data.DbType.String));
            parameters["@KeyID"].SourceColumn = "KeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@BillKeyID", System.Data.DbType.String));
            parameters["@BillKeyID"].SourceColumn = "BillKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TafName", System.Data.DbType.String));
            parameters["@TafName"].SourceColumn = "TafName";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GNo", System.Data.DbType.String));
            parameters["@GNo"].SourceColumn = "GNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CopGNo", System.Data.DbType.String));
            parameters["@CopGNo"].SourceColumn = "CopGNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CodeTS", System.Data.DbType.String));
            parameters["@CodeTS"].SourceColumn = "CodeTS";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GName", System.Data.DbType.String));
            parameters["@GName"].SourceColumn = "GName";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GModel", System.Data.DbType.String));
            parameters["@GModel"].SourceColumn = "GModel";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@QTY1", System.Data.DbType.Decimal));
            parameters["@QTY1"].SourceColumn = "QTY1";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@QTY2", System.Data.DbType.Decimal));
            parameters["@QTY2"].SourceColumn = "QTY2";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnit1", System.Data.DbType.String));
            parameters["@GUnit1"].SourceColumn = "GUnit1";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnit2", System.Data.DbType.String));
            parameters["@GUnit2"].SourceColumn = "GUnit2";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnitKeyID", System.Data.DbType.String));
            parameters["@GUnitKeyID"].SourceColumn = "GUnitKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnit", System.Data.DbType.String));
            parameters["@GUnit"].SourceColumn = "GUnit";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@GUnitName", System.Data.DbType.String));
            parameters["@GUnitName"].SourceColumn = "GUnitName";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Qty", System.Data.DbType.Decimal));
            parameters["@Qty"].SourceColumn = "Qty";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@UnitPrice", System.Data.DbType.Decimal));
            parameters["@UnitPrice"].SourceColumn = "UnitPrice";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TotalValue", System.Data.DbType.Decimal));
            parameters["@TotalValue"].SourceColumn = "TotalValue";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CurrKeyID", System.Data.DbType.String));
            parameters["@CurrKeyID"].SourceColumn = "CurrKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CurrCode", System.Data.DbType.String));
            parameters["@CurrCode"].SourceColumn = "CurrCode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Curr", System.Data.DbType.String));
            parameters["@Curr"].SourceColumn = "Curr";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OriginCountryKeyID", System.Data.DbType.String));
            parameters["@OriginCountryKeyID"].SourceColumn = "OriginCountryKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OriginCountryCode", System.Data.DbType.String));
            parameters["@OriginCountryCode"].SourceColumn = "OriginCountryCode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OriginCountry", System.Data.DbType.String));
            parameters["@OriginCountry"].SourceColumn = "OriginCountry";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TransModeKeyID", System.Data.DbType.String));
            parameters["@TransModeKeyID"].SourceColumn = "TransModeKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TransModeCode", System.Data.DbType.String));
            parameters["@TransModeCode"].SourceColumn = "TransModeCode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TransMode", System.Data.DbType.String));
            parameters["@TransMode"].SourceColumn = "TransMode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TradeModeKeyID", System.Data.DbType.String));
            parameters["@TradeModeKeyID"].SourceColumn = "TradeModeKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TradeModeCode", System.Data.DbType.String));
            parameters["@TradeModeCode"].SourceColumn = "TradeModeCode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@TradeMode", System.Data.DbType.String));
            parameters["@TradeMode"].SourceColumn = "TradeMode";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@ApprTime", System.Data.DbType.DateTime));
            parameters["@ApprTime"].SourceColumn = "ApprTime";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Contrltem", System.Data.DbType.Decimal));
            parameters["@Contrltem"].SourceColumn = "Contrltem";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CorrBillNo", System.Data.DbType.String));
            parameters["@CorrBillNo"].SourceColumn = "CorrBillNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CorrBillGNo", System.Data.DbType.String));
            parameters["@CorrBillGNo"].SourceColumn = "CorrBillGNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@EntryID", System.Data.DbType.String));
            parameters["@EntryID"].SourceColumn = "EntryID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@EntryGNo", System.Data.DbType.String));
            parameters["@EntryGNo"].SourceColumn = "EntryGNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Recorder", System.Data.DbType.String));
            parameters["@Recorder"].SourceColumn = "Recorder";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            parameters["@RecordDate"].SourceColumn = "RecordDate";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Modifier", System.Data.DbType.String));
            parameters["@Modifier"].SourceColumn = "Modifier";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            parameters["@ModifyDate"].SourceColumn = "ModifyDate";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerWarehouse", System.Data.DbType.String));
            parameters["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerCompanyCode", System.Data.DbType.String));
            parameters["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode";
            // The three CollateBind values are sent only on update; a newly inserted row does not
            // pass them to the insert procedure.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CollateBindNumCustoms", System.Data.DbType.Decimal));
            parameters["@CollateBindNumCustoms"].SourceColumn = "CollateBindNumCustoms";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CollateBindNumInBill", System.Data.DbType.Decimal));
            parameters["@CollateBindNumInBill"].SourceColumn = "CollateBindNumInBill";
            // CollateBindNum is bound next to CollateBindNumCustoms and CollateBindNumInBill but
            // is not derived from them here; each value is read from its own column.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@CollateBindNum", System.Data.DbType.Decimal));
            parameters["@CollateBindNum"].SourceColumn = "CollateBindNum";
        }

        /// <summary>
        /// Delete sends only KeyID, so nothing of a removed row but its KeyID reaches the delete
        /// procedure.
        /// </summary>
        public void AddParameter_Delete(System.Data.SqlClient.SqlCommand commandDelete)
        {
            System.Data.SqlClient.SqlParameterCollection parameters = commandDelete.Parameters;
            // KeyID is the one column that all three builders bind, so it has to be present for
            // insert, update and delete alike.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@KeyID", System.Data.DbType.String));
            parameters["@KeyID"].SourceColumn = "KeyID";
        }
        #endregion

        #endregion

    }
}
