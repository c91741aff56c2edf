/*
 * Builds SQL text for TB_CustBookingPacking and runs it through DbHelper. The text is either a
 * plain insert, update, delete or select statement, or an EXEC call to a P_TB_CustBookingPacking_*
 * procedure. Most operations come as a pair: a ...Query method that only returns the SQL string,
 * and a method that passes that string to DbHelper. Values are written into the SQL as literals:
 * text goes through SqlText inside quotes, numbers go through SqlNum, and BK_Line is appended as
 * it is. The write methods take only the first row of the DataSet table named
 * TB_CustBookingPacking.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
namespace Services.DAL.OrderBill
{
	/// <summary>
	/// 数据访问类:TB_CustBookingPacking
	/// </summary>
	public class DAL_TB_CustBookingPacking
	{
        /// <summary>
        /// Used as the table name in the SQL, in the procedure names, and as the DataSet table name
        /// that Add, Update and the queries expect.
        /// </summary>
        private static string TableName = "TB_CustBookingPacking";

        /// <summary>
        /// Converts a value for use inside a quoted SQL literal. Null gives an empty string, DBNull
        /// also becomes empty through ToString, and each single quote is doubled, so AB'C becomes
        /// AB''C.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Converts a value into a numeric literal. Null or DBNull gives the word NULL, so the
        /// column is stored as NULL; any other value is written through ToString, so 12.5 stays
        /// 12.5.
        /// </summary>
        private static string SqlNum(object value)
        {
            return value == null || value == DBNull.Value ? "NULL" : value.ToString();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static string ExistsQuery(string BK_NO)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from "+TableName);
			strSql.Append(" where ");
			strSql.Append(string.Format(" BK_NO ='{0}'",SqlText(BK_NO)));
			return strSql.ToString();
        }
		/// <summary>
		/// Returns what DbHelper.Exists reports for the count query, which matches on BK_NO alone.
		/// </summary>
		public static bool Exists(string BK_NO)
		{
			return DbHelper.Exists(ExistsQuery(BK_NO));
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static void Add(DataSet ds)
		{
            // The set must contain a table named TB_CustBookingPacking. Only Rows[0] is written,
            // and a null set or an empty table does nothing.
            if (ds != null && ds.Tables[TableName].Rows.Count >= 1)
            {
                DataRow dr = ds.Tables[TableName].Rows[0];
                DbHelper.ExecuteSql(AddQuery(dr));
            }
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public static void AddByProc(DataSet ds)
        {
            if (ds != null && ds.Tables[TableName].Rows.Count >= 1)
            {
                DataRow dr = ds.Tables[TableName].Rows[0];
                DbHelper.ExecuteSql(AddByProcQuery(dr));
            }
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public static string AddQuery(DataRow dr)
		{
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into "+TableName+"(");
			strSql.Append("[BK_NO],[BK_Line],[BK_PK_TYPE],[BK_PLT_NO],[BK_PK_LH],[BK_PK_WH],[BK_PK_HH],[BK_PK_QTY],[BK_PK_VOL]");
			strSql.Append(") values (");
            // Values follow the column order listed above. BK_Line is concatenated without SqlText
            // or SqlNum, so it must already hold a number.
            strSql.Append("'" + SqlText(dr["BK_NO"]) + "'," + dr["BK_Line"] + ",'" + SqlText(dr["BK_PK_TYPE"]) + "','" + SqlText(dr["BK_PLT_NO"]) + "'," + SqlNum(dr["BK_PK_LH"]) + "," + SqlNum(dr["BK_PK_WH"]) + "," + SqlNum(dr["BK_PK_HH"]) + "," + SqlNum(dr["BK_PK_QTY"]) + "," + SqlNum(dr["BK_PK_VOL"]) + "");
			strSql.Append(") ");
            return strSql.ToString();
		}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public static string AddByProcQuery(DataRow dr)
        {
            StringBuilder strSql = new StringBuilder();
            // Takes the same values as AddQuery but passes them as named procedure arguments, so
            // the procedure does not depend on their order.
            strSql.Append("EXEC dbo.P_" + TableName + "_ADD");
            strSql.Append(" @BK_NO ='" + SqlText(dr["BK_NO"]) + "',");
            strSql.Append(" @BK_Line =" + dr["BK_Line"] + ",");
            strSql.Append(" @BK_PK_TYPE ='" + SqlText(dr["BK_PK_TYPE"]) + "',");
            strSql.Append(" @BK_PLT_NO ='" + SqlText(dr["BK_PLT_NO"]) + "',");
            strSql.Append(" @BK_PK_LH =" + SqlNum(dr["BK_PK_LH"]) + ",");
            strSql.Append(" @BK_PK_WH =" + SqlNum(dr["BK_PK_WH"]) + ",");
            strSql.Append(" @BK_PK_HH =" + SqlNum(dr["BK_PK_HH"]) + ",");
            strSql.Append(" @BK_PK_QTY =" + SqlNum(dr["BK_PK_QTY"]) + ",");
            strSql.Append(" @BK_PK_VOL =" + SqlNum(dr["BK_PK_VOL"]) + "");
            return strSql.ToString();
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static bool Update(DataSet ds)
        {
            // Returns false without touching the database when there is no row. Otherwise it
            // returns true only when ExecuteSql reports at least one changed row.
            if (ds == null || ds.Tables[TableName].Rows.Count < 1) return false; 
            DataRow dr = ds.Tables[TableName].Rows[0];
            int rows = DbHelper.ExecuteSql(UpdateQuery(dr));
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool UpdateByProc(DataSet ds)
        {
            if (ds == null || ds.Tables[TableName].Rows.Count < 1) return false;
            DataRow dr = ds.Tables[TableName].Rows[0];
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
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static string UpdateQuery(DataRow dr)
		{
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update "+TableName+" set ");
            strSql.Append(" [BK_NO] ='" + SqlText(dr["BK_NO"]) + "',");
            // Every column is reassigned from the row, BK_NO and BK_Line included. The where
            // clause uses the same row values, so those two columns are written back unchanged.
            strSql.Append(" [BK_Line] =" + dr["BK_Line"] + ",");
            strSql.Append(" [BK_PK_TYPE] ='" + SqlText(dr["BK_PK_TYPE"]) + "',");
            strSql.Append(" [BK_PLT_NO] ='" + SqlText(dr["BK_PLT_NO"]) + "',");
            strSql.Append(" [BK_PK_LH] =" + SqlNum(dr["BK_PK_LH"]) + ",");
            strSql.Append(" [BK_PK_WH] =" + SqlNum(dr["BK_PK_WH"]) + ",");
            strSql.Append(" [BK_PK_HH] =" + SqlNum(dr["BK_PK_HH"]) + ",");
            strSql.Append(" [BK_PK_QTY] =" + SqlNum(dr["BK_PK_QTY"]) + ",");
            strSql.Append(" [BK_PK_VOL] =" + SqlNum(dr["BK_PK_VOL"]) + "");
            // Matches on BK_NO and BK_Line together, so the statement targets only the single pair
            // held by this row.
            strSql.Append(string.Format(" where BK_NO='{0}' and BK_Line={1}", SqlText(dr["BK_NO"]), dr["BK_Line"]));
            return strSql.ToString();
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static string UpdateByProcQuery(DataRow dr)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("EXEC dbo.P_" + TableName + "_Update");
            strSql.Append(" @BK_NO ='" + SqlText(dr["BK_NO"]) + "',");
            strSql.Append(" @BK_Line =" + dr["BK_Line"] + ",");
            strSql.Append(" @BK_PK_TYPE ='" + SqlText(dr["BK_PK_TYPE"]) + "',");
            strSql.Append(" @BK_PLT_NO ='" + SqlText(dr["BK_PLT_NO"]) + "',");
            strSql.Append(" @BK_PK_LH =" + SqlNum(dr["BK_PK_LH"]) + ",");
            strSql.Append(" @BK_PK_WH =" + SqlNum(dr["BK_PK_WH"]) + ",");
            strSql.Append(" @BK_PK_HH =" + SqlNum(dr["BK_PK_HH"]) + ",");
            strSql.Append(" @BK_PK_QTY =" + SqlNum(dr["BK_PK_QTY"]) + ",");
            strSql.Append(" @BK_PK_VOL =" + SqlNum(dr["BK_PK_VOL"]) + "");
            return strSql.ToString();
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static bool Delete(string BK_NO)
		{
			// DeleteQuery matches on BK_NO only, so one call removes every line that shares that
			// BK_NO. True means at least one row was removed.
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
        /// EXEC dbo.P_TB_CustBookingPacking_Delete @BK_NO='1'
        /// </summary>
        public static bool DeleteByProc(string Unit_Code)
        {
            // The argument is sent to the procedure as @BK_NO, whatever the parameter name says.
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
		public static string DeleteQuery(string BK_NO)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from "+TableName);
			strSql.Append(string.Format(" where BK_NO='{0}'",SqlText(BK_NO)) );
			return strSql.ToString();
        }
        public static string DeleteByProcQuery(string BK_NO)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("EXEC dbo.P_" + TableName + "_Delete");
            strSql.Append(string.Format(" @BK_NO='{0}'", SqlText(BK_NO)));
            return strSql.ToString();
        }
				
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM "+TableName);
			// strWhere is a bare condition without the where keyword. An empty or blank string
			// selects the whole table, and a null string throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelper.Query(strSql.ToString(), TableName);
        }
        public static string GetListQuery(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM " + TableName);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return strSql.ToString();
        }
		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public static DataSet GetListByPage(string strWhere, string orderby, int pageNum, int rowCounts, string selectColumns)
        {
            return DbHelper.Query(GetListByPageQuery(strWhere, orderby, pageNum, rowCounts, selectColumns), TableName); 
        }
        /// <summary>
        /// 获得查询分页数据SQL语句
        /// </summary>
        public static string GetListByPageQuery(string strWhere, string orderby, int pageNum, int rowCounts, string selectColumns)
        {
            // Pages start at 1: pageNum 3 with rowCounts 20 gives rows 41 to 60. If either value
            // is zero or negative, both bounds stay 0, and because ROW_NUMBER starts at 1 the page
            // comes back empty.
            int nStart = 0;
            int nEnd = 0;
            if ((pageNum > 0) && (rowCounts > 0))
            {
                nStart = (pageNum - 1) * rowCounts + 1;
                nEnd = pageNum * rowCounts;
            }
            if (string.IsNullOrEmpty(selectColumns)) selectColumns = "*";
            StringBuilder strSql = new StringBuilder();
            // selectColumns applies to the outer set TT, which also carries the computed Row
            // column. Null or empty means every column.
            strSql.Append("SELECT " + selectColumns + " FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");

            // orderby is prefixed with "T.", so it must begin with a column of the table,
            // optionally followed by asc or desc. An empty value falls back to RowID descending,
            // and null throws.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.RowID desc");
            }
            strSql.Append(")AS Row, T.*  from " + TableName+ " T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // Unlike in GetList, strWhere here follows 1=1 with no space between them, so it
                // must start with a connective such as " and ...".
                strSql.Append(" WHERE 1=1" + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", nStart, nEnd);
            return strSql.ToString();
        }

	}
}
