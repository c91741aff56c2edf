/*
 * Saves the V_sysConfigAtom table of a DataSet through DSystemConfig inside one transaction on a
 * new connection, committing on success, rolling back and rethrowing on failure, and closing the
 * connection afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.PUBLIC;
using Services.MODEL;
using DBUtility;

namespace Services.DAL
{
    public class BSystemConfig : CommonClass
    {
        /// <summary>
        /// 更新系统配置表、角色权限表
        /// </summary>
        /// <param name="dsServiceInterface"></param>
        /// <returns></returns>
        public bool UpdateSysConfig(DataSet dsServiceInterface)
        {
            SqlTransaction tran = null;
            SqlConnection conn = null;
            bool isSuccess = true;
            try
            {
                conn = new SqlConnection(SQLHelper.SQLConnectionString);
                if (conn.State != ConnectionState.Open) { conn.Open(); }
                tran = conn.BeginTransaction();
                using (tran)
                {
                    DSystemConfig objsysconfigDal = new DSystemConfig(false, tran, conn);
                    if (false == objsysconfigDal.UpdateSystemConfig(dsServiceInterface.Tables["V_sysConfigAtom"]))
                    {
                        throw new Exception("EX0_HT0021:更新操作失败！");
                    }
                    tran.Commit();
                }
            }
            catch (Exception ex)
            {
                // If the failure happens inside the using block, disposing tran has already rolled
                // it back and its Connection is then null, so this check skips a second Rollback.
                // tran is still null if Open or BeginTransaction failed.
                if (tran != null && tran.Connection != null)
                {
                    tran.Rollback();
                }
                isSuccess = false;
                throw ex;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) { conn.Close(); }
            }
            return isSuccess;
        }
    }
}
