/*
 * Builds SQL text for the TB_CustBookingDetail table and runs it through DbHelper: inserts,
 * updates, deletes, existence checks, and plain or paged selects. Each write has two forms. One is
 * a literal insert, update or delete statement; the other is an EXEC of a
 * dbo.P_TB_CustBookingDetail_* stored procedure. A public ...Query method returns each SQL text,
 * and the matching runner method passes that text to DbHelper. Row values are written into the SQL
 * as literals: text columns go through EscapeSql inside quotes, other numeric columns through
 * SqlNum, and BK_LINENO as it stands. All members are static and share TableName.
 */
namespace Services.DAL.OrderBill
{
    using DBUtility;
    using System;
    using System.Data;
    using System.Text;

    public class DAL_TB_CustBookingDetail
    {
        /// <summary>
        /// Serves as the SQL table name, as the middle part of the procedure names
        /// (P_TB_CustBookingDetail_ADD, _Update, _Delete) and as the DataTable name looked up in
        /// incoming DataSets and given to query results.
        /// </summary>
        private static string TableName = "TB_CustBookingDetail";

        public DAL_TB_CustBookingDetail()
        {
        }

        /// <summary>
        /// Doubles every single quote, so it's becomes it''s and stays one literal once wrapped in
        /// quotes. Convert.ToString turns null and DBNull into empty text, so missing text columns
        /// are written as '' rather than NULL.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Produces an unquoted numeric literal: DBNull or null becomes the SQL keyword NULL, and
        /// any other value uses its own ToString, so a decimal 12.5 is written as 12.5.
        /// </summary>
        private static string SqlNum(object value)
        {
            return value == null || value == DBNull.Value ? "NULL" : value.ToString();
        }

        /// <summary>
        /// Writes only the first row of the table and ignores the rest. The DataSet must contain a
        /// table named TableName; otherwise Tables[TableName] is null and reading Rows throws. A
        /// null DataSet or an empty table returns without running anything and gives no signal.
        /// </summary>
        public static void Add(DataSet ds)
        {
            if ((ds != null) && (ds.Tables[TableName].Rows.Count >= 1))
            {
                DataRow row = ds.Tables[TableName].Rows[0];
                DbHelper.ExecuteSql(AddQuery(row));
            }
        }

        /// <summary>
        /// Same row selection and preconditions as Add, but the row is sent through the ADD stored
        /// procedure instead of an insert statement.
        /// </summary>
        public static void AddByProc(DataSet ds)
        {
            if ((ds != null) && (ds.Tables[TableName].Rows.Count >= 1))
            {
                DataRow dr = ds.Tables[TableName].Rows[0];
                DbHelper.ExecuteSql(AddByProcQuery(dr));
            }
        }

        /// <summary>
        /// Passes every column as a named parameter, so the order here does not need to match the
        /// procedure's declaration order. Only the last parameter has no trailing comma.
        /// </summary>
        public static string AddByProcQuery(DataRow dr)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("EXEC dbo.P_" + TableName + "_ADD");
            builder.Append(" @BK_NO ='" + EscapeSql(dr["BK_NO"]) + "',");
            // BK_LINENO is added through the object's ToString with no quotes, so the column must
            // hold a value that reads as a number in SQL.
            builder.Append(" @BK_LINENO =" + dr["BK_LINENO"] + ",");
            builder.Append(" @BK_OLD_NO ='" + EscapeSql(dr["BK_OLD_NO"]) + "',");
            builder.Append(" @BK_ITM_NO ='" + EscapeSql(dr["BK_ITM_NO"]) + "',");
            builder.Append(" @BK_ITM_NAME ='" + EscapeSql(dr["BK_ITM_NAME"]) + "',");
            builder.Append(" @BK_PO_NO ='" + EscapeSql(dr["BK_PO_NO"]) + "',");
            builder.Append(" @BK_INV_NO ='" + EscapeSql(dr["BK_INV_NO"]) + "',");
            builder.Append(" @BK_ITM_QTY =" + SqlNum(dr["BK_ITM_QTY"]) + ",");
            builder.Append(" @BK_ITM_QTY_UNIT ='" + EscapeSql(dr["BK_ITM_QTY_UNIT"]) + "',");
            builder.Append(" @BK_ITM_PRICE =" + SqlNum(dr["BK_ITM_PRICE"]) + ",");
            builder.Append(" @BK_ITM_AMT =" + SqlNum(dr["BK_ITM_AMT"]) + ",");
            builder.Append(" @BK_ITM_CcyCode ='" + EscapeSql(dr["BK_ITM_CcyCode"]) + "',");
            builder.Append(" @BK_ITM_PLT =" + SqlNum(dr["BK_ITM_PLT"]) + ",");
            builder.Append(" @BK_ITM_CTN =" + SqlNum(dr["BK_ITM_CTN"]) + ",");
            builder.Append(" @BK_ITM_WT =" + SqlNum(dr["BK_ITM_WT"]) + ",");
            builder.Append(" @BK_ITM_NT =" + SqlNum(dr["BK_ITM_NT"]) + ",");
            builder.Append(" @BK_ITM_VOL =" + SqlNum(dr["BK_ITM_VOL"]));
            return builder.ToString();
        }

        /// <summary>
        /// The bracketed column list and the values built below are matched by position, so adding
        /// or moving a column means changing both in the same order.
        /// </summary>
        public static string AddQuery(DataRow dr)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into " + TableName + "(");
            builder.Append("[BK_NO],[BK_LINENO],[BK_OLD_NO],[BK_ITM_NO],[BK_ITM_NAME],[BK_PO_NO],[BK_INV_NO],[BK_ITM_QTY],[BK_ITM_QTY_UNIT],[BK_ITM_PRICE],[BK_ITM_AMT],[BK_ITM_CcyCode],[BK_ITM_PLT],[BK_ITM_CTN],[BK_ITM_WT],[BK_ITM_NT],[BK_ITM_VOL]");
            builder.Append(") values (");
            object[] values = new object[] { 
                "'", EscapeSql(dr["BK_NO"]), "',", dr["BK_LINENO"], ",'", EscapeSql(dr["BK_OLD_NO"]), "','", EscapeSql(dr["BK_ITM_NO"]), "','", EscapeSql(dr["BK_ITM_NAME"]), "','", EscapeSql(dr["BK_PO_NO"]), "','", EscapeSql(dr["BK_INV_NO"]), "',", SqlNum(dr["BK_ITM_QTY"]), 
                ",'", EscapeSql(dr["BK_ITM_QTY_UNIT"]), "',", SqlNum(dr["BK_ITM_PRICE"]), ",", SqlNum(dr["BK_ITM_AMT"]), ",'", EscapeSql(dr["BK_ITM_CcyCode"]), "',", SqlNum(dr["BK_ITM_PLT"]), ",", SqlNum(dr["BK_ITM_CTN"]), ",", SqlNum(dr["BK_ITM_WT"]), 
                ",", SqlNum(dr["BK_ITM_NT"]), ",", SqlNum(dr["BK_ITM_VOL"])
             };
            builder.Append(string.Concat(values));
            builder.Append(") ");
            return builder.ToString();
        }

        /// <summary>
        /// Removes every line of booking BK_NO, whatever its BK_LINENO. Returns true when DbHelper
        /// reports at least one affected row and false when nothing matched.
        /// </summary>
        public static bool Delete(string BK_NO)
        {
            int rows = DbHelper.ExecuteSql(DeleteQuery(BK_NO));
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        public static bool DeleteByProc(string Unit_Code)
        {
            int rows = DbHelper.ExecuteSql(DeleteByProcQuery(Unit_Code));
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the booking number is passed, so which lines the procedure removes is decided
        /// inside the procedure.
        /// </summary>
        public static string DeleteByProcQuery(string BK_NO)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("EXEC dbo.P_" + TableName + "_Delete");
            builder.Append(string.Format(" @BK_NO='{0}'", EscapeSql(BK_NO)));
            return builder.ToString();
        }

        public static string DeleteQuery(string BK_NO)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from " + TableName);
            builder.Append(string.Format(" where BK_NO='{0}'", EscapeSql(BK_NO)));
            return builder.ToString();
        }

        public static bool Exists(string BK_NO)
        {
            return DbHelper.Exists(ExistsQuery(BK_NO));
        }

        /// <summary>
        /// Counts the rows for one booking number across all line numbers; DbHelper.Exists decides
        /// how that count becomes a bool.
        /// </summary>
        public static string ExistsQuery(string BK_NO)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from " + TableName);
            builder.Append(" where ");
            builder.Append(string.Format(" BK_NO ='{0}'", EscapeSql(BK_NO)));
            return builder.ToString();
        }

        /// <summary>
        /// strWhere is raw SQL placed after the word where, for example BK_NO='A1'. Empty or blank
        /// text selects the whole table, and null throws on Trim. The result table is named
        /// TableName, so it can be passed to Add and Update.
        /// </summary>
        public static DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM " + TableName);
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelper.Query(builder.ToString(), TableName);
        }

        public static DataSet GetListByPage(string strWhere, string orderby, int pageNum, int rowCounts, string selectColumns)
        {
            return DbHelper.Query(GetListByPageQuery(strWhere, orderby, pageNum, rowCounts, selectColumns), TableName);
        }

        /// <summary>
        /// Numbers the filtered rows with ROW_NUMBER in an inner query, then keeps the rows of the
        /// requested 1-based page. selectColumns applies to the outer query, which exposes the Row
        /// column as well as every table column.
        /// </summary>
        public static string GetListByPageQuery(string strWhere, string orderby, int pageNum, int rowCounts, string selectColumns)
        {
            int nStart = 0;
            int nEnd = 0;
            if ((pageNum > 0) && (rowCounts > 0))
            {
                // With pageNum 3 and rowCounts 20, nStart is (3-1)*20+1 = 41 and nEnd is 3*20 =
                // 60, so rows 41 to 60 are returned.
                nStart = ((pageNum - 1) * rowCounts) + 1;
                nEnd = pageNum * rowCounts;
            }
            if (string.IsNullOrEmpty(selectColumns))
            {
                selectColumns = "*";
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT " + selectColumns + " FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with T., so it must start with a column name of the table
                // and may add a direction, for example BK_LINENO asc. Null throws on Trim.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.RowID desc");
            }
            builder.Append(")AS Row, T.*  from " + TableName + " T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // strWhere is appended directly after 1=1 with no space or keyword, so it must
                // begin with something like " and BK_NO='A1'".
                builder.Append(" WHERE 1=1" + strWhere);
            }
            builder.Append(" ) TT");
            // When pageNum or rowCounts is zero or negative, both bounds stay 0. ROW_NUMBER starts
            // at 1, so between 0 and 0 returns no rows.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", nStart, nEnd);
            return builder.ToString();
        }

        /// <summary>
        /// Builds the same text that GetList runs, without executing it.
        /// </summary>
        public static string GetListQuery(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM " + TableName);
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Updates from the first row only, with the same DataSet preconditions as Add. Returns
        /// false for a null DataSet, an empty table, or when no row matched the booking and line
        /// number.
        /// </summary>
        public static bool Update(DataSet ds)
        {
            if ((ds != null) && (ds.Tables[TableName].Rows.Count >= 1))
            {
                DataRow dataRow = ds.Tables[TableName].Rows[0];
                int rows = DbHelper.ExecuteSql(UpdateQuery(dataRow));
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same row choice and return rule as Update, but uses the Update stored procedure.
        /// </summary>
        public static bool UpdateByProc(DataSet ds)
        {
            if ((ds != null) && (ds.Tables[TableName].Rows.Count >= 1))
            {
                DataRow dr = ds.Tables[TableName].Rows[0];
                int rows = DbHelper.ExecuteSql(UpdateByProcQuery(dr));
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public static string UpdateByProcQuery(DataRow dr)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("EXEC dbo.P_" + TableName + "_Update");
            builder.Append(" @BK_NO ='" + EscapeSql(dr["BK_NO"]) + "',");
            builder.Append(" @BK_LINENO =" + dr["BK_LINENO"] + ",");
            builder.Append(" @BK_OLD_NO ='" + EscapeSql(dr["BK_OLD_NO"]) + "',");
            builder.Append(" @BK_ITM_NO ='" + EscapeSql(dr["BK_ITM_NO"]) + "',");
            builder.Append(" @BK_ITM_NAME ='" + EscapeSql(dr["BK_ITM_NAME"]) + "',");
            builder.Append(" @BK_PO_NO ='" + EscapeSql(dr["BK_PO_NO"]) + "',");
            builder.Append(" @BK_INV_NO ='" + EscapeSql(dr["BK_INV_NO"]) + "',");
            builder.Append(" @BK_ITM_QTY =" + SqlNum(dr["BK_ITM_QTY"]) + ",");
            builder.Append(" @BK_ITM_QTY_UNIT ='" + EscapeSql(dr["BK_ITM_QTY_UNIT"]) + "',");
            builder.Append(" @BK_ITM_PRICE =" + SqlNum(dr["BK_ITM_PRICE"]) + ",");
            builder.Append(" @BK_ITM_AMT =" + SqlNum(dr["BK_ITM_AMT"]) + ",");
            builder.Append(" @BK_ITM_CcyCode ='" + EscapeSql(dr["BK_ITM_CcyCode"]) + "',");
            builder.Append(" @BK_ITM_PLT =" + SqlNum(dr["BK_ITM_PLT"]) + ",");
            builder.Append(" @BK_ITM_CTN =" + SqlNum(dr["BK_ITM_CTN"]) + ",");
            builder.Append(" @BK_ITM_WT =" + SqlNum(dr["BK_ITM_WT"]) + ",");
            builder.Append(" @BK_ITM_NT =" + SqlNum(dr["BK_ITM_NT"]) + ",");
            builder.Append(" @BK_ITM_VOL =" + SqlNum(dr["BK_ITM_VOL"]));
            return builder.ToString();
        }

        /// <summary>
        /// The set list also rewrites BK_NO and BK_LINENO with the same values used in the where
        /// clause, so the key itself is left unchanged.
        /// </summary>
        public static string UpdateQuery(DataRow dr)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update " + TableName + " set ");
            builder.Append(" [BK_NO] ='" + EscapeSql(dr["BK_NO"]) + "',");
            builder.Append(" [BK_LINENO] =" + dr["BK_LINENO"] + ",");
            builder.Append(" [BK_OLD_NO] ='" + EscapeSql(dr["BK_OLD_NO"]) + "',");
            builder.Append(" [BK_ITM_NO] ='" + EscapeSql(dr["BK_ITM_NO"]) + "',");
            builder.Append(" [BK_ITM_NAME] ='" + EscapeSql(dr["BK_ITM_NAME"]) + "',");
            builder.Append(" [BK_PO_NO] ='" + EscapeSql(dr["BK_PO_NO"]) + "',");
            builder.Append(" [BK_INV_NO] ='" + EscapeSql(dr["BK_INV_NO"]) + "',");
            builder.Append(" [BK_ITM_QTY] =" + SqlNum(dr["BK_ITM_QTY"]) + ",");
            builder.Append(" [BK_ITM_QTY_UNIT] ='" + EscapeSql(dr["BK_ITM_QTY_UNIT"]) + "',");
            builder.Append(" [BK_ITM_PRICE] =" + SqlNum(dr["BK_ITM_PRICE"]) + ",");
            builder.Append(" [BK_ITM_AMT] =" + SqlNum(dr["BK_ITM_AMT"]) + ",");
            builder.Append(" [BK_ITM_CcyCode] ='" + EscapeSql(dr["BK_ITM_CcyCode"]) + "',");
            builder.Append(" [BK_ITM_PLT] =" + SqlNum(dr["BK_ITM_PLT"]) + ",");
            builder.Append(" [BK_ITM_CTN] =" + SqlNum(dr["BK_ITM_CTN"]) + ",");
            builder.Append(" [BK_ITM_WT] =" + SqlNum(dr["BK_ITM_WT"]) + ",");
            builder.Append(" [BK_ITM_NT] =" + SqlNum(dr["BK_ITM_NT"]) + ",");
            builder.Append(" [BK_ITM_VOL] =" + SqlNum(dr["BK_ITM_VOL"]));
            // One detail row is identified by the pair of booking number and line number, so only
            // that single line is changed.
            builder.Append(string.Format(" where BK_NO='{0}' and BK_LINENO={1}", EscapeSql(dr["BK_NO"]), dr["BK_LINENO"]));
            return builder.ToString();
        }
    }
}
