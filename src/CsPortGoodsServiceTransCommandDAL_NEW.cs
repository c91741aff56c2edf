/*
 * Reads and writes waybill command rows in T_WayBillCommand and runs lookup queries against
 * warehouse stock, warehouse instructions, goods places and CIQ base tables. Writes go through
 * DALL.DBAdapterUpdate: each call pairs a stored procedure name with an SqlCommandOptEnum value,
 * and the AddCommandParam override maps that value to one of three parameter builders. The
 * parameters those builders add take their values from DataTable columns of the same name. Reads
 * build a SQL string and pass it to DALL.ExecuteDataSet; methods that take a single value escape
 * it with SqlQuote, while the others append the caller's text unchanged after a fixed where
 * clause. The insert and update builders declare identical parameter lists and the delete builder
 * declares only the two key columns, so the first two lists have to be kept in step by hand.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// Inherits DALL, the InitSqlSPCommand helper, the IsAutonomy flag, and the trans and conn
    /// fields from CommonClass; this class adds only waybill-specific SQL and parameter lists.
    /// </summary>
    public class CsPortGoodsServiceTransCommandDAL_NEW : CommonClass
    {
        /// <summary>
        /// Leaves IsAutonomy, trans and conn at whatever the CommonClass parameterless constructor
        /// sets.
        /// </summary>
        public CsPortGoodsServiceTransCommandDAL_NEW()
        {
        }
        /// <summary>
        /// Takes a flag, transaction and connection so this object can run its commands with state
        /// supplied by the caller; all three go to the base constructor.
        /// </summary>
        public CsPortGoodsServiceTransCommandDAL_NEW(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // Sets the three base members again after the base constructor has run, so they hold
            // exactly the arguments given here.
            base.IsAutonomy = IsAutonomy;
            base.trans = trans;
            base.conn = conn;
        }
        /// <summary>
        /// Prepares a single value for embedding inside a single-quoted SQL literal that the caller
        /// builds.
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Each apostrophe is doubled so it stays inside the literal, e.g. O'Neil becomes
            // O''Neil; a null value becomes an empty string, so a null code is matched against ''
            // rather than IS NULL.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Hook from CommonClass that fills an SqlCommand's parameter collection according to which
        /// write operation the command is for.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Only Insert, Update and Delete are handled; any other SqlCommandOptEnum value falls
            // through and leaves the command without parameters.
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
        /// <summary>
        /// Pushes every pending change in the table to the database in one adapter call and returns
        /// the bool from DALL.DBAdapterUpdate.
        /// </summary>
        public bool UpdateGoodsServiceCommandCs(DataTable dt)
        {
            // Three commands are built up front, one per row state, so added, modified and deleted
            // rows each go to their own procedure: P_WayBillCommand_ADD, P_WayBillCommand_Update
            // and P_WayBillCommand_Delete.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_WayBillCommand_ADD", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_WayBillCommand_Update", SqlCommandOptEnum.Update), InitSqlSPCommand("P_WayBillCommand_Delete", SqlCommandOptEnum.Delete));
        }
        /// <summary>
        /// Inserts the table's new rows and returns the first row's key as "code|child", or an
        /// empty string when the update reports false.
        /// </summary>
        public string CsPortGoodsServiceTransCommandAdd(DataTable dtTable)
        {
            // The empty string is the failure value callers can test against, since no successful
            // result can be empty because of the "|" separator.
            string strResult = "";
            // Only an insert command is supplied, with null for update and delete, so this method
            // is meant for tables whose pending rows are all new.
            if (DALL.DBAdapterUpdate(dtTable, InitSqlSPCommand("P_WayBillCommand_ADD", SqlCommandOptEnum.Insert), null, null))
            {
                // The key is read from row 0 after the update, so the table needs at least one
                // row; for WayB_Code W001 and WayB_ChildCode 3 the result is "W001|3".
                strResult = dtTable.Rows[0]["WayB_Code"].ToString() + "|" + dtTable.Rows[0]["WayB_ChildCode"].ToString();
            }
            return strResult;
        }
        /// <summary>
        /// Returns all columns of T_warehouseStock; the argument is appended after "where 1=1", so
        /// it should be empty or begin with "and".
        /// </summary>
        public DataSet SelectT_warehouseStock(string name)
        {
            // The "1=1" lets callers add any number of conditions that each start with "and"; for
            // example " and piece>10" yields "where 1=1   and piece>10", and an empty argument
            // returns every row.
            string sqlstr = "select * from T_warehouseStock where 1=1  " + name;
            return DALL.ExecuteDataSet(sqlstr, "T_warehouseStock");
        }
        /// <summary>
        /// Queries the view V_ExpectEnterSelectWarehouseStock_xxj, always limited to rows with
        /// piece above zero, plus any extra conditions from the caller.
        /// </summary>
        public DataSet Selecthousedetial(string name)
        {
            // Because "piece>0" is fixed in the text, rows with zero or negative piece can never
            // be returned, whatever the caller appends.
            string sqlstr = "select * from V_ExpectEnterSelectWarehouseStock_xxj where 1=1 and  piece>0 " + name;
            return DALL.ExecuteDataSet(sqlstr, "T_housedetials");
        }
        /// <summary>
        /// Same shape as Selecthousedetial but reads V_Warehouse_WayStock; sqlCondtion is appended
        /// unchanged and should start with "and" when not empty.
        /// </summary>
        public DataSet SelecthousedetialZaiTu(string sqlCondtion)
        {
            string sqlstr = "select * from V_Warehouse_WayStock where 1=1 and  piece>0 " + sqlCondtion;
            // Passes the same label, T_housedetials, that Selecthousedetial uses, even though the
            // source view differs.
            return DALL.ExecuteDataSet(sqlstr, "T_housedetials");
        }
        /// <summary>
        /// Lists goods places whose Parent_Code equals the string '0', narrowed further by the
        /// caller's text, which should begin with "and".
        /// </summary>
        public DataSet Selelcthouse(string name)
        {
            // Parent_Code is compared as text, so only rows storing exactly '0' match, not NULL or
            // blank parent codes.
            string sqlstr = " SELECT  *  FROM T_baseWare_GoodsPlace Where 1=1 and Parent_Code='0' " + name;
            return DALL.ExecuteDataSet(sqlstr, "T_baseWare_GoodsPlace");
        }
        /// <summary>
        /// Returns warehouse instructions for one order together with their state rows.
        /// </summary>
        public DataSet Selectordercode(String ordercode)
        {
            // The inner join drops instructions that have no matching row in
            // T_warehouseInstructionsState, and repeats an instruction once for each state row it
            // has; the order code is escaped with SqlQuote before it is embedded.
            string sqlstr = "select * from T_warehouseInstructions as a  inner join T_warehouseInstructionsState as b on  b.WarehouseInstructionsCode=a.WarehouseInstructionsCode where a.OrderCode='" + SqlQuote(ordercode) + "'";
            return DALL.ExecuteDataSet(sqlstr, "T_ordercoder");
        }
        /// <summary>
        /// Returns the Locked column of stock rows tied to one order's warehouse instructions.
        /// </summary>
        public DataSet Selelctouthosesate(string ordercode)
        {
            // Stock is linked by comparing the instruction's WarehouseInstructionsCode with the
            // stock's StorageCode, so one row comes back per matching stock record and none if the
            // order has no instruction with stock.
            string sqlstr = "select Locked from T_warehouseStock inner join  T_warehouseInstructions on WarehouseInstructionsCode=StorageCode where T_warehouseInstructions.OrderCode='" + SqlQuote(ordercode) + "'";
            return DALL.ExecuteDataSet(sqlstr, "T_outhosestate");
        }
        /// <summary>
        /// 查询地区表国家
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public DataSet SelectbaseCIQ_Country(string Name)
        {
            // The caller's text follows "where 1=1" and a trailing space is added, so conditions
            // must begin with "and"; an empty string returns every country row.
            string sqlstr = "select *from T_baseCIQ_Country where 1=1 " + Name + " ";
            return DALL.ExecuteDataSet(sqlstr, "T_baseCIQ_Country");
        }
        /// <summary>
        /// 查询商品表
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataSet SelectT_baseCIQ_GoodsInfo(string strwhere)
        {
            // Unlike the other lookups, "and" is already written here, so strwhere must be a bare
            // condition such as CIQGoodsCode like 'A%'; only the code and name columns are
            // selected.
            string sqlstr = "select CIQGoodsCode,CIQGoodsName from T_baseCIQ_GoodsInfo  where 1=1 and " + strwhere + " ";
            return DALL.ExecuteDataSet(sqlstr, "T_baseCIQ_GoodsInfo");
        }
        /// <summary>
        /// 查询销售方式表
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataSet SelectT_baseCIQ_SaleMode(string strwhere)
        {
            // The caller's text is appended straight after "where 1=1" and must start with "and"
            // when not empty.
            string sqlstr = "select *from T_baseCIQ_SaleMode where 1=1 " + strwhere;
            return DALL.ExecuteDataSet(sqlstr, "T_baseCIQ_SaleMode");
        }
        /// <summary>
        /// Returns the highest WayB_ChildCode recorded for one waybill code, in a single row with a
        /// single column.
        /// </summary>
        public DataSet SelectWayB_ChildCode(string strwhere)
        {
            // MAX over no rows gives NULL and isnull turns it into 0, so a waybill with child
            // codes 1, 2 and 3 yields 3 and an unknown waybill yields 0 instead of an empty table;
            // WITH (NOLOCK) reads without waiting on locks held by other sessions.
            string sqlstr = "select  isnull(max(WayB_ChildCode),0)as WayB_ChildCode  from T_WayBillCommand WITH (NOLOCK) where WayB_Code='" + SqlQuote(strwhere) + "'";
            return DALL.ExecuteDataSet(sqlstr, "T_WayBillCommand");
        }
        /// <summary>
        /// Looks up WayB_Cout for the waybill rows matching code, command type, start area name and
        /// end area name, all four escaped with SqlQuote.
        /// </summary>
        public DataSet SelectTallcount(string code, string type, string orgincity, string endcity)
        {
            // isnull turns only a stored NULL count into 0; when no row matches, the result table
            // is empty rather than holding a 0, so callers must check the row count.
            string sqlstr = "select isnull(WayB_Cout,0)as WayB_Cout from T_WayBillCommand where WayB_Code='" + SqlQuote(code) + "' and WayB_ComType='" + SqlQuote(type) + "'" +
            "and WayB_BeginAreaName='" + SqlQuote(orgincity) + "'" +
            "and WayB_EndAreaName='" + SqlQuote(endcity) + "'";
            // Each matching row gives one count, so several child commands sharing the same four
            // values produce several rows.
            return DALL.ExecuteDataSet(sqlstr, "T_WayBillCommand");
        }
        /// <summary>
        /// Despite its name, strwhere is a waybill code value, not a condition; it is escaped and
        /// compared with WayB_Code.
        /// </summary>
        public DataSet SelectCsPortGoodsServiceTransCommand(string strwhere)
        {
            // This local holds the join clause, not a filter, so only waybill rows whose
            // WayB_OrderCode has a matching t_ordermain row are returned.
            string strWhere = " inner join t_ordermain on T_WayBillCommand.WayB_OrderCode = t_ordermain.ordercode ";
            // BalancePath and SBalancePath prefer the waybill's own city, fall back to the order's
            // city, then to an empty string; with waybill begin city A, no transfer city on either
            // table and end city C only on the order, BalancePath is "A->->C".
            string sqlstr = @"select  t_ordermain.* ,        
dbo.T_WayBillCommand.*,        
ISNULL(T_WayBillCommand.[BlbeginCity], ISNULL(dbo.T_orderMain.BlbeginCity,'')) + '->'        
+ ISNULL(T_WayBillCommand.[BltransferCity], ISNULL(dbo.T_orderMain.[BltransferCity],'')) + '->'        
+ ISNULL(T_WayBillCommand.[Blendcity], ISNULL(dbo.T_orderMain.[Blendcity],'')) AS BalancePath ,        
        ISNULL(T_WayBillCommand.[SlbeginCity], ISNULL(dbo.T_orderMain.[SlbeginCity],''))
        + '->'
        + ISNULL(T_WayBillCommand.[SltransferCity], ISNULL(dbo.T_orderMain.[SltransferCity],''))
        + '->'
        + ISNULL(T_WayBillCommand.[Slendcity], ISNULL(dbo.T_orderMain.[Slendcity],''))
        AS SBalancePath
FROM     T_WayBillCommand "
+ strWhere +
" where WayB_Code='" + SqlQuote(strwhere) + "' order by  wayb_childcode asc ";
            // Rows come back ordered by child code ascending, so row 0 is the lowest child command
            // of the waybill.
            return DALL.ExecuteDataSet(sqlstr, "T_WayBillCommand");
        }

        /// <summary>
        /// Builds the parameters for P_WayBillCommand_ADD; each one gets a SourceColumn, so the
        /// adapter takes its value from the row column of that name for every inserted row.
        /// </summary>
        public void AddParameter_Insert(SqlCommand command)
        {
            // Parameters are added to the command's own collection, so calling a builder twice on
            // the same command would add each name twice.
            SqlParameterCollection sqlParameters = command.Parameters;
            // WayB_Code and WayB_ChildCode together make the row key; these same two are the only
            // parameters the delete builder declares.
            sqlParameters.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            sqlParameters["@WayB_Code"].SourceColumn = "WayB_Code";
            sqlParameters.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            sqlParameters["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";


            // From here on every name in the insert list is also in the update list, in the same
            // order.
            sqlParameters.Add(new SqlParameter("@WayB_BalanceCustCode", DbType.AnsiString));
            sqlParameters["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";
            sqlParameters.Add(new SqlParameter("@WayB_BalanceCust", DbType.AnsiString));
            sqlParameters["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";
            // WayB_ServerTime is mapped as an integer column, not a date, unlike WayB_ChkTime and
            // RecordDate further down.
            sqlParameters.Add(new SqlParameter("@WayB_ServerTime", DbType.Int32));
            sqlParameters["@WayB_ServerTime"].SourceColumn = "WayB_ServerTime";
            sqlParameters.Add(new SqlParameter("@WayB_Payment", DbType.AnsiString));
            sqlParameters["@WayB_Payment"].SourceColumn = "WayB_Payment";
            sqlParameters.Add(new SqlParameter("@WayB_OrderCode", DbType.AnsiString));
            sqlParameters["@WayB_OrderCode"].SourceColumn = "WayB_OrderCode";
            sqlParameters.Add(new SqlParameter("@WayB_PriceMode", DbType.AnsiString));
            sqlParameters["@WayB_PriceMode"].SourceColumn = "WayB_PriceMode";
            sqlParameters.Add(new SqlParameter("@WayB_TruckType", DbType.AnsiString));
            sqlParameters["@WayB_TruckType"].SourceColumn = "WayB_TruckType";
            sqlParameters.Add(new SqlParameter("@WayB_ComType", DbType.AnsiString));
            sqlParameters["@WayB_ComType"].SourceColumn = "WayB_ComType";
            sqlParameters.Add(new SqlParameter("@Wayb_BusinessType", DbType.AnsiString));
            sqlParameters["@Wayb_BusinessType"].SourceColumn = "Wayb_BusinessType";
            sqlParameters.Add(new SqlParameter("@WayB_BeginAreaCode", DbType.AnsiString));
            sqlParameters["@WayB_BeginAreaCode"].SourceColumn = "WayB_BeginAreaCode";
            sqlParameters.Add(new SqlParameter("@WayB_BeginAreaName", DbType.AnsiString));
            sqlParameters["@WayB_BeginAreaName"].SourceColumn = "WayB_BeginAreaName";
            sqlParameters.Add(new SqlParameter("@WayB_BetwenAreaCode", DbType.AnsiString));
            sqlParameters["@WayB_BetwenAreaCode"].SourceColumn = "WayB_BetwenAreaCode";
            sqlParameters.Add(new SqlParameter("@WayB_BetwenAreaName", DbType.AnsiString));
            sqlParameters["@WayB_BetwenAreaName"].SourceColumn = "WayB_BetwenAreaName";
            sqlParameters.Add(new SqlParameter("@WayB_EndAreaCode", DbType.AnsiString));
            sqlParameters["@WayB_EndAreaCode"].SourceColumn = "WayB_EndAreaCode";
            sqlParameters.Add(new SqlParameter("@WayB_EndAreaName", DbType.AnsiString));
            sqlParameters["@WayB_EndAreaName"].SourceColumn = "WayB_EndAreaName";
            sqlParameters.Add(new SqlParameter("@WayB_OutWareHous", DbType.AnsiString));
            sqlParameters["@WayB_OutWareHous"].SourceColumn = "WayB_OutWareHous";
            sqlParameters.Add(new SqlParameter("@WayB_OutWareHouseCode", DbType.AnsiString));
            sqlParameters["@WayB_OutWareHouseCode"].SourceColumn = "WayB_OutWareHouseCode";
            sqlParameters.Add(new SqlParameter("@WayB_OutWareHouseName", DbType.AnsiString));
            sqlParameters["@WayB_OutWareHouseName"].SourceColumn = "WayB_OutWareHouseName";
            sqlParameters.Add(new SqlParameter("@WayB_InWareHous", DbType.AnsiString));
            sqlParameters["@WayB_InWareHous"].SourceColumn = "WayB_InWareHous";
            sqlParameters.Add(new SqlParameter("@WayB_InWareHouseCode", DbType.AnsiString));
            sqlParameters["@WayB_InWareHouseCode"].SourceColumn = "WayB_InWareHouseCode";
            sqlParameters.Add(new SqlParameter("@WayB_InWareHouseName", DbType.AnsiString));
            sqlParameters["@WayB_InWareHouseName"].SourceColumn = "WayB_InWareHouseName";
            sqlParameters.Add(new SqlParameter("@WayB_NoteMan", DbType.AnsiString));
            sqlParameters["@WayB_NoteMan"].SourceColumn = "WayB_NoteMan";
            sqlParameters.Add(new SqlParameter("@WayB_NoteTel", DbType.AnsiString));
            sqlParameters["@WayB_NoteTel"].SourceColumn = "WayB_NoteTel";
            sqlParameters.Add(new SqlParameter("@WayB_BorkType", DbType.AnsiString));
            sqlParameters["@WayB_BorkType"].SourceColumn = "WayB_BorkType";
            sqlParameters.Add(new SqlParameter("@WayB_SuperviseType", DbType.AnsiString));
            sqlParameters["@WayB_SuperviseType"].SourceColumn = "WayB_SuperviseType";
            sqlParameters.Add(new SqlParameter("@WayB_TradeType", DbType.AnsiString));
            sqlParameters["@WayB_TradeType"].SourceColumn = "WayB_TradeType";
            // The quantity and measure columns from WayB_Plt through WayB_Value are declared as
            // decimals.
            sqlParameters.Add(new SqlParameter("@WayB_Plt", DbType.Decimal));
            sqlParameters["@WayB_Plt"].SourceColumn = "WayB_Plt";
            sqlParameters.Add(new SqlParameter("@WayB_Carton", DbType.Decimal));
            sqlParameters["@WayB_Carton"].SourceColumn = "WayB_Carton";
            sqlParameters.Add(new SqlParameter("@WayB_Cout", DbType.Decimal));
            sqlParameters["@WayB_Cout"].SourceColumn = "WayB_Cout";
            sqlParameters.Add(new SqlParameter("@WayB_Volume", DbType.Decimal));
            sqlParameters["@WayB_Volume"].SourceColumn = "WayB_Volume";
            sqlParameters.Add(new SqlParameter("@WayB_Weight", DbType.Decimal));
            sqlParameters["@WayB_Weight"].SourceColumn = "WayB_Weight";
            sqlParameters.Add(new SqlParameter("@WayB_NetWeight", DbType.Decimal));
            sqlParameters["@WayB_NetWeight"].SourceColumn = "WayB_NetWeight";
            sqlParameters.Add(new SqlParameter("@WayB_MaterialWeight", DbType.Decimal));
            sqlParameters["@WayB_MaterialWeight"].SourceColumn = "WayB_MaterialWeight";
            sqlParameters.Add(new SqlParameter("@WayB_Value", DbType.Decimal));
            sqlParameters["@WayB_Value"].SourceColumn = "WayB_Value";
            sqlParameters.Add(new SqlParameter("@Wayb_ShptNumber", DbType.AnsiString));
            sqlParameters["@Wayb_ShptNumber"].SourceColumn = "Wayb_ShptNumber";
            sqlParameters.Add(new SqlParameter("@Wayb_DeliveryNumber", DbType.AnsiString));
            sqlParameters["@Wayb_DeliveryNumber"].SourceColumn = "Wayb_DeliveryNumber";
            sqlParameters.Add(new SqlParameter("@WayB_ChkCompanyCode", DbType.AnsiString));
            sqlParameters["@WayB_ChkCompanyCode"].SourceColumn = "WayB_ChkCompanyCode";
            sqlParameters.Add(new SqlParameter("@WayB_ChkCompany", DbType.AnsiString));
            sqlParameters["@WayB_ChkCompany"].SourceColumn = "WayB_ChkCompany";
            sqlParameters.Add(new SqlParameter("@WayB_ChkAddress", DbType.AnsiString));
            sqlParameters["@WayB_ChkAddress"].SourceColumn = "WayB_ChkAddress";
            // WayB_ChkTime and RecordDate are the only date-time values sent to the procedure.
            sqlParameters.Add(new SqlParameter("@WayB_ChkTime", DbType.DateTime));
            sqlParameters["@WayB_ChkTime"].SourceColumn = "WayB_ChkTime";
            sqlParameters.Add(new SqlParameter("@Wayb_ChkPerson", DbType.AnsiString));
            sqlParameters["@Wayb_ChkPerson"].SourceColumn = "Wayb_ChkPerson";
            sqlParameters.Add(new SqlParameter("@WayB_ChkTel", DbType.AnsiString));
            sqlParameters["@WayB_ChkTel"].SourceColumn = "WayB_ChkTel";

            sqlParameters.Add(new SqlParameter("@WayB_PackUnit", DbType.AnsiString));
            sqlParameters["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";
            sqlParameters.Add(new SqlParameter("@WayB_ExpensesWeight", DbType.Decimal));
            sqlParameters["@WayB_ExpensesWeight"].SourceColumn = "WayB_ExpensesWeight";
            sqlParameters.Add(new SqlParameter("@WayB_ValueCurrency", DbType.AnsiString));
            sqlParameters["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";
            sqlParameters.Add(new SqlParameter("@WayB_Remk", DbType.AnsiString));
            sqlParameters["@WayB_Remk"].SourceColumn = "WayB_Remk";
            sqlParameters.Add(new SqlParameter("@WayB_PickDeliveryState", DbType.AnsiString));
            sqlParameters["@WayB_PickDeliveryState"].SourceColumn = "WayB_PickDeliveryState";
            sqlParameters.Add(new SqlParameter("@WayB_OrderKind", DbType.AnsiString));
            sqlParameters["@WayB_OrderKind"].SourceColumn = "WayB_OrderKind";
            sqlParameters.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            sqlParameters["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";
            sqlParameters.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.AnsiString));
            sqlParameters["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";
            // Recorder and RecordDate have no WayB_ prefix, so the DataTable columns must carry
            // exactly these shorter names.
            sqlParameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            sqlParameters["@Recorder"].SourceColumn = "Recorder";
            sqlParameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            sqlParameters["@RecordDate"].SourceColumn = "RecordDate";

            // The remaining parameters use DbType.String instead of AnsiString, and several drop
            // the WayB_ prefix; the column names must still match exactly.
            sqlParameters.Add(new SqlParameter("@WayB_BalCompany_Code", DbType.String));
            sqlParameters["@WayB_BalCompany_Code"].SourceColumn = "WayB_BalCompany_Code";

            // The Bl city codes and names supply the settlement path columns that
            // SelectCsPortGoodsServiceTransCommand reads back as BalancePath.
            sqlParameters.Add(new SqlParameter("@BlbeginCityCode", DbType.String));
            sqlParameters["@BlbeginCityCode"].SourceColumn = "BlbeginCityCode";

            sqlParameters.Add(new SqlParameter("@BlbeginCity", DbType.String));
            sqlParameters["@BlbeginCity"].SourceColumn = "BlbeginCity";

            sqlParameters.Add(new SqlParameter("@BltransferCityCode", DbType.String));
            sqlParameters["@BltransferCityCode"].SourceColumn = "BltransferCityCode";

            sqlParameters.Add(new SqlParameter("@BltransferCity", DbType.String));
            sqlParameters["@BltransferCity"].SourceColumn = "BltransferCity";

            sqlParameters.Add(new SqlParameter("@BlendcityCode", DbType.String));
            sqlParameters["@BlendcityCode"].SourceColumn = "BlendcityCode";

            sqlParameters.Add(new SqlParameter("@Blendcity", DbType.String));
            sqlParameters["@Blendcity"].SourceColumn = "Blendcity";

            // PriceMode and STruckType are separate from WayB_PriceMode and WayB_TruckType, so the
            // table needs both pairs of columns.
            sqlParameters.Add(new SqlParameter("@PriceMode", DbType.String));
            sqlParameters["@PriceMode"].SourceColumn = "PriceMode";

            sqlParameters.Add(new SqlParameter("@STruckType", DbType.String));
            sqlParameters["@STruckType"].SourceColumn = "STruckType";

            // The Sl city codes and names feed the second path that the select method returns as
            // SBalancePath.
            sqlParameters.Add(new SqlParameter("@SlbeginCityCode", DbType.String));
            sqlParameters["@SlbeginCityCode"].SourceColumn = "SlbeginCityCode";

            sqlParameters.Add(new SqlParameter("@SlbeginCity", DbType.String));
            sqlParameters["@SlbeginCity"].SourceColumn = "SlbeginCity";

            sqlParameters.Add(new SqlParameter("@SltransferCityCode", DbType.String));
            sqlParameters["@SltransferCityCode"].SourceColumn = "SltransferCityCode";

            sqlParameters.Add(new SqlParameter("@SltransferCity", DbType.String));
            sqlParameters["@SltransferCity"].SourceColumn = "SltransferCity";

            sqlParameters.Add(new SqlParameter("@SlendcityCode", DbType.String));
            sqlParameters["@SlendcityCode"].SourceColumn = "SlendcityCode";

            sqlParameters.Add(new SqlParameter("@Slendcity", DbType.String));
            sqlParameters["@Slendcity"].SourceColumn = "Slendcity";


            // CustInStock and ByWarehouse are passed as strings taken from their columns, with no
            // conversion here.
            sqlParameters.Add(new SqlParameter("@CustInStock", DbType.String));
            sqlParameters["@CustInStock"].SourceColumn = "CustInStock";

            sqlParameters.Add(new SqlParameter("@ByWarehouse", DbType.String));
            sqlParameters["@ByWarehouse"].SourceColumn = "ByWarehouse";


            // IsIntegration is last in the list, as it is in the update builder.
            sqlParameters.Add(new SqlParameter("@IsIntegration", DbType.String));
            sqlParameters["@IsIntegration"].SourceColumn = "IsIntegration";
        }
        /// <summary>
        /// Declares the same parameters, names and SourceColumns as AddParameter_Insert for
        /// P_WayBillCommand_Update; a column added to one list needs adding to the other so both
        /// procedures see it.
        /// </summary>
        public void AddParameter_Update(SqlCommand command)
        {
            SqlParameterCollection sqlParameters = command.Parameters;
            // The key pair is sent along with every other column, so the same row values select
            // the record and supply its new contents.
            sqlParameters.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            sqlParameters["@WayB_Code"].SourceColumn = "WayB_Code";
            sqlParameters.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            sqlParameters["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";


            sqlParameters.Add(new SqlParameter("@WayB_BalanceCustCode", DbType.AnsiString));
            sqlParameters["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";
            sqlParameters.Add(new SqlParameter("@WayB_BalanceCust", DbType.AnsiString));
            sqlParameters["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";
            sqlParameters.Add(new SqlParameter("@WayB_ServerTime", DbType.Int32));
            sqlParameters["@WayB_ServerTime"].SourceColumn = "WayB_ServerTime";
            sqlParameters.Add(new SqlParameter("@WayB_Payment", DbType.AnsiString));
            sqlParameters["@WayB_Payment"].SourceColumn = "WayB_Payment";
            sqlParameters.Add(new SqlParameter("@WayB_OrderCode", DbType.AnsiString));
            sqlParameters["@WayB_OrderCode"].SourceColumn = "WayB_OrderCode";
            sqlParameters.Add(new SqlParameter("@WayB_PriceMode", DbType.AnsiString));
            sqlParameters["@WayB_PriceMode"].SourceColumn = "WayB_PriceMode";
            sqlParameters.Add(new SqlParameter("@WayB_TruckType", DbType.AnsiString));
            sqlParameters["@WayB_TruckType"].SourceColumn = "WayB_TruckType";
            sqlParameters.Add(new SqlParameter("@WayB_ComType", DbType.AnsiString));
            sqlParameters["@WayB_ComType"].SourceColumn = "WayB_ComType";
            sqlParameters.Add(new SqlParameter("@Wayb_BusinessType", DbType.AnsiString));
            sqlParameters["@Wayb_BusinessType"].SourceColumn = "Wayb_BusinessType";
            sqlParameters.Add(new SqlParameter("@WayB_BeginAreaCode", DbType.AnsiString));
            sqlParameters["@WayB_BeginAreaCode"].SourceColumn = "WayB_BeginAreaCode";
            sqlParameters.Add(new SqlParameter("@WayB_BeginAreaName", DbType.AnsiString));
            sqlParameters["@WayB_BeginAreaName"].SourceColumn = "WayB_BeginAreaName";
            sqlParameters.Add(new SqlParameter("@WayB_BetwenAreaCode", DbType.AnsiString));
            sqlParameters["@WayB_BetwenAreaCode"].SourceColumn = "WayB_BetwenAreaCode";
            sqlParameters.Add(new SqlParameter("@WayB_BetwenAreaName", DbType.AnsiString));
            sqlParameters["@WayB_BetwenAreaName"].SourceColumn = "WayB_BetwenAreaName";
            sqlParameters.Add(new SqlParameter("@WayB_EndAreaCode", DbType.AnsiString));
            sqlParameters["@WayB_EndAreaCode"].SourceColumn = "WayB_EndAreaCode";
            sqlParameters.Add(new SqlParameter("@WayB_EndAreaName", DbType.AnsiString));
            sqlParameters["@WayB_EndAreaName"].SourceColumn = "WayB_EndAreaName";
            sqlParameters.Add(new SqlParameter("@WayB_OutWareHous", DbType.AnsiString));
            sqlParameters["@WayB_OutWareHous"].SourceColumn = "WayB_OutWareHous";
            sqlParameters.Add(new SqlParameter("@WayB_OutWareHouseCode", DbType.AnsiString));
            sqlParameters["@WayB_OutWareHouseCode"].SourceColumn = "WayB_OutWareHouseCode";
            sqlParameters.Add(new SqlParameter("@WayB_OutWareHouseName", DbType.AnsiString));
            sqlParameters["@WayB_OutWareHouseName"].SourceColumn = "WayB_OutWareHouseName";
            sqlParameters.Add(new SqlParameter("@WayB_InWareHous", DbType.AnsiString));
            sqlParameters["@WayB_InWareHous"].SourceColumn = "WayB_InWareHous";
            sqlParameters.Add(new SqlParameter("@WayB_InWareHouseCode", DbType.AnsiString));
            sqlParameters["@WayB_InWareHouseCode"].SourceColumn = "WayB_InWareHouseCode";
            sqlParameters.Add(new SqlParameter("@WayB_InWareHouseName", DbType.AnsiString));
            sqlParameters["@WayB_InWareHouseName"].SourceColumn = "WayB_InWareHouseName";
            sqlParameters.Add(new SqlParameter("@WayB_NoteMan", DbType.AnsiString));
            sqlParameters["@WayB_NoteMan"].SourceColumn = "WayB_NoteMan";
            sqlParameters.Add(new SqlParameter("@WayB_NoteTel", DbType.AnsiString));
            sqlParameters["@WayB_NoteTel"].SourceColumn = "WayB_NoteTel";
            sqlParameters.Add(new SqlParameter("@WayB_BorkType", DbType.AnsiString));
            sqlParameters["@WayB_BorkType"].SourceColumn = "WayB_BorkType";
            sqlParameters.Add(new SqlParameter("@WayB_SuperviseType", DbType.AnsiString));
            sqlParameters["@WayB_SuperviseType"].SourceColumn = "WayB_SuperviseType";
            sqlParameters.Add(new SqlParameter("@WayB_TradeType", DbType.AnsiString));
            sqlParameters["@WayB_TradeType"].SourceColumn = "WayB_TradeType";
            sqlParameters.Add(new SqlParameter("@WayB_Plt", DbType.Decimal));
            sqlParameters["@WayB_Plt"].SourceColumn = "WayB_Plt";
            sqlParameters.Add(new SqlParameter("@WayB_Carton", DbType.Decimal));
            sqlParameters["@WayB_Carton"].SourceColumn = "WayB_Carton";
            sqlParameters.Add(new SqlParameter("@WayB_Cout", DbType.Decimal));
            sqlParameters["@WayB_Cout"].SourceColumn = "WayB_Cout";
            sqlParameters.Add(new SqlParameter("@WayB_Volume", DbType.Decimal));
            sqlParameters["@WayB_Volume"].SourceColumn = "WayB_Volume";
            sqlParameters.Add(new SqlParameter("@WayB_Weight", DbType.Decimal));
            sqlParameters["@WayB_Weight"].SourceColumn = "WayB_Weight";
            sqlParameters.Add(new SqlParameter("@WayB_NetWeight", DbType.Decimal));
            sqlParameters["@WayB_NetWeight"].SourceColumn = "WayB_NetWeight";
            sqlParameters.Add(new SqlParameter("@WayB_MaterialWeight", DbType.Decimal));
            sqlParameters["@WayB_MaterialWeight"].SourceColumn = "WayB_MaterialWeight";
            sqlParameters.Add(new SqlParameter("@WayB_Value", DbType.Decimal));
            sqlParameters["@WayB_Value"].SourceColumn = "WayB_Value";
            sqlParameters.Add(new SqlParameter("@Wayb_ShptNumber", DbType.AnsiString));
            sqlParameters["@Wayb_ShptNumber"].SourceColumn = "Wayb_ShptNumber";
            sqlParameters.Add(new SqlParameter("@Wayb_DeliveryNumber", DbType.AnsiString));
            sqlParameters["@Wayb_DeliveryNumber"].SourceColumn = "Wayb_DeliveryNumber";
            sqlParameters.Add(new SqlParameter("@WayB_ChkCompanyCode", DbType.AnsiString));
            sqlParameters["@WayB_ChkCompanyCode"].SourceColumn = "WayB_ChkCompanyCode";
            sqlParameters.Add(new SqlParameter("@WayB_ChkCompany", DbType.AnsiString));
            sqlParameters["@WayB_ChkCompany"].SourceColumn = "WayB_ChkCompany";
            sqlParameters.Add(new SqlParameter("@WayB_ChkAddress", DbType.AnsiString));
            sqlParameters["@WayB_ChkAddress"].SourceColumn = "WayB_ChkAddress";
            sqlParameters.Add(new SqlParameter("@WayB_ChkTime", DbType.DateTime));
            sqlParameters["@WayB_ChkTime"].SourceColumn = "WayB_ChkTime";
            sqlParameters.Add(new SqlParameter("@Wayb_ChkPerson", DbType.AnsiString));
            sqlParameters["@Wayb_ChkPerson"].SourceColumn = "Wayb_ChkPerson";
            sqlParameters.Add(new SqlParameter("@WayB_ChkTel", DbType.AnsiString));
            sqlParameters["@WayB_ChkTel"].SourceColumn = "WayB_ChkTel";

            sqlParameters.Add(new SqlParameter("@WayB_PackUnit", DbType.AnsiString));
            sqlParameters["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";
            sqlParameters.Add(new SqlParameter("@WayB_ExpensesWeight", DbType.Decimal));
            sqlParameters["@WayB_ExpensesWeight"].SourceColumn = "WayB_ExpensesWeight";
            sqlParameters.Add(new SqlParameter("@WayB_ValueCurrency", DbType.AnsiString));
            sqlParameters["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";
            sqlParameters.Add(new SqlParameter("@WayB_Remk", DbType.AnsiString));
            sqlParameters["@WayB_Remk"].SourceColumn = "WayB_Remk";
            sqlParameters.Add(new SqlParameter("@WayB_PickDeliveryState", DbType.AnsiString));
            sqlParameters["@WayB_PickDeliveryState"].SourceColumn = "WayB_PickDeliveryState";
            sqlParameters.Add(new SqlParameter("@WayB_OrderKind", DbType.AnsiString));
            sqlParameters["@WayB_OrderKind"].SourceColumn = "WayB_OrderKind";
            sqlParameters.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            sqlParameters["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";
            sqlParameters.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.AnsiString));
            sqlParameters["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";
            sqlParameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            sqlParameters["@Recorder"].SourceColumn = "Recorder";
            sqlParameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            sqlParameters["@RecordDate"].SourceColumn = "RecordDate";

            sqlParameters.Add(new SqlParameter("@WayB_BalCompany_Code", DbType.String));
            sqlParameters["@WayB_BalCompany_Code"].SourceColumn = "WayB_BalCompany_Code";

            sqlParameters.Add(new SqlParameter("@BlbeginCityCode", DbType.String));
            sqlParameters["@BlbeginCityCode"].SourceColumn = "BlbeginCityCode";

            sqlParameters.Add(new SqlParameter("@BlbeginCity", DbType.String));
            sqlParameters["@BlbeginCity"].SourceColumn = "BlbeginCity";

            sqlParameters.Add(new SqlParameter("@BltransferCityCode", DbType.String));
            sqlParameters["@BltransferCityCode"].SourceColumn = "BltransferCityCode";

            sqlParameters.Add(new SqlParameter("@BltransferCity", DbType.String));
            sqlParameters["@BltransferCity"].SourceColumn = "BltransferCity";

            sqlParameters.Add(new SqlParameter("@BlendcityCode", DbType.String));
            sqlParameters["@BlendcityCode"].SourceColumn = "BlendcityCode";

            sqlParameters.Add(new SqlParameter("@Blendcity", DbType.String));
            sqlParameters["@Blendcity"].SourceColumn = "Blendcity";

            sqlParameters.Add(new SqlParameter("@PriceMode", DbType.String));
            sqlParameters["@PriceMode"].SourceColumn = "PriceMode";

            sqlParameters.Add(new SqlParameter("@STruckType", DbType.String));
            sqlParameters["@STruckType"].SourceColumn = "STruckType";

            sqlParameters.Add(new SqlParameter("@SlbeginCityCode", DbType.String));
            sqlParameters["@SlbeginCityCode"].SourceColumn = "SlbeginCityCode";

            sqlParameters.Add(new SqlParameter("@SlbeginCity", DbType.String));
            sqlParameters["@SlbeginCity"].SourceColumn = "SlbeginCity";

            sqlParameters.Add(new SqlParameter("@SltransferCityCode", DbType.String));
            sqlParameters["@SltransferCityCode"].SourceColumn = "SltransferCityCode";

            sqlParameters.Add(new SqlParameter("@SltransferCity", DbType.String));
            sqlParameters["@SltransferCity"].SourceColumn = "SltransferCity";

            sqlParameters.Add(new SqlParameter("@SlendcityCode", DbType.String));
            sqlParameters["@SlendcityCode"].SourceColumn = "SlendcityCode";

            sqlParameters.Add(new SqlParameter("@Slendcity", DbType.String));
            sqlParameters["@Slendcity"].SourceColumn = "Slendcity";


            sqlParameters.Add(new SqlParameter("@CustInStock", DbType.String));
            sqlParameters["@CustInStock"].SourceColumn = "CustInStock";

            sqlParameters.Add(new SqlParameter("@ByWarehouse", DbType.String));
            sqlParameters["@ByWarehouse"].SourceColumn = "ByWarehouse";


            sqlParameters.Add(new SqlParameter("@IsIntegration", DbType.String));
            sqlParameters["@IsIntegration"].SourceColumn = "IsIntegration";

        }

        /// <summary>
        /// Gives P_WayBillCommand_Delete only the two key values, so no other column of the deleted
        /// row reaches the procedure.
        /// </summary>
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection sqlParameters = command.Parameters;
            // WayB_Code and WayB_ChildCode together are what identify the row to delete; deleting
            // by WayB_Code alone would need a different procedure.
            sqlParameters.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            sqlParameters["@WayB_Code"].SourceColumn = "WayB_Code";
            sqlParameters.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            sqlParameters["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
        }
    }

}
