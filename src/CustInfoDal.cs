/*
 * Builds read queries over the customer tables and returns each result as a DataSet through the
 * SQLHelper held in DALL, while paging is handed whole to SelectPagination_By_Sql. Every other
 * query appends the caller's condition text right after a fixed WHERE clause, so that text must
 * either start with ' and ...' or be empty.
 */
using System.Data;
using DBUtility;
using System.Data.SqlClient;
using Services.PUBLIC;

namespace Services.DAL
{
    public class CustInfoDal
    {
        private SQLHelper DALL = new SQLHelper();
        #region 获取 分页后的客户资料信息
        /// <summary>
        /// 获取 分页后的客户资料信息
        /// </summary>
        /// <param name="Parameter">用来传递拼筛选条件字符串以及分页的参数</param>
        /// <returns></returns>
        public DataSet SelcetPageData(SelectPaginationParameter Parameter)
        {
            // The pagination parameter is passed through unchanged, and the DataSet from
            // SelectPagination_By_Sql is returned as is.
            DataSet selectData = DALL.SelectPagination_By_Sql(Parameter);
            return selectData;
        }
        #endregion 获取分页后的客户资料信息  结束

        #region 查询客户基本信息
        /// <summary>
        /// 查询客户基本信息
        /// </summary>
        /// <param name="QueryString">查询条件</param>
        /// <returns></returns>
        public DataSet SelctCustInfo(string QueryString)
        {
            // The deleted-flag filter goes after the caller's condition, so every result is
            // limited to IsDelete='N' whatever is passed. For example, " and Cust_Code='A1'"
            // becomes "where 1=1 and Cust_Code='A1' and IsDelete='N' ", and a null QueryString
            // acts like an empty one here.
            QueryString += " and IsDelete='N' ";

            return DALL.ExecuteDataSet(" select *  from T_custExisting where 1=1 " + QueryString, "T_custExisting");

        }
        #endregion

        #region 查询该客户对应的联系人
        /// <summary>
        /// 查询该客户对应的联系人
        /// </summary>
        /// <param name="QueryString">查询条件</param>
        /// <returns></returns>
        public DataSet SelctCustLinkMan(string QueryString)
        {
            // No IsDelete filter is added here, so an empty QueryString returns every row of
            // T_custExisting_Linkman.
            return DALL.ExecuteDataSet(" select *  from T_custExisting_Linkman  where 1=1 " + QueryString, "T_custExisting_Linkman");
        }
        #endregion

        #region 查询客户关系表中的关联采购商客户
        /// <summary>
        /// 查询客户关系表中的采购商客户
        /// </summary>
        /// <param name="QueryString">查询条件</param>
        /// <returns></returns>
        public DataSet SelectCustRelationPurchase(string QueryString)
        {
            // Left join from T_custRelation, so a relation row whose Relation_Cust_Code has no
            // match in T_custExisting still comes back, with the b.* columns null. Main_Cust_Name
            // is an empty-string column in every row, and the caller's text follows the
            // Relation_Model filter.
            string sql =
    @"select  b.*  ,Relation_Cust_Code,Relation_Model,Main_Cust_Code,'' as Main_Cust_Name 
 from T_custRelation  a left join T_custExisting  b   
 on a. Relation_Cust_Code=b.Cust_Code 
 where a.Relation_Model='采购商' ";
            return DALL.ExecuteDataSet(sql + QueryString, "T_custRelationPurchase");
        }
        #endregion

        #region 查询客户关系表中的关联供应商
        /// <summary>
        /// 查询客户关系表中的供应商
        /// </summary>
        /// <param name="QueryString">查询条件</param>
        /// <returns></returns>
        public DataSet SelectCustRelationSupply(string QueryString)
        {
            string sql =
   @"select  b.*  ,Relation_Cust_Code,Relation_Model,Main_Cust_Code,'' as Main_Cust_Name 
 from T_custRelation  a left join T_custExisting  b   
 on a. Relation_Cust_Code=b.Cust_Code  
 where a.Relation_Model='供应商' ";
            return DALL.ExecuteDataSet(sql + QueryString, "T_custRelationSupply");
        }
        #endregion

        #region 查询客户关系表中的关联财务客户
        /// <summary>
        /// 查询客户关系表中的财务客户
        /// </summary>
        /// <param name="QueryString">查询条件</param>
        /// <returns></returns>
        public DataSet SelectCustRelationFinance(string QueryString)
        {
            string sql =
@"select  b.* ,Relation_Cust_Code,Relation_Model,Main_Cust_Code,'' as Main_Cust_Name 
 from T_custRelation  a left join T_custExisting  b   
 on a. Relation_Cust_Code=b.Cust_Code 
 where a.Relation_Model='财务关联客户' ";
            return DALL.ExecuteDataSet(sql + QueryString, "T_custRelationFinance");
        }
        #endregion

    }
}
