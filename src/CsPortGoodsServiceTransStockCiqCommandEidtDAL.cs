/*
 * Reads and writes waybill detail lines in T_CsPortGoodsServiceTransDetail and runs lookups on
 * place-type and goods-record tables. The batch methods pass a DataTable and stored-procedure
 * commands to DALL.DBAdapterUpdate. For each command, AddCommandParam chooses a parameter builder
 * whose parameters take their values from table columns through SourceColumn. A detail line is
 * identified by WayB_Code, WayB_ChildCode and WayB_Seq. The keyed queries escape their values with
 * SqlValue before putting them into the SQL text; the filter-fragment queries append the caller's
 * text unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.DAL;

namespace Services.DAL
    {
    public class CsPortGoodsServiceTransStockCiqCommandEidtDAL: CommonClass
    {
        public CsPortGoodsServiceTransStockCiqCommandEidtDAL()
        : base()
        { 

        }

    /// <summary>
    /// Forwards the flag, transaction and connection to the base class and also stores them in
    /// static fields, so every instance sees the values from the most recent call of this
    /// constructor.
    /// </summary>
    public CsPortGoodsServiceTransStockCiqCommandEidtDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
        :
        base(IsAutonomy, trans, conn)
        { 
        _IsAutonomy= IsAutonomy; 
        _tran= trans; 
        _conn= conn; 
         }
        /// <summary>
        /// Routes a command to the parameter builder for its operation; any other enum value adds
        /// no parameters.
        /// </summary>
        public override void AddCommandParam( SqlCommand objSqlCommand, SqlCommandOptEnum optType )
		{
			switch ( optType )
			{
				case SqlCommandOptEnum.Insert:
					AddParameter_Insert( objSqlCommand );
					break;
				case SqlCommandOptEnum.Update:
					AddParameter_Update( objSqlCommand );
					break;
				case SqlCommandOptEnum.Delete:
					AddParameter_Delete( objSqlCommand );
					break;
				default:
					break;
			}
		}


        /// <summary>
        /// 批量运单明细单操作
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
    	public bool UpdateGoodsServiceCommands(DataTable dt)
    	{   
    		// Passes all three detail procedures, so a single call can insert, update and delete
    		// lines in the same table.
    		return this.DALL.DBAdapterUpdate(dt,
    			this.InitSqlSPCommand("P_CsPortGoodsServiceTransDetail_ADD",SqlCommandOptEnum.Insert),
    			this.InitSqlSPCommand("P_CsPortGoodsServiceTransDetail_Update",SqlCommandOptEnum.Update),
    			this.InitSqlSPCommand("P_CsPortGoodsServiceTransDetail_Delete",SqlCommandOptEnum.Delete));
    	}

        /// <summary>
        ///批量运单明细添加
        /// </summary>
        /// <param name="dtTable"></param>
        /// <returns></returns>
    	public bool DetailADD(DataTable dtTable)
    	{
    		// Supplies only the insert procedure and passes null for update and delete, so it
    		// should be given a table of new lines.
    		return this.DALL.DBAdapterUpdate(dtTable,
    			this.InitSqlSPCommand("P_CsPortGoodsServiceTransDetail_ADD", SqlCommandOptEnum.Insert),null,null);
    	}

        /// <summary>
        /// 批量运单明细删除
        /// </summary>
        /// <param name="dttable"></param>
        /// <returns></returns>
    	public bool DetailDelete(DataTable dttable)
    	{
    		// Supplies only the delete procedure, which finds each line by WayB_Code,
    		// WayB_ChildCode and WayB_Seq.
    		return this.DALL.DBAdapterUpdate(dttable,
    			null,null,this.InitSqlSPCommand("P_CsPortGoodsServiceTransDetail_Delete", SqlCommandOptEnum.Delete));
    	}

         /// <summary>
        /// 获取物流服务运单明细信息
        /// </summary>
        /// <param name="strwhere"></param>
        /// <param name="childcode"></param>
        /// <returns></returns>
        public DataSet SelectCsPortGoodsServiceTransStockCiqCommand(string strwhere, string childcode)
        {
            // Despite its name, strwhere is used as a WayB_Code value, escaped, and not as a where
            // clause. Lines come back in ascending wayb_seq order. A null argument joins the
            // string as empty, so the filter becomes WayB_Code=''.
            string str = " select *from T_CsPortGoodsServiceTransDetail where WayB_Code='" + SqlValue(strwhere) + "' and WayB_ChildCode ='" + SqlValue(childcode) + "'  order by  wayb_seq asc ";
    		return this.DALL.ExecuteDataSet(str,"T_CsPortGoodsServiceTransDetail");
        }

        /// <summary>
        /// 获取运单明细关键字信息
        /// </summary>
        /// <param name="WayB_Code"></param>
        /// <param name="WayB_ChildCode"></param>
        /// <returns></returns>
        public DataSet SelectCsPortGoodsServiceTransStockCiqCommandstrwhere(string WayB_Code, string WayB_ChildCode)
        {
            // Runs the same two-key filter as the method above but sets no ORDER BY, so the row
            // order is whatever the server returns.
            string str = "select * from  T_CsPortGoodsServiceTransDetail where WayB_Code='" + SqlValue(WayB_Code) + "' and WayB_ChildCode='" + SqlValue(WayB_ChildCode) + "'";
        	return this.DALL.ExecuteDataSet(str,"T_CsPortGoodsServiceTransDetail");
        }

        /// <summary>
        /// 查询货物可用存放的列表
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public DataSet SelectT_baseWare_PlaceType(string str)
        { 
             // str is appended after "where 1=1 " without escaping, so callers pass either an
             // empty string, which returns every row, or a fragment that starts with " and ", for
             // example " and Type='A'".
             string strWhere = "select *from T_baseWare_PlaceType where 1=1 " + str + "";
    		 return this.DALL.ExecuteDataSet(strWhere,"T_baseWare_PlaceType");
    	}

        /// <summary>
        /// 查询商品备案编号
        /// </summary>
        /// <param name="strwhrere"></param>
        /// <returns></returns>
        public DataSet SelectBooksNumeber(string strwhrere) {
           // Returns only five goods columns, and strwhrere follows the same rule as above: it
           // must be empty or start with " and ", since it is appended after "where 1=1".
           string strWhere = "select CIQGoodsName,BooksNumeber,CIQGoodsNumber,CIQGoodsCode,CIQFirstUnit " +
                             "from T_baseCIQ_GoodsInfo where 1=1 " + strwhrere + " ";
           return this.DALL.ExecuteDataSet(strWhere,"T_baseCIQ_GoodsInfo");
        }

        /// <summary>
        /// 获取运单编号明细的序号
        /// </summary>
        /// <param name="code"></param>
        /// <param name="childcode"></param>
        /// <returns></returns>
        public DataSet SelectWayb_SerialNumber(string code, string childcode)
        {
            // Returns one row with one column, Wayb_Seq, which holds the highest sequence for the
            // waybill and child code. isnull turns an empty result into 0. For lines numbered 1, 2
            // and 5 it returns 5, and for a child code with no lines it returns 0.
            string str = "select isnull(max(Wayb_Seq),0)as Wayb_Seq  from T_CsPortGoodsServiceTransDetail  where WayB_Code='" + SqlValue(code) + "' and WayB_ChildCode='" + SqlValue(childcode) + "'";
        	return this.DALL.ExecuteDataSet(str, "T_CsPortGoodsServiceTransDetail");
        }

        /// <summary>
        /// 获取物流服务运单明细信息
        /// </summary>
        /// <returns></returns>
        public DataSet SelectT_CsPortGoodsServiceTransDetail()
        { 
             // Loads the whole detail table with no filter, so the result grows with every stored
             // line.
             string str="select * from T_CsPortGoodsServiceTransDetail";
        	 return this.DALL.ExecuteDataSet(str, "T_CsPortGoodsServiceTransDetail");	
    	}

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil, and null stays null.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The insert builder has the largest parameter set in this class. AnsiString parameters
        /// are sent as non-Unicode text, while Brand and Position_Code use DbType.String and are
        /// sent as Unicode.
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
            // The goods count is sent as AnsiString text, not as a number, so the column holding
            // it must contain text the procedure accepts.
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
            // The stock id and the two *_Old keys are Decimal, even though WayB_Code itself is
            // sent as text.
            parameters.Add(new SqlParameter("@Wayb_StockID", DbType.Decimal));
            parameters["@Wayb_StockID"].SourceColumn = "Wayb_StockID";
            parameters.Add(new SqlParameter("@WayB_Code_Old", DbType.Decimal));
            parameters["@WayB_Code_Old"].SourceColumn = "WayB_Code_Old";
            parameters.Add(new SqlParameter("@WayB_OrderCode_Old", DbType.Decimal));
            parameters["@WayB_OrderCode_Old"].SourceColumn = "WayB_OrderCode_Old";
            parameters.Add(new SqlParameter("@Wayb_GoodsRowID", DbType.Decimal));
            parameters["@Wayb_GoodsRowID"].SourceColumn = "Wayb_GoodsRowID";
            parameters.Add(new SqlParameter("@Brand", DbType.String));
            parameters["@Brand"].SourceColumn = "Brand";
            parameters.Add(new SqlParameter("@Prices", DbType.Decimal));
            parameters["@Prices"].SourceColumn = "Prices";
            parameters.Add(new SqlParameter("@Position_Code", DbType.String));
            parameters["@Position_Code"].SourceColumn = "Position_Code";

            // This and the four parameters just above it exist only on insert; the update builder
            // stops at WayB_OrderCode_Old.
            parameters.Add(new SqlParameter("@FatherOrderDetailsRowID", DbType.Decimal));
            parameters["@FatherOrderDetailsRowID"].SourceColumn = "FatherOrderDetailsRowID";
            

        }

        /// <summary>
        /// Binds the same columns as insert, in the same order, up to WayB_OrderCode_Old. It has no
        /// Wayb_GoodsRowID, Brand, Prices, Position_Code or FatherOrderDetailsRowID parameters.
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
        }
        /// <summary>
        /// Deletes are keyed by the three columns that identify a detail line. Their values come
        /// from each deleted row through SourceColumn.
        /// </summary>
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection parameters = command.Parameters;
            parameters.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            parameters["@WayB_Code"].SourceColumn = "WayB_Code";
            parameters.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            parameters["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
            parameters.Add(new SqlParameter("@WayB_Seq", DbType.Int32));
            parameters["@WayB_Seq"].SourceColumn = "WayB_Seq";
        }

        /// <summary>
        /// Static, so a single value is shared by every instance of this class and replaced by each
        /// call to the three-argument constructor.
        /// </summary>
        private static bool _IsAutonomy = true;
        private static SqlTransaction _tran = null;
        private static SqlConnection _conn = null;
    }
    }
