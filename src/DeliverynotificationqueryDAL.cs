/*
 * Returns up to twenty rows of Deliverynotificationquery, filtered by a raw condition string.
 */
using System.Linq;
using System.Data;
using DBUtility;

namespace Services.DAL
{
    public class DeliverynotificationqueryDAL
    {
        private SQLHelper DALL = new SQLHelper();


        /// <summary>
        /// 送货通知单
        /// 页面视图DeliverynotificationqueryDAL
        /// </summary>
        /// <param name="strQueryCondition"></param>
        /// <returns></returns>
        public DataSet selectDeliverynotificationqueryDAL(string strQueryCondition)
        {
            // strQueryCondition is concatenated directly after where 1=1, so it must begin with
            // and.
            string strSql = "select top 20 * from Deliverynotificationquery where 1=1 " + strQueryCondition;

            return DALL.ExecuteDataSet(strSql, "Deliverynotificationquery");
        }

    }
}
