using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// 执行 SQL 字符串的静态助手（自治连接）
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// 执行 SQL 语句，返回影响行数
        /// </summary>
        public static int ExecuteSql(string sql)
        {
            return new SQLHelper().ExecuteNonQuery(new SqlCommand(sql));
        }

        /// <summary>
        /// 执行 select count 语句，计数大于0时返回 true
        /// </summary>
        public static bool Exists(string sql)
        {
            DataSet ds = Query(sql, "Exists");
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// 执行查询语句，结果表名为 tableName
        /// </summary>
        public static DataSet Query(string sql, string tableName)
        {
            return new SQLHelper().ExecuteDataSet(sql, tableName);
        }
    }
}
