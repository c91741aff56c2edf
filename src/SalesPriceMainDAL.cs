/*
 * Reads sales price headers and their detail and pickup detail rows, and inserts operation log
 * rows through P_sysOperateLog_ADD. The header query joins the pickup details and appends a raw
 * condition. The detail and customer queries bind one VarChar value as a parameter.
 * AddCommandParam handles only Insert, and that builder binds log columns, so the only write path
 * here is the operation log.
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
	/// <summary>
	/// SalesPriceMainDAL 的摘要说明
	/// </summary>
	public class SalesPriceMainDAL : CommonClass
	{
        private SQLHelper DALL = new SQLHelper();

        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Any operation kind other than Insert leaves the command without parameters.
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;

            }
        }
        /// <summary>
        /// 查询销售价格主表数据
        /// </summary>
        /// <returns></returns>
        public DataSet SelectSalesPriceMainDAL(string strQueryCondition)
        {
            // The inner join drops price headers that have no pickup detail row, and distinct
            // collapses the identical rows a header with several pickup rows would otherwise
            // repeat. RP_NO is qualified with a. because both tables have that column.
            // strQueryCondition follows where 1=1 and may refer to either alias.
            string strselect = "select distinct RP_Flag,RP_Finance_Flag,a.RP_NO,a.RP_Currency,RP_Name,RP_Cust_Code,RP_Cust_Name,RP_Start_Date,RP_End_Date,RP_Safety_Flag  ," +
                                "RP_Safety_Rate,RP_Safety_Min,RP_TruckSafety_Flag,RP_TruckSafety_Person,RP_ReturnWayBill_Flag,RP_ReturnWayBill_Week, RP_ReturnWayBill_Way," +
                                "RP_SafetyAddFree,RP_Oil_Add,RP_Remk,Recorder_Finance,RecordDate_Finance,RecordDate " +
                                " from T_ComGoodsSalePrice  as a inner join T_ComGoodsSalePricePickUpDetail as b on a.RP_NO=b.RP_NO  where 1=1 " + strQueryCondition;   

            return DALL.ExecuteDataSet(strselect, "T_ComGoodsSalePrice");
        }

        /// <summary>
        /// 查询明细
        /// </summary>
        /// <returns></returns>
        public DataSet SelectComGoodsSalePriceDetail(string strQueryCondition)
        {
            SqlCommand selectCmd = new SqlCommand("select *from T_ComGoodsSalePriceDetail where RP_NO=@RP_NO");
            selectCmd.CommandType = CommandType.Text;
            // A null argument is replaced by string.Empty before binding, because a parameter with
            // a null Value is treated as not supplied. Despite its name, the argument is one RP_NO
            // value, not a WHERE fragment.
            selectCmd.Parameters.Add("@RP_NO", SqlDbType.VarChar).Value = strQueryCondition ?? string.Empty;
            return DALL.SelectDataSet(selectCmd, new string[] { "T_ComGoodsSalePriceDetail" });
        }
        public DataSet SelectComGoodsSalePricePickUpDetail(string strQueryCondition)
        {
            SqlCommand selectCmd = new SqlCommand("select * from T_ComGoodsSalePricePickUpDetail where RP_NO=@RP_NO ");
            selectCmd.CommandType = CommandType.Text;
            // Same binding as the detail query, but against the pickup detail table that the
            // header query also joins.
            selectCmd.Parameters.Add("@RP_NO", SqlDbType.VarChar).Value = strQueryCondition ?? string.Empty;
            return DALL.SelectDataSet(selectCmd, new string[] { "T_ComGoodsSalePricePickUpDetail" });
        }
        /// <summary>
        /// 根据客户代码去运价主表里面查询审核信息
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataSet SelectCousterm(string strwhere)
        {
            SqlCommand selectCmd = new SqlCommand("select *from T_ComGoodsSalePrice where RP_Cust_Code=@RP_Cust_Code");
            selectCmd.CommandType = CommandType.Text;
            // Matches on customer code rather than RP_NO, with the same null-to-empty
            // substitution.
            selectCmd.Parameters.Add("@RP_Cust_Code", SqlDbType.VarChar).Value = strwhere ?? string.Empty;
            return DALL.SelectDataSet(selectCmd, new string[] { "T_ComGoodsSalePrice" });
        }
       
        #region operateLog
        /// <summary>
        /// 一般绑定数据库的Insert方法都适合这种模式
        /// </summary>
        /// <param name="dt"></param>
        public bool InsertsysOperateLog_ADD(DataTable dt)
        {
            // Only an insert command is passed, so the table is meant to hold new log rows.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_sysOperateLog_ADD", SqlCommandOptEnum.Insert));
        }
        #endregion

        /// <summary>
		/// 设置Insert方法中对应数据库的参数内容
		/// </summary>
		/// <param name="commandInsert"></param>
		public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection paramet = commandInsert.Parameters;
            // These five parameters feed P_sysOperateLog_ADD through columns of the same name, so
            // the log DataTable must carry Log_Content, Operate_User, Operate_Date,
            // Sys_Company_Code and Operation_Company_Code.
            paramet.Add(new SqlParameter("@Log_Content", DbType.AnsiString));
            paramet["@Log_Content"].SourceColumn = "Log_Content";
            paramet.Add(new SqlParameter("@Operate_User", DbType.AnsiString));
            paramet["@Operate_User"].SourceColumn = "Operate_User";
            paramet.Add(new SqlParameter("@Operate_Date", DbType.DateTime));
            paramet["@Operate_Date"].SourceColumn = "Operate_Date";
            paramet.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            paramet["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            paramet.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            paramet["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
        }
    }
}
