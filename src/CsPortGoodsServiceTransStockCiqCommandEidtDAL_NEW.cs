/*
 * Maps T_WayBillDetail rows in a DataTable onto stored-procedure parameters, and reads that table
 * and two lookup tables through the base class's DALL member. AddCommandParam picks one of three
 * parameter builders by SqlCommandOptEnum. The write methods pair each stored procedure name with
 * the matching enum value when they call InitSqlSPCommand, then pass the table and the insert,
 * update and delete command slots to DBAdapterUpdate. Read methods build SQL text, quoting key
 * values through EscapeSqlText, and return a DataSet named after the table they query. Transaction
 * details given to the three-argument constructor go to the base class and to static fields shared
 * by every instance.
 */
namespace Services.DAL
{
    using DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW : CommonClass
    {
        /// <summary>
        /// These three fields are static, so the values from the latest three-argument construction
        /// are seen by every instance. The parameterless constructor leaves them as they were,
        /// starting as autonomous with no transaction or connection.
        /// </summary>
        private static bool _IsAutonomy = true;
        private static SqlTransaction _tran = null;
        private static SqlConnection _conn = null;

        public CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW()
        {
        }

        /// <summary>
        /// Hands the autonomy flag, transaction and connection to CommonClass, then overwrites the
        /// shared static copies with them.
        /// </summary>
        public CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW(bool IsAutonomy, SqlTransaction trans, SqlConnection conn) : base(IsAutonomy, trans, conn)
        {
            _IsAutonomy = IsAutonomy;
            _tran = trans;
            _conn = conn;
        }

        /// <summary>
        /// Doubles each single quote so a value placed inside a '...' literal stays one literal,
        /// e.g. A'1 becomes A''1. Null stays null, and the callers' concatenation or string.Format
        /// turns it into an empty literal ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Binds only the three key columns WayB_Code, WayB_ChildCode and WayB_Seq, which are all
        /// that P_WayBillDetail_Delete receives for each deleted row.
        /// </summary>
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection parameters = command.Parameters;
            parameters.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            // SourceColumn ties the parameter to the DataRow column of the same name, so an
            // adapter-driven update fills its value from each row in turn.
            parameters["@WayB_Code"].SourceColumn = "WayB_Code";
            parameters.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            parameters["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
            parameters.Add(new SqlParameter("@WayB_Seq", DbType.Int32));
            parameters["@WayB_Seq"].SourceColumn = "WayB_Seq";
        }

        /// <summary>
        /// Builds the widest parameter set: every column the update builder binds, plus
        /// Position_Code, FatherOrderDetailsRowID and PODCode, which only inserts pass.
        /// </summary>
        public void AddParameter_Insert(SqlCommand command)
        {
            SqlParameterCollection parameters = command.Parameters;
            parameters.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            parameters["@WayB_Code"].SourceColumn = "WayB_Code";
            parameters.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            parameters["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
            parameters.Add(new SqlParameter("@WayB_Seq", DbType.Int32));
            parameters["@WayB_Seq"].SourceColumn = "WayB_Seq";
            parameters.Add(new SqlParameter("@WayB_MaterialsIssue", DbType.AnsiString));
            parameters["@WayB_MaterialsIssue"].SourceColumn = "WayB_MaterialsIssue";
            parameters.Add(new SqlParameter("@WayB_HSCode", DbType.AnsiString));
            parameters["@WayB_HSCode"].SourceColumn = "WayB_HSCode";
            parameters.Add(new SqlParameter("@WayB_HSNo", DbType.AnsiString));
            parameters["@WayB_HSNo"].SourceColumn = "WayB_HSNo";
            parameters.Add(new SqlParameter("@WayB_HSGoodsName", DbType.AnsiString));
            parameters["@WayB_HSGoodsName"].SourceColumn = "WayB_HSGoodsName";
            parameters.Add(new SqlParameter("@BooksNumeber", DbType.AnsiString));
            parameters["@BooksNumeber"].SourceColumn = "BooksNumeber";
            parameters.Add(new SqlParameter("@WayB_HSGoodsUnit", DbType.AnsiString));
            parameters["@WayB_HSGoodsUnit"].SourceColumn = "WayB_HSGoodsUnit";
            parameters.Add(new SqlParameter("@WayB_HSGoodsCount", DbType.AnsiString));
            parameters["@WayB_HSGoodsCount"].SourceColumn = "WayB_HSGoodsCount";
            parameters.Add(new SqlParameter("@WayB_MaterialWeight", DbType.Decimal));
            parameters["@WayB_MaterialWeight"].SourceColumn = "WayB_MaterialWeight";
            parameters.Add(new SqlParameter("@WayB_Plt", DbType.Decimal));
            parameters["@WayB_Plt"].SourceColumn = "WayB_Plt";
            parameters.Add(new SqlParameter("@WayB_Carton", DbType.Decimal));
            parameters["@WayB_Carton"].SourceColumn = "WayB_Carton";
            parameters.Add(new SqlParameter("@WayB_Cout", DbType.Decimal));
            parameters["@WayB_Cout"].SourceColumn = "WayB_Cout";
            parameters.Add(new SqlParameter("@WayB_PackUnit", DbType.AnsiString));
            parameters["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";
            parameters.Add(new SqlParameter("@WayB_Volume", DbType.Decimal));
            parameters["@WayB_Volume"].SourceColumn = "WayB_Volume";
            parameters.Add(new SqlParameter("@WayB_Weight", DbType.Decimal));
            parameters["@WayB_Weight"].SourceColumn = "WayB_Weight";
            parameters.Add(new SqlParameter("@WayB_NetWeight", DbType.Decimal));
            parameters["@WayB_NetWeight"].SourceColumn = "WayB_NetWeight";
            parameters.Add(new SqlParameter("@WayB_Value", DbType.Decimal));
            parameters["@WayB_Value"].SourceColumn = "WayB_Value";
            parameters.Add(new SqlParameter("@WayB_ValueCurrency", DbType.Decimal));
            parameters["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";
            parameters.Add(new SqlParameter("@WayB_OrgCountry", DbType.AnsiString));
            parameters["@WayB_OrgCountry"].SourceColumn = "WayB_OrgCountry";
            parameters.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            parameters["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";
            parameters.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.AnsiString));
            parameters["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";
            parameters.Add(new SqlParameter("@WayB_DestCountry", DbType.AnsiString));
            parameters["@WayB_DestCountry"].SourceColumn = "WayB_DestCountry";
            parameters.Add(new SqlParameter("@WayB_Remk", DbType.AnsiString));
            parameters["@WayB_Remk"].SourceColumn = "WayB_Remk";
            parameters.Add(new SqlParameter("@Wayb_StockID", DbType.Decimal));
            parameters["@Wayb_StockID"].SourceColumn = "Wayb_StockID";
            parameters.Add(new SqlParameter("@WayB_Code_Old", DbType.Decimal));
            parameters["@WayB_Code_Old"].SourceColumn = "WayB_Code_Old";
            parameters.Add(new SqlParameter("@WayB_OrderCode_Old", DbType.Decimal));
            parameters["@WayB_OrderCode_Old"].SourceColumn = "WayB_OrderCode_Old";
            parameters.Add(new SqlParameter("@Wayb_GoodsRowID", DbType.Decimal));
            parameters["@Wayb_GoodsRowID"].SourceColumn = "Wayb_GoodsRowID";
            // Position_Code is bound for inserts only; rows sent through the update command keep
            // whatever value they were inserted with.
            parameters.Add(new SqlParameter("@Position_Code", DbType.String));
            parameters["@Position_Code"].SourceColumn = "Position_Code";
            parameters.Add(new SqlParameter("@FatherOrderDetailsRowID", DbType.Decimal));
            parameters["@FatherOrderDetailsRowID"].SourceColumn = "FatherOrderDetailsRowID";
            parameters.Add(new SqlParameter("@WayB_PackList", DbType.String));
            parameters["@WayB_PackList"].SourceColumn = "WayB_PackList";
            parameters.Add(new SqlParameter("@WayB_ExpensesWeight", DbType.Decimal));
            parameters["@WayB_ExpensesWeight"].SourceColumn = "WayB_ExpensesWeight";
            parameters.Add(new SqlParameter("@WayB_GoodsName", DbType.String));
            parameters["@WayB_GoodsName"].SourceColumn = "WayB_GoodsName";
            parameters.Add(new SqlParameter("@WayB_ConsigneeMaterials", DbType.String));
            parameters["@WayB_ConsigneeMaterials"].SourceColumn = "WayB_ConsigneeMaterials";
            parameters.Add(new SqlParameter("@WayB_Band", DbType.String));
            parameters["@WayB_Band"].SourceColumn = "WayB_Band";
            parameters.Add(new SqlParameter("@WayB_Price", DbType.Decimal));
            parameters["@WayB_Price"].SourceColumn = "WayB_Price";
            // PODCode, like Position_Code and FatherOrderDetailsRowID, is absent from
            // AddParameter_Update, so editing it on an existing row is not passed to
            // P_WayBillDetail_Update.
            parameters.Add(new SqlParameter("@PODCode", DbType.String));
            parameters["@PODCode"].SourceColumn = "PODCode";
            parameters.Add(new SqlParameter("@WayB_HSGoodsSpec", DbType.String));
            parameters["@WayB_HSGoodsSpec"].SourceColumn = "WayB_HSGoodsSpec";
        }

        /// <summary>
        /// Same columns and order as the insert builder, minus Position_Code,
        /// FatherOrderDetailsRowID and PODCode. Adding a column to the update procedure means
        /// adding it here as well.
        /// </summary>
        public void AddParameter_Update(SqlCommand command)
        {
            SqlParameterCollection parameters = command.Parameters;
            parameters.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            parameters["@WayB_Code"].SourceColumn = "WayB_Code";
            parameters.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            parameters["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
            parameters.Add(new SqlParameter("@WayB_Seq", DbType.Int32));
            parameters["@WayB_Seq"].SourceColumn = "WayB_Seq";
            parameters.Add(new SqlParameter("@WayB_MaterialsIssue", DbType.AnsiString));
            parameters["@WayB_MaterialsIssue"].SourceColumn = "WayB_MaterialsIssue";
            parameters.Add(new SqlParameter("@WayB_HSCode", DbType.AnsiString));
            parameters["@WayB_HSCode"].SourceColumn = "WayB_HSCode";
            parameters.Add(new SqlParameter("@WayB_HSNo", DbType.AnsiString));
            parameters["@WayB_HSNo"].SourceColumn = "WayB_HSNo";
            parameters.Add(new SqlParameter("@WayB_HSGoodsName", DbType.AnsiString));
            parameters["@WayB_HSGoodsName"].SourceColumn = "WayB_HSGoodsName";
            parameters.Add(new SqlParameter("@BooksNumeber", DbType.AnsiString));
            parameters["@BooksNumeber"].SourceColumn = "BooksNumeber";
            parameters.Add(new SqlParameter("@WayB_HSGoodsUnit", DbType.AnsiString));
            parameters["@WayB_HSGoodsUnit"].SourceColumn = "WayB_HSGoodsUnit";
            parameters.Add(new SqlParameter("@WayB_HSGoodsCount", DbType.AnsiString));
            parameters["@WayB_HSGoodsCount"].SourceColumn = "WayB_HSGoodsCount";
            parameters.Add(new SqlParameter("@WayB_MaterialWeight", DbType.Decimal));
            parameters["@WayB_MaterialWeight"].SourceColumn = "WayB_MaterialWeight";
            parameters.Add(new SqlParameter("@WayB_Plt", DbType.Decimal));
            parameters["@WayB_Plt"].SourceColumn = "WayB_Plt";
            parameters.Add(new SqlParameter("@WayB_Carton", DbType.Decimal));
            parameters["@WayB_Carton"].SourceColumn = "WayB_Carton";
            parameters.Add(new SqlParameter("@WayB_Cout", DbType.Decimal));
            parameters["@WayB_Cout"].SourceColumn = "WayB_Cout";
            parameters.Add(new SqlParameter("@WayB_PackUnit", DbType.AnsiString));
            parameters["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";
            parameters.Add(new SqlParameter("@WayB_Volume", DbType.Decimal));
            parameters["@WayB_Volume"].SourceColumn = "WayB_Volume";
            parameters.Add(new SqlParameter("@WayB_Weight", DbType.Decimal));
            parameters["@WayB_Weight"].SourceColumn = "WayB_Weight";
            parameters.Add(new SqlParameter("@WayB_NetWeight", DbType.Decimal));
            parameters["@WayB_NetWeight"].SourceColumn = "WayB_NetWeight";
            parameters.Add(new SqlParameter("@WayB_Value", DbType.Decimal));
            parameters["@WayB_Value"].SourceColumn = "WayB_Value";
            parameters.Add(new SqlParameter("@WayB_ValueCurrency", DbType.Decimal));
            parameters["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";
            parameters.Add(new SqlParameter("@WayB_OrgCountry", DbType.AnsiString));
            parameters["@WayB_OrgCountry"].SourceColumn = "WayB_OrgCountry";
            parameters.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            parameters["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";
            parameters.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.AnsiString));
            parameters["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";
            parameters.Add(new SqlParameter("@WayB_DestCountry", DbType.AnsiString));
            parameters["@WayB_DestCountry"].SourceColumn = "WayB_DestCountry";
            parameters.Add(new SqlParameter("@WayB_Remk", DbType.AnsiString));
            parameters["@WayB_Remk"].SourceColumn = "WayB_Remk";
            parameters.Add(new SqlParameter("@Wayb_StockID", DbType.Decimal));
            parameters["@Wayb_StockID"].SourceColumn = "Wayb_StockID";
            parameters.Add(new SqlParameter("@WayB_Code_Old", DbType.Decimal));
            parameters["@WayB_Code_Old"].SourceColumn = "WayB_Code_Old";
            parameters.Add(new SqlParameter("@WayB_OrderCode_Old", DbType.Decimal));
            parameters["@WayB_OrderCode_Old"].SourceColumn = "WayB_OrderCode_Old";
            parameters.Add(new SqlParameter("@Wayb_GoodsRowID", DbType.Decimal));
            parameters["@Wayb_GoodsRowID"].SourceColumn = "Wayb_GoodsRowID";
            parameters.Add(new SqlParameter("@WayB_PackList", DbType.String));
            parameters["@WayB_PackList"].SourceColumn = "WayB_PackList";
            parameters.Add(new SqlParameter("@WayB_ExpensesWeight", DbType.Decimal));
            parameters["@WayB_ExpensesWeight"].SourceColumn = "WayB_ExpensesWeight";
            parameters.Add(new SqlParameter("@WayB_GoodsName", DbType.String));
            parameters["@WayB_GoodsName"].SourceColumn = "WayB_GoodsName";
            parameters.Add(new SqlParameter("@WayB_ConsigneeMaterials", DbType.String));
            parameters["@WayB_ConsigneeMaterials"].SourceColumn = "WayB_ConsigneeMaterials";
            parameters.Add(new SqlParameter("@WayB_Band", DbType.String));
            parameters["@WayB_Band"].SourceColumn = "WayB_Band";
            parameters.Add(new SqlParameter("@WayB_Price", DbType.Decimal));
            parameters["@WayB_Price"].SourceColumn = "WayB_Price";
            parameters.Add(new SqlParameter("@WayB_HSGoodsSpec", DbType.String));
            parameters["@WayB_HSGoodsSpec"].SourceColumn = "WayB_HSGoodsSpec";
        }

        /// <summary>
        /// Chooses the parameter builder for the command kind. Any optType other than Insert,
        /// Update or Delete falls out of the switch and adds no parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    this.AddParameter_Insert(objSqlCommand);
                    return;

                case SqlCommandOptEnum.Update:
                    this.AddParameter_Update(objSqlCommand);
                    return;

                case SqlCommandOptEnum.Delete:
                    this.AddParameter_Delete(objSqlCommand);
                    return;
            }
        }

        /// <summary>
        /// Fills only the insert slot of DBAdapterUpdate, passing null for update and delete, so it
        /// is meant for tables whose rows are new.
        /// </summary>
        public bool DetailADD(DataTable dtTable)
        {
            return base.DALL.DBAdapterUpdate(dtTable, this.InitSqlSPCommand("P_WayBillDetail_ADD", SqlCommandOptEnum.Insert), null, null);
        }

        /// <summary>
        /// Fills only the delete slot, passing null for insert and update, so it targets rows that
        /// are marked deleted.
        /// </summary>
        public bool DetailDelete(DataTable dttable)
        {
            return base.DALL.DBAdapterUpdate(dttable, null, null, this.InitSqlSPCommand("P_WayBillDetail_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// Returns CIQ goods name, number, code and first unit from T_baseCIQ_GoodsInfo, filtered
        /// by a caller-supplied fragment.
        /// </summary>
        public DataSet SelectBooksNumeber(string strwhrere)
        {
            // The leading 1=1 lets strwhrere start with " and ...". It is appended unquoted and
            // unchanged, so it must be a complete SQL condition fragment, and an empty string
            // returns every row.
            string selectSQL = "select CIQGoodsName,BooksNumeber,CIQGoodsNumber,CIQGoodsCode,CIQFirstUnit from T_baseCIQ_GoodsInfo where 1=1 " + strwhrere + " ";
            return base.DALL.ExecuteDataSet(selectSQL, "T_baseCIQ_GoodsInfo");
        }

        /// <summary>
        /// Despite its name, strwhere is the waybill code, not a condition.
        /// </summary>
        public DataSet SelectCsPortGoodsServiceTransStockCiqCommand(string strwhere, string childcode)
        {
            // Both values are sent as quoted string literals. E.g. strwhere A'1 and childcode 2
            // give: EXEC [P_SelectWaybCommandDetails] @Wayb_Code = 'A''1', @WayB_ChildCode = '2'.
            string str = string.Format(" EXEC [P_SelectWaybCommandDetails] @Wayb_Code = '{0}', @WayB_ChildCode = '{1}' \r\n", EscapeSqlText(strwhere), EscapeSqlText(childcode));
            return base.DALL.ExecuteDataSet(str, "T_WayBillDetail");
        }

        /// <summary>
        /// Returns all detail rows for one waybill code and child code, both compared as quoted
        /// string literals after escaping.
        /// </summary>
        public DataSet SelectCsPortGoodsServiceTransStockCiqCommandstrwhere(string WayB_Code, string WayB_ChildCode)
        {
            string selectSQL = "select * from  T_WayBillDetail where WayB_Code='" + EscapeSqlText(WayB_Code) + "' and WayB_ChildCode='" + EscapeSqlText(WayB_ChildCode) + "'";
            return base.DALL.ExecuteDataSet(selectSQL, "T_WayBillDetail");
        }

        /// <summary>
        /// Same 1=1 pattern as SelectBooksNumeber: str is appended unchanged and should begin with
        /// " and ", and an empty string returns all place types.
        /// </summary>
        public DataSet SelectT_baseWare_PlaceType(string str)
        {
            string selectSQL = "select *from T_baseWare_PlaceType where 1=1 " + str;
            return base.DALL.ExecuteDataSet(selectSQL, "T_baseWare_PlaceType");
        }

        /// <summary>
        /// Reads the whole detail table with no filter.
        /// </summary>
        public DataSet SelectT_CsPortGoodsServiceTransDetail()
        {
            string selectSQL = "select * from T_WayBillDetail";
            return base.DALL.ExecuteDataSet(selectSQL, "T_WayBillDetail");
        }

        /// <summary>
        /// Returns one row with column Wayb_Seq holding the highest sequence for the code and child
        /// code. isnull turns the max over no rows into 0, so a waybill with no details yields 0
        /// rather than a null or an empty result.
        /// </summary>
        public DataSet SelectWayb_SerialNumber(string code, string childcode)
        {
            string selectSQL = "select isnull(max(Wayb_Seq),0)as Wayb_Seq  from T_WayBillDetail  where WayB_Code='" + EscapeSqlText(code) + "' and WayB_ChildCode='" + EscapeSqlText(childcode) + "'";
            return base.DALL.ExecuteDataSet(selectSQL, "T_WayBillDetail");
        }

        /// <summary>
        /// Supplies insert, update and delete commands together, so one call can save a table that
        /// holds added, modified and deleted rows at once.
        /// </summary>
        public bool UpdateGoodsServiceCommands(DataTable dt)
        {
            return base.DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_WayBillDetail_ADD", SqlCommandOptEnum.Insert), this.InitSqlSPCommand("P_WayBillDetail_Update", SqlCommandOptEnum.Update), this.InitSqlSPCommand("P_WayBillDetail_Delete", SqlCommandOptEnum.Delete));
        }
    }
}
