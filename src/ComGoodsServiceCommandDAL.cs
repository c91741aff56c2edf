/*
 * Reads and writes split-waybill rows in T_ComGoodsServiceCommand, plus a few lookups on related
 * tables. The Select methods build SQL text by concatenating caller values, each passed through
 * EscapeSqlValue, and return the DataSet produced by the shared SQLHelper.
 * UpdateGoodsServiceCommand saves a whole DataTable through DBAdapterUpdate, using three
 * stored-procedure commands that InitSqlSPCommand creates for Insert, Update and Delete.
 * AddCommandParam maps those same enum values to the three parameter builders. Their SourceColumn
 * settings tie each parameter to the DataTable column of the same name.
 */
namespace Services.DAL {
using System;
    using System.Data;
    using System.Data.SqlClient;
    using DBUtility;
public class ComGoodsServiceCommandDAL : CommonClass
{

    /// <summary>
    /// One SQLHelper per instance, shared by every query and by the adapter save in this class.
    /// </summary>
    private SQLHelper DALL = new SQLHelper();

    public ComGoodsServiceCommandDAL()
    { }

    #region "InitialCommandParam"
    /// <summary>
    /// Overrides the base hook that fills a command's parameters. Any optType other than Insert,
    /// Update or Delete falls through the switch and leaves the command with no parameters.
    /// </summary>
    public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
    {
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


    public DataSet SelectComGoodsServiceCommand(string code)
    {
         // The code sits inside a quoted literal after escaping. A null code is returned as null
         // by EscapeSqlValue and then concatenates as an empty string, so the query matches
         // WayB_Code=''.
         string sql = " select *from T_ComGoodsServiceCommand where WayB_Code='" + EscapeSqlValue(code) + "'"; 
             return  DALL.ExecuteDataSet( sql,"T_ComGoodsServiceCommand");           
    }

    public DataSet SelectT_baseWare_GoodsPlace()
    {
        // Takes no input and returns Parent_Code and Position_Name only for rows whose Parent_Code
        // is the literal '0'.
        string sql = "select Parent_Code,Position_Name from T_baseWare_GoodsPlace where Parent_Code='0'";
        return DALL.ExecuteDataSet(sql,"T_baseWare_GoodsPlace");           
    }

    //查询车辆状态
    public DataSet SelectOrderCarSate(string code)
    {
        // Every instruction with the given order code contributes one InstructionState row; none
        // gives an empty table. The table name passed along differs from the SQL table name.
        string sql = "select  InstructionState from T_trafficInstructions where T_trafficInstructions.OrderCode='" + EscapeSqlValue(code) + "'";
        return DALL.ExecuteDataSet(sql ,"T_trafficInstructionsState");  
    }

    //查询最大子运单
    public DataSet SelectWayB_ChildCode(string WayB_Code)
    {
        // isnull turns an empty set into 0, so the result is always one row. For example, a
        // waybill with child codes 1, 2 and 3 gives 3, and one with no split rows gives 0 instead
        // of NULL.
        string sql = " select isnull(max(WayB_ChildCode),0) as WayB_ChildCode" +
        " from T_ComGoodsServiceCommand where WayB_Code='" + EscapeSqlValue(WayB_Code) + "'";

        return DALL.ExecuteDataSet(sql, "T_ComGoodsServiceCommand");  
    }


    //返程重新计算
    public DataSet Selecttallcount(string WayBCode, string WayB_ComType, string WayB_BeginAreaName, string WayB_EndAreaName)
    {          
        // Sums WayB_Cout over split rows that match all four values at once. For example, two
        // matching rows with counts 5 and 7 give 12, and no match gives 0 through isnull.
        // SelelctT_ComGoodsServiceCommandTallcount builds the same query.
        string sql =  "select isnull(sum(WayB_Cout),0)as WayB_Cout from  T_ComGoodsServiceCommand" +
        " where WayB_Code='" + EscapeSqlValue(WayBCode) + "'and WayB_ComType='" +
                  EscapeSqlValue(WayB_ComType) +"'" + 
                  "" + " and WayB_BeginAreaName='" +
                  EscapeSqlValue(WayB_BeginAreaName) + "'" + " and WayB_EndAreaName='" +
                  EscapeSqlValue(WayB_EndAreaName) + "'";

        return DALL.ExecuteDataSet(sql, "T_ComGoodsServiceCommand");
    }

    /// <summary>
    /// 返程-查询运单总数量
    /// </summary>
    /// <param name="WayBcode"></param>
    /// <returns></returns>
    public DataSet SelelctT_ComGoodsWayBillTallcount(string WayBcode)
    {
        // Reads the total stored on the waybill itself in T_ComGoodsWayBill, not a sum over split
        // rows. An unknown code gives an empty table rather than 0.
        string sql = "select WayB_TotalCout from T_ComGoodsWayBill where WayB_Code='" + EscapeSqlValue(WayBcode) + "'";
        return  DALL.ExecuteDataSet( sql,"T_ComGoodsWayBill");
    }


    /// <summary>
    /// 返程-查询运单分类总数量
    /// </summary>
    /// <param name="WayBcode"></param>
    /// <returns></returns>
    public DataSet SelelctT_ComGoodsServiceCommandTallcount(string WayBcode, string WayB_ComType, string WayB_BeginAreaName,
        string WayB_EndAreaName)
    {
        // Same filter and sum as Selecttallcount: one row, 0 when nothing matches.
        string sql = "select isnull(sum(WayB_Cout),0)as WayB_Cout from  T_ComGoodsServiceCommand " +
            " where WayB_Code='" + EscapeSqlValue(WayBcode) + "' and WayB_ComType='" +
                 EscapeSqlValue(WayB_ComType) + "' and WayB_BeginAreaName='" +
                 EscapeSqlValue(WayB_BeginAreaName) + "' and WayB_EndAreaName='" +
                EscapeSqlValue(WayB_EndAreaName) + "'";
        return DALL.ExecuteDataSet(sql, "T_ComGoodsServiceCommand");
    }

    /// <summary>
    /// 分单运单
    /// </summary>
    /// <param name="dt"></param>
    /// <returns></returns>
    public bool UpdateGoodsServiceCommand(DataTable dt)
    {
        // Each command comes from InitSqlSPCommand with the SqlCommandOptEnum value that
        // AddCommandParam switches on. The commands are passed as insert, update and delete, in
        // that order.
        return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_ComGoodsServiceCommand_ADD", SqlCommandOptEnum.Insert),
            this.InitSqlSPCommand("P_ComGoodsServiceCommand_Update", SqlCommandOptEnum.Update),
            this.InitSqlSPCommand("P_ComGoodsServiceCommand_Delete", SqlCommandOptEnum.Delete));
    }
  
    #endregion

    #region "InitCommandParam"

    /// <summary>
    /// 添加参数集合
    /// </summary>
    public void AddParameter_Insert(SqlCommand commandInsert)
    {


        // Each parameter is added and then looked up by name to set SourceColumn. SourceColumn
        // names the DataTable column whose value an adapter update copies into the parameter for
        // each row, so these names must match the columns of the table given to
        // UpdateGoodsServiceCommand.
        SqlParameterCollection parameColecton = commandInsert.Parameters;

        parameColecton.Add(new SqlParameter("@WayB_Code", DbType.String));
        parameColecton["@WayB_Code"].SourceColumn = "WayB_Code";

        parameColecton.Add(new SqlParameter("@WayB_OrderCode", DbType.String));
        parameColecton["@WayB_OrderCode"].SourceColumn = "WayB_OrderCode";

        parameColecton.Add(new SqlParameter("@WayB_OrderKind", DbType.String));
        parameColecton["@WayB_OrderKind"].SourceColumn = "WayB_OrderKind";


        parameColecton.Add(new SqlParameter("@WayB_ComState", DbType.String));
        parameColecton["@WayB_ComState"].SourceColumn = "WayB_ComState";

        // The child number is taken from the DataTable on insert; SelectWayB_ChildCode reads the
        // current maximum for a waybill.
        parameColecton.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
        parameColecton["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";

        parameColecton.Add(new SqlParameter("@WayB_TruckType", DbType.AnsiString));
        parameColecton["@WayB_TruckType"].SourceColumn = "WayB_TruckType";

        parameColecton.Add(new SqlParameter("@WayB_BeginAreaName", DbType.String));
        parameColecton["@WayB_BeginAreaName"].SourceColumn = "WayB_BeginAreaName";

        parameColecton.Add(new SqlParameter("@WayB_BetwenAreaName", DbType.String));
        parameColecton["@WayB_BetwenAreaName"].SourceColumn = "WayB_BetwenAreaName";

        parameColecton.Add(new SqlParameter("@WayB_BetwenAreaCode", DbType.String));
        parameColecton["@WayB_BetwenAreaCode"].SourceColumn = "WayB_BetwenAreaCode";

        parameColecton.Add(new SqlParameter("@WayB_EndAreaCode", DbType.String));
        parameColecton["@WayB_EndAreaCode"].SourceColumn = "WayB_EndAreaCode";

        parameColecton.Add(new SqlParameter("@WayB_EndAreaName", DbType.String));
        parameColecton["@WayB_EndAreaName"].SourceColumn = "WayB_EndAreaName";

     

        parameColecton.Add(new SqlParameter("@WayB_InWareHouseName", DbType.String));
        parameColecton["@WayB_InWareHouseName"].SourceColumn = "WayB_InWareHouseName";

        parameColecton.Add(new SqlParameter("@WayB_InWareHouseCode", DbType.String));
        parameColecton["@WayB_InWareHouseCode"].SourceColumn = "WayB_InWareHouseCode";


        parameColecton.Add(new SqlParameter("@WayB_InWareHous", DbType.String));
        parameColecton["@WayB_InWareHous"].SourceColumn = "WayB_InWareHous";

        parameColecton.Add(new SqlParameter("@WayB_OutWareHouseName", DbType.String));
        parameColecton["@WayB_OutWareHouseName"].SourceColumn = "WayB_OutWareHouseName";


        parameColecton.Add(new SqlParameter("@WayB_OutWareHouseCode", DbType.String));
        parameColecton["@WayB_OutWareHouseCode"].SourceColumn = "WayB_OutWareHouseCode";

        parameColecton.Add(new SqlParameter("@WayB_OutWareHous", DbType.String));
        parameColecton["@WayB_OutWareHous"].SourceColumn = "WayB_OutWareHous";

        parameColecton.Add(new SqlParameter("@WayB_BeginAreaCode", DbType.String));
        parameColecton["@WayB_BeginAreaCode"].SourceColumn = "WayB_BeginAreaCode";

        parameColecton.Add(new SqlParameter("@WayB_ComType", DbType.String));
        parameColecton["@WayB_ComType"].SourceColumn = "WayB_ComType";

        parameColecton.Add(new SqlParameter("@WayB_Cout", DbType.Decimal));
        parameColecton["@WayB_Cout"].SourceColumn = "WayB_Cout";

        parameColecton.Add(new SqlParameter("@WayB_PackUnit", DbType.String));
        parameColecton["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";

        parameColecton.Add(new SqlParameter("@WayB_Volume", DbType.Decimal));
        parameColecton["@WayB_Volume"].SourceColumn = "WayB_Volume";

        parameColecton.Add(new SqlParameter("@WayB_Weight", DbType.Decimal));
        parameColecton["@WayB_Weight"].SourceColumn = "WayB_Weight";

        parameColecton.Add(new SqlParameter("@WayB_Value", DbType.Decimal));
        parameColecton["@WayB_Value"].SourceColumn = "WayB_Value";

        parameColecton.Add(new SqlParameter("@WayB_Plt", DbType.Decimal));
        parameColecton["@WayB_Plt"].SourceColumn = "WayB_Plt";

        parameColecton.Add(new SqlParameter("@WayB_Carton", DbType.Decimal));
        parameColecton["@WayB_Carton"].SourceColumn = "WayB_Carton";

        parameColecton.Add(new SqlParameter("@WayB_TotalCout", DbType.Decimal));
        parameColecton["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";

        parameColecton.Add(new SqlParameter("@WayB_TotalVol", DbType.Decimal));
        parameColecton["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";

        parameColecton.Add(new SqlParameter("@WayB_TotalCarton", DbType.Decimal));
        parameColecton["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";

        parameColecton.Add(new SqlParameter("@WayB_TotalPlt", DbType.Decimal));
        parameColecton["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";

        parameColecton.Add(new SqlParameter("@WayB_TotalWeight", DbType.Decimal));
        parameColecton["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";

        parameColecton.Add(new SqlParameter("@WayB_Safety_shengming", DbType.Decimal));
        parameColecton["@WayB_Safety_shengming"].SourceColumn = "WayB_Safety_shengming";

        parameColecton.Add(new SqlParameter("@WayB_Remk", DbType.String));
        parameColecton["@WayB_Remk"].SourceColumn = "WayB_Remk";

        parameColecton.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.String));
        parameColecton["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";


        parameColecton.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.String));
        parameColecton["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";

        parameColecton.Add(new SqlParameter("@Recorder", DbType.String));
        parameColecton["@Recorder"].SourceColumn = "Recorder";

        parameColecton.Add(new SqlParameter("@RecordDate", DbType.DateTime));
        parameColecton["@RecordDate"].SourceColumn = "RecordDate";
    }

    /// <summary>
    /// 添加参数集合
    /// </summary>
    public void AddParameter_Update(SqlCommand commandUpdate)
    {


        // Uses the same parameter names as the insert set. Only WayB_TruckType and WayB_ChildCode
        // swap places and WayB_Value moves after WayB_Carton.
        SqlParameterCollection parameColecton = commandUpdate.Parameters;

        parameColecton.Add(new SqlParameter("@WayB_Code", DbType.String));
        parameColecton["@WayB_Code"].SourceColumn = "WayB_Code";

        parameColecton.Add(new SqlParameter("@WayB_OrderCode", DbType.String));
        parameColecton["@WayB_OrderCode"].SourceColumn = "WayB_OrderCode";

        parameColecton.Add(new SqlParameter("@WayB_OrderKind", DbType.String));
        parameColecton["@WayB_OrderKind"].SourceColumn = "WayB_OrderKind";


        parameColecton.Add(new SqlParameter("@WayB_ComState", DbType.String));
        parameColecton["@WayB_ComState"].SourceColumn = "WayB_ComState";

        parameColecton.Add(new SqlParameter("@WayB_TruckType", DbType.AnsiString));
        parameColecton["@WayB_TruckType"].SourceColumn = "WayB_TruckType";

        parameColecton.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
        parameColecton["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";

        parameColecton.Add(new SqlParameter("@WayB_BeginAreaName", DbType.String));
        parameColecton["@WayB_BeginAreaName"].SourceColumn = "WayB_BeginAreaName";

        parameColecton.Add(new SqlParameter("@WayB_BetwenAreaName", DbType.String));
        parameColecton["@WayB_BetwenAreaName"].SourceColumn = "WayB_BetwenAreaName";

        parameColecton.Add(new SqlParameter("@WayB_BetwenAreaCode", DbType.String));
        parameColecton["@WayB_BetwenAreaCode"].SourceColumn = "WayB_BetwenAreaCode";

        parameColecton.Add(new SqlParameter("@WayB_EndAreaCode", DbType.String));
        parameColecton["@WayB_EndAreaCode"].SourceColumn = "WayB_EndAreaCode";

        parameColecton.Add(new SqlParameter("@WayB_EndAreaName", DbType.String));
        parameColecton["@WayB_EndAreaName"].SourceColumn = "WayB_EndAreaName";

       

        parameColecton.Add(new SqlParameter("@WayB_InWareHouseName", DbType.String));
        parameColecton["@WayB_InWareHouseName"].SourceColumn = "WayB_InWareHouseName";

        parameColecton.Add(new SqlParameter("@WayB_InWareHouseCode", DbType.String));
        parameColecton["@WayB_InWareHouseCode"].SourceColumn = "WayB_InWareHouseCode";


        parameColecton.Add(new SqlParameter("@WayB_InWareHous", DbType.String));
        parameColecton["@WayB_InWareHous"].SourceColumn = "WayB_InWareHous";

        parameColecton.Add(new SqlParameter("@WayB_OutWareHouseName", DbType.String));
        parameColecton["@WayB_OutWareHouseName"].SourceColumn = "WayB_OutWareHouseName";


        parameColecton.Add(new SqlParameter("@WayB_OutWareHouseCode", DbType.String));
        parameColecton["@WayB_OutWareHouseCode"].SourceColumn = "WayB_OutWareHouseCode";

        parameColecton.Add(new SqlParameter("@WayB_OutWareHous", DbType.String));
        parameColecton["@WayB_OutWareHous"].SourceColumn = "WayB_OutWareHous";

        parameColecton.Add(new SqlParameter("@WayB_BeginAreaCode", DbType.String));
        parameColecton["@WayB_BeginAreaCode"].SourceColumn = "WayB_BeginAreaCode";

        parameColecton.Add(new SqlParameter("@WayB_ComType", DbType.String));
        parameColecton["@WayB_ComType"].SourceColumn = "WayB_ComType";

        parameColecton.Add(new SqlParameter("@WayB_Cout", DbType.Decimal));
        parameColecton["@WayB_Cout"].SourceColumn = "WayB_Cout";

        parameColecton.Add(new SqlParameter("@WayB_PackUnit", DbType.String));
        parameColecton["@WayB_PackUnit"].SourceColumn = "WayB_PackUnit";

        parameColecton.Add(new SqlParameter("@WayB_Volume", DbType.Decimal));
        parameColecton["@WayB_Volume"].SourceColumn = "WayB_Volume";

        parameColecton.Add(new SqlParameter("@WayB_Weight", DbType.Decimal));
        parameColecton["@WayB_Weight"].SourceColumn = "WayB_Weight";

        parameColecton.Add(new SqlParameter("@WayB_Plt", DbType.Decimal));
        parameColecton["@WayB_Plt"].SourceColumn = "WayB_Plt";

        parameColecton.Add(new SqlParameter("@WayB_Carton", DbType.Decimal));
        parameColecton["@WayB_Carton"].SourceColumn = "WayB_Carton";

        parameColecton.Add(new SqlParameter("@WayB_Value", DbType.Decimal));
        parameColecton["@WayB_Value"].SourceColumn = "WayB_Value";

        parameColecton.Add(new SqlParameter("@WayB_TotalCout", DbType.Decimal));
        parameColecton["@WayB_TotalCout"].SourceColumn = "WayB_TotalCout";

        parameColecton.Add(new SqlParameter("@WayB_TotalVol", DbType.Decimal));
        parameColecton["@WayB_TotalVol"].SourceColumn = "WayB_TotalVol";

        parameColecton.Add(new SqlParameter("@WayB_TotalCarton", DbType.Decimal));
        parameColecton["@WayB_TotalCarton"].SourceColumn = "WayB_TotalCarton";

        parameColecton.Add(new SqlParameter("@WayB_TotalPlt", DbType.Decimal));
        parameColecton["@WayB_TotalPlt"].SourceColumn = "WayB_TotalPlt";

        parameColecton.Add(new SqlParameter("@WayB_TotalWeight", DbType.Decimal));
        parameColecton["@WayB_TotalWeight"].SourceColumn = "WayB_TotalWeight";

        parameColecton.Add(new SqlParameter("@WayB_Safety_shengming", DbType.Decimal));
        parameColecton["@WayB_Safety_shengming"].SourceColumn = "WayB_Safety_shengming";

        parameColecton.Add(new SqlParameter("@WayB_Remk", DbType.String));
        parameColecton["@WayB_Remk"].SourceColumn = "WayB_Remk";

        parameColecton.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.String));
        parameColecton["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";


        parameColecton.Add(new SqlParameter("@WayB_OptCompany_Name", DbType.String));
        parameColecton["@WayB_OptCompany_Name"].SourceColumn = "WayB_OptCompany_Name";

        parameColecton.Add(new SqlParameter("@Recorder", DbType.String));
        parameColecton["@Recorder"].SourceColumn = "Recorder";

        parameColecton.Add(new SqlParameter("@RecordDate", DbType.DateTime));
        parameColecton["@RecordDate"].SourceColumn = "RecordDate";
    }

    /// <summary>
    /// 添加参数集合
    /// </summary>
    public void AddParameter_Delete(SqlCommand commandDelete)
    {


        // Delete sends only WayB_Code and WayB_ChildCode; no other column of the deleted row is
        // passed.
        SqlParameterCollection parameColecton = commandDelete.Parameters;


        parameColecton.Add(new SqlParameter("@WayB_Code", DbType.String));
        parameColecton["@WayB_Code"].SourceColumn = "WayB_Code";

        parameColecton.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
        parameColecton["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
        
    }



    #endregion

    /// <summary>
    /// Doubles each single quote so a value can sit inside a '...' literal, e.g. A'B becomes A''B.
    /// A null value is returned as null.
    /// </summary>
    private static string EscapeSqlValue(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
}
