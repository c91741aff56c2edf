/*
 * Builds SQL text for the TB_CustBookingInfo table and, in the wrapper methods, runs it through
 * DbHelper. It offers plain insert, update, delete, existence, list and paged select statements,
 * plus insert, update and delete calls to stored procedures named from the table. Every value is
 * pasted into the SQL text as a literal: text goes through SqlValue and numbers through SqlNumber,
 * instead of using command parameters. The DataSet-based methods read only the first row of the
 * DataTable named after the table. Each *Query method only returns a string, so callers can run it
 * themselves or combine it with other statements.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using DBUtility;

namespace Services.DAL.OrderBill
{
    /// <summary>
    /// 数据访问类:TB_CustBookingInfo
    /// </summary>
    public class DAL_TB_CustBookingInfo
    {
        /// <summary>
        /// Drives every FROM, INSERT, UPDATE and DELETE target and the built procedure names. It is
        /// also the name of the DataTable that Add and Update look up in the incoming DataSet, and
        /// the table name passed to DbHelper.Query for results.
        /// </summary>
        private static string TableName = "TB_CustBookingInfo";

        public DAL_TB_CustBookingInfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlValue(object value)
        {
            // Doubling each single quote keeps the value inside the surrounding '...' literal, so
            // O'Brien becomes O''Brien. A null returns null, which string concatenation renders as
            // nothing, giving ''. DBNull.Value also ends up as '' because DBNull.ToString returns
            // an empty string. Neither case produces SQL NULL. Non-string values use their own
            // ToString, so a DateTime is written in the current culture's format.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 将数值字段格式化为SQL数值文本
        /// </summary>
        private static string SqlNumber(object value)
        {
            // Only null and DBNull become the unquoted keyword NULL. This is why numeric columns
            // are appended without surrounding quotes in every statement.
            if (value == null || value == DBNull.Value)
            {
                return "NULL";
            }
            // Converting through decimal with the invariant culture always writes a dot as the
            // decimal separator. For example, a double 12.5 becomes 12.5, and a decimal 3.00 keeps
            // its scale as 3.00. A value that cannot be converted, such as non-numeric text, makes
            // Convert throw, and the whole statement is never built.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
		  public static string ExistsQuery(string BK_NO)
        {
            // Builds a count query for one key. The result is handed to DbHelper.Exists by Exists
            // and can be used on its own by callers.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from "+TableName);
            strSql.Append(" where ");
            // The key is escaped and quoted, so it is compared as text.
            strSql.Append(string.Format(" BK_NO ='{0}'",SqlValue(BK_NO)));
            return strSql.ToString();
        }


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(string BK_NO)
		{
			// Delegates both the SQL execution and the interpretation of the count to
			// DbHelper.Exists.
			return DbHelper.Exists(ExistsQuery(BK_NO));
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
		public static void Add(DataSet ds)
		{
            // The DataSet must contain a table named TableName. The DataTableCollection indexer
            // returns null for a missing name, so Rows would then throw. A null DataSet or an
            // empty table simply does nothing.
            if (ds != null && ds.Tables[TableName].Rows.Count >= 1)
            {
                // Only the first row is inserted; any further rows in the table are ignored.
                DataRow dr = ds.Tables[TableName].Rows[0];
              
                    // The affected-row count from ExecuteSql is discarded, so the caller gets no
                    // success signal from this method.
                    DbHelper.ExecuteSql(AddQuery(dr));
                
            }
		}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public static void AddByProc(DataSet ds)
        {
            // Same guard as Add: a null DataSet or empty table is a no-op, and a missing table
            // name throws.
            if (ds != null && ds.Tables[TableName].Rows.Count >= 1)
            {
                DataRow dr = ds.Tables[TableName].Rows[0];

                // Runs the stored-procedure insert for the first row only, and ignores the
                // returned row count.
                DbHelper.ExecuteSql(AddByProcQuery(dr));

            }
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public static string AddQuery(DataRow dr)
        {
            
            StringBuilder strSql = new StringBuilder();
            // Builds a single-row INSERT using an explicit column list. The values in the next
            // part must appear in exactly the same order as this list.
            strSql.Append("insert into " + TableName + "(");
            // The bracketed names must match both the database columns and the DataRow's column
            // names. Each name is also read from dr below, and a name absent from the row's table
            // makes the indexer throw.
            strSql.Append(
                        "[BK_NO],[BK_TYPE],[BK_Date],[BK_WB_NO],[BK_Old_WB_NO],[BK_BusinessType],[BK_OptSel],[BK_BillCustCode],[BK_BillCustName],[BK_PAYMENT],[BK_ACCT_COMPANY],[BK_RP_NO],[BK_PriceType],[BK_RTCODE_F],[BK_RTNAME_F],[BK_RTCODE_S],[BK_RTNAME_S],[BK_CHGUNIT_F],[BK_CHGQTY_F],[BK_CHGUNIT_S],[BK_CHGQTY_S],[BK_BROKER_SEL],[BK_BROKER_CutDateTime],[BK_BeginCity_Name],[BK_PickAllFlag],[BK_DeliAllFlag],[BK_Pick_Flag],[BK_Pick_Cust_Flag],[BK_INSTOCK_CODE],[BK_PickDateTime],[BK_ShipperCode],[BK_ShipperName],[BK_ShipperPerson],[BK_ShipperTel],[BK_PickAddrInfo],[BK_PickOptInfo],[BK_EndCity_Name],[BK_ConsigneeCode],[BK_ConsigneeName],[BK_Deli_Flag],[BK_Deli_Cust_Flag],[BK_DeliDateTime],[BK_ConsigneePerson],[BK_ConsigneeTel],[BK_DeliAddrInfo],[BK_DeliOptInfo],[BK_Insurance_Flag],[BK_InvNo_List],[BK_SUM_ITM_NAME],[BK_TOT_PCS],[BK_TOT_PLT],[BK_TOT_CTN],[BK_TOT_QTY],[BK_TOT_QTY_UNIT],[BK_ToT_VOL],[BK_ToT_NT],[BK_ToT_WT],[BK_VOL_XISHU],[BK_ToT_VOL_WT],[BK_ToT_CHG_WT],[BK_ToT_Value],[BK_Value_Ccy],[BK_Sales],[BK_Rmk],[BK_WB_FLAG],[BK_STATUS],[Recorder],[RecordDate],[Modifier],[ModifyDate]");
            // Separates the column list from the VALUES tuple.
            strSql.Append(") values (");
            // Each value is laid out to match its column's type. Text and date columns are wrapped
            // in quotes and passed through SqlValue. Numeric columns such as the quantities,
            // totals and value are left unquoted and passed through SqlNumber, so they can become
            // NULL. The quote characters at each join belong to the neighbouring value. When
            // editing, a quoted/unquoted switch must change the quotes on both sides.
            strSql.Append(
              "'" + SqlValue(dr["BK_NO"])
  + "','" + SqlValue(dr["BK_TYPE"])
  + "','" + SqlValue(dr["BK_Date"])
  + "','" + SqlValue(dr["BK_WB_NO"])
  + "','" + SqlValue(dr["BK_Old_WB_NO"])
  + "','" + SqlValue(dr["BK_BusinessType"])
  + "','" + SqlValue(dr["BK_OptSel"])
  + "','" + SqlValue(dr["BK_BillCustCode"])
  + "','" + SqlValue(dr["BK_BillCustName"])
  + "','" + SqlValue(dr["BK_PAYMENT"])
  + "','" + SqlValue(dr["BK_ACCT_COMPANY"])
  + "','" + SqlValue(dr["BK_RP_NO"])
  + "','" + SqlValue(dr["BK_PriceType"])
  + "','" + SqlValue(dr["BK_RTCODE_F"])
  + "','" + SqlValue(dr["BK_RTNAME_F"])
  + "','" + SqlValue(dr["BK_RTCODE_S"])
  + "','" + SqlValue(dr["BK_RTNAME_S"])
  + "','" + SqlValue(dr["BK_CHGUNIT_F"])
  + "'," + SqlNumber(dr["BK_CHGQTY_F"])
  + ",'" + SqlValue(dr["BK_CHGUNIT_S"])
  + "'," + SqlNumber(dr["BK_CHGQTY_S"])
  + ",'" + SqlValue(dr["BK_BROKER_SEL"])
  + "','" + SqlValue(dr["BK_BROKER_CutDateTime"])
  + "','" + SqlValue(dr["BK_BeginCity_Name"])
  + "','" + SqlValue(dr["BK_PickAllFlag"])
  + "','" + SqlValue(dr["BK_DeliAllFlag"])
  + "','" + SqlValue(dr["BK_Pick_Flag"])
  + "','" + SqlValue(dr["BK_Pick_Cust_Flag"])
  + "','" + SqlValue(dr["BK_INSTOCK_CODE"])
  + "','" + SqlValue(dr["BK_PickDateTime"])
  + "','" + SqlValue(dr["BK_ShipperCode"])
  + "','" + SqlValue(dr["BK_ShipperName"])
  + "','" + SqlValue(dr["BK_ShipperPerson"])
  + "','" + SqlValue(dr["BK_ShipperTel"])
  + "','" + SqlValue(dr["BK_PickAddrInfo"])
  + "','" + SqlValue(dr["BK_PickOptInfo"])
  + "','" + SqlValue(dr["BK_EndCity_Name"])
  + "','" + SqlValue(dr["BK_ConsigneeCode"])
  + "','" + SqlValue(dr["BK_ConsigneeName"])
  + "','" + SqlValue(dr["BK_Deli_Flag"])
  + "','" + SqlValue(dr["BK_Deli_Cust_Flag"])
  + "','" + SqlValue(dr["BK_DeliDateTime"])
  + "','" + SqlValue(dr["BK_ConsigneePerson"])
  + "','" + SqlValue(dr["BK_ConsigneeTel"])
  + "','" + SqlValue(dr["BK_DeliAddrInfo"])
  + "','" + SqlValue(dr["BK_DeliOptInfo"])
  + "','" + SqlValue(dr["BK_Insurance_Flag"])
  + "','" + SqlValue(dr["BK_InvNo_List"])
  + "','" + SqlValue(dr["BK_SUM_ITM_NAME"])
  + "'," + SqlNumber(dr["BK_TOT_PCS"])
  + "," + SqlNumber(dr["BK_TOT_PLT"])
  + "," + SqlNumber(dr["BK_TOT_CTN"])
  + "," + SqlNumber(dr["BK_TOT_QTY"])
  + ",'" + SqlValue(dr["BK_TOT_QTY_UNIT"])
  + "'," + SqlNumber(dr["BK_ToT_VOL"])
  + "," + SqlNumber(dr["BK_ToT_NT"])
  + "," + SqlNumber(dr["BK_ToT_WT"])
  + "," + SqlNumber(dr["BK_VOL_XISHU"])
  + "," + SqlNumber(dr["BK_ToT_VOL_WT"])
  + "," + SqlNumber(dr["BK_ToT_CHG_WT"])
  + "," + SqlNumber(dr["BK_ToT_Value"])
  + ",'" + SqlValue(dr["BK_Value_Ccy"])
  + "','" + SqlValue(dr["BK_Sales"])
  + "','" + SqlValue(dr["BK_Rmk"])
  + "','" + SqlValue(dr["BK_WB_FLAG"])
  + "','" + SqlValue(dr["BK_STATUS"])
  + "','" + SqlValue(dr["Recorder"])
  + "','" + SqlValue(dr["RecordDate"])
  + "','" + SqlValue(dr["Modifier"])
  + "','" + SqlValue(dr["ModifyDate"])
  + "'" );
            // Closes the VALUES tuple opened above.
            strSql.Append(") ");
            // Returns the text without executing it; Add is the caller that runs it.
            return strSql.ToString();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public static string AddByProcQuery(DataRow dr)
        {

            // Builds an EXEC call with named parameters for the insert procedure.
            StringBuilder strSql = new StringBuilder();
            // With TableName as it is, the call becomes EXEC dbo.P_TB_CustBookingInfo_ADD. The
            // procedure must exist under exactly that name.
            strSql.Append("EXEC dbo.P_" + TableName + "_ADD");
            // Parameters are passed by name, so their order here does not matter to SQL Server.
            // Each @name must match a parameter the procedure declares, though. The quoting
            // follows the same rules as AddQuery: SqlValue for quoted text and SqlNumber for bare
            // numbers. The last parameter has no trailing comma.
            strSql.Append(
                " @BK_NO =" + "'" + SqlValue(dr["BK_NO"]) + "',"
  + " @BK_TYPE =" + "'" + SqlValue(dr["BK_TYPE"]) + "',"
  + " @BK_Date =" + "'" + SqlValue(dr["BK_Date"]) + "',"
  + " @BK_WB_NO =" + "'" + SqlValue(dr["BK_WB_NO"]) + "',"
  + " @BK_Old_WB_NO =" + "'" + SqlValue(dr["BK_Old_WB_NO"]) + "',"
  + " @BK_BusinessType =" + "'" + SqlValue(dr["BK_BusinessType"]) + "',"
  + " @BK_OptSel =" + "'" + SqlValue(dr["BK_OptSel"]) + "',"
  + " @BK_BillCustCode =" + "'" + SqlValue(dr["BK_BillCustCode"]) + "',"
  + " @BK_BillCustName =" + "'" + SqlValue(dr["BK_BillCustName"]) + "',"
  + " @BK_PAYMENT =" + "'" + SqlValue(dr["BK_PAYMENT"]) + "',"
  + " @BK_ACCT_COMPANY =" + "'" + SqlValue(dr["BK_ACCT_COMPANY"]) + "',"
  + " @BK_RP_NO =" + "'" + SqlValue(dr["BK_RP_NO"]) + "',"
  + " @BK_PriceType =" + "'" + SqlValue(dr["BK_PriceType"]) + "',"
  + " @BK_RTCODE_F =" + "'" + SqlValue(dr["BK_RTCODE_F"]) + "',"
  + " @BK_RTNAME_F =" + "'" + SqlValue(dr["BK_RTNAME_F"]) + "',"
  + " @BK_RTCODE_S =" + "'" + SqlValue(dr["BK_RTCODE_S"]) + "',"
  + " @BK_RTNAME_S =" + "'" + SqlValue(dr["BK_RTNAME_S"]) + "',"
  + " @BK_CHGUNIT_F =" + "'" + SqlValue(dr["BK_CHGUNIT_F"]) + "',"
  + " @BK_CHGQTY_F =" + SqlNumber(dr["BK_CHGQTY_F"]) + ","
  + " @BK_CHGUNIT_S =" + "'" + SqlValue(dr["BK_CHGUNIT_S"]) + "',"
  + " @BK_CHGQTY_S =" + SqlNumber(dr["BK_CHGQTY_S"]) + ","
  + " @BK_BROKER_SEL =" + "'" + SqlValue(dr["BK_BROKER_SEL"]) + "',"
  + " @BK_BROKER_CutDateTime =" + "'" + SqlValue(dr["BK_BROKER_CutDateTime"]) + "',"
  + " @BK_BeginCity_Name =" + "'" + SqlValue(dr["BK_BeginCity_Name"]) + "',"
  + " @BK_PickAllFlag =" + "'" + SqlValue(dr["BK_PickAllFlag"]) + "',"
  + " @BK_DeliAllFlag =" + "'" + SqlValue(dr["BK_DeliAllFlag"]) + "',"
  + " @BK_Pick_Flag =" + "'" + SqlValue(dr["BK_Pick_Flag"]) + "',"
  + " @BK_Pick_Cust_Flag =" + "'" + SqlValue(dr["BK_Pick_Cust_Flag"]) + "',"
  + " @BK_INSTOCK_CODE =" + "'" + SqlValue(dr["BK_INSTOCK_CODE"]) + "',"
  + " @BK_PickDateTime =" + "'" + SqlValue(dr["BK_PickDateTime"]) + "',"
  + " @BK_ShipperCode =" + "'" + SqlValue(dr["BK_ShipperCode"]) + "',"
  + " @BK_ShipperName =" + "'" + SqlValue(dr["BK_ShipperName"]) + "',"
  + " @BK_ShipperPerson =" + "'" + SqlValue(dr["BK_ShipperPerson"]) + "',"
  + " @BK_ShipperTel =" + "'" + SqlValue(dr["BK_ShipperTel"]) + "',"
  + " @BK_PickAddrInfo =" + "'" + SqlValue(dr["BK_PickAddrInfo"]) + "',"
  + " @BK_PickOptInfo =" + "'" + SqlValue(dr["BK_PickOptInfo"]) + "',"
  + " @BK_EndCity_Name =" + "'" + SqlValue(dr["BK_EndCity_Name"]) + "',"
  + " @BK_ConsigneeCode =" + "'" + SqlValue(dr["BK_ConsigneeCode"]) + "',"
  + " @BK_ConsigneeName =" + "'" + SqlValue(dr["BK_ConsigneeName"]) + "',"
  + " @BK_Deli_Flag =" + "'" + SqlValue(dr["BK_Deli_Flag"]) + "',"
  + " @BK_Deli_Cust_Flag =" + "'" + SqlValue(dr["BK_Deli_Cust_Flag"]) + "',"
  + " @BK_DeliDateTime =" + "'" + SqlValue(dr["BK_DeliDateTime"]) + "',"
  + " @BK_ConsigneePerson =" + "'" + SqlValue(dr["BK_ConsigneePerson"]) + "',"
  + " @BK_ConsigneeTel =" + "'" + SqlValue(dr["BK_ConsigneeTel"]) + "',"
  + " @BK_DeliAddrInfo =" + "'" + SqlValue(dr["BK_DeliAddrInfo"]) + "',"
  + " @BK_DeliOptInfo =" + "'" + SqlValue(dr["BK_DeliOptInfo"]) + "',"
  + " @BK_Insurance_Flag =" + "'" + SqlValue(dr["BK_Insurance_Flag"]) + "',"
  + " @BK_InvNo_List =" + "'" + SqlValue(dr["BK_InvNo_List"]) + "',"
  + " @BK_SUM_ITM_NAME =" + "'" + SqlValue(dr["BK_SUM_ITM_NAME"]) + "',"
  + " @BK_TOT_PCS =" + SqlNumber(dr["BK_TOT_PCS"]) + ","
  + " @BK_TOT_PLT =" + SqlNumber(dr["BK_TOT_PLT"]) + ","
  + " @BK_TOT_CTN =" + SqlNumber(dr["BK_TOT_CTN"]) + ","
  + " @BK_TOT_QTY =" + SqlNumber(dr["BK_TOT_QTY"]) + ","
  + " @BK_TOT_QTY_UNIT =" + "'" + SqlValue(dr["BK_TOT_QTY_UNIT"]) + "',"
  + " @BK_ToT_VOL =" + SqlNumber(dr["BK_ToT_VOL"]) + ","
  + " @BK_ToT_NT =" + SqlNumber(dr["BK_ToT_NT"]) + ","
  + " @BK_ToT_WT =" + SqlNumber(dr["BK_ToT_WT"]) + ","
  + " @BK_VOL_XISHU =" + SqlNumber(dr["BK_VOL_XISHU"]) + ","
  + " @BK_ToT_VOL_WT =" + SqlNumber(dr["BK_ToT_VOL_WT"]) + ","
  + " @BK_ToT_CHG_WT =" + SqlNumber(dr["BK_ToT_CHG_WT"]) + ","
  + " @BK_ToT_Value =" + SqlNumber(dr["BK_ToT_Value"]) + ","
  + " @BK_Value_Ccy =" + "'" + SqlValue(dr["BK_Value_Ccy"]) + "',"
  + " @BK_Sales =" + "'" + SqlValue(dr["BK_Sales"]) + "',"
  + " @BK_Rmk =" + "'" + SqlValue(dr["BK_Rmk"]) + "',"
  + " @BK_WB_FLAG =" + "'" + SqlValue(dr["BK_WB_FLAG"]) + "',"
  + " @BK_STATUS =" + "'" + SqlValue(dr["BK_STATUS"]) + "',"
  + " @Recorder =" + "'" + SqlValue(dr["Recorder"]) + "',"
  + " @RecordDate =" + "'" + SqlValue(dr["RecordDate"]) + "',"
  + " @Modifier =" + "'" + SqlValue(dr["Modifier"]) + "',"
  + " @ModifyDate =" + "'" + SqlValue(dr["ModifyDate"]) + "'"
 );
       
            // Only the text is returned; AddByProc runs it.
            return strSql.ToString();
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static bool Update(DataSet ds)
		{
			// A null DataSet or an empty table returns false without touching the database. A
			// missing table name throws, because the indexer returns null.
			if (ds != null && ds.Tables[TableName].Rows.Count >= 1)
			{
			    // Only the first row is used, as in Add.
			    DataRow dr= ds.Tables[TableName].Rows[0];
                // The UPDATE is keyed on BK_NO from this row. When no stored row has that key,
                // ExecuteSql reports zero rows and the method returns false.
                int rows = DbHelper.ExecuteSql(UpdateQuery(dr));
                // Any positive affected-row count counts as success.
                if (rows > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
            // This is reached only when there was no DataSet or no row to update.
            return false;
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static bool UpdateByProc(DataSet ds)
        {
            // Same guard and first-row rule as Update, but it runs the stored procedure instead.
            if (ds != null && ds.Tables[TableName].Rows.Count >= 1)
            {
                DataRow dr = ds.Tables[TableName].Rows[0];
                // The result depends on the count DbHelper.ExecuteSql returns for the procedure
                // call. If the procedure suppresses row counts, that count may not reflect the
                // update.
                int rows = DbHelper.ExecuteSql(UpdateByProcQuery(dr));
                if (rows > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static string UpdateQuery(DataRow dr)
		{
			// Builds an UPDATE that rewrites every column of the row, not just the changed ones.
			StringBuilder strSql=new StringBuilder();
			// The SET list follows directly after this prefix.
			strSql.Append("update "+TableName+" set ");
            // BK_NO is also assigned, but it gets the same value the WHERE clause matches on. So
            // the key cannot be changed through this statement. Quoting follows the AddQuery
            // rules, with SqlNumber fields unquoted so they can be set to NULL.
            strSql.Append(
            " [BK_NO] ="+"'"+ SqlValue(dr["BK_NO"])+"',"      
  + " [BK_TYPE] ="+"'"+ SqlValue(dr["BK_TYPE"])+"',"      
  + " [BK_Date] ="+"'"+ SqlValue(dr["BK_Date"])+"',"      
  + " [BK_WB_NO] ="+"'"+ SqlValue(dr["BK_WB_NO"])+"',"      
  + " [BK_Old_WB_NO] ="+"'"+ SqlValue(dr["BK_Old_WB_NO"])+"',"      
  + " [BK_BusinessType] ="+"'"+ SqlValue(dr["BK_BusinessType"])+"',"      
  + " [BK_OptSel] ="+"'"+ SqlValue(dr["BK_OptSel"])+"',"      
  + " [BK_BillCustCode] ="+"'"+ SqlValue(dr["BK_BillCustCode"])+"',"      
  + " [BK_BillCustName] ="+"'"+ SqlValue(dr["BK_BillCustName"])+"',"      
  + " [BK_PAYMENT] ="+"'"+ SqlValue(dr["BK_PAYMENT"])+"',"      
  + " [BK_ACCT_COMPANY] ="+"'"+ SqlValue(dr["BK_ACCT_COMPANY"])+"',"      
  + " [BK_RP_NO] ="+"'"+ SqlValue(dr["BK_RP_NO"])+"',"      
  + " [BK_PriceType] ="+"'"+ SqlValue(dr["BK_PriceType"])+"',"      
  + " [BK_RTCODE_F] ="+"'"+ SqlValue(dr["BK_RTCODE_F"])+"',"      
  + " [BK_RTNAME_F] ="+"'"+ SqlValue(dr["BK_RTNAME_F"])+"',"      
  + " [BK_RTCODE_S] ="+"'"+ SqlValue(dr["BK_RTCODE_S"])+"',"      
  + " [BK_RTNAME_S] ="+"'"+ SqlValue(dr["BK_RTNAME_S"])+"',"      
  + " [BK_CHGUNIT_F] ="+"'"+ SqlValue(dr["BK_CHGUNIT_F"])+"',"      
  + " [BK_CHGQTY_F] ="+   SqlNumber(dr["BK_CHGQTY_F"])+","      
  + " [BK_CHGUNIT_S] ="+"'"+ SqlValue(dr["BK_CHGUNIT_S"])+"',"      
  + " [BK_CHGQTY_S] ="+   SqlNumber(dr["BK_CHGQTY_S"])+","      
  + " [BK_BROKER_SEL] ="+"'"+ SqlValue(dr["BK_BROKER_SEL"])+"',"      
  + " [BK_BROKER_CutDateTime] ="+"'"+ SqlValue(dr["BK_BROKER_CutDateTime"])+"',"      
  + " [BK_BeginCity_Name] ="+"'"+ SqlValue(dr["BK_BeginCity_Name"])+"',"      
  + " [BK_PickAllFlag] ="+"'"+ SqlValue(dr["BK_PickAllFlag"])+"',"      
  + " [BK_DeliAllFlag] ="+"'"+ SqlValue(dr["BK_DeliAllFlag"])+"',"      
  + " [BK_Pick_Flag] ="+"'"+ SqlValue(dr["BK_Pick_Flag"])+"',"      
  + " [BK_Pick_Cust_Flag] ="+"'"+ SqlValue(dr["BK_Pick_Cust_Flag"])+"',"      
  + " [BK_INSTOCK_CODE] ="+"'"+ SqlValue(dr["BK_INSTOCK_CODE"])+"',"      
  + " [BK_PickDateTime] ="+"'"+ SqlValue(dr["BK_PickDateTime"])+"',"      
  + " [BK_ShipperCode] ="+"'"+ SqlValue(dr["BK_ShipperCode"])+"',"      
  + " [BK_ShipperName] ="+"'"+ SqlValue(dr["BK_ShipperName"])+"',"      
  + " [BK_ShipperPerson] ="+"'"+ SqlValue(dr["BK_ShipperPerson"])+"',"      
  + " [BK_ShipperTel] ="+"'"+ SqlValue(dr["BK_ShipperTel"])+"',"      
  + " [BK_PickAddrInfo] ="+"'"+ SqlValue(dr["BK_PickAddrInfo"])+"',"      
  + " [BK_PickOptInfo] ="+"'"+ SqlValue(dr["BK_PickOptInfo"])+"',"      
  + " [BK_EndCity_Name] ="+"'"+ SqlValue(dr["BK_EndCity_Name"])+"',"      
  + " [BK_ConsigneeCode] ="+"'"+ SqlValue(dr["BK_ConsigneeCode"])+"',"      
  + " [BK_ConsigneeName] ="+"'"+ SqlValue(dr["BK_ConsigneeName"])+"',"      
  + " [BK_Deli_Flag] ="+"'"+ SqlValue(dr["BK_Deli_Flag"])+"',"      
  + " [BK_Deli_Cust_Flag] ="+"'"+ SqlValue(dr["BK_Deli_Cust_Flag"])+"',"      
  + " [BK_DeliDateTime] ="+"'"+ SqlValue(dr["BK_DeliDateTime"])+"',"      
  + " [BK_ConsigneePerson] ="+"'"+ SqlValue(dr["BK_ConsigneePerson"])+"',"      
  + " [BK_ConsigneeTel] ="+"'"+ SqlValue(dr["BK_ConsigneeTel"])+"',"      
  + " [BK_DeliAddrInfo] ="+"'"+ SqlValue(dr["BK_DeliAddrInfo"])+"',"      
  + " [BK_DeliOptInfo] ="+"'"+ SqlValue(dr["BK_DeliOptInfo"])+"',"      
  + " [BK_Insurance_Flag] ="+"'"+ SqlValue(dr["BK_Insurance_Flag"])+"',"      
  + " [BK_InvNo_List] ="+"'"+ SqlValue(dr["BK_InvNo_List"])+"',"      
  + " [BK_SUM_ITM_NAME] ="+"'"+ SqlValue(dr["BK_SUM_ITM_NAME"])+"',"      
  + " [BK_TOT_PCS] ="+   SqlNumber(dr["BK_TOT_PCS"])+","      
  + " [BK_TOT_PLT] ="+   SqlNumber(dr["BK_TOT_PLT"])+","      
  + " [BK_TOT_CTN] ="+   SqlNumber(dr["BK_TOT_CTN"])+","      
  + " [BK_TOT_QTY] ="+   SqlNumber(dr["BK_TOT_QTY"])+","      
  + " [BK_TOT_QTY_UNIT] ="+"'"+ SqlValue(dr["BK_TOT_QTY_UNIT"])+"',"      
  + " [BK_ToT_VOL] ="+   SqlNumber(dr["BK_ToT_VOL"])+","      
  + " [BK_ToT_NT] ="+   SqlNumber(dr["BK_ToT_NT"])+","      
  + " [BK_ToT_WT] ="+   SqlNumber(dr["BK_ToT_WT"])+","      
  + " [BK_VOL_XISHU] ="+   SqlNumber(dr["BK_VOL_XISHU"])+","      
  + " [BK_ToT_VOL_WT] ="+   SqlNumber(dr["BK_ToT_VOL_WT"])+","      
  + " [BK_ToT_CHG_WT] ="+   SqlNumber(dr["BK_ToT_CHG_WT"])+","      
  + " [BK_ToT_Value] ="+   SqlNumber(dr["BK_ToT_Value"])+","      
  + " [BK_Value_Ccy] ="+"'"+ SqlValue(dr["BK_Value_Ccy"])+"',"      
  + " [BK_Sales] ="+"'"+ SqlValue(dr["BK_Sales"])+"',"      
  + " [BK_Rmk] ="+"'"+ SqlValue(dr["BK_Rmk"])+"',"      
  + " [BK_WB_FLAG] ="+"'"+ SqlValue(dr["BK_WB_FLAG"])+"',"      
  + " [BK_STATUS] ="+"'"+ SqlValue(dr["BK_STATUS"])+"',"      
  + " [Recorder] ="+"'"+ SqlValue(dr["Recorder"])+"',"      
  + " [RecordDate] ="+"'"+ SqlValue(dr["RecordDate"])+"',"      
  + " [Modifier] ="+"'"+ SqlValue(dr["Modifier"])+"',"      
  + " [ModifyDate] ="+"'"+ SqlValue(dr["ModifyDate"])+"'"      
             );
          // Limits the update to the row whose BK_NO equals the row's current BK_NO value. Without
          // this clause every row in the table would be overwritten.
          strSql.Append(string.Format(" where BK_NO='{0}'", SqlValue(dr["BK_NO"])));

            return strSql.ToString();
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static string UpdateByProcQuery(DataRow dr)
        {
            StringBuilder strSql = new StringBuilder();
            // Targets the procedure named EXEC dbo.P_TB_CustBookingInfo_Update, which must take
            // the named parameters below.
            strSql.Append("EXEC dbo.P_" + TableName + "_Update");

           // The parameter list mirrors AddByProcQuery, with the same names and quoting. The
           // procedure receives BK_NO among the other values and is responsible for locating the
           // row itself.
           strSql.Append(
            " @BK_NO =" + "'" + SqlValue(dr["BK_NO"]) + "',"
  + " @BK_TYPE =" + "'" + SqlValue(dr["BK_TYPE"]) + "',"
  + " @BK_Date =" + "'" + SqlValue(dr["BK_Date"]) + "',"
  + " @BK_WB_NO =" + "'" + SqlValue(dr["BK_WB_NO"]) + "',"
  + " @BK_Old_WB_NO =" + "'" + SqlValue(dr["BK_Old_WB_NO"]) + "',"
  + " @BK_BusinessType =" + "'" + SqlValue(dr["BK_BusinessType"]) + "',"
  + " @BK_OptSel =" + "'" + SqlValue(dr["BK_OptSel"]) + "',"
  + " @BK_BillCustCode =" + "'" + SqlValue(dr["BK_BillCustCode"]) + "',"
  + " @BK_BillCustName =" + "'" + SqlValue(dr["BK_BillCustName"]) + "',"
  + " @BK_PAYMENT =" + "'" + SqlValue(dr["BK_PAYMENT"]) + "',"
  + " @BK_ACCT_COMPANY =" + "'" + SqlValue(dr["BK_ACCT_COMPANY"]) + "',"
  + " @BK_RP_NO =" + "'" + SqlValue(dr["BK_RP_NO"]) + "',"
  + " @BK_PriceType =" + "'" + SqlValue(dr["BK_PriceType"]) + "',"
  + " @BK_RTCODE_F =" + "'" + SqlValue(dr["BK_RTCODE_F"]) + "',"
  + " @BK_RTNAME_F =" + "'" + SqlValue(dr["BK_RTNAME_F"]) + "',"
  + " @BK_RTCODE_S =" + "'" + SqlValue(dr["BK_RTCODE_S"]) + "',"
  + " @BK_RTNAME_S =" + "'" + SqlValue(dr["BK_RTNAME_S"]) + "',"
  + " @BK_CHGUNIT_F =" + "'" + SqlValue(dr["BK_CHGUNIT_F"]) + "',"
  + " @BK_CHGQTY_F =" + SqlNumber(dr["BK_CHGQTY_F"]) + ","
  + " @BK_CHGUNIT_S =" + "'" + SqlValue(dr["BK_CHGUNIT_S"]) + "',"
  + " @BK_CHGQTY_S =" + SqlNumber(dr["BK_CHGQTY_S"]) + ","
  + " @BK_BROKER_SEL =" + "'" + SqlValue(dr["BK_BROKER_SEL"]) + "',"
  + " @BK_BROKER_CutDateTime =" + "'" + SqlValue(dr["BK_BROKER_CutDateTime"]) + "',"
  + " @BK_BeginCity_Name =" + "'" + SqlValue(dr["BK_BeginCity_Name"]) + "',"
  + " @BK_PickAllFlag =" + "'" + SqlValue(dr["BK_PickAllFlag"]) + "',"
  + " @BK_DeliAllFlag =" + "'" + SqlValue(dr["BK_DeliAllFlag"]) + "',"
  + " @BK_Pick_Flag =" + "'" + SqlValue(dr["BK_Pick_Flag"]) + "',"
  + " @BK_Pick_Cust_Flag =" + "'" + SqlValue(dr["BK_Pick_Cust_Flag"]) + "',"
  + " @BK_INSTOCK_CODE =" + "'" + SqlValue(dr["BK_INSTOCK_CODE"]) + "',"
  + " @BK_PickDateTime =" + "'" + SqlValue(dr["BK_PickDateTime"]) + "',"
  + " @BK_ShipperCode =" + "'" + SqlValue(dr["BK_ShipperCode"]) + "',"
  + " @BK_ShipperName =" + "'" + SqlValue(dr["BK_ShipperName"]) + "',"
  + " @BK_ShipperPerson =" + "'" + SqlValue(dr["BK_ShipperPerson"]) + "',"
  + " @BK_ShipperTel =" + "'" + SqlValue(dr["BK_ShipperTel"]) + "',"
  + " @BK_PickAddrInfo =" + "'" + SqlValue(dr["BK_PickAddrInfo"]) + "',"
  + " @BK_PickOptInfo =" + "'" + SqlValue(dr["BK_PickOptInfo"]) + "',"
  + " @BK_EndCity_Name =" + "'" + SqlValue(dr["BK_EndCity_Name"]) + "',"
  + " @BK_ConsigneeCode =" + "'" + SqlValue(dr["BK_ConsigneeCode"]) + "',"
  + " @BK_ConsigneeName =" + "'" + SqlValue(dr["BK_ConsigneeName"]) + "',"
  + " @BK_Deli_Flag =" + "'" + SqlValue(dr["BK_Deli_Flag"]) + "',"
  + " @BK_Deli_Cust_Flag =" + "'" + SqlValue(dr["BK_Deli_Cust_Flag"]) + "',"
  + " @BK_DeliDateTime =" + "'" + SqlValue(dr["BK_DeliDateTime"]) + "',"
  + " @BK_ConsigneePerson =" + "'" + SqlValue(dr["BK_ConsigneePerson"]) + "',"
  + " @BK_ConsigneeTel =" + "'" + SqlValue(dr["BK_ConsigneeTel"]) + "',"
  + " @BK_DeliAddrInfo =" + "'" + SqlValue(dr["BK_DeliAddrInfo"]) + "',"
  + " @BK_DeliOptInfo =" + "'" + SqlValue(dr["BK_DeliOptInfo"]) + "',"
  + " @BK_Insurance_Flag =" + "'" + SqlValue(dr["BK_Insurance_Flag"]) + "',"
  + " @BK_InvNo_List =" + "'" + SqlValue(dr["BK_InvNo_List"]) + "',"
  + " @BK_SUM_ITM_NAME =" + "'" + SqlValue(dr["BK_SUM_ITM_NAME"]) + "',"
  + " @BK_TOT_PCS =" + SqlNumber(dr["BK_TOT_PCS"]) + ","
  + " @BK_TOT_PLT =" + SqlNumber(dr["BK_TOT_PLT"]) + ","
  + " @BK_TOT_CTN =" + SqlNumber(dr["BK_TOT_CTN"]) + ","
  + " @BK_TOT_QTY =" + SqlNumber(dr["BK_TOT_QTY"]) + ","
  + " @BK_TOT_QTY_UNIT =" + "'" + SqlValue(dr["BK_TOT_QTY_UNIT"]) + "',"
  + " @BK_ToT_VOL =" + SqlNumber(dr["BK_ToT_VOL"]) + ","
  + " @BK_ToT_NT =" + SqlNumber(dr["BK_ToT_NT"]) + ","
  + " @BK_ToT_WT =" + SqlNumber(dr["BK_ToT_WT"]) + ","
  + " @BK_VOL_XISHU =" + SqlNumber(dr["BK_VOL_XISHU"]) + ","
  + " @BK_ToT_VOL_WT =" + SqlNumber(dr["BK_ToT_VOL_WT"]) + ","
  + " @BK_ToT_CHG_WT =" + SqlNumber(dr["BK_ToT_CHG_WT"]) + ","
  + " @BK_ToT_Value =" + SqlNumber(dr["BK_ToT_Value"]) + ","
  + " @BK_Value_Ccy =" + "'" + SqlValue(dr["BK_Value_Ccy"]) + "',"
  + " @BK_Sales =" + "'" + SqlValue(dr["BK_Sales"]) + "',"
  + " @BK_Rmk =" + "'" + SqlValue(dr["BK_Rmk"]) + "',"
  + " @BK_WB_FLAG =" + "'" + SqlValue(dr["BK_WB_FLAG"]) + "',"
  + " @BK_STATUS =" + "'" + SqlValue(dr["BK_STATUS"]) + "',"
  + " @Recorder =" + "'" + SqlValue(dr["Recorder"]) + "',"
  + " @RecordDate =" + "'" + SqlValue(dr["RecordDate"]) + "',"
  + " @Modifier =" + "'" + SqlValue(dr["Modifier"]) + "',"
  + " @ModifyDate =" + "'" + SqlValue(dr["ModifyDate"]) + "'"
 
            );

            // Only the text is returned; UpdateByProc runs it.
            return strSql.ToString();
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static bool Delete(string BK_NO)
		{
			
			// Deletes by key and reports true only when at least one row was removed. An unknown
			// key yields false.
			int rows=DbHelper.ExecuteSql(DeleteQuery(BK_NO));
			if (rows > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static bool DeleteByProc(string Unit_Code)
        {

            // The argument is passed on as the @BK_NO value of the delete procedure.
            int rows = DbHelper.ExecuteSql(DeleteByProcQuery(Unit_Code));
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
		/// <summary>
		/// Builds a key-based DELETE without running it; Delete executes it.
		/// </summary>
		public static string DeleteQuery(string BK_NO)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from "+TableName);
			// The escaped key is quoted, so it is matched as text. Without this WHERE clause the
			// statement would empty the table.
			strSql.Append(string.Format(" where BK_NO='{0}'" ,SqlValue(BK_NO)) );
			return strSql.ToString();
		}
        /// <summary>
        /// Builds the stored-procedure delete call; DeleteByProc executes it.
        /// </summary>
        public static string DeleteByProcQuery(string BK_NO)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("EXEC dbo.P_" + TableName + "_Delete");
            // Only the key is passed, as the named parameter @BK_NO.
            strSql.Append(string.Format(" @BK_NO='{0}'", SqlValue(BK_NO)));
            return strSql.ToString();
        }
		/// <summary>
		/// 查询所有数据
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			// Selects every column, and optionally filters the rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM "+TableName );
			// strWhere must not be null, because Trim is called on it. An empty or whitespace-only
			// filter returns the whole table.
			if(strWhere.Trim()!="")
			{
				// strWhere is inserted as raw SQL after the WHERE keyword, so it must be a
				// complete condition such as BK_STATUS='A'.
				strSql.Append(" where "+strWhere);
			}
			// The result comes back as a DataSet whose table is named TableName. This matches the
			// name Add and Update expect when the same DataSet is sent back.
			return DbHelper.Query(strSql.ToString(),TableName);
		}

        /// <summary>
        /// 查询所有数据
        /// </summary>
        public static string GetListQuery(string strWhere)
        {
            // Same text as GetList builds, returned without executing it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM " + TableName);
            // As in GetList, a null strWhere throws, and blank text means no filter.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
           
            // The caller decides how to run this SELECT.
            return strSql.ToString();
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public static DataSet GetListByPage(string strWhere,string orderby,int pageNum,int rowCounts,string selectColumns)
		{
			
            // Runs the paged query and names the result table TableName.
            return DbHelper.Query(GetListByPageQuery(strWhere, orderby, pageNum, rowCounts, selectColumns), TableName);
		}
        /// <summary>
        /// 分页语型
        /// </summary>
		public static string GetListByPageQuery(string strWhere, string orderby, int pageNum, int rowCounts, string selectColumns)
		{
			// Both bounds stay 0 unless the page number and page size are both positive.
			int nStart = 0;
			int nEnd = 0;
			// With pageNum or rowCounts at zero or below, the final filter becomes between 0 and
			// 0. Since ROW_NUMBER starts at 1, no rows are returned.
			if ((pageNum > 0) && (rowCounts > 0))
			{
				// Page bounds are 1-based and inclusive. For pageNum 3 and rowCounts 20, nStart =
				// (3-1)*20+1 = 41 and nEnd = 3*20 = 60.
				nStart = ((pageNum - 1) * rowCounts) + 1;
				nEnd = pageNum * rowCounts;
			}
			// An empty or null column list selects all columns of the inner row set, including the
			// computed Row column.
			if (string.IsNullOrEmpty(selectColumns))
                selectColumns = "*";

            StringBuilder sqlwhere = new StringBuilder();
            // The outer SELECT picks columns from the numbered inner set TT. Names in
            // selectColumns must therefore be columns of the table or Row.
            sqlwhere.Append("SELECT " + selectColumns + " FROM ( ");
            // ROW_NUMBER gives each filtered row its position in the chosen order, and the outer
            // query then slices that order by position.
            sqlwhere.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, since Trim is called on it before the emptiness check.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with T., so orderby must start with a column name of the
                // table, optionally followed by ASC or DESC. For example, BK_Date desc becomes
                // order by T.BK_Date desc.
                sqlwhere.Append("order by T." + orderby);
            }
            else
            {
                // With no ordering given, the table must have a RowID column, which is numbered
                // newest first.
                sqlwhere.Append("order by T.RowID desc");
            }
            // Numbers all columns of the table under the alias T, exposing the position as Row.
            sqlwhere.Append(")AS Row, T.*  from " + TableName + " T ");
            // strWhere must not be null, because Trim is called on it; blank text adds no filter.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // strWhere is appended directly after 1=1 with no connector. It must therefore
                // begin with its own leading space and AND, for example " and BK_STATUS='A'".
                sqlwhere.Append(" WHERE 1=1" + strWhere);
            }
            // The alias TT is needed so the outer query can filter on the computed Row column. A
            // window function result cannot be used in the same level's WHERE clause.
            sqlwhere.Append(" ) TT");
            // The numbered set is sliced with an inclusive range, so each page returns at most
            // rowCounts rows.
            sqlwhere.AppendFormat(" WHERE TT.Row between {0} and {1}", nStart, nEnd);

            // Only the SQL text is returned; GetListByPage runs it.
            return  sqlwhere.ToString();
		}

		#endregion  BasicMethod
	}
}
