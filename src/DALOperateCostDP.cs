/*
 * Writes the changes in a DataTable of operating-cost records back to the database through three
 * stored procedures: one each for added, changed and deleted rows. UpdateOperateCostDP builds the
 * three commands with InitSqlSPCommand and passes them with the table to the helper's
 * DBAdapterUpdate, returning its result. The AddCommandParam override fills a command according to
 * the operation type it is given. The three private methods bind each procedure parameter to a
 * table column through SourceColumn, so values come from each row rather than being set here.
 */
using System;
using System.Data.SqlClient;
using DBUtility;
using System.Data;
using Services.PUBLIC;

namespace Services.DAL
{
    public class DALOperateCostDP:CommonClass
    {
        private SQLHelper DALL = new SQLHelper();

        /// <summary>
        /// 零星派车账单
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateOperateCostDP(DataTable dt)
        {
            // The commands are passed in the order insert, update, delete, each built for the
            // matching SqlCommandOptEnum value.
            bool rs = DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_OperateCost_DP_ADD", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_OperateCost_DP_Update", SqlCommandOptEnum.Update), InitSqlSPCommand("P_OperateCost_DP_Delete", SqlCommandOptEnum.Delete));
            return rs;

        }



        /// <summary>
        /// Overrides the base hook that fills a command for one operation; each case adds the
        /// parameter set that matches that operation's procedure.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Any operation type other than Insert, Update or Delete adds no parameters and leaves
            // the command as it was built.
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

        /// <summary>
        /// A deleted row is passed to P_OperateCost_DP_Delete only through its DispatchingCode and
        /// OrderCode; for a row with DispatchingCode D1 and OrderCode O1, just those two values are
        /// sent and every other column is ignored.
        /// </summary>
        private void AddParameter_Delete(SqlCommand command)
        {
            // The name matches the delete procedure given in UpdateOperateCostDP; a rename must
            // change both places.
            command.CommandText = "P_OperateCost_DP_Delete";
            command.CommandType = CommandType.StoredProcedure;
            // A stored procedure binds parameters by name, so the order here need not follow the
            // procedure's list, but each @ name must match one of the procedure's own.
            SqlParameterCollection sqlParameters = command.Parameters;

            // SourceColumn tells the adapter which DataTable column supplies this value for each
            // row, so the table must contain a column with exactly this name.
            sqlParameters.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            sqlParameters["@DispatchingCode"].SourceColumn = "DispatchingCode";


            // OrderCode together with DispatchingCode is all the delete procedure gets; adding a
            // key column means adding its parameter here too.
            sqlParameters.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            sqlParameters["@OrderCode"].SourceColumn = "OrderCode";


        }

        /// <summary>
        /// Binds one parameter per column for P_OperateCost_DP_Update; unlike insert it sends
        /// Modifier instead of Recorder, so the table must supply a Modifier column when rows are
        /// changed.
        /// </summary>
        private void AddParameter_Update(SqlCommand command)
        {
            // The procedure name and command type are set on the command itself and match the name
            // given for the update in UpdateOperateCostDP.
            command.CommandText = "P_OperateCost_DP_Update";
            command.CommandType = CommandType.StoredProcedure;
            SqlParameterCollection sqlParameters = command.Parameters;

            // DispatchingCode and OrderCode, the pair the delete procedure receives, are also sent
            // to the update procedure alongside every other column.
            sqlParameters.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            sqlParameters["@DispatchingCode"].SourceColumn = "DispatchingCode";

            sqlParameters.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            sqlParameters["@BusinessCode"].SourceColumn = "BusinessCode";

            sqlParameters.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            sqlParameters["@OrderCode"].SourceColumn = "OrderCode";

            sqlParameters.Add(new SqlParameter("@ChildCode", DbType.AnsiString));
            sqlParameters["@ChildCode"].SourceColumn = "ChildCode";

            sqlParameters.Add(new SqlParameter("@HappenTime", DbType.DateTime));
            sqlParameters["@HappenTime"].SourceColumn = "HappenTime";

            sqlParameters.Add(new SqlParameter("@SuppCode", DbType.AnsiString));
            sqlParameters["@SuppCode"].SourceColumn = "SuppCode";

            sqlParameters.Add(new SqlParameter("@SuppName", DbType.AnsiString));
            sqlParameters["@SuppName"].SourceColumn = "SuppName";

            sqlParameters.Add(new SqlParameter("@Type", DbType.AnsiString));
            sqlParameters["@Type"].SourceColumn = "Type";

            sqlParameters.Add(new SqlParameter("@CarNo", DbType.AnsiString));
            sqlParameters["@CarNo"].SourceColumn = "CarNo";

            sqlParameters.Add(new SqlParameter("@KR_NO", DbType.AnsiString));
            sqlParameters["@KR_NO"].SourceColumn = "KR_NO";

            sqlParameters.Add(new SqlParameter("@ShipperCode", DbType.AnsiString));
            sqlParameters["@ShipperCode"].SourceColumn = "ShipperCode";

            sqlParameters.Add(new SqlParameter("@ShipperName", DbType.AnsiString));
            sqlParameters["@ShipperName"].SourceColumn = "ShipperName";

            sqlParameters.Add(new SqlParameter("@ConsigneeCode", DbType.AnsiString));
            sqlParameters["@ConsigneeCode"].SourceColumn = "ConsigneeCode";

            sqlParameters.Add(new SqlParameter("@ConsigneeName", DbType.AnsiString));
            sqlParameters["@ConsigneeName"].SourceColumn = "ConsigneeName";

            sqlParameters.Add(new SqlParameter("@Zone", DbType.AnsiString));
            sqlParameters["@Zone"].SourceColumn = "Zone";

            sqlParameters.Add(new SqlParameter("@Plate", DbType.AnsiString));
            sqlParameters["@Plate"].SourceColumn = "Plate";

            sqlParameters.Add(new SqlParameter("@Piece", DbType.AnsiString));
            sqlParameters["@Piece"].SourceColumn = "Piece";

            sqlParameters.Add(new SqlParameter("@ExpensesWeight", DbType.Decimal));
            sqlParameters["@ExpensesWeight"].SourceColumn = "ExpensesWeight";

            sqlParameters.Add(new SqlParameter("@FinishTime", DbType.AnsiString));
            sqlParameters["@FinishTime"].SourceColumn = "FinishTime";

            // H1 to H6 are six parallel columns, each mapped to a parameter of the same name;
            // adding a seventh needs a table column, a line here and in the insert method, and a
            // matching parameter in both procedures.
            sqlParameters.Add(new SqlParameter("@H1", DbType.AnsiString));
            sqlParameters["@H1"].SourceColumn = "H1";

            sqlParameters.Add(new SqlParameter("@H2", DbType.AnsiString));
            sqlParameters["@H2"].SourceColumn = "H2";

            sqlParameters.Add(new SqlParameter("@H3", DbType.AnsiString));
            sqlParameters["@H3"].SourceColumn = "H3";

            sqlParameters.Add(new SqlParameter("@H4", DbType.AnsiString));
            sqlParameters["@H4"].SourceColumn = "H4";


            sqlParameters.Add(new SqlParameter("@H5", DbType.AnsiString));
            sqlParameters["@H5"].SourceColumn = "H5";


            sqlParameters.Add(new SqlParameter("@H6", DbType.AnsiString));
            sqlParameters["@H6"].SourceColumn = "H6";

            // The money and document columns from Salary to OilCharge follow; each again maps a
            // column of the same name, and each must exist in the table.
            sqlParameters.Add(new SqlParameter("@Salary", DbType.AnsiString));
            sqlParameters["@Salary"].SourceColumn = "Salary";

            sqlParameters.Add(new SqlParameter("@TransCharge", DbType.AnsiString));
            sqlParameters["@TransCharge"].SourceColumn = "TransCharge";

            sqlParameters.Add(new SqlParameter("@InvoiceCode", DbType.AnsiString));
            sqlParameters["@InvoiceCode"].SourceColumn = "InvoiceCode";

            sqlParameters.Add(new SqlParameter("@AdvanceMoney", DbType.AnsiString));
            sqlParameters["@AdvanceMoney"].SourceColumn = "AdvanceMoney";

            sqlParameters.Add(new SqlParameter("@DocBackDate", DbType.AnsiString));
            sqlParameters["@DocBackDate"].SourceColumn = "DocBackDate";

            sqlParameters.Add(new SqlParameter("@TransDoc", DbType.AnsiString));
            sqlParameters["@TransDoc"].SourceColumn = "TransDoc";

            sqlParameters.Add(new SqlParameter("@PackingList", DbType.AnsiString));
            sqlParameters["@PackingList"].SourceColumn = "PackingList";

            sqlParameters.Add(new SqlParameter("@InvoiceDoc", DbType.AnsiString));
            sqlParameters["@InvoiceDoc"].SourceColumn = "InvoiceDoc";

            sqlParameters.Add(new SqlParameter("@ReceiptDoc", DbType.AnsiString));
            sqlParameters["@ReceiptDoc"].SourceColumn = "ReceiptDoc";

            sqlParameters.Add(new SqlParameter("@Debitnote", DbType.AnsiString));
            sqlParameters["@Debitnote"].SourceColumn = "Debitnote";

            sqlParameters.Add(new SqlParameter("@OilCharge", DbType.AnsiString));
            sqlParameters["@OilCharge"].SourceColumn = "OilCharge";

            // Modifier is the one update parameter with no counterpart in the insert set; each set
            // has 37 parameters in all.
            sqlParameters.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            sqlParameters["@Modifier"].SourceColumn = "Modifier";
        }

        /// <summary>
        /// Binds the 37 insert parameters for P_OperateCost_DP_ADD; they match the update set
        /// except that Recorder takes the place of Modifier.
        /// </summary>
        private void AddParameter_Insert(SqlCommand command)
        {
            // This matches the name passed for the insert in UpdateOperateCostDP; keep the two in
            // step when renaming the procedure.
            command.CommandText = "P_OperateCost_DP_ADD";
            command.CommandType = CommandType.StoredProcedure;
            SqlParameterCollection sqlParameters = command.Parameters;

            // Every parameter here must also exist with the same @ name in P_OperateCost_DP_ADD,
            // since a name the procedure lacks makes the procedure call fail.
            sqlParameters.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            sqlParameters["@DispatchingCode"].SourceColumn = "DispatchingCode";

            sqlParameters.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            sqlParameters["@BusinessCode"].SourceColumn = "BusinessCode";

            sqlParameters.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            sqlParameters["@OrderCode"].SourceColumn = "OrderCode";

            sqlParameters.Add(new SqlParameter("@ChildCode", DbType.Int32));
            sqlParameters["@ChildCode"].SourceColumn = "ChildCode";

            sqlParameters.Add(new SqlParameter("@HappenTime", DbType.DateTime));
            sqlParameters["@HappenTime"].SourceColumn = "HappenTime";

            sqlParameters.Add(new SqlParameter("@SuppCode", DbType.AnsiString));
            sqlParameters["@SuppCode"].SourceColumn = "SuppCode";

            sqlParameters.Add(new SqlParameter("@SuppName", DbType.AnsiString));
            sqlParameters["@SuppName"].SourceColumn = "SuppName";

            sqlParameters.Add(new SqlParameter("@Type", DbType.AnsiString));
            sqlParameters["@Type"].SourceColumn = "Type";

            sqlParameters.Add(new SqlParameter("@CarNo", DbType.AnsiString));
            sqlParameters["@CarNo"].SourceColumn = "CarNo";

            sqlParameters.Add(new SqlParameter("@KR_NO", DbType.AnsiString));
            sqlParameters["@KR_NO"].SourceColumn = "KR_NO";

            sqlParameters.Add(new SqlParameter("@ShipperCode", DbType.AnsiString));
            sqlParameters["@ShipperCode"].SourceColumn = "ShipperCode";

            sqlParameters.Add(new SqlParameter("@ShipperName", DbType.AnsiString));
            sqlParameters["@ShipperName"].SourceColumn = "ShipperName";

            sqlParameters.Add(new SqlParameter("@ConsigneeCode", DbType.AnsiString));
            sqlParameters["@ConsigneeCode"].SourceColumn = "ConsigneeCode";

            sqlParameters.Add(new SqlParameter("@ConsigneeName", DbType.AnsiString));
            sqlParameters["@ConsigneeName"].SourceColumn = "ConsigneeName";

            sqlParameters.Add(new SqlParameter("@Zone", DbType.AnsiString));
            sqlParameters["@Zone"].SourceColumn = "Zone";

            sqlParameters.Add(new SqlParameter("@Plate", DbType.AnsiString));
            sqlParameters["@Plate"].SourceColumn = "Plate";

            sqlParameters.Add(new SqlParameter("@Piece", DbType.AnsiString));
            sqlParameters["@Piece"].SourceColumn = "Piece";

            sqlParameters.Add(new SqlParameter("@ExpensesWeight", DbType.Decimal));
            sqlParameters["@ExpensesWeight"].SourceColumn = "ExpensesWeight";

            sqlParameters.Add(new SqlParameter("@FinishTime", DbType.AnsiString));
            sqlParameters["@FinishTime"].SourceColumn = "FinishTime";

            sqlParameters.Add(new SqlParameter("@H1", DbType.AnsiString));
            sqlParameters["@H1"].SourceColumn = "H1";

            sqlParameters.Add(new SqlParameter("@H2", DbType.AnsiString));
            sqlParameters["@H2"].SourceColumn = "H2";

            sqlParameters.Add(new SqlParameter("@H3", DbType.AnsiString));
            sqlParameters["@H3"].SourceColumn = "H3";

            sqlParameters.Add(new SqlParameter("@H4", DbType.AnsiString));
            sqlParameters["@H4"].SourceColumn = "H4";


            sqlParameters.Add(new SqlParameter("@H5", DbType.AnsiString));
            sqlParameters["@H5"].SourceColumn = "H5";


            sqlParameters.Add(new SqlParameter("@H6", DbType.AnsiString));
            sqlParameters["@H6"].SourceColumn = "H6";

            sqlParameters.Add(new SqlParameter("@Salary", DbType.AnsiString));
            sqlParameters["@Salary"].SourceColumn = "Salary";

            sqlParameters.Add(new SqlParameter("@TransCharge", DbType.AnsiString));
            sqlParameters["@TransCharge"].SourceColumn = "TransCharge";

            sqlParameters.Add(new SqlParameter("@InvoiceCode", DbType.AnsiString));
            sqlParameters["@InvoiceCode"].SourceColumn = "InvoiceCode";

            // Recorder sits between InvoiceCode and AdvanceMoney here while Modifier ends the
            // update list; because parameters bind by name, this order has no effect.
            sqlParameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            sqlParameters["@Recorder"].SourceColumn = "Recorder";

            sqlParameters.Add(new SqlParameter("@AdvanceMoney", DbType.AnsiString));
            sqlParameters["@AdvanceMoney"].SourceColumn = "AdvanceMoney";

            sqlParameters.Add(new SqlParameter("@DocBackDate", DbType.AnsiString));
            sqlParameters["@DocBackDate"].SourceColumn = "DocBackDate";

            sqlParameters.Add(new SqlParameter("@TransDoc", DbType.AnsiString));
            sqlParameters["@TransDoc"].SourceColumn = "TransDoc";

            sqlParameters.Add(new SqlParameter("@PackingList", DbType.AnsiString));
            sqlParameters["@PackingList"].SourceColumn = "PackingList";

            sqlParameters.Add(new SqlParameter("@InvoiceDoc", DbType.AnsiString));
            sqlParameters["@InvoiceDoc"].SourceColumn = "InvoiceDoc";

            sqlParameters.Add(new SqlParameter("@ReceiptDoc", DbType.AnsiString));
            sqlParameters["@ReceiptDoc"].SourceColumn = "ReceiptDoc";

            sqlParameters.Add(new SqlParameter("@Debitnote", DbType.AnsiString));
            sqlParameters["@Debitnote"].SourceColumn = "Debitnote";

            // OilCharge ends the insert list; a column added to the procedures needs a line in
            // both this method and AddParameter_Update to reach them.
            sqlParameters.Add(new SqlParameter("@OilCharge", DbType.AnsiString));
            sqlParameters["@OilCharge"].SourceColumn = "OilCharge";
        }
    }
}
