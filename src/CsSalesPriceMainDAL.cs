/*
 * Reads freight-rate records for the port-goods sale price tables through an SQL helper and
 * returns each result as a DataSet. The main query joins the header table with its detail and
 * pick-up detail tables. The other three methods each read one table, filtered by a single bound
 * value.
 */
using System.Data.SqlClient;
using System.Data;

namespace Services.DAL
{
    public class CsSalesPriceMainDAL
    {
        /// <summary>
        /// Each instance creates its own helper, and every method routes its SQL through it; the
        /// class keeps no other state.
        /// </summary>
        DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
        /// <summary>
        /// 查询运价表主信息
        /// </summary>
        /// <param name="strQueryCondition"></param>
        /// <returns></returns>
        public DataSet SelectSalesPriceMainDAL(string strQueryCondition)
        {
            // The inner join drops headers that have no detail row, and the left join keeps
            // headers that have no pick-up rows. Distinct then collapses the repeated header rows
            // the joins produce. The caller's text goes straight after "where 1=1", so it must be
            // empty or begin with "and". An empty string returns every header that has at least
            // one detail row.
            string queryString = @"select distinct RP_Flag,RP_Finance_Flag,a.RP_NO,a.RP_Currency,a.RP_BusinessType,"
+"RP_Name,RP_Cust_Code,RP_Cust_Name,RP_Start_Date,RP_End_Date,RP_Safety_Flag "
+" ,RP_Safety_Rate,RP_Safety_Min,RP_TruckSafety_Flag,RP_TruckSafety_Person,RP_ReturnWayBill_Flag,RP_ReturnWayBill_Week, "
+" RP_PickUpCityCode,RP_PickUpCityName,RP_PickUpEndCityCode,RP_PickUpEndCityName, "
+" RP_ReturnWayBill_Way,RP_Remark,Recorder_Finance,RecordDate_Finance,RecordDate,RP_SafetyAddFree from T_CsPortGoodsSalePrice "+ 
" as a inner join T_CsPortGoodsSalePriceDetail as b on a.RP_NO=b.RP_NO left join "+
" T_CsPortGoodsSalePricePickUpDetail c on c.RP_NO=a.RP_NO "+  
" where 1=1 " + strQueryCondition;
            return DALL.ExecuteDataSet(queryString, "T_CsPortGoodsSalePrice");
        }
        /// <summary>
        /// 查询运价表明细信息
        /// </summary>
        /// <param name="strQueryCondition"></param>
        /// <returns></returns>
        public DataSet SelectComGoodsSalePriceDetail(string strQueryCondition)
        {
            SqlCommand sqlCom = new SqlCommand();
            sqlCom.CommandText = "select *from T_CsPortGoodsSalePriceDetail where RP_NO=@RP_NO";
            sqlCom.CommandType = CommandType.Text;
            // A null number is bound as an empty string rather than DBNull, so the query still
            // runs and returns only rows whose RP_NO is empty.
            sqlCom.Parameters.Add("@RP_NO", SqlDbType.VarChar).Value = strQueryCondition ?? string.Empty;
            string[] table = { "T_CsPortGoodsSalePriceDetail" };
            return DALL.SelectDataSet(sqlCom, table);
        }
        /// <summary>
        /// 查询运价表提货明细信息
        /// </summary>
        /// <param name="strQueryCondition"></param>
        /// <returns></returns>
        public DataSet SelectComGoodsSalePricePickUpDetail(string strQueryCondition)
        {
            SqlCommand sqlCom = new SqlCommand();
            sqlCom.CommandText = "select * from T_CsPortGoodsSalePricePickUpDetail where RP_NO=@RP_NO ";
            sqlCom.CommandType = CommandType.Text;
            sqlCom.Parameters.Add("@RP_NO", SqlDbType.VarChar).Value = strQueryCondition ?? string.Empty;
            string[] table = { "T_CsPortGoodsSalePricePickUpDetail" };
            return DALL.SelectDataSet(sqlCom, table);
        }

        public DataSet SelectCousterm(string strwhere)
        {
            SqlCommand sqlCom = new SqlCommand();
            // Filters headers by customer code instead of price number; a null code is likewise
            // bound as an empty string.
            sqlCom.CommandText = "select * from T_CsPortGoodsSalePrice where RP_Cust_Code=@RP_Cust_Code";
            sqlCom.CommandType = CommandType.Text;
            sqlCom.Parameters.Add("@RP_Cust_Code", SqlDbType.VarChar).Value = strwhere ?? string.Empty;
            string[] table = { "T_CsPortGoodsSalePrice" };
            return DALL.SelectDataSet(sqlCom, table);

        }

    }
}
