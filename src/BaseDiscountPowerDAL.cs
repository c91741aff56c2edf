/*
 * Reads discount-power rows joined with user and company data under a filter the caller writes,
 * and looks up one company child row by its code. Both queries return DataSets filled through the
 * same SQLHelper instance.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using Services.MODEL;
using DBUtility;
using Services.PUBLIC;
namespace Services.DAL
{
    public class BaseDiscountPowerDAL
    {
        DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
        public DataSet SelectBaseDiscountPowerDAL(string strQueryCondition)
        {
            // strQueryCondition is appended as raw SQL after where 1=1, so it must start with a
            // connective. For example, ' and User_State=''1''' gives where 1=1 and User_State='1'.
            // An empty string returns every joined row.
            string sql = "select Employee_Code,T_sysUserManage.User_Name,User_State,UserDelState,[Employee_Name], User_DiscountPw" +
                           ",Operation_Company_Code,[Employee_ByDept],[Employee_Headshiop] ,Company_Name_CH  " +
                          " from  T_ComGoodsSaleDiscountPower inner join  T_sysUserManage on T_sysUserManage.User_Name" +
                          "=T_ComGoodsSaleDiscountPower.User_Name inner join T_sysUseCompany_Child " +
                          "on T_sysUserManage.Operation_Company_Code=T_sysUseCompany_Child.Parent_Company_Code where 1=1 " + strQueryCondition;
            return DALL.ExecuteDataSet(sql, "dt_Discountauthority");
        }
        public DataSet SelectCompany(string strwher)
        {
            // A null code becomes an empty string, and each single quote is doubled so the value
            // stays inside one string literal.
            string sql = "select *from T_sysUseCompany_Child where Child_Company_Code='" + (strwher ?? "").Replace("'", "''") + "'";
            return DALL.ExecuteDataSet(sql, "T_sysUseCompany_Child");
        }

    }
}
