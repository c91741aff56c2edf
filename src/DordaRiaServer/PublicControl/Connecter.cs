/*
 * Both methods do the same thing: build a new, unopened SqlConnection from SQLHelper's configured
 * string, leaving opening and disposal to the caller.
 */
using System.Data.SqlClient;
using DBUtility;

namespace DordaRiaServer.PublicControl
{
    /// <summary>
    /// 数据库连接工厂：每次返回一个新的、未打开的连接
    /// </summary>
    public static class Connecter
    {
        public static SqlConnection GetConnection()
        {
            return new SqlConnection(SQLHelper.SQLConnectionString);
        }

        public static SqlConnection CreateConnection()
        {
            return new SqlConnection(SQLHelper.SQLConnectionString);
        }
    }
}
