/*
 * Loads one page of port goods value-added price rows through the shared pagination helper, then
 * loads every detail row whose RP_NO matches a price row on that page, and merges both into one
 * typed dataset. Any exception yields null rather than a partial result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.MODEL;//导入模型空间
using Services.PUBLIC;//导入查询参数空间
namespace Services.DAL
{
    public class DALT_CsPortGoodsAddValuePriceAndDetails
    {
        /// <summary>
        /// 调用数据库类，进行数据操作
        /// </summary>
        private SQLHelper DALL = new SQLHelper();
        /// <summary>
        ///  组装：分页查询港口货物增值服务价格及其明细数据
        /// </summary>
        /// <param name="mParameter">查询参数集</param>
        /// <returns>返回价格及明细数据集，出错时返回null</returns>
        public DataSetT_CsPortGoodsAddValuePriceAndDetails SelectDataSetT_CsPortGoodsAddValuePriceAndDetails(SelectPaginationParameter mParameter)
        {
            DataSetT_CsPortGoodsAddValuePriceAndDetails ds = new DataSetT_CsPortGoodsAddValuePriceAndDetails();
            try
            {
                SqlCommand SelectCommand = new SqlCommand();
                string cs_SQL = "SELECT * FROM [dbo].[v_T_CsPortGoodsAddValuePrice] WHERE 1=1 " + mParameter.StrSqlSelectCondition;

                string customDetail_SQL = @"SELECT * FROM [dbo].[v_T_CsPortGoodsAddValueDetail] WHERE RP_NO IN ({0}) ";

                mParameter.StrTableName = "T_CsPortGoodsAddValuePrice";

                ds.Merge(DALL.SelectPagination(mParameter));

                // The list starts with an empty literal so the IN clause stays valid when the page
                // has no rows: zero rows gives IN ('') and rows A, B give IN ('','A','B').
                string ids = "''";
                foreach (DataRow dr in ds.T_CsPortGoodsAddValuePrice.Rows)
                {
                    // Single quotes inside a key are doubled so each key stays one SQL string
                    // literal.
                    ids = ids + ",'" + dr["RP_NO"].ToString().Replace("'", "''") + "'";

                }
                customDetail_SQL = string.Format(customDetail_SQL, ids);
                SelectCommand.CommandText = customDetail_SQL;
                SelectCommand.CommandType = CommandType.Text;
                ds.Merge(DALL.SelectDataSet(SelectCommand, ds.T_CsPortGoodsAddValueDetail.TableName));

                return ds;

            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
