/*
 * Loads business-relationship rows from T_CustBusinessInfo, left-joined to T_custExisting by
 * customer code, into a typed DataSet. Optional filter text from a pagination parameter is
 * appended to the query, which runs through a SQLHelper, and the result is merged into the typed
 * set.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using DBUtility;
using Services.PUBLIC;
using Services.MODEL;

namespace Services.DAL
{
    /// <summary>
    /// 数据层，加载客商业务关系记录。
    /// </summary>
    public class DALBCustExisting
    {
        DBUtility.SQLHelper DALL = new SQLHelper();

        /// <summary>
        /// 老客户关系定义里的潜在客商关系分配
        /// </summary>
        /// <returns></returns>
        public DataSetVeditionLatentBusinessMan SelectLatentCustSaleManLevel(SelectPaginationParameter parameter)
        {
            DataSetVeditionLatentBusinessMan ds = new DataSetVeditionLatentBusinessMan();

            try
            {
                string strSql = @"SELECT dbo.T_custExisting.Cust_Code, dbo.T_CustBusinessInfo.Business_Type,
dbo.T_CustBusinessInfo.RowID, 
dbo.T_CustBusinessInfo.BusinessUserName,T_CustBusinessInfo.Startdate as Startdate,
T_CustBusinessInfo.enddate as enddate,T_CustBusinessInfo.status as status,
dbo.T_CustBusinessInfo.Business_Name, 
dbo.T_CustBusinessInfo.Business_OperationType, 
dbo.T_CustBusinessInfo.OperationArea
FROM dbo.T_CustBusinessInfo
 LEFT OUTER JOIN
dbo.T_custExisting ON dbo.T_CustBusinessInfo.Cust_Code = dbo.T_custExisting.Cust_Code
WHERE 1=1";

                // The condition text is appended right after "WHERE 1=1", so it must begin with a
                // connector such as " AND ". A null parameter returns every row.
                if (parameter != null)
                {
                    strSql = strSql + parameter.StrSqlSelectCondition;
                }
                // Merge matches tables by name, so rows reach the typed table only if it is named
                // "V_LatentCustSaleManLevel"; otherwise Merge adds a new table.
                DataSet tmpds = DALL.ExecuteDataSet(strSql, "V_LatentCustSaleManLevel");
                ds.Merge(tmpds);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return ds;
        }
    }
}
