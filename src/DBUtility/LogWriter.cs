/*
 * Runs the log procedure through an autonomous SQLHelper, so each call opens its own connection
 * and never joins a caller's transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// 操作日志记录：写入 T_sysOperateLog（P_sysOperateLog_ADD）
    /// </summary>
    public static class LogWriter
    {
        /// <summary>
        /// 编辑审批打印日志记录
        /// </summary>
        public static bool OprationLogWrite(string oprationLog, string UserName, string OprationCompany, string SysUseCompany)
        {
            SqlCommand cmd = new SqlCommand("P_sysOperateLog_ADD");
            cmd.CommandType = CommandType.StoredProcedure;
            // Null arguments become DBNull, since a parameter whose value is null is treated as
            // not supplied.
            cmd.Parameters.AddWithValue("@Log_Content", (object)oprationLog ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Operate_User", (object)UserName ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Operate_Date", DateTime.Now);
            cmd.Parameters.AddWithValue("@Sys_Company_Code", (object)SysUseCompany ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Operation_Company_Code", (object)OprationCompany ?? DBNull.Value);
            // True only when the reported affected-row count is above zero.
            return new SQLHelper().ExecuteNonQuery(cmd) > 0;
        }
    }
}
