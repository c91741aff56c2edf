/*
 * Saves handover ticket detail rows from a DataTable through three stored procedures and reads
 * them back from a view. UpdateTransfertablemanagementTicketDetails builds insert, update and
 * delete procedure commands and passes them with the table to DALL.DBAdapterUpdate.
 * AddCommandParam receives the SqlCommandOptEnum value given to InitSqlSPCommand and sends the
 * command to one of three parameter builders. Each builder binds its parameters through
 * SourceColumn to DataTable columns of the same name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DordaRiaServer.PublicControl;
namespace Services.DAL
{
    public class TransfertablemanagementTicketDetils : CommonClass
    {

        /// <summary>
        /// Each object creates its own SQLHelper. It runs both the adapter update and the query in
        /// Selecthandovercode.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();
        #region
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Each of the three operations has its own builder, matching the three procedures
            // passed in UpdateTransfertablemanagementTicketDetails.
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
        #endregion

        #region
        public bool UpdateTransfertablemanagementTicketDetails(DataTable dt)
        {
            // Which of the three commands runs for a row depends on that row's state when
            // DBAdapterUpdate applies the table. The bool result comes from DBAdapterUpdate.
            return DALL.DBAdapterUpdate(dt
                , this.InitSqlSPCommand("P_HandoverMain_TicketDetails_ADD", SqlCommandOptEnum.Insert)
                , this.InitSqlSPCommand("P_HandoverMain_TicketDetails_Update", SqlCommandOptEnum.Update)
                , this.InitSqlSPCommand("P_HandoverMain_TicketDetails_Delete", SqlCommandOptEnum.Delete)
            );
        }
        public DataSet Selecthandovercode(string strwhere)
        {
             // strwhere is appended after "where 1=1 ", so it must be empty or begin with a
             // connective such as "and ...". An empty string returns the whole view. Rows are read
             // from V_HandoverMain_TicketDetails_OrderMain but land in a DataSet table named
             // T_HandoverMain_TicketDetails, and callers find them under that name.
             return DALL.ExecuteDataSet("select * from V_HandoverMain_TicketDetails_OrderMain where 1=1 " + strwhere, "T_HandoverMain_TicketDetails");
        
        }
        #endregion
        #region
        public void AddParameter_Insert(SqlCommand command)
        {
            // Insert also sends RowID, read from the row like every other column, so the row's own
            // RowID value reaches the ADD procedure.
            SqlParameterCollection parameterCollection = command.Parameters;
            parameterCollection.Add(new SqlParameter("@RowID", DbType.Decimal));
            parameterCollection["@RowID"].SourceColumn = "RowID";

            // Parameter names must match the procedure's declared parameters exactly, and
            // SourceColumn names must match the DataTable columns, including spellings such as
            // TransBlanceType.
            parameterCollection.Add(new SqlParameter("@HandoverCode", DbType.AnsiString));
            parameterCollection["@HandoverCode"].SourceColumn = "HandoverCode";

            parameterCollection.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            parameterCollection["@OrderCode"].SourceColumn = "OrderCode";

            parameterCollection.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            parameterCollection["@BusinessCode"].SourceColumn = "BusinessCode";

            parameterCollection.Add(new SqlParameter("@ShipperCode", DbType.AnsiString));
            parameterCollection["@ShipperCode"].SourceColumn = "ShipperCode";

            parameterCollection.Add(new SqlParameter("@ShipperName", DbType.AnsiString));
            parameterCollection["@ShipperName"].SourceColumn = "ShipperName";

            parameterCollection.Add(new SqlParameter("@ConsigneeCode", DbType.AnsiString));
            parameterCollection["@ConsigneeCode"].SourceColumn = "ConsigneeCode";

            parameterCollection.Add(new SqlParameter("@ConsigneeName", DbType.AnsiString));
            parameterCollection["@ConsigneeName"].SourceColumn = "ConsigneeName";

            parameterCollection.Add(new SqlParameter("@TransBlanceType", DbType.AnsiString));
            parameterCollection["@TransBlanceType"].SourceColumn = "TransBlanceType";

            parameterCollection.Add(new SqlParameter("@BalanceCustomerCode", DbType.AnsiString));
            parameterCollection["@BalanceCustomerCode"].SourceColumn = "BalanceCustomerCode";

            parameterCollection.Add(new SqlParameter("@BalanceCustomerName", DbType.AnsiString));
            parameterCollection["@BalanceCustomerName"].SourceColumn = "BalanceCustomerName";

            parameterCollection.Add(new SqlParameter("@Plate", DbType.Decimal));
            parameterCollection["@Plate"].SourceColumn = "Plate";

            parameterCollection.Add(new SqlParameter("@Carton", DbType.Decimal));
            parameterCollection["@Carton"].SourceColumn = "Carton";

            parameterCollection.Add(new SqlParameter("@Piece", DbType.Decimal));
            parameterCollection["@Piece"].SourceColumn = "Piece";

            parameterCollection.Add(new SqlParameter("@ExpensesWeight", DbType.Decimal));
            parameterCollection["@ExpensesWeight"].SourceColumn = "ExpensesWeight";

            parameterCollection.Add(new SqlParameter("@InvoiceCode", DbType.AnsiString));
            parameterCollection["@InvoiceCode"].SourceColumn = "InvoiceCode";

            // DispatchingCode is sent only on insert. The update parameter set ends at
            // InvoiceCode, so the update procedure does not receive it.
            parameterCollection.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            parameterCollection["@DispatchingCode"].SourceColumn = "DispatchingCode";

        }

        public void AddParameter_Update(SqlCommand command)
        {
            // Update binds the same columns as insert, starting with RowID but without
            // DispatchingCode. Values come from each row's current version, which is the
            // SqlParameter default, so an edited column arrives with its new value.
            SqlParameterCollection parameterCollection = command.Parameters;
            parameterCollection.Add(new SqlParameter("@RowID", DbType.Decimal));
            parameterCollection["@RowID"].SourceColumn = "RowID";

            parameterCollection.Add(new SqlParameter("@HandoverCode", DbType.AnsiString));
            parameterCollection["@HandoverCode"].SourceColumn = "HandoverCode";

            parameterCollection.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            parameterCollection["@OrderCode"].SourceColumn = "OrderCode";

            parameterCollection.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            parameterCollection["@BusinessCode"].SourceColumn = "BusinessCode";

            parameterCollection.Add(new SqlParameter("@ShipperCode", DbType.AnsiString));
            parameterCollection["@ShipperCode"].SourceColumn = "ShipperCode";

            parameterCollection.Add(new SqlParameter("@ShipperName", DbType.AnsiString));
            parameterCollection["@ShipperName"].SourceColumn = "ShipperName";

            parameterCollection.Add(new SqlParameter("@ConsigneeCode", DbType.AnsiString));
            parameterCollection["@ConsigneeCode"].SourceColumn = "ConsigneeCode";

            parameterCollection.Add(new SqlParameter("@ConsigneeName", DbType.AnsiString));
            parameterCollection["@ConsigneeName"].SourceColumn = "ConsigneeName";

            parameterCollection.Add(new SqlParameter("@TransBlanceType", DbType.AnsiString));
            parameterCollection["@TransBlanceType"].SourceColumn = "TransBlanceType";

            parameterCollection.Add(new SqlParameter("@BalanceCustomerCode", DbType.AnsiString));
            parameterCollection["@BalanceCustomerCode"].SourceColumn = "BalanceCustomerCode";

            parameterCollection.Add(new SqlParameter("@BalanceCustomerName", DbType.AnsiString));
            parameterCollection["@BalanceCustomerName"].SourceColumn = "BalanceCustomerName";

            parameterCollection.Add(new SqlParameter("@Plate", DbType.Decimal));
            parameterCollection["@Plate"].SourceColumn = "Plate";

            parameterCollection.Add(new SqlParameter("@Carton", DbType.Decimal));
            parameterCollection["@Carton"].SourceColumn = "Carton";

            parameterCollection.Add(new SqlParameter("@Piece", DbType.Decimal));
            parameterCollection["@Piece"].SourceColumn = "Piece";

            parameterCollection.Add(new SqlParameter("@ExpensesWeight", DbType.Decimal));
            parameterCollection["@ExpensesWeight"].SourceColumn = "ExpensesWeight";

            parameterCollection.Add(new SqlParameter("@InvoiceCode", DbType.AnsiString));
            parameterCollection["@InvoiceCode"].SourceColumn = "InvoiceCode";

        }

        public void AddParameter_Delete(SqlCommand command)
        {
            // Delete binds only RowID, so the delete procedure receives nothing else from the row
            // to identify it.
            SqlParameterCollection parameterDeletel = command.Parameters;
            parameterDeletel.Add(new SqlParameter("@RowID", DbType.Decimal));
            parameterDeletel["@RowID"].SourceColumn = "RowID";
        }
        #endregion
    }
}
