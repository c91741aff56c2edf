/*
 * Saves the changes in a DataTable of delivery child rows through three stored procedures, one
 * each for insert, update and delete. UpdateTransfertablemanagement asks InitSqlSPCommand for one
 * command per operation kind. AddCommandParam sends each kind to its parameter builder. Each
 * builder binds every parameter to a column of the same name through SourceColumn. So the
 * DataTable passed in must carry those column names, including rowId for the update and delete
 * paths, and the result is whatever DALL.DBAdapterUpdate returns.
 */
using System;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
using Services.MODEL;
using Services.PUBLIC;

namespace Services.DAL
{
    public class DALT_DeliveryInfoChild:CommonClass 
    {
        /// <summary>
        /// Each instance holds its own SQLHelper, and the only database call in this class, in
        /// UpdateTransfertablemanagement, goes through it.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();
        /// <summary>
        /// Only adds parameters to the command it is given; it neither sets the command text nor
        /// runs anything.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Only Insert, Update and Delete are handled; any other operation kind matches no case
            // and leaves the command with no parameters added.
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

        public bool UpdateTransfertablemanagement(DataTable dt)
        {
            // The table and all three commands go to a single DBAdapterUpdate call, and its bool
            // is returned as is. Each procedure name is paired with the operation kind whose
            // builder below supplies its parameters. Stored procedure parameters are matched by
            // name, so renaming a procedure parameter means changing the matching builder too.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_DeliveryInfoChild_ADD", SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_DeliveryInfoChild_Update", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_DeliveryInfoChild_Delete", SqlCommandOptEnum.Delete));
        }

        #region 添加参数
        public void AddParameter_Insert(SqlCommand command)
        {
            // SourceColumn links each parameter to the DataTable column of the same name, so an
            // adapter-driven update takes the value from each row rather than from a fixed Value.
            // Unlike the update and delete lists, the insert list has no @rowId.
            SqlParameterCollection paramet = command.Parameters;
            paramet.Add(new SqlParameter("@HandoverMainId", DbType.String));
            paramet["@HandoverMainId"].SourceColumn = "HandoverMainId";
            paramet.Add(new SqlParameter("@Waybill", DbType.String));
            paramet["@Waybill"].SourceColumn = "Waybill";
            paramet.Add(new SqlParameter("@CarNo", DbType.String));
            paramet["@CarNo"].SourceColumn = "CarNo";
            paramet.Add(new SqlParameter("@BillingTonnage", DbType.String));
            paramet["@BillingTonnage"].SourceColumn = "BillingTonnage";
            paramet.Add(new SqlParameter("@PickUp", DbType.String));
            paramet["@PickUp"].SourceColumn = "PickUp";
            paramet.Add(new SqlParameter("@OrderNo", DbType.String));
            paramet["@OrderNo"].SourceColumn = "OrderNo";
            paramet.Add(new SqlParameter("@FieldDemo", DbType.String));
            paramet["@FieldDemo"].SourceColumn = "FieldDemo";
            paramet.Add(new SqlParameter("@Demo", DbType.String));
            paramet["@Demo"].SourceColumn = "Demo";
            paramet.Add(new SqlParameter("@isBackWarehouse", DbType.String));
            paramet["@isBackWarehouse"].SourceColumn = "isBackWarehouse";
            paramet.Add(new SqlParameter("@Num", DbType.Decimal));
            paramet["@Num"].SourceColumn = "Num";
            paramet.Add(new SqlParameter("@BoxNum", DbType.Int32));
            paramet["@BoxNum"].SourceColumn = "BoxNum";
            paramet.Add(new SqlParameter("@BanNum", DbType.Int32));
            paramet["@BanNum"].SourceColumn = "BanNum";
            paramet.Add(new SqlParameter("@SendTranCode", DbType.String));
            paramet["@SendTranCode"].SourceColumn = "SendTranCode";
            paramet.Add(new SqlParameter("@SendOrderCode", DbType.String));
            paramet["@SendOrderCode"].SourceColumn = "SendOrderCode";
            paramet.Add(new SqlParameter("@InStockDate", DbType.String));
            paramet["@InStockDate"].SourceColumn = "InStockDate";
            paramet.Add(new SqlParameter("@OutStockDate", DbType.String));
            paramet["@OutStockDate"].SourceColumn = "OutStockDate";
            paramet.Add(new SqlParameter("@StockYear", DbType.Int32));
            paramet["@StockYear"].SourceColumn = "StockYear";
        }

        public void AddParameter_Update(SqlCommand command)
        {
            SqlParameterCollection paramet = command.Parameters;

            // @rowId is the one parameter the update list adds on top of the insert list. The
            // other seventeen repeat the insert parameters in the same order, so keep the two
            // builders in step when adding or renaming a column.
            paramet.Add(new SqlParameter("@rowId", DbType.Int32));
            paramet["@rowId"].SourceColumn = "rowId";
            paramet.Add(new SqlParameter("@HandoverMainId", DbType.String));
            paramet["@HandoverMainId"].SourceColumn = "HandoverMainId";
            paramet.Add(new SqlParameter("@Waybill", DbType.String));
            paramet["@Waybill"].SourceColumn = "Waybill";
            paramet.Add(new SqlParameter("@CarNo", DbType.String));
            paramet["@CarNo"].SourceColumn = "CarNo";
            paramet.Add(new SqlParameter("@BillingTonnage", DbType.String));
            paramet["@BillingTonnage"].SourceColumn = "BillingTonnage";
            paramet.Add(new SqlParameter("@PickUp", DbType.String));
            paramet["@PickUp"].SourceColumn = "PickUp";
            paramet.Add(new SqlParameter("@OrderNo", DbType.String));
            paramet["@OrderNo"].SourceColumn = "OrderNo";
            paramet.Add(new SqlParameter("@FieldDemo", DbType.String));
            paramet["@FieldDemo"].SourceColumn = "FieldDemo";
            paramet.Add(new SqlParameter("@Demo", DbType.String));
            paramet["@Demo"].SourceColumn = "Demo";
            paramet.Add(new SqlParameter("@isBackWarehouse", DbType.String));
            paramet["@isBackWarehouse"].SourceColumn = "isBackWarehouse";
            paramet.Add(new SqlParameter("@Num", DbType.Decimal));
            paramet["@Num"].SourceColumn = "Num";
            paramet.Add(new SqlParameter("@BoxNum", DbType.Int32));
            paramet["@BoxNum"].SourceColumn = "BoxNum";
            paramet.Add(new SqlParameter("@BanNum", DbType.Int32));
            paramet["@BanNum"].SourceColumn = "BanNum";
            paramet.Add(new SqlParameter("@SendTranCode", DbType.String));
            paramet["@SendTranCode"].SourceColumn = "SendTranCode";
            paramet.Add(new SqlParameter("@SendOrderCode", DbType.String));
            paramet["@SendOrderCode"].SourceColumn = "SendOrderCode";
            paramet.Add(new SqlParameter("@InStockDate", DbType.String));
            paramet["@InStockDate"].SourceColumn = "InStockDate";
            paramet.Add(new SqlParameter("@OutStockDate", DbType.String));
            paramet["@OutStockDate"].SourceColumn = "OutStockDate";
            paramet.Add(new SqlParameter("@StockYear", DbType.Int32));
            paramet["@StockYear"].SourceColumn = "StockYear";
        }

        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection paramet = command.Parameters;
            // Delete binds only the row key, so none of a deleted row's other columns are sent,
            // but the table must still have a rowId column.
            paramet.Add(new SqlParameter("@rowId", DbType.Int32));
            paramet["@rowId"].SourceColumn = "rowId";
        }
        #endregion
    }
}
