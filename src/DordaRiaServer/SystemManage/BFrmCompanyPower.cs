/*
 * Reads the company codes granted to one user from T_sysUserCompanyPower and returns them as a
 * parenthesized, comma-separated list of quoted codes, in the shape of an SQL IN list.
 */
using System.Data;
using System.Data.SqlClient;
using DordaRiaServer.PublicControl;


namespace DordaRiaServer.SystemManage
{
    public class BFrmCompanyPower
    {
        public BFrmCompanyPower()
        { }

        public static string SelectUserCompanyPowerString(string strUserName)
        {
            SqlCommand objCom = new SqlCommand();                                 
            objCom.CommandText = "Select Company_Code from T_sysUserCompanyPower where User_Name=@User_Name";
            objCom.Parameters.AddWithValue("@User_Name", strUserName ?? "");

            DataAccessBase access = new DataAccessBase();
            DataSet objDs = access.SelectDataSet(objCom, "T_sysUserCompanyPower");
            // Seeding with an empty quoted code keeps the list non-empty: no rows yields ('') and
            // codes A and B yield ('','A','B').
            string strResult = "''";
            foreach (DataRow row in objDs.Tables["T_sysUserCompanyPower"].Rows)
            {
                strResult = strResult + ",'" + row["Company_Code"].ToString() + "'";
            }

            return "(" + strResult + ")";//返回公司代码字符串

        }

    }
}
