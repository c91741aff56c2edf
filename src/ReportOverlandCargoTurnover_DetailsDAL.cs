/*
 * Saves the changed rows of a DataTable for the overland cargo turnover detail report through
 * three stored procedures in one adapter update. UpdateReportOverlandCargoTurnover_Details builds
 * an insert, an update and a delete command, each tagged with an operation kind, and
 * AddCommandParam routes that kind to the matching AddParameter method. Each of those methods
 * names the procedure parameters and ties each one to a DataTable column through SourceColumn. The
 * insert set has the nine detail columns, the update set adds RowID to them, and the delete set
 * has RowID alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace Services.DAL
{
    public class ReportOverlandCargoTurnover_DetailsDAL : CommonClass
    {
        /// <summary>
        /// Helper that runs the adapter update; each DAL instance creates its own.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();
        public ReportOverlandCargoTurnover_DetailsDAL()
            : base() { }



        /// <summary>
        /// Any operation kind other than Insert, Update or Delete matches no case and leaves the
        /// command with no parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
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
         public bool UpdateReportOverlandCargoTurnover_Details(DataTable dt)
        {
            // The three procedure names pair with the three operation kinds, so ADD gets the
            // insert parameters, Update gets the update parameters and Delete gets only RowID. The
            // table passed in must have every column named by a SourceColumn below, because
            // ADO.NET reads each parameter's value from that column of the row being saved.
            return DALL.DBAdapterUpdate(dt,
                this.InitSqlSPCommand("P_reportOverlandCargoTurnover_Details_ADD", SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_reportOverlandCargoTurnover_Details_Update", SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("P_reportOverlandCargoTurnover_Details_Delete", SqlCommandOptEnum.Delete)
                );
        }

        /// <summary>
        /// The insert set has no RowID, so no key value is sent on insert. Each name must match a
        /// parameter of the ADD procedure, and each SourceColumn must match a column of the saved
        /// table.
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // sqlPc is the command's own collection, so these additions change the command the
            // caller passed in.
            SqlParameterCollection sqlPc = commandInsert.Parameters;
            sqlPc.Add(new SqlParameter("@DispatchingCode", System.Data.DbType.AnsiString));
            sqlPc["@DispatchingCode"].SourceColumn = "DispatchingCode";

            sqlPc.Add(new SqlParameter("@CIQGoodsName", System.Data.DbType.AnsiString));
            sqlPc["@CIQGoodsName"].SourceColumn = "CIQGoodsName";

            sqlPc.Add(new SqlParameter("@CIQGoodsCode", System.Data.DbType.AnsiString));
            sqlPc["@CIQGoodsCode"].SourceColumn = "CIQGoodsCode";

            sqlPc.Add(new SqlParameter("@NumAndPackingType", System.Data.DbType.AnsiString));
            sqlPc["@NumAndPackingType"].SourceColumn = "NumAndPackingType";

            sqlPc.Add(new SqlParameter("@NetWeight", System.Data.DbType.AnsiString));
            sqlPc["@NetWeight"].SourceColumn = "NetWeight";

            sqlPc.Add(new SqlParameter("@GoodsValue", System.Data.DbType.AnsiString));
            sqlPc["@GoodsValue"].SourceColumn = "GoodsValue";

            sqlPc.Add(new SqlParameter("@Currency_Sign", System.Data.DbType.AnsiString));
            sqlPc["@Currency_Sign"].SourceColumn = "Currency_Sign";

            sqlPc.Add(new SqlParameter("@Currency_Type_Name", System.Data.DbType.AnsiString));
            sqlPc["@Currency_Type_Name"].SourceColumn = "Currency_Type_Name";
            
            sqlPc.Add(new SqlParameter("@Unit", System.Data.DbType.AnsiString));
            sqlPc["@Unit"].SourceColumn = "Unit";


        }

        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection sqlPc = commandUpdate.Parameters;


            // RowID is the only parameter in the update set that the insert set lacks. It is bound
            // to the same column that the delete set sends.
            sqlPc.Add(new SqlParameter("@RowID", System.Data.DbType.Decimal));
            sqlPc["@RowID"].SourceColumn = "RowID";
            sqlPc.Add(new SqlParameter("@DispatchingCode", System.Data.DbType.AnsiString));
            sqlPc["@DispatchingCode"].SourceColumn = "DispatchingCode";

            sqlPc.Add(new SqlParameter("@CIQGoodsName", System.Data.DbType.AnsiString));
            sqlPc["@CIQGoodsName"].SourceColumn = "CIQGoodsName";

            sqlPc.Add(new SqlParameter("@CIQGoodsCode", System.Data.DbType.AnsiString));
            sqlPc["@CIQGoodsCode"].SourceColumn = "CIQGoodsCode";

            sqlPc.Add(new SqlParameter("@NumAndPackingType", System.Data.DbType.AnsiString));
            sqlPc["@NumAndPackingType"].SourceColumn = "NumAndPackingType";

            sqlPc.Add(new SqlParameter("@NetWeight", System.Data.DbType.AnsiString));
            sqlPc["@NetWeight"].SourceColumn = "NetWeight";

            sqlPc.Add(new SqlParameter("@GoodsValue", System.Data.DbType.AnsiString));
            sqlPc["@GoodsValue"].SourceColumn = "GoodsValue";

            sqlPc.Add(new SqlParameter("@Currency_Sign", System.Data.DbType.AnsiString));
            sqlPc["@Currency_Sign"].SourceColumn = "Currency_Sign";

            sqlPc.Add(new SqlParameter("@Currency_Type_Name", System.Data.DbType.AnsiString));
            sqlPc["@Currency_Type_Name"].SourceColumn = "Currency_Type_Name";

            sqlPc.Add(new SqlParameter("@Unit", System.Data.DbType.AnsiString));
            sqlPc["@Unit"].SourceColumn = "Unit";
        }

        /// <summary>
        /// Delete sends only RowID, so a row marked deleted needs a RowID value for the procedure
        /// to receive one.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection sqlPc = commandDelete.Parameters;
            sqlPc.Add(new SqlParameter("@RowID", System.Data.DbType.Decimal));
            sqlPc["@RowID"].SourceColumn = "RowID";

        }
    }
}
