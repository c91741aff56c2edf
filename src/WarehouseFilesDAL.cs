/*
 * Reads every row of T_baseWare_GoodsPlace through a private SQLHelper and returns it as a DataSet
 * whose result is named dt_T_baseWare_GoodsPlace.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using DBUtility;


namespace Services.DAL
{
    public    class WarehouseFilesDAL
    {
        private SQLHelper DALL = new SQLHelper();

        #region 查询数据集操作
        /// <summary>
        /// 查询基础表
        /// </summary>
        public DataSet SelectWarehouseFilesDAL()
        {

            DataSet num = DALL.ExecuteDataSet("select *from T_baseWare_GoodsPlace", "dt_T_baseWare_GoodsPlace");
            return num;
        }

        #endregion    
    }
}
