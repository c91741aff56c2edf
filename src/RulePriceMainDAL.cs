/*
 * Reads door-to-door service price rules, their detail and pick-up rows, and the city list, each
 * returned as a DataSet. The class does not derive from CommonClass and queries through its own
 * default-constructed helper.
 */
using System.Data;
using System.Data.SqlClient;
namespace Services.DAL
{
	/// <summary>
	/// 门到门服务价格规则单数据访问
	/// </summary>
	public class RulePriceMainDAL
	{
        DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();

        /// <summary>
        /// 返回门到门服务价格规则单
        /// </summary>
        /// <param name="strQueryCondition">查询门到门服务价格规则单的条件</param>
        /// <returns></returns>
        public DataSet SelectRulePriceMain(string strQueryCondition)
        {
            // strQueryCondition is appended after "where 1=1", so it must be empty or start with a
            // connective, for example " and a.RP_NO='x'". The left join keeps rules that have no
            // pick-up rows.
            string strSql = "select distinct * from T_ComGoodsSaleRulePrice as a  left join T_ComGoodsSaleRulePricePickUpDetail as b on a.RP_NO=b.RP_NO where 1=1 " + strQueryCondition;
            return DALL.ExecuteDataSet(strSql, "T_ComGoodsSaleRulePrice");
        }

        /// <summary>
        /// 返回门到门服务价格规则单
        /// </summary>
        /// <param name="strQueryCondition">查询门到门服务价格规则单的条件</param>
        /// <returns></returns>
        public DataSet SelectComGoodsSaleRulePriceDetail(string strQueryCondition)
        {
            string strSql = "select * from  T_ComGoodsSaleRulePriceDetail  where RP_NO=@RP_NO";
            SqlCommand cmd = new SqlCommand(strSql);
            // strQueryCondition is used as the RP_NO value. Null becomes an empty string and so
            // matches only rows whose RP_NO is empty.
            cmd.Parameters.AddWithValue("@RP_NO", strQueryCondition ?? string.Empty);
            return DALL.SelectDataSet(cmd, new string[] { "T_ComGoodsSaleRulePriceDetail" });
        }

        /// <summary>
        /// 返回门到门服务价格规则单接货明细
        /// </summary>
        /// <param name="strQueryCondition">查询门到门服务价格规则单的条件</param>
        /// <returns></returns>
        public DataSet SelectComGoodsSaleRulePricePickUpDetail(string strQueryCondition)
        {
            // Same pattern as the detail query, run against the pick-up detail table.
            string strSql = "select *from T_ComGoodsSaleRulePricePickUpDetail where RP_NO=@RP_NO";
            SqlCommand cmd = new SqlCommand(strSql);
            cmd.Parameters.AddWithValue("@RP_NO", strQueryCondition ?? string.Empty);
            return DALL.SelectDataSet(cmd, new string[] { "T_ComGoodsSaleRulePricePickUpDetail" });
        }

        /// <summary>
        /// 查询城市名称
        /// </summary>
        /// <returns></returns>
        public DataSet SelectCityName()
        {
            // Returns every area code and name, unfiltered, in a table named T_baseAttem_Area.
            string strSql = "select Area_Code,Area_Name  from T_baseAttem_Area";
            return DALL.ExecuteDataSet(strSql, "T_baseAttem_Area");

        }

    }
}
