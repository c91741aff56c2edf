/*
 * Saves cargo detail rows from a DataTable through three stored procedures.
 * UpdateTransfertablemanagement hands the table to DBAdapterUpdate with insert, update and delete
 * commands, each built for one SqlCommandOptEnum value. AddCommandParam routes that value to the
 * matching parameter builder. Every parameter is bound by SourceColumn to the DataTable column of
 * the same name, so the row being written supplies its values. Insert and update bind different
 * column sets and delete binds only rowId, so the table must carry every column the commands in
 * use name.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Services.PUBLIC;
using DBUtility;
using Services.MODEL;

namespace Services.DAL
{
    public class DALT_CargoInfoChild : CommonClass
    {
        /// <summary>
        /// Any operation type other than Insert, Update or Delete matches no case and leaves the
        /// command without parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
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
        /// This class creates its own SQLHelper with the parameterless constructor, so no caller
        /// transaction or connection is passed to it here.
        /// </summary>
        DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
        // 更新货品详情表
        public bool UpdateTransfertablemanagement(DataTable dt)
        {
            // Returns the bool from DBAdapterUpdate. Each procedure name must match the parameter
            // list that AddCommandParam builds for its operation type.
            return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_CargoInfoChild_ADD", DBUtility.SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_CargoInfoChild_Update", DBUtility.SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("P_CargoInfoChild_Delete", DBUtility.SqlCommandOptEnum.Delete));
        }

        public void AddParameter_Insert(SqlCommand command)
        {
            SqlParameterCollection paramCol = command.Parameters;
            // DbType.String sends Unicode text, unlike the AnsiString used in the other classes.
            // Insert binds no rowId, so the new row's key is not taken from the table.
            paramCol.Add(new SqlParameter("@MainTableId", DbType.String));
            paramCol["@MainTableId"].SourceColumn = "MainTableId";
            paramCol.Add(new SqlParameter("@WaybillNo", DbType.String));
            paramCol["@WaybillNo"].SourceColumn = "WaybillNo";
            paramCol.Add(new SqlParameter("@OrderNo", DbType.String));
            paramCol["@OrderNo"].SourceColumn = "OrderNo";
            // partsNumber, grossweight, cargoWeight and Money go as decimals, while BillingTonnage
            // below is bound as a string.
            paramCol.Add(new SqlParameter("@partsNumber", DbType.Decimal));
            paramCol["@partsNumber"].SourceColumn = "partsNumber";
            paramCol.Add(new SqlParameter("@grossweight", DbType.Decimal));
            paramCol["@grossweight"].SourceColumn = "grossweight";
            paramCol.Add(new SqlParameter("@cargoWeight", DbType.Decimal));
            paramCol["@cargoWeight"].SourceColumn = "cargoWeight";
            paramCol.Add(new SqlParameter("@Money", DbType.Decimal));
            paramCol["@Money"].SourceColumn = "Money";
            paramCol.Add(new SqlParameter("@Currency", DbType.String));
            paramCol["@Currency"].SourceColumn = "Currency";
            paramCol.Add(new SqlParameter("@Settlement", DbType.String));
            paramCol["@Settlement"].SourceColumn = "Settlement";
            paramCol.Add(new SqlParameter("@BillingTonnage", DbType.String));
            paramCol["@BillingTonnage"].SourceColumn = "BillingTonnage";
            paramCol.Add(new SqlParameter("@Auditor", DbType.String));
            paramCol["@Auditor"].SourceColumn = "Auditor";
            // AuditDate goes as a DateTime, and a DBNull in that column is sent as a database
            // null.
            paramCol.Add(new SqlParameter("@AuditDate", DbType.DateTime));
            paramCol["@AuditDate"].SourceColumn = "AuditDate";
            paramCol.Add(new SqlParameter("@AuditState", DbType.String));
            paramCol["@AuditState"].SourceColumn = "AuditState";
            paramCol.Add(new SqlParameter("@UnAuditReason", DbType.String));
            paramCol["@UnAuditReason"].SourceColumn = "UnAuditReason";
            // TradeType, SupervisionType, BoxNum, BanNum and orderdetailsRowID are bound only for
            // insert, and the update command does not include them.
            paramCol.Add(new SqlParameter("@TradeType", DbType.String));
            paramCol["@TradeType"].SourceColumn = "TradeType";
            paramCol.Add(new SqlParameter("@SupervisionType", DbType.String));
            paramCol["@SupervisionType"].SourceColumn = "SupervisionType";
            // BoxNum, BanNum and orderdetailsRowID are sent as 32-bit integers.
            paramCol.Add(new SqlParameter("@BoxNum", DbType.Int32));
            paramCol["@BoxNum"].SourceColumn = "BoxNum";
            paramCol.Add(new SqlParameter("@BanNum", DbType.Int32));
            paramCol["@BanNum"].SourceColumn = "BanNum";
            paramCol.Add(new SqlParameter("@orderdetailsRowID", DbType.Int32));
            paramCol["@orderdetailsRowID"].SourceColumn = "orderdetailsRowID";
            paramCol.Add(new SqlParameter("@FeeRemark", DbType.String));
            paramCol["@FeeRemark"].SourceColumn = "FeeRemark";
            paramCol.Add(new SqlParameter("@HK_FeeRemark", DbType.String));
            paramCol["@HK_FeeRemark"].SourceColumn = "HK_FeeRemark";
        }
        public void AddParameter_Update(SqlCommand command)
        {
            SqlParameterCollection paramCol = command.Parameters;
            // Update takes the row's key from the Int32 rowId column. It resends the fourteen
            // columns from MainTableId through UnAuditReason plus the two fee remarks.
            paramCol.Add(new SqlParameter("@rowId", DbType.Int32));
            paramCol["@rowId"].SourceColumn = "rowId";
            paramCol.Add(new SqlParameter("@MainTableId", DbType.String));
            paramCol["@MainTableId"].SourceColumn = "MainTableId";
            paramCol.Add(new SqlParameter("@WaybillNo", DbType.String));
            paramCol["@WaybillNo"].SourceColumn = "WaybillNo";
            paramCol.Add(new SqlParameter("@OrderNo", DbType.String));
            paramCol["@OrderNo"].SourceColumn = "OrderNo";
            paramCol.Add(new SqlParameter("@partsNumber", DbType.Decimal));
            paramCol["@partsNumber"].SourceColumn = "partsNumber";
            paramCol.Add(new SqlParameter("@grossweight", DbType.Decimal));
            paramCol["@grossweight"].SourceColumn = "grossweight";
            paramCol.Add(new SqlParameter("@cargoWeight", DbType.Decimal));
            paramCol["@cargoWeight"].SourceColumn = "cargoWeight";
            paramCol.Add(new SqlParameter("@Money", DbType.Decimal));
            paramCol["@Money"].SourceColumn = "Money";
            paramCol.Add(new SqlParameter("@Currency", DbType.String));
            paramCol["@Currency"].SourceColumn = "Currency";
            paramCol.Add(new SqlParameter("@Settlement", DbType.String));
            paramCol["@Settlement"].SourceColumn = "Settlement";
            paramCol.Add(new SqlParameter("@BillingTonnage", DbType.String));
            paramCol["@BillingTonnage"].SourceColumn = "BillingTonnage";
            paramCol.Add(new SqlParameter("@Auditor", DbType.String));
            paramCol["@Auditor"].SourceColumn = "Auditor";
            paramCol.Add(new SqlParameter("@AuditDate", DbType.DateTime));
            paramCol["@AuditDate"].SourceColumn = "AuditDate";
            paramCol.Add(new SqlParameter("@AuditState", DbType.String));
            paramCol["@AuditState"].SourceColumn = "AuditState";
            paramCol.Add(new SqlParameter("@UnAuditReason", DbType.String));
            paramCol["@UnAuditReason"].SourceColumn = "UnAuditReason";
            paramCol.Add(new SqlParameter("@FeeRemark", DbType.String));
            paramCol["@FeeRemark"].SourceColumn = "FeeRemark";
            paramCol.Add(new SqlParameter("@HK_FeeRemark", DbType.String));
            paramCol["@HK_FeeRemark"].SourceColumn = "HK_FeeRemark";
        }
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection paramCol = command.Parameters;
            // Delete passes only rowId, so each removed row must still carry that column.
            paramCol.Add(new SqlParameter("@rowId", DbType.Int32));
            paramCol["@rowId"].SourceColumn = "rowId";
        }
    }
}
