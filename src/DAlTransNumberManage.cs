/*
 * Pages through V_TransCarNumber for one user: it looks up the area IDs tied to the user's company
 * powers, then limits the caller's pagination filter to rows whose start, transfer or end place is
 * one of them or whose operating company is in the supplied list.
 */
using System;
using System.Data;
using Services.PUBLIC;



namespace Services.DAL
{
  public   class DAlTransNumberManage
    {

        /// <summary>
        /// 列表查询
        /// </summary>
        public DataSet SelectTransNumberManage(SelectPaginationParameter parameter,string username,string CompanyPowerManager)
        {
            DataSet ds = new DataSet();
            string strsql = "SELECT  dbo.T_sysUserCompanyPower.User_Name, dbo.T_baseSys_OprationArea.AreaID  \r\n" +
                          "FROM dbo.T_baseSys_OprationArea INNER JOIN  dbo.T_sysUserCompanyPower ON dbo.T_baseSys_OprationArea.Child_Company_Code = \r\n" +
                          "dbo.T_sysUserCompanyPower.Company_Code WHERE (dbo.T_sysUserCompanyPower.User_Name = '" + (username ?? "").Replace("'", "''") + "')";
            DataSet dscity = DALL.ExecuteDataSet(strsql,"TempAreaID");
            // Seeding with -1 keeps each IN list non-empty: areas 12 and 15 give "-1,12,15", and a
            // user with no areas gives just "-1".
            string str="-1";
            foreach (DataRow dr in dscity.Tables["TempAreaID"].Rows)
            {
                str = str + "," + dr["AreaID"].ToString();
            }
            dscity.Dispose();

            parameter.StrSqlSelectCondition = parameter.StrSqlSelectCondition + " AND ((StartPlaceID in (" + str + ") OR TransferPlaceID in (" + str + ") OR EndPlaceID in (" + str + "))  OR Operation_Company_Code in ("+CompanyPowerManager+"))";

            parameter.StrTableName = "V_TransCarNumber";
            parameter.StrDsTablename = "V_TransCarNumber";
            ds.Merge(DALL.SelectPagination(parameter));
            return ds;

        }
       private DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
    }
}
