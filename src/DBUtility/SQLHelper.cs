/*
 * Executes SQL Server commands, queries and DataTable saves, and every execution goes through Run.
 * Run either uses the constructor's connection and transaction as given or opens a fresh
 * connection from configuration for that one call. Queries rename their result sets through
 * adapter table mappings, and pagination fetches a total count and one page in a single command.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Services.PUBLIC;

namespace DBUtility
{
    /// <summary>
    /// 数据库访问助手类
    /// 自治模式（IsAutonomy=true）：每次操作自己打开、关闭连接；
    /// 非自治模式：所有命令使用调用者的连接和事务，从不打开、关闭、提交或回滚调用者的连接和事务
    /// </summary>
    public class SQLHelper
    {
        private bool IsAutonomy = true;
        private SqlTransaction trans = null;
        private SqlConnection conn = null;

        public SQLHelper()
        {
        }

        /// <summary>
        /// Run hands conn and trans to commands unchanged, so for ExecuteNonQuery the caller must
        /// open conn first, and trans must belong to it.
        /// </summary>
        public SQLHelper(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// 数据库连接字符串，取自宿主程序配置文件 connectionStrings 节的 SQLConnectionString
        /// </summary>
        public static string SQLConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["SQLConnectionString"].ConnectionString; }
        }

        /// <summary>
        /// 取得本助手的连接，重复调用返回同一对象（已释放的连接重新创建）
        /// </summary>
        public SqlConnection GetSqlConnection()
        {
            if (conn == null || conn.ConnectionString == "")
                conn = new SqlConnection(SQLConnectionString);
            return conn;
        }

        /// <summary>
        /// 在本助手的连接（和事务）上执行 work：自治模式下临时打开一个连接，用完关闭
        /// </summary>
        private T Run<T>(Func<SqlConnection, SqlTransaction, T> work)
        {
            if (!IsAutonomy)
                return work(conn, trans);
            // The using block disposes the connection once work returns or throws, so a
            // transaction that work began but did not commit is never committed.
            using (SqlConnection autoConn = new SqlConnection(SQLConnectionString))
            {
                autoConn.Open();
                return work(autoConn, null);
            }
        }

        /// <summary>
        /// Null commands stay null, and the adapter throws InvalidOperationException only if a row
        /// needs the missing command.
        /// </summary>
        private static SqlCommand Bind(SqlCommand cmd, SqlConnection c, SqlTransaction t)
        {
            if (cmd != null)
            {
                cmd.Connection = c;
                cmd.Transaction = t;
            }
            return cmd;
        }

        /// <summary>
        /// 按行状态提交 DataTable：Added 用 insert、Modified 用 update、Deleted 用 delete；
        /// 输出参数按 SourceColumn 写回行。自治模式下整个表在一个事务中提交。
        /// 有行影响了 0 行时返回 false
        /// </summary>
        public bool DBAdapterUpdate(DataTable dt, SqlCommand commandInsert, SqlCommand commandUpdate, SqlCommand commandDelete)
        {
            return Run((c, t) =>
            {
                // Autonomy mode begins a transaction on the fresh connection so all rows commit
                // together; otherwise the caller's transaction, possibly null, is used and left
                // open.
                SqlTransaction own = IsAutonomy ? c.BeginTransaction() : t;
                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.InsertCommand = Bind(commandInsert, c, own);
                adapter.UpdateCommand = Bind(commandUpdate, c, own);
                adapter.DeleteCommand = Bind(commandDelete, c, own);
                try
                {
                    // Rows are processed in table order, each with the command for its RowState;
                    // output parameters are copied back into the row and its changes are accepted.
                    adapter.Update(dt);
                }
                catch (DBConcurrencyException)
                {
                    // A row whose update or delete affects 0 rows raises DBConcurrencyException;
                    // earlier rows have already been sent, and in autonomy mode Commit is skipped,
                    // so none of them is committed.
                    return false;
                }
                if (IsAutonomy)
                    own.Commit();
                return true;
            });
        }

        public bool DBAdapterUpdate(DataTable dt, SqlCommand commandInsert)
        {
            return DBAdapterUpdate(dt, commandInsert, null, null);
        }

        /// <summary>
        /// 执行查询命令，结果集依次命名为 tableNames
        /// </summary>
        public DataSet SelectDataSet(SqlCommand selectCommand, params string[] tableNames)
        {
            DataSet ds = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter(selectCommand);
            // Result sets arrive as Table, Table1 and so on; for tableNames {T_Count, V_Page}
            // Table becomes T_Count and Table1 becomes V_Page.
            for (int i = 0; i < tableNames.Length; i++)
                adapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
            Run((c, t) => { Bind(selectCommand, c, t); return adapter.Fill(ds); });
            return ds;
        }

        /// <summary>
        /// 不分页查询 StrTableName，结果表名为 StrTableName
        /// </summary>
        public DataSet SelectDataSet(SelectPaginationParameter parameter)
        {
            // No count, ordering or paging is applied; StrSqlSelectCondition must be empty or
            // start with " and" to follow "where 1=1".
            return SelectDataSet(new SqlCommand("select " + parameter.StrSelectField + " from " + parameter.StrTableName
                + " where 1=1 " + parameter.StrSqlSelectCondition), parameter.StrTableName);
        }

        /// <summary>
        /// 执行 SQL 语句，结果表名为 tableName
        /// </summary>
        public DataSet ExecuteDataSet(string sql, string tableName)
        {
            return SelectDataSet(new SqlCommand(sql), tableName);
        }

        /// <summary>
        /// 执行存储过程，返回其全部结果集
        /// </summary>
        public DataSet ConvertToDS(SqlCommand cmd)
        {
            return SelectDataSet(cmd);
        }

        public DataSet ConvertTodataset(SqlCommand cmd)
        {
            return SelectDataSet(cmd);
        }

        /// <summary>
        /// 分页查询：表 StrTableName 按 StrOrderField（IntOrderType=1 降序）排序后取第 IntPageIndex 页（从1开始），
        /// 结果表名为 StrDsTablename（为空时用 StrTableName），总行数放在 Rows[0].RowError；IsNotPagination 时取全部行；IntPageSize 为0时取空页
        /// </summary>
        public DataSet SelectPagination(SelectPaginationParameter parameter)
        {
            return Paginate(parameter, parameter.StrTableName);
        }

        /// <summary>
        /// 公共运输管理平台sql查询数据 分页：StrTableName 是一条查询语句
        /// </summary>
        public DataSet SelectPagination_By_Sql(SelectPaginationParameter parameter)
        {
            // The statement becomes derived table T_Sql; with StrDsTablename empty, the result
            // table is named by the statement text itself.
            return Paginate(parameter, "(" + parameter.StrTableName + ") T_Sql");
        }

        private DataSet Paginate(SelectPaginationParameter parameter, string from)
        {
            string tableName = string.IsNullOrEmpty(parameter.StrDsTablename) ? parameter.StrTableName : parameter.StrDsTablename;
            string where = " from " + from + " where 1=1 " + parameter.StrSqlSelectCondition;
            // With paging on, a page size of 0 or less becomes "top 0", which returns columns but
            // no rows; IsNotPagination ignores the size.
            string sql = "select " + (!parameter.IsNotPagination && parameter.IntPageSize <= 0 ? "top 0 " : "") + parameter.StrSelectField + where;
            if (!string.IsNullOrEmpty(parameter.StrOrderField))
                sql += " order by " + parameter.StrOrderField + (parameter.IntOrderType == 1 ? " desc" : " asc");
            SqlCommand cmd = new SqlCommand("select count(*)" + where + "; " + sql);
            if (!parameter.IsNotPagination && parameter.IntPageSize > 0)
            {
                // OFFSET requires an ORDER BY; this placeholder leaves the row order, and so which
                // rows fall on each page, undetermined.
                if (string.IsNullOrEmpty(parameter.StrOrderField))
                    cmd.CommandText += " order by (select null)";
                cmd.CommandText += " offset @Skip rows fetch next @PageSize rows only";
                // The page index is 1-based and values below 1 act as 1; IntPageIndex 3 with
                // IntPageSize 20 skips 40 rows and returns rows 41 to 60.
                cmd.Parameters.AddWithValue("@Skip", Math.Max(parameter.IntPageIndex - 1, 0) * parameter.IntPageSize);
                cmd.Parameters.AddWithValue("@PageSize", parameter.IntPageSize);
            }
            DataSet ds = SelectDataSet(cmd, "T_Count", tableName);
            int total = Convert.ToInt32(ds.Tables["T_Count"].Rows[0][0]);
            ds.Tables.Remove("T_Count");
            // When the page is empty, for example past the last page, the total is not recorded
            // anywhere in the result.
            if (ds.Tables[tableName].Rows.Count > 0)
                ds.Tables[tableName].Rows[0].RowError = total.ToString();
            return ds;
        }

        /// <summary>
        /// 执行命令，返回影响行数
        /// </summary>
        public int ExecuteNonQuery(SqlCommand cmd)
        {
            return Run((c, t) => Bind(cmd, c, t).ExecuteNonQuery());
        }

        /// <summary>
        /// 执行命令，返回输出参数 strOutParaName 的值
        /// </summary>
        public string ExecuteNonQuery(SqlCommand cmd, string strOutParaName)
        {
            ExecuteNonQuery(cmd);
            // The named parameter must be in cmd.Parameters or the indexer throws; it is read
            // after execution, so only an output parameter returns a server-set value.
            return cmd.Parameters[strOutParaName].Value.ToString();
        }

        /// <summary>
        /// 执行命令（自治模式下在自己的事务中），成功返回 true
        /// </summary>
        public bool ExecuteNonQueryWithTrans(SqlCommand cmd)
        {
            return Run((c, t) =>
            {
                // Returns true or throws; a failed command skips Commit, so in autonomy mode
                // nothing is committed.
                SqlTransaction own = IsAutonomy ? c.BeginTransaction() : t;
                Bind(cmd, c, own).ExecuteNonQuery();
                if (IsAutonomy)
                    own.Commit();
                return true;
            });
        }
    }
}
