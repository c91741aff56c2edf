/*
 * Reads goods, T_EBooksInfo, unit, currency and warehouse rows into DataSets, and saves goods
 * category changes inside one transaction. Query methods either build a text command that appends
 * the caller's condition after "where 1=1", or set a table name on the SelectPaginationParameter
 * and let SQLHelper page the result. Each result is merged into a new DataSet under a fixed table
 * name such as T_baseCIQ_GoodsInfo. UpdateCIQGoodsInfo instead opens its own connection, gives a
 * transaction-bound SQLHelper to a DCIQGoodsInfo instance, and then commits or rolls back.
 */
using System.Data;
using System.Data.SqlClient;
using Services.PUBLIC;
using Services.MODEL;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// 库存账簿
    /// </summary>
    public class DALWarehouseBooksInfo : CommonClass
    {
        /// <summary>
        /// Helper built with the parameterless constructor and used by every query method here;
        /// UpdateCIQGoodsInfo does not use it.
        /// </summary>
        SQLHelper DALL = new SQLHelper();

        /// <summary>
        /// 查询海关备案商品
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SelectCIQGoodsInfo(SelectPaginationParameter parameter)
        {
            DataSet ds = new DataSet();

            try
            {
                SqlCommand ObjSqlCommand = new SqlCommand();
                // The "where 1=1" lets a condition be appended as is, so StrSqlSelectCondition
                // must begin with its own "and". For example, " and Col = 1" gives "select * from
                // V_baseCIQ_GoodsInfo where 1=1 and Col = 1", and an empty condition returns every
                // row.
                string strSql = "select * from V_baseCIQ_GoodsInfo where 1=1";

                // parameter must not be null here, because its flag is read first. The false case
                // pages through SelectPagination, reading the view but naming the result table
                // T_baseCIQ_GoodsInfo, so both branches return the same table name.
                if (parameter.IsNotPagination == false)
                {
                    parameter.StrTableName = "V_baseCIQ_GoodsInfo";
                    parameter.StrDsTablename = "T_baseCIQ_GoodsInfo";//设置DS名称
                    ds.Merge(DALL.SelectPagination(parameter));
                }
                else
                {
                    if (parameter != null)
                    {
                        strSql += parameter.StrSqlSelectCondition;
                    }

                    ObjSqlCommand.CommandText = strSql;
                    ObjSqlCommand.CommandType = CommandType.Text;
                    string[] tableNames = { "T_baseCIQ_GoodsInfo" };
                    ds.Merge(DALL.SelectDataSet(ObjSqlCommand, tableNames));
                }
            }
            catch (System.Exception err)
            {
                // Failures reach the caller as exceptions; no partly filled DataSet is returned.
                throw err;
            }
            return ds;
        }

        /// <summary>
        /// 查询账册信息
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SelectBaseEbooks(SelectPaginationParameter parameter)
        {
            DataSet ds = new DataSet();

            try
            {
                // A null parameter is replaced with new SelectPaginationParameter(true), so
                // callers may pass null. Any table name the caller set is then overwritten with
                // T_EBooksInfo.
                if (parameter == null)
                {
                    parameter = new SelectPaginationParameter(true);
                }
                parameter.StrTableName = "T_EBooksInfo";

                ds.Merge(DALL.SelectDataSet(parameter));
            }
            catch (System.Exception err)
            {
                throw err;
            }
            return ds;
        }

        /// <summary>
        /// 查询海关备案计量单位
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SelectBaseWareUnit(SelectPaginationParameter parameter)
        {
            // Merging into the typed DataSetBaseWareUnit gives the rows that set's schema; the
            // method still returns it as a plain DataSet.
            DataSetBaseWareUnit ds = new DataSetBaseWareUnit();

            try
            {
                if (parameter == null)
                {
                    parameter = new SelectPaginationParameter(true);
                }
                parameter.StrTableName = "T_base_Unit";

                ds.Merge(DALL.SelectDataSet(parameter));
			}
            catch (System.Exception err)
            {
                throw err;
            }
            return ds;
        }

        /// <summary>
        /// 查询海关备案币制
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SelectCurrentType(SelectPaginationParameter parameter)
        {
            DataSet ds = new DataSet();

            try
            {
                // A null parameter becomes an unpaged request.
                if (parameter == null)
                {
                    parameter = new SelectPaginationParameter();
                    parameter.IsNotPagination = true;//是否分页为空
                }

                if (parameter.IsNotPagination == true)
                {
                    SqlCommand ObjSqlCommand = new SqlCommand();
                    // StrSelectField goes in verbatim as the column list, so it must hold
                    // something such as "*" or "Code, Name". The condition then follows "where 1=1
                    // " just as in the goods query.
                    ObjSqlCommand.CommandText = "select " + parameter.StrSelectField + " from T_baseBalance_CurrencyType where 1=1 ";
                    ObjSqlCommand.CommandText += parameter.StrSqlSelectCondition;
                    string[] tableNames = { "T_baseBalance_CurrencyType" };
                    ds.Merge(DALL.SelectDataSet(ObjSqlCommand, tableNames));
                }
                else
                {
                    // Paged path: only the table name is set here, and the other paging settings
                    // come from the caller.
                    parameter.StrTableName = "T_baseBalance_CurrencyType";
                    ds.Merge(DALL.SelectPagination(parameter));
                }
            }
            catch (System.Exception err)
            {
                throw err;
            }

            return ds;
        }

        /// <summary>
        /// 获取当前机构下的所有仓库
        /// </summary>
        /// <returns></returns>
        public DataSet SelectWarehouse()
        {
            DataSet ds = new DataSet();
            try
            {
                SqlCommand objSqlComm1 = new SqlCommand();

                string sqlstr = "";
                // No condition is appended, so every row of T_WarehouseCode is returned.
                sqlstr = " select * from T_WarehouseCode where 1=1 ";

                objSqlComm1.CommandText = sqlstr;
                objSqlComm1.CommandType = CommandType.Text;
                string[] tablnames = { "T_WarehouseCode" };
                ds.Merge(DALL.SelectDataSet(objSqlComm1, tablnames));
            }
            catch (System.Exception err)
            {
                throw err;
            }
            return ds;
        }

        /// <summary>
        /// 查询海关备案商品
        /// </summary>
        /// <param name="mParameter"></param>
        /// <returns></returns>
        public Services.MODEL.DataSetCIQGoodsInfo SelectCIQGoodsInfo1(SelectPaginationParameter mParameter)
        {
            DataSet ds = new DataSet();

            SqlCommand ObjSqlCommand = new SqlCommand();
            // There is no null check and no paging path: mParameter must be set, and its condition
            // is appended after "where 1=1 ".
            ObjSqlCommand.CommandText = "select * from V_baseCIQ_GoodsInfo where 1=1 " + mParameter.StrSqlSelectCondition;
            ObjSqlCommand.CommandType = CommandType.Text;
            string[] tableNames = { "T_baseCIQ_GoodsInfo" };
            ds = DALL.SelectDataSet(ObjSqlCommand, tableNames);

            Services.MODEL.DataSetCIQGoodsInfo retDS = new Services.MODEL.DataSetCIQGoodsInfo();
            // Copying into the typed DataSetCIQGoodsInfo lets callers reach the rows as
            // retDS.T_baseCIQ_GoodsInfo.
            retDS.Merge(ds);

            return retDS;
        }

        /// <summary>
        /// 保存商品信息所属分类
        /// </summary>
        /// <param name="dst"></param>
        /// <returns></returns>
        public bool UpdateCIQGoodsInfo(Services.MODEL.DataSetCIQGoodsInfo dst)
        {
            //获取数据库连接
            SqlConnection conn = new SqlConnection();
            // A fresh connection, separate from the DALL field, so the transaction below covers
            // only this save.
            conn.ConnectionString = SQLHelper.SQLConnectionString;

            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction tran = null;

            //开启数据库事务
            tran = conn.BeginTransaction();
            try
            {
                using (tran)
                {
                    // DCIQGoodsInfo receives a SQLHelper built from this method's transaction and
                    // connection rather than a default one.
                    Services.DAL.DCIQGoodsInfo objGoodsInfoDAL = new Services.DAL.DCIQGoodsInfo { DALL = new SQLHelper(false, tran, conn) };


                    // An empty table skips the update but still commits and returns true.
                    if (dst.T_baseCIQ_GoodsInfo.Rows.Count > 0)
                    {
                        //修改商品库存分类信息
                        if (!objGoodsInfoDAL.UpdateGoodsInfo(dst.T_baseCIQ_GoodsInfo))
                        {
                            // A false result is turned into an exception so that the catch block
                            // below handles it like any other failure.
                            throw new System.Exception("EX0_HT0021:更新操作失败！");
                        }                        
                    }

                    tran.Commit();
                    return true;
                }
            }
            catch (System.Exception e)
            {
                // SqlTransaction.Connection is null once the transaction has been committed,
                // rolled back or disposed. Because the using block disposes tran before this catch
                // runs, Rollback is called only while the transaction is still open.
                if (tran.Connection != null)
                {
                    tran.Rollback();
                }
                throw e;
            }
            finally
            {
                // Runs on success and on failure alike, so the connection opened above is closed
                // either way.
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
        }
    }
}
