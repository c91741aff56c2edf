/*
 * Reads every row of T_baseBalanceExchange_Rate with no filter and returns them in a DataSet table
 * of the same name.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;


namespace Services.DAL
{
    /// <summary>
    /// 汇率文件查询DAL
    /// </summary>
    public class ExchangerateFlieDAL
    {
        private SQLHelper DALL = new SQLHelper();
        public ExchangerateFlieDAL()
        { }

        /// <summary>
        /// 查询所有的T_baseBalanceExchange_Rate交换文件
        /// </summary>
        /// <returns></returns>
        public DataSet SelectExchangerateFlieDAL()
        {
            string sql = "select * from T_baseBalanceExchange_Rate";
            return DALL.ExecuteDataSet(sql, "T_baseBalanceExchange_Rate");
        }
    }
}
