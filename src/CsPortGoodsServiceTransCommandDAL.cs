/*
 * Reads and writes goods service transport command records, plus related warehouse stock, goods
 * place and CIQ reference tables, through the DALL helper inherited from CommonClass. Writes go
 * through stored procedures. Each save method builds its commands with InitSqlSPCommand and an
 * SqlCommandOptEnum value, and AddCommandParam maps that same value to one of the AddParameter_
 * methods. The commands are then handed, with a DataTable, to DALL.DBAdapterUpdate. Reads build
 * SQL text by concatenation and return a DataSet whose result table has a fixed name per method;
 * quoted values go through EscapeSqlValue, while parameters named name, Name, strwhere or
 * sqlCondtion are raw SQL fragments appended as given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.Data.OleDb;

namespace Services.DAL
{
    /// <summary>
    /// Data access for T_CsPortGoodsServiceTransCommand, where a record is identified within a
    /// waybill by WayB_Code plus WayB_ChildCode: the delete parameters use that pair, and the Add
    /// method returns it.
    /// </summary>
    public class CsPortGoodsServiceTransCommandDAL : CommonClass
    {
        #region Constructor
        /// <summary>查询和修改系统管理界面可用的构造函数
        /// 
        /// </summary>
        public CsPortGoodsServiceTransCommandDAL()
        {
        }
        #endregion
        #region 重构父类DAL构造函数
        /// <summary>
        /// Used when the caller supplies the connection and transaction. The flag, transaction and
        /// connection go to the base constructor and are then also written to the inherited fields.
        /// </summary>
        public CsPortGoodsServiceTransCommandDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // Assigning after the base call means the fields hold exactly the passed values once
            // construction ends, whatever the base constructor did with them.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }
        #endregion
        #region AddCommandParam
        /// <summary>
        /// Fills a stored procedure command's parameter collection according to the operation. The
        /// enum values handled here are the ones the save methods below pass to InitSqlSPCommand
        /// with each procedure name.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Only Insert, Update and Delete have a case; any other enum value falls through the
            // switch and leaves the command's parameters untouched.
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
        #region 更新
        /// <summary>
        /// Saves the changes held in dt with a single DALL.DBAdapterUpdate call and returns that
        /// call's result. The insert, update and delete commands are passed in that order. dt needs
        /// columns named like the SourceColumn values set in the AddParameter_ methods, because
        /// those names tell the update which row value fills each parameter.
        /// </summary>
        public bool UpdateGoodsServiceCommandCs(DataTable dt)  //货物操作指令1
        {
            // Each procedure name is paired with the enum value whose case in AddCommandParam
            // supplies its parameter set: the full column set for ADD and Update, and only the key
            // pair for Delete.
            SqlCommand Cmd_Add = this.InitSqlSPCommand("P_CsPortGoodsServiceTransCommand_ADD", SqlCommandOptEnum.Insert);
            SqlCommand Cmd_Update = this.InitSqlSPCommand("P_CsPortGoodsServiceTransCommand_Update", SqlCommandOptEnum.Update);
            SqlCommand Cmd_Delete = this.InitSqlSPCommand("P_CsPortGoodsServiceTransCommand_Delete", SqlCommandOptEnum.Delete);
            return DALL.DBAdapterUpdate(dt, Cmd_Add, Cmd_Update, Cmd_Delete);
        }
       
        #endregion
        /// <summary>
        /// Inserts the rows of dtTable through the ADD procedure. Null is passed for the update and
        /// delete commands, so no command is supplied for changed or deleted rows. On success it
        /// returns the first row's WayB_Code and WayB_ChildCode joined by a bar; on failure it
        /// returns an empty string, so callers test for "" rather than null.
        /// </summary>
        public string CsPortGoodsServiceTransCommandAdd(DataTable dtTable)  //添加保存
        {
            // Stays empty unless the save reports success, which gives failure its "" result.
            string CODE = "";
            SqlCommand Cmd_Add = this.InitSqlSPCommand("P_CsPortGoodsServiceTransCommand_ADD", SqlCommandOptEnum.Insert);            
            // Reading Rows[0] after a successful save requires dtTable to have at least one row;
            // an empty table throws at the next line instead of returning "".
            if (DALL.DBAdapterUpdate(dtTable, Cmd_Add, null, null))
            {
                // The char '|' becomes text through string concatenation. For example, WayB_Code
                // A100 with WayB_ChildCode 3 gives "A100|3", with no spaces around the bar.
                CODE = dtTable.Rows[0]["WayB_Code"].ToString() + '|' + dtTable.Rows[0]["WayB_ChildCode"].ToString();
            }
            return CODE;
        }
        #region 查询
        /// <summary>
        /// name is appended raw after where 1=1, so it must be empty or start with a condition
        /// joined by and, such as " and &lt;column&gt;='value'". An empty string returns every row
        /// of T_warehouseStock.
        /// </summary>
        public DataSet SelectT_warehouseStock(string name)
        {
            // The trailing + "" adds nothing; the statement text is just the fixed prefix followed
            // by name.
            string str = "select * from T_warehouseStock where 1=1  " + name + "";
            return DALL.ExecuteDataSet(str, "T_warehouseStock");

        }
       
        /// <summary>
        /// Reads the view restricted to rows with piece&gt;0. The caller's fragment sits between
        /// that filter and ORDER BY [Seq] ASC, so it must start with and and must not carry its own
        /// ORDER BY. The result table is named T_housedetials, the same name SelecthousedetialZaiTu
        /// uses, so callers can read either result the same way.
        /// </summary>
        public DataSet Selecthousedetial(string name)
        {
            string str = "select * from V_ExpectEnterSelectWarehouseStock_xxj where  piece>0 "
                + name + " ORDER BY [Seq] ASC";
            return DALL.ExecuteDataSet(str, "T_housedetials");
        }

        /// <summary>
        /// Same shape as Selecthousedetial but over V_Warehouse_WayStock. sqlCondtion is likewise a
        /// raw fragment beginning with and; ORDER BY [Seq] without a direction sorts ascending,
        /// matching the other method.
        /// </summary>
        public DataSet SelecthousedetialZaiTu(string sqlCondtion)
        {
            string str = "select * from V_Warehouse_WayStock where piece>0 "
                + sqlCondtion + " ORDER BY [Seq]";
            return DALL.ExecuteDataSet(str, "T_housedetials");
        }

        /// <summary>
        /// The fixed filter keeps rows whose Parent_Code is '0'. name is appended after it
        /// unchanged and should start with and; an empty string returns all such rows.
        /// </summary>
        public DataSet Selelcthouse(string name)
        {
            string str = " SELECT  *  FROM T_baseWare_GoodsPlace Where 1=1 and Parent_Code='0' " + name + "";
            return DALL.ExecuteDataSet(str, "T_baseWare_GoodsPlace");

        }
        /// <summary>
        /// Inner join of the order's instructions with their state rows on
        /// WarehouseInstructionsCode. An instruction without a state row is left out, and select *
        /// returns the columns of both tables side by side.
        /// </summary>
        public DataSet Selectordercode(string ordercode)
        {
            // The order code is escaped and placed inside quotes, so it is compared as a literal
            // value.
            string str = " select * from T_warehouseInstructions as a  inner join T_warehouseInstructionsState as b on  b.WarehouseInstructionsCode=a.WarehouseInstructionsCode where a.OrderCode='" + EscapeSqlValue(ordercode) + "'";
            return DALL.ExecuteDataSet(str, "T_ordercoder");
        }
        /// <summary>
        /// Returns the Locked column of each stock row whose StorageCode equals the
        /// WarehouseInstructionsCode of an instruction for this order. An order with no matching
        /// stock gives an empty table.
        /// </summary>
        public DataSet Selelctouthosesate(string ordercode)
        {
            string str = "select Locked from T_warehouseStock inner join  T_warehouseInstructions on WarehouseInstructionsCode=StorageCode where T_warehouseInstructions.OrderCode='" + EscapeSqlValue(ordercode) + "'";
            return DALL.ExecuteDataSet(str, "T_outhosestate");
        }
        /// <summary>
        /// Name is a raw fragment appended after where 1=1 and should start with and; an empty
        /// string returns the whole country table.
        /// </summary>
        public DataSet SelectbaseCIQ_Country(string Name)
        {
            string str = "select *from T_baseCIQ_Country where 1=1 " + Name + " ";
            return DALL.ExecuteDataSet(str, "T_baseCIQ_Country");
        }
        /// <summary>
        /// Unlike the other filter methods, the and is already written before strwhere. strwhere
        /// must therefore be a bare condition such as "CIQGoodsCode='X'"; a fragment that starts
        /// with and, or an empty string, leaves the statement invalid. Only the code and name
        /// columns come back.
        /// </summary>
        public DataSet SelectT_baseCIQ_GoodsInfo(string strwhere)
        {
            // With strwhere = "CIQGoodsCode='X'", the text ends in where 1=1 and CIQGoodsCode='X'.
            string str = "select CIQGoodsCode,CIQGoodsName from T_baseCIQ_GoodsInfo  where 1=1 and " + strwhere + " ";
            return DALL.ExecuteDataSet(str, "T_baseCIQ_GoodsInfo");

        }
        /// <summary>
        /// strwhere goes after where 1=1 as given, so it follows the same rule as
        /// SelectbaseCIQ_Country: empty, or starting with and.
        /// </summary>
        public DataSet SelectT_baseCIQ_SaleMode(string strwhere)
        {
            string str = "select *from T_baseCIQ_SaleMode where 1=1 " + strwhere + "";
            return DALL.ExecuteDataSet(str, "T_baseCIQ_SaleMode");

        }
        /// <summary>
        /// Despite its parameter name, strwhere is a waybill code compared with WayB_Code.
        /// </summary>
        public DataSet SelectWayB_ChildCode(string strwhere)
        {
            // MAX over no rows is null, and isnull turns that into 0. An aggregate without GROUP
            // BY always yields one row, so for a code with child codes 1, 2 and 5 the table holds
            // 5, and for an unknown code it holds 0.
            string str = "select  isnull(max(WayB_ChildCode),0)as WayB_ChildCode  from T_CsPortGoodsServiceTransCommand where WayB_Code='" + EscapeSqlValue(strwhere) + "'";
            return DALL.ExecuteDataSet(str, "T_CsPortGoodsServiceTransCommand");
        }
        /// <summary>
        /// Returns WayB_Cout for each command row matching the code, command type, begin area name
        /// and end area name all at once.
        /// </summary>
        public DataSet SelectTallcount(string code, string type, string orgincity, string endcity)
        {
            // isnull works per row here, not over an aggregate. A stored null reads as 0, but when
            // no row matches, the table is empty rather than holding a 0, unlike
            // SelectWayB_ChildCode.
            string str = "select isnull(WayB_Cout,0)as WayB_Cout from T_CsPortGoodsServiceTransCommand where WayB_Code='" + EscapeSqlValue(code) + "' and WayB_ComType='" + EscapeSqlValue(type) + "'"
                + "and WayB_BeginAreaName='" + EscapeSqlValue(orgincity) + "'and WayB_EndAreaName='" + EscapeSqlValue(endcity) + "'";
            return DALL.ExecuteDataSet(str, "T_CsPortGoodsServiceTransCommand");
        }
        /// <summary>
        /// Returns all commands of one waybill in ascending child code order, in a table named
        /// T_CsPortGoodsServiceCommand.
        /// </summary>
        public DataSet SelectCsPortGoodsServiceTransCommand(string strwhere)  //查询指定单号的操作指令信息
        {
            string mystr = " select *from T_CsPortGoodsServiceTransCommand where WayB_Code='" + EscapeSqlValue(strwhere) + "' order by  wayb_childcode asc ";
            return DALL.ExecuteDataSet(mystr, "T_CsPortGoodsServiceCommand");
        }
        /// <summary>
        /// Same as SelectCsPortGoodsServiceTransCommand but matched on WayB_MainCode, again in
        /// child code order and under the same result table name. Rows whose WayB_MainCode is null
        /// never match.
        /// </summary>
        public DataSet SelectMiancode(string where)
        {
            string mystr = " select *from T_CsPortGoodsServiceTransCommand where WayB_MainCode='" + EscapeSqlValue(where) + "' order by  wayb_childcode asc ";
            return DALL.ExecuteDataSet(mystr, "T_CsPortGoodsServiceCommand");
        }

        /// <summary>
        /// Makes a value safe to place between the single quotes the query methods write around it.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles every single quote, so it's becomes it''s and the query compares against
            // it's. null comes back as null, and concatenating null adds nothing, so the query
            // then compares with an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion


        #region 参数处理
        /// <summary>
        /// Declares the ADD procedure's parameters and ties each one, through SourceColumn, to the
        /// DataTable column of the same name, so an adapter update can copy each row's value into
        /// the parameter. The parameter names must match the procedure's declared parameters, and
        /// every source column must exist in the table being saved.
        /// </summary>
        public void AddParameter_Insert(SqlCommand command)
        {
            // Each parameter is added and then fetched back by name to set SourceColumn, so both
            // strings must be identical; if the second differs, the name indexer finds no
            // parameter and throws.
            SqlParameterCollection spc = command.Parameters;
            spc.Add(new SqlParameter("@WayB_Code", System.Data.DbType.AnsiString));
            spc["@WayB_Code"].SourceColumn = "WayB_Code";

             // Together with WayB_Code, this is the pair the delete command binds and the Add
             // method returns, so both columns are needed in the saved table.
             spc.Add(new SqlParameter("@WayB_ChildCode", System.Data.DbType.Int32));
             spc["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";

             // The parameter name is spelled Wayb_ here, not WayB_, and the SourceColumn uses the
             // same spelling, so the DataTable column must carry it too.
             spc.Add(new SqlParameter("@Wayb_BusinessType", System.Data.DbType.Int32));
             spc["@Wayb_BusinessType"].SourceColumn = "Wayb_BusinessType";

            // The order, area, warehouse and type columns that follow are bound one to one by name
            // and carry no logic of their own.
            spc.Add(new SqlParameter("@WayB_OrderCode", System.Data.DbType.AnsiString));
            spc["@WayB_OrderCode"].SourceColumn = "WayB_OrderCode";

            spc.Add(new SqlParameter("@WayB_OrderKind", System.Data.DbType.AnsiString));
            spc["@WayB_OrderKind"].SourceColumn = "WayB_OrderKind";

            spc.Add(new SqlParameter("@WayB_ComType", System.Data.DbType.AnsiString));
            spc["@WayB_ComType"].SourceColumn = "WayB_ComType";

            spc.Add(new SqlParameter("@WayB_BeginAreaCode", System.Data.DbType.AnsiString));
            spc["@WayB_BeginAreaCode"].SourceColumn = "WayB_BeginAreaCode";

            spc.Add(new SqlParameter("@WayB_BeginAreaName", System.Data.DbType.AnsiString));
            spc["@WayB_BeginAreaName"].SourceColumn = "WayB_BeginAreaName";

            spc.Add(new SqlParameter("@WayB_BetwenAreaCode", System.Data.DbType.AnsiString));
            spc["@WayB_BetwenAreaCode"].SourceColumn = "WayB_BetwenAreaCode";

            spc.Add(new SqlParameter("@WayB_BetwenAreaName", System.Data.DbType.AnsiString));
            spc["@WayB_BetwenAreaName"].SourceColumn = "WayB_BetwenAreaName";

            spc.Add(new SqlParameter("@WayB_EndAreaCode", System.Data.DbType.AnsiString));
            spc["@WayB_EndAreaCode"].SourceColumn = "WayB_EndAreaCode";

            spc.Add(new SqlParameter("@WayB_EndAreaName", System.Data.DbType.AnsiString));
            spc["@WayB_EndAreaName"].SourceColumn = "WayB_EndAreaName";

            spc.Add(new SqlParameter("@WayB_OutWareHous", System.Data.DbType.AnsiString));
            spc["@WayB_OutWareHous"].SourceColumn = "WayB_OutWareHous";

            spc.Add(new SqlParameter("@WayB_OutWareHouseCode", System.Data.DbType.AnsiString));
            spc["@WayB_OutWareHouseCode"].SourceColumn = "WayB_OutWareHouseCode";

            spc.Add(new SqlParameter("@WayB_OutWareHouseName", System.Data.DbType.AnsiString));
            spc["@WayB_OutWareHouseName"].SourceColumn = "WayB_OutWareHouseName";

            spc.Add(new SqlParameter("@WayB_InWareHous", System.Data.DbType.AnsiString));
            spc["@WayB_InWareHous"].SourceColumn = "WayB_InWareHous";

            spc.Add(new SqlParameter("@WayB_InWareHouseCode", System.Data.DbType.AnsiString));
            spc["@WayB_InWareHouseCode"].SourceColumn = "WayB_InWareHouseCode";

            spc.Add(new SqlParameter("@WayB_InWareHouseName", System.Data.DbType.AnsiString));
            spc["@WayB_InWareHouseName"].SourceColumn = "WayB_InWareHouseName";

            spc.Add(new SqlParameter("@WayB_TruckType", System.Data.DbType.AnsiString));
            spc["@WayB_TruckType"].SourceColumn = "WayB_TruckType";

            spc.Add(new SqlParameter("@WayB_BorkType", System.Data.DbType.AnsiString));
            spc["@WayB_BorkType"].SourceColumn = "WayB_BorkType";

            spc.Add(new SqlParameter("@WayB_SuperviseType", System.Data.DbType.AnsiString));
            spc["@WayB_SuperviseType"].SourceColumn = "WayB_SuperviseType";

            // From here the per-line quantity, weight, volume and value columns are bound,
            // followed by their total counterparts. Nothing in this class derives a total from the
            // line figures; both come straight from the row.
            spc.Add(new SqlParameter("@WayB_Plt", System.Data.DbType.Decimal));
            spc["@WayB_Plt"].SourceColumn = "WayB_Plt";

            spc.Add(new SqlParameter("@WayB_Carton", System.Data.DbType.Decimal));
            spc["@WayB_Carton"].SourceColumn = "WayB_Carton";

            spc.Add(new SqlParameter("@WayB_Cout", System.Data.DbType.Decimal));
            spc["@WayB_Cout"].SourceColumn = "WayB_Cout";

            spc.Add(new SqlParameter("@WayB_Volume", System.Data.DbType.Decimal));
            spc["@WayB_Volume"].SourceColumn = "WayB_Volume";

            spc.Add(new SqlParameter("@WayB_Weight", System.Data.DbType.Decimal));
            spc["@WayB_Weight"].SourceColumn = "WayB_Weight";

            spc.Add(new SqlParameter("@WayB_NetWeight", System.Data.DbType.Decimal));
            spc["@WayB_NetWeight"].SourceColumn = "WayB_NetWeight";

            spc.Add(new SqlParameter("@WayB_MaterialWeight", System.Data.DbType.Decimal));
            spc["@WayB_MaterialWeight"].SourceColumn = "WayB_MaterialWeight";

            spc.Add(new SqlParameter("@WayB_Value", System.Data.DbType.Decimal));
            spc["@WayB_Value"].SourceColumn = "WayB_Value";

            spc.Add(new SqlParameter("@WayB_TotalPlt", System.Data.DbType.Decimal));
            spc["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";

            spc.Add(new SqlParameter("@WayB_TotalCarton", System.Data.DbType.Decimal));
            spc["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";

            spc.Add(new SqlParameter("@WayB_TotalCout", System.Data.DbType.Decimal));
            spc["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";

            spc.Add(new SqlParameter("@WayB_PackUnit", System.Data.DbType.AnsiString));
            spc["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";

            spc.Add(new SqlParameter("@WayB_TotalVol", System.Data.DbType.Decimal));
            spc["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";

            spc.Add(new SqlParameter("@WayB_TotalWeight", System.Data.DbType.Decimal));
            spc["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";

            spc.Add(new SqlParameter("@WayB_TotalNetWeight", System.Data.DbType.Decimal));
            spc["@WayB_TotalNetWeight"].SourceColumn = "WayB_TotalNetWeight";

            spc.Add(new SqlParameter("@WayB_TotalMaterialWeight",System.Data.DbType.Decimal));
            spc["@WayB_TotalMaterialWeight"].SourceColumn = "WayB_TotalMaterialWeight";

            spc.Add(new SqlParameter("@WayB_TotalValue", System.Data.DbType.Decimal));
            spc["@WayB_TotalValue"].SourceColumn = "WayB_TotalValue";

            spc.Add(new SqlParameter("@WayB_ValueCurrency", System.Data.DbType.AnsiString));
            spc["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";

            spc.Add(new SqlParameter("@WayB_Remk", System.Data.DbType.AnsiString));
            spc["@WayB_Remk"].SourceColumn = "WayB_Remk";

            spc.Add(new SqlParameter("@WayB_PickDeliveryState", System.Data.DbType.AnsiString));
            spc["@WayB_PickDeliveryState"].SourceColumn = "WayB_PickDeliveryState";

            spc.Add(new SqlParameter("@WayB_OptCompany_Code", System.Data.DbType.AnsiString));
            spc["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            spc.Add(new SqlParameter("@WayB_OptCompany_Name", System.Data.DbType.AnsiString));
            spc["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";

            spc.Add(new SqlParameter("@Recorder", System.Data.DbType.AnsiString));
            spc["@Recorder"].SourceColumn = "Recorder";

            // RecordDate, Operationtime and WayB_ChkTime are the date columns of this set and are
            // read from the row like the rest.
            spc.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            spc["@RecordDate"].SourceColumn = "RecordDate";

            spc.Add(new SqlParameter("@Operationtime",System.Data.DbType.DateTime));
            spc["@Operationtime"].SourceColumn = "Operationtime";

            spc.Add(new SqlParameter("@Wayb_ShptNumber", System.Data.DbType.AnsiString));
            spc["@Wayb_ShptNumber"].SourceColumn = "Wayb_ShptNumber";

            spc.Add(new SqlParameter("@Wayb_DeliveryNumber", System.Data.DbType.AnsiString));
            spc["@Wayb_DeliveryNumber"].SourceColumn = "Wayb_DeliveryNumber";

            spc.Add(new SqlParameter("@WayB_ChkCompanyCode", System.Data.DbType.AnsiString));
            spc["@WayB_ChkCompanyCode"].SourceColumn = "WayB_ChkCompanyCode";

            spc.Add(new SqlParameter("@WayB_ChkCompany", System.Data.DbType.AnsiString));
            spc["@WayB_ChkCompany"].SourceColumn = "WayB_ChkCompany";

            spc.Add(new SqlParameter("@WayB_ChkAddress", System.Data.DbType.AnsiString));
            spc["@WayB_ChkAddress"].SourceColumn = "WayB_ChkAddress";

            spc.Add(new SqlParameter("@WayB_ChkTime", System.Data.DbType.DateTime));
            spc["@WayB_ChkTime"].SourceColumn = "WayB_ChkTime";

            spc.Add(new SqlParameter("@Wayb_ChkPerson", System.Data.DbType.AnsiString));
            spc["@Wayb_ChkPerson"].SourceColumn = "Wayb_ChkPerson";

            spc.Add(new SqlParameter("@WayB_ChkTel", System.Data.DbType.AnsiString));
            spc["@WayB_ChkTel"].SourceColumn = "WayB_ChkTel";

            spc.Add(new SqlParameter("@WayB_NoteMan", System.Data.DbType.AnsiString));
            spc["@WayB_NoteMan"].SourceColumn = "WayB_NoteMan";

            spc.Add(new SqlParameter("@WayB_NoteTel", System.Data.DbType.AnsiString));
            spc["@WayB_NoteTel"].SourceColumn = "WayB_NoteTel";

            // WayB_MainCode is the column SelectMiancode filters on, so rows saved with it left
            // null are never found by that query.
            spc.Add(new SqlParameter("@WayB_MainCode", System.Data.DbType.AnsiString));
            spc["@WayB_MainCode"].SourceColumn = "WayB_MainCode";


            spc.Add(new SqlParameter("@WayB_BalanceCustCode", System.Data.DbType.AnsiString));
            spc["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";

            spc.Add(new SqlParameter("@WayB_BalanceCust", System.Data.DbType.AnsiString));
            spc["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";

            spc.Add(new SqlParameter("@WayB_Payment", System.Data.DbType.AnsiString));
            spc["@WayB_Payment"].SourceColumn = "WayB_Payment";
            // CustInStock closes the set. A new procedure parameter follows the same add-then-bind
            // pattern and belongs both here and in AddParameter_Update.
            spc.Add(new SqlParameter("@CustInStock", System.Data.DbType.AnsiString));
            spc["@CustInStock"].SourceColumn = "CustInStock";
        }


        /// <summary>
        /// Binds the Update procedure's parameters with the same names, source columns and order as
        /// AddParameter_Insert. A column added to the table and to both procedures has to be added
        /// in both methods, or insert and update fall out of step.
        /// </summary>
        public void AddParameter_Update(SqlCommand command)
        {
            SqlParameterCollection spc = command.Parameters;
            spc.Add(new SqlParameter("@WayB_Code", System.Data.DbType.AnsiString));
            spc["@WayB_Code"].SourceColumn = "WayB_Code";

            // SourceVersion is left at its default, the row's current value. Editing WayB_Code or
            // WayB_ChildCode in a row therefore sends the new values, not the ones read from the
            // database.
            spc.Add(new SqlParameter("@WayB_ChildCode", System.Data.DbType.Int32));
            spc["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";


             // Same Wayb_ spelling as in the insert set, so one DataTable column serves both
             // commands.
             spc.Add(new SqlParameter("@Wayb_BusinessType", System.Data.DbType.Int32));
             spc["@Wayb_BusinessType"].SourceColumn = "Wayb_BusinessType";

            spc.Add(new SqlParameter("@WayB_OrderCode", System.Data.DbType.AnsiString));
            spc["@WayB_OrderCode"].SourceColumn = "WayB_OrderCode";

            spc.Add(new SqlParameter("@WayB_OrderKind", System.Data.DbType.AnsiString));
            spc["@WayB_OrderKind"].SourceColumn = "WayB_OrderKind";

            spc.Add(new SqlParameter("@WayB_ComType", System.Data.DbType.AnsiString));
            spc["@WayB_ComType"].SourceColumn = "WayB_ComType";

            spc.Add(new SqlParameter("@WayB_BeginAreaCode", System.Data.DbType.AnsiString));
            spc["@WayB_BeginAreaCode"].SourceColumn = "WayB_BeginAreaCode";

            spc.Add(new SqlParameter("@WayB_BeginAreaName", System.Data.DbType.AnsiString));
            spc["@WayB_BeginAreaName"].SourceColumn = "WayB_BeginAreaName";

            spc.Add(new SqlParameter("@WayB_BetwenAreaCode", System.Data.DbType.AnsiString));
            spc["@WayB_BetwenAreaCode"].SourceColumn = "WayB_BetwenAreaCode";

            spc.Add(new SqlParameter("@WayB_BetwenAreaName", System.Data.DbType.AnsiString));
            spc["@WayB_BetwenAreaName"].SourceColumn = "WayB_BetwenAreaName";

            spc.Add(new SqlParameter("@WayB_EndAreaCode", System.Data.DbType.AnsiString));
            spc["@WayB_EndAreaCode"].SourceColumn = "WayB_EndAreaCode";

            spc.Add(new SqlParameter("@WayB_EndAreaName", System.Data.DbType.AnsiString));
            spc["@WayB_EndAreaName"].SourceColumn = "WayB_EndAreaName";

            spc.Add(new SqlParameter("@WayB_OutWareHous", System.Data.DbType.AnsiString));
            spc["@WayB_OutWareHous"].SourceColumn = "WayB_OutWareHous";

            spc.Add(new SqlParameter("@WayB_OutWareHouseCode", System.Data.DbType.AnsiString));
            spc["@WayB_OutWareHouseCode"].SourceColumn = "WayB_OutWareHouseCode";

            spc.Add(new SqlParameter("@WayB_OutWareHouseName", System.Data.DbType.AnsiString));
            spc["@WayB_OutWareHouseName"].SourceColumn = "WayB_OutWareHouseName";

            spc.Add(new SqlParameter("@WayB_InWareHous", System.Data.DbType.AnsiString));
            spc["@WayB_InWareHous"].SourceColumn = "WayB_InWareHous";

            spc.Add(new SqlParameter("@WayB_InWareHouseCode", System.Data.DbType.AnsiString));
            spc["@WayB_InWareHouseCode"].SourceColumn = "WayB_InWareHouseCode";

            spc.Add(new SqlParameter("@WayB_InWareHouseName", System.Data.DbType.AnsiString));
            spc["@WayB_InWareHouseName"].SourceColumn = "WayB_InWareHouseName";

            spc.Add(new SqlParameter("@WayB_TruckType", System.Data.DbType.AnsiString));
            spc["@WayB_TruckType"].SourceColumn = "WayB_TruckType";

            spc.Add(new SqlParameter("@WayB_BorkType", System.Data.DbType.AnsiString));
            spc["@WayB_BorkType"].SourceColumn = "WayB_BorkType";

            spc.Add(new SqlParameter("@WayB_SuperviseType", System.Data.DbType.AnsiString));
            spc["@WayB_SuperviseType"].SourceColumn = "WayB_SuperviseType";

            spc.Add(new SqlParameter("@WayB_Plt", System.Data.DbType.Decimal));
            spc["@WayB_Plt"].SourceColumn = "WayB_Plt";

            spc.Add(new SqlParameter("@WayB_Carton", System.Data.DbType.Decimal));
            spc["@WayB_Carton"].SourceColumn = "WayB_Carton";

            spc.Add(new SqlParameter("@WayB_Cout", System.Data.DbType.Decimal));
            spc["@WayB_Cout"].SourceColumn = "WayB_Cout";

            spc.Add(new SqlParameter("@WayB_Volume", System.Data.DbType.Decimal));
            spc["@WayB_Volume"].SourceColumn = "WayB_Volume";

            spc.Add(new SqlParameter("@WayB_Weight", System.Data.DbType.Decimal));
            spc["@WayB_Weight"].SourceColumn = "WayB_Weight";

            spc.Add(new SqlParameter("@WayB_NetWeight", System.Data.DbType.Decimal));
            spc["@WayB_NetWeight"].SourceColumn = "WayB_NetWeight";

            spc.Add(new SqlParameter("@WayB_MaterialWeight", System.Data.DbType.Decimal));
            spc["@WayB_MaterialWeight"].SourceColumn = "WayB_MaterialWeight";

            spc.Add(new SqlParameter("@WayB_Value", System.Data.DbType.Decimal));
            spc["@WayB_Value"].SourceColumn = "WayB_Value";

            spc.Add(new SqlParameter("@WayB_TotalPlt", System.Data.DbType.Decimal));
            spc["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";

            spc.Add(new SqlParameter("@WayB_TotalCarton", System.Data.DbType.Decimal));
            spc["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";

            spc.Add(new SqlParameter("@WayB_TotalCout", System.Data.DbType.Decimal));
            spc["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";

            spc.Add(new SqlParameter("@WayB_PackUnit", System.Data.DbType.AnsiString));
            spc["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";

            spc.Add(new SqlParameter("@WayB_TotalVol", System.Data.DbType.Decimal));
            spc["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";

            spc.Add(new SqlParameter("@WayB_TotalWeight", System.Data.DbType.Decimal));
            spc["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";

            spc.Add(new SqlParameter("@WayB_TotalNetWeight", System.Data.DbType.Decimal));
            spc["@WayB_TotalNetWeight"].SourceColumn = "WayB_TotalNetWeight";

            spc.Add(new SqlParameter("@WayB_TotalMaterialWeight",System.Data.DbType.Decimal));
            spc["@WayB_TotalMaterialWeight"].SourceColumn = "WayB_TotalMaterialWeight";

            spc.Add(new SqlParameter("@WayB_TotalValue", System.Data.DbType.Decimal));
            spc["@WayB_TotalValue"].SourceColumn = "WayB_TotalValue";

            spc.Add(new SqlParameter("@WayB_ValueCurrency", System.Data.DbType.AnsiString));
            spc["@WayB_ValueCurrency"].SourceColumn = "WayB_ValueCurrency";

            spc.Add(new SqlParameter("@WayB_Remk", System.Data.DbType.AnsiString));
            spc["@WayB_Remk"].SourceColumn = "WayB_Remk";

            spc.Add(new SqlParameter("@WayB_PickDeliveryState", System.Data.DbType.AnsiString));
            spc["@WayB_PickDeliveryState"].SourceColumn = "WayB_PickDeliveryState";

            spc.Add(new SqlParameter("@WayB_OptCompany_Code", System.Data.DbType.AnsiString));
            spc["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            spc.Add(new SqlParameter("@WayB_OptCompany_Name", System.Data.DbType.AnsiString));
            spc["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";

            spc.Add(new SqlParameter("@Recorder", System.Data.DbType.AnsiString));
            spc["@Recorder"].SourceColumn = "Recorder";

            spc.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            spc["@RecordDate"].SourceColumn = "RecordDate";

            spc.Add(new SqlParameter("@Operationtime", System.Data.DbType.DateTime));
            spc["@Operationtime"].SourceColumn = "Operationtime";

            spc.Add(new SqlParameter("@Wayb_ShptNumber", System.Data.DbType.AnsiString));
            spc["@Wayb_ShptNumber"].SourceColumn = "Wayb_ShptNumber";

            spc.Add(new SqlParameter("@Wayb_DeliveryNumber", System.Data.DbType.AnsiString));
            spc["@Wayb_DeliveryNumber"].SourceColumn = "Wayb_DeliveryNumber";

            spc.Add(new SqlParameter("@WayB_ChkCompanyCode", System.Data.DbType.AnsiString));
            spc["@WayB_ChkCompanyCode"].SourceColumn = "WayB_ChkCompanyCode";

            spc.Add(new SqlParameter("@WayB_ChkCompany", System.Data.DbType.AnsiString));
            spc["@WayB_ChkCompany"].SourceColumn = "WayB_ChkCompany";

            spc.Add(new SqlParameter("@WayB_ChkAddress", System.Data.DbType.AnsiString));
            spc["@WayB_ChkAddress"].SourceColumn = "WayB_ChkAddress";

            spc.Add(new SqlParameter("@WayB_ChkTime", System.Data.DbType.DateTime));
            spc["@WayB_ChkTime"].SourceColumn = "WayB_ChkTime";

            spc.Add(new SqlParameter("@Wayb_ChkPerson", System.Data.DbType.AnsiString));
            spc["@Wayb_ChkPerson"].SourceColumn = "Wayb_ChkPerson";

            spc.Add(new SqlParameter("@WayB_ChkTel", System.Data.DbType.AnsiString));
            spc["@WayB_ChkTel"].SourceColumn = "WayB_ChkTel";

            spc.Add(new SqlParameter("@WayB_NoteMan", System.Data.DbType.AnsiString));
            spc["@WayB_NoteMan"].SourceColumn = "WayB_NoteMan";

            spc.Add(new SqlParameter("@WayB_NoteTel", System.Data.DbType.AnsiString));
            spc["@WayB_NoteTel"].SourceColumn = "WayB_NoteTel";

            // Bound here too, so an update can change the main code that SelectMiancode later
            // groups by.
            spc.Add(new SqlParameter("@WayB_MainCode", System.Data.DbType.AnsiString));
            spc["@WayB_MainCode"].SourceColumn = "WayB_MainCode";


            spc.Add(new SqlParameter("@WayB_BalanceCustCode", System.Data.DbType.AnsiString));
            spc["@WayB_BalanceCustCode"].SourceColumn = "WayB_BalanceCustCode";

            spc.Add(new SqlParameter("@WayB_BalanceCust", System.Data.DbType.AnsiString));
            spc["@WayB_BalanceCust"].SourceColumn = "WayB_BalanceCust";

            spc.Add(new SqlParameter("@WayB_Payment", System.Data.DbType.AnsiString));
            spc["@WayB_Payment"].SourceColumn = "WayB_Payment";
            spc.Add(new SqlParameter("@CustInStock", System.Data.DbType.AnsiString));
            spc["@CustInStock"].SourceColumn = "CustInStock";
        }

        /// <summary>
        /// Binds only WayB_Code and WayB_ChildCode, the pair that identifies one command record, so
        /// the delete procedure receives nothing else from the row.
        /// </summary>
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection spc = command.Parameters;
            spc.Add(new SqlParameter("@WayB_Code", System.Data.DbType.AnsiString));
            spc["@WayB_Code"].SourceColumn = "WayB_Code";

            // The child code is needed because a waybill can hold several commands; the code alone
            // would not single out one record.
            spc.Add(new SqlParameter("@WayB_ChildCode", System.Data.DbType.Int32));
            spc["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
        }
        #endregion

    }
}
