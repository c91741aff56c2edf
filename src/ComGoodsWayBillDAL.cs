/*
 * Reads waybill data for the transport platform and a dispatch print report through one SQLHelper.
 * Paging is delegated to the helper, the plain query filters T_ComGoodsWayBill, and the report
 * runs a stored procedure.
 */
using Services.PUBLIC;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    public class ComGoodsWayBillDAL
    {
        private SQLHelper DALL = new SQLHelper();


        #region 公共运输管理平台sql查询数据
        /// <summary>
        /// 公共运输管理平台 分页查询数据
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SelectComGoodsWayBillpage(SelectPaginationParameter parameter)
        {
            DataSet ds = DALL.SelectPagination_By_Sql(parameter);
            return ds;
        }

        /// <summary>
        /// 公共运输管理平台 查询数据
        /// </summary>
        /// <param name="strQueryCondition">限制条件</param>
        /// <returns></returns>
        public DataSet SelectComGoodsWayBill(string strQueryCondition)
        {
            // The condition is appended after where 1=1 exactly as given, so it must be empty or
            // begin with and.
            string sql = "select * from T_ComGoodsWayBill where 1=1 " + strQueryCondition;
            return DALL.ExecuteDataSet(sql, "T_ComGoodsWayBill");
        }
        #endregion

         /// <summary>
        /// 派车打印报表
        /// </summary>
        /// <param name="dispatchingCode">派车单编号</param>
        /// <returns></returns>
        public DataSet SelectReportHandoverMain_Order(string dispatchingCode)
        {
            SqlCommand cmd = new SqlCommand("P_SelectReportHandoverMain_Order");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@InDispatchingCode", dispatchingCode);
            // The dispatch code goes in as @InDispatchingCode, and five table names, Table1 to
            // Table5, are handed to the helper for the result sets.
            return DALL.SelectDataSet(cmd, "Table1", "Table2", "Table3", "Table4", "Table5");
        }
        
    }
}
