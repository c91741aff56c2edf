/*
 * Runs plain SQL on the test database for test setup and checks. Each call opens a fresh
 * connection from SQLHelper's connection string and closes it when done. All three entry points
 * build their command through Command, which binds the arguments by position as @p0, @p1 and so
 * on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL.Tests
{
    /// <summary>
    /// Plain SQL on the test database, for the rows a test sets up and the checks it makes;
    /// values go in as @p0, @p1, ...
    /// </summary>
    internal static class Db
    {
        private static SqlCommand Command(SqlConnection conn, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        internal static DataTable Query(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString))
            {
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself, so no Open is needed here.
                new SqlDataAdapter(Command(conn, sql, args)).Fill(dt);
                return dt;
            }
        }

        internal static object Scalar(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString))
            {
                conn.Open();
                // Returns the first column of the first row, or null when the batch returns no
                // rows.
                return Command(conn, sql, args).ExecuteScalar();
            }
        }

        internal static void Exec(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString))
            {
                conn.Open();
                Command(conn, sql, args).ExecuteNonQuery();
            }
        }
    }
}
