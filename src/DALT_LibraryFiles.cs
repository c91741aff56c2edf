/*
 * Reads goods place rows from T_baseWare_GoodsPlace, optionally narrowed by an SQL fragment from
 * the caller, and returns them in a typed DataSetBaseWareGoodsPlace.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//所有操作数据库相关函数的类
using DBUtility.Entity;
using Services.PUBLIC;
using Services.MODEL;

namespace Services.DAL
{
    public class DALT_LibraryFiles
    {
        SQLHelper DALL = new SQLHelper();
        #region 货架、仓位、级别，维护查询
        public DataSetBaseWareGoodsPlace SelectBaseWareGoodsPlaceForMove(InputSelectParameter parameter)
        {
            DataSetBaseWareGoodsPlace Temp_DataSearchAdmin = new DataSetBaseWareGoodsPlace();
            try
            {
                System.Data.DataSet myDataSet = new System.Data.DataSet();
                System.Data.SqlClient.SqlCommand selectCmd = new System.Data.SqlClient.SqlCommand();
                //如果查询的条件为空，则查询所有的信息
                string sql = @"SELECT * FROM T_baseWare_GoodsPlace WHERE 1=1";
                if (parameter != null)
                {
                    // The fragment is appended as is after WHERE 1=1, so it must start with a
                    // space and a connective such as AND. A null parameter skips it and returns
                    // every row.
                    sql += parameter.StrSqlSelectCondition;
                }
                selectCmd.CommandText = sql;
                selectCmd.CommandType = System.Data.CommandType.Text;
                string[] tableNames = new string[] { "T_baseWare_GoodsPlace" };
                myDataSet = DALL.SelectDataSet(selectCmd, tableNames);
                // Merge copies the rows into the typed set's table with the same name, so the
                // result table is named T_baseWare_GoodsPlace.
                Temp_DataSearchAdmin.Merge(myDataSet);
                return Temp_DataSearchAdmin;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
