/*
 * Reads T_sysUserManage rows; querystring follows "where 1=1", so callers pass clauses such as "
 * AND ...".
 */
using System.Data;

namespace Services.DAL
{
    public class UserInfoDal
    {
        public DataSet UserInfo(string querystring)
        {
            return DALL.ExecuteDataSet("select * from T_sysUserManage  where 1=1" + querystring, "T_sysUserManage");
        }
       
         private DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
    }

}
