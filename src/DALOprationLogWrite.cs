/*
 * Writes an operation log entry by passing the text, user name, operating company and system-using
 * company straight to LogWriter.OprationLogWrite and returning its bool.
 */
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// 编辑审批打印日志记录
    /// </summary>
    public class DALOprationLogWrite
    {
        private SQLHelper DALL = new SQLHelper();
        public DALOprationLogWrite()
        { }

        /// <summary>
        /// 编辑审批打印日志记录
        /// </summary>
        /// <param name="oprationLog"></param>
        /// <returns></returns>
        public bool SelectOprationLogWrite(string oprationLog, string UserName, string OprationCompany, string SysUseCompany)
        {
            return LogWriter.OprationLogWrite(oprationLog, UserName, OprationCompany, SysUseCompany);
        }
    }
}
