/*
 * Runs fixed SELECT statements through a private SQLHelper and returns each result as a DataSet,
 * with the second ExecuteDataSet argument naming the result. Two queries append a caller string
 * after "where 1=1", so that string must be empty or begin with a connector such as "and".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using DBUtility;

namespace Services.DAL
{
   public class OperationFilesDAL
    {
        private SQLHelper DALL = new SQLHelper();

        #region 查询数据集操作

        /// <summary>
        /// 查询海关作业区作业区表
        /// </summary>
        /// <param name="strwhere">where子句</param>
        public DataSet SelectOperationFiles(string strwhere)
        {
            // An empty strwhere returns every row of T_baseSys_OprationArea.
            DataSet num = DALL.ExecuteDataSet("select  * from T_baseSys_OprationArea where 1=1 "+strwhere, "T_baseSys_OprationArea");
            return num;
        }
        public DataSet SelectbaseAttem_Area()
        {
            DataSet num = DALL.ExecuteDataSet("select  Area_Name,RowID,Parent_ID,Area_Code from T_baseAttem_Area", "T_baseAttem_Area");
            return num;
        }
        /// <summary>
        /// 查询国别地区表
        /// </summary>
        /// <param name="strwhere">where子句</param>
        public DataSet SelectbaseAttem_Areastrwhere(string strwhere)
        {
            // The result is named T_baseAttem_Area even though the rows come from
            // TB_BaseAddressInfo.
            DataSet num = DALL.ExecuteDataSet("select  * from TB_BaseAddressInfo where 1=1 "+ strwhere, "T_baseAttem_Area");
            return num;
        }
        public DataSet SelectbaseAttem_Areastr(string str)
        {
            // A null str becomes an empty string before Replace, and each single quote is doubled,
            // so the input a'b is sent as 'a''b'.
            DataSet num = DALL.ExecuteDataSet("select  Area_Name,RowID,Parent_ID from T_baseAttem_Area where RowID='" + (str ?? "").Replace("'", "''") + "'", "T_baseAttem_Area");
            return num;
        }
        #endregion
    }
}
