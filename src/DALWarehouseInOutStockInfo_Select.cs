/*
 * Builds one page of warehouse stock-movement rows from an inbound-detail view and an
 * outbound-detail view, and merges them into a single typed table. With no kind filter,
 * SelectWarehouseInfo first counts matching rows in both views and splits the page between them.
 * It then fetches each side from its first row and drops the rows that earlier pages already
 * showed. With a kind filter, it pages only the chosen view. Both paths copy each side's own
 * timestamp into InWarehouseDate and put the total row count in the first result row's RowError.
 */
using System;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
using Services.PUBLIC;

namespace Services.DAL
{
    public class DALWarehouseInOutStockInfo_Select
    {
        SQLHelper DALL = new SQLHelper();


        /// <summary>
        /// Runs a raw SQL string and returns its rows in a fresh DataSet under the table name
        /// T_temp; here it only serves the two count(*) queries, whose value sits at
        /// Tables[0].Rows[0][0].
        /// </summary>
        private DataSet _SelectSql(string sql)
        {
            try
            {
                DataSet ds = new DataSet();
                SqlCommand cmd = new SqlCommand(sql);
                ds.Merge(DALL.SelectDataSet(cmd, "T_temp"));
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region 查询仓储数据
        /// <summary>
        /// 查询筛选的分页数据
        /// </summary>
        /// <param name="parameter">自定义分页参数</param>
        /// <param name="str">筛选条件</param>
        public DataSet SelectWarehouseInfo(SelectPaginationParameter parameter, string[] str)
        {
            // str must hold at least three elements: str[0] and str[1] are the start and end
            // dates, and str[2] is null for the mixed view or the inbound/outbound label for one
            // kind; str[1] must be set whenever str[0] is non-empty, or its ToString throws.
            Services.MODEL.DSWarehouseInOutStockInfo_Select ds_result = new Services.MODEL.DSWarehouseInOutStockInfo_Select();
            // Turns off constraint checks on the typed result so merged view rows are not rejected
            // by its keys or required-column rules.
            ds_result.EnforceConstraints = false;
            DataSet ds_in = new DataSet();
            DataSet ds_out = new DataSet();
            // s1 is each side's half of the page; s2 and s3 start there and end as this page's
            // inbound and outbound row counts.
            int s1 = parameter.IntPageSize / 2;
            int s2 = s1;
            int s3 = s1;
            int ice = 0;//入库条数
            int oce = 0;//出库条数
            int si = 0;//前几页已显示的入库条数
            int so = 0;//前几页已显示的出库条数
            try
            {
                if (str[2] == null)
                {
                    string cs = "";
                    cs = "select count(*) from V_warehouseInStockDetails where 1=1 ";
                    // Strips 'where 1=1' from the caller's condition, and the change stays on
                    // parameter, so the condition can follow this query's own 'where 1=1' as extra
                    // and-clauses; the page queries below reuse the stripped text.
                    parameter.StrSqlSelectCondition = parameter.StrSqlSelectCondition.Replace("where 1=1", "");
                    cs += parameter.StrSqlSelectCondition.Replace("where 1=1", "");
                    if (str[0] != null && str[0].ToString() != "")
                    {
                        // The upper bound is the day after str[1] and is exclusive, so rows at any
                        // time on the end day are kept.
                        cs += " and StorageIntime >= '" + Convert.ToDateTime(str[0].ToString()).ToString("yyyy-MM-dd") + "'";
                        cs += " and StorageIntime < '" + Convert.ToDateTime(str[1].ToString()).AddDays(1).ToString("yyyy-MM-dd") + "'";
                    }
                    ds_in = _SelectSql(cs);//获取入库条数
                    ice = Convert.ToInt32(ds_in.Tables[0].Rows[0][0].ToString());
                    cs = "select count(*) from V_WarehouseOutStockDetails where 1=1 ";
                    cs += parameter.StrSqlSelectCondition;
                    if (str[0] != null && str[0].ToString() != "")
                    {
                        cs += " and OutStockTime >= '" + Convert.ToDateTime(str[0].ToString()).ToString("yyyy-MM-dd") + "'";
                        cs += " and OutStockTime < '" + Convert.ToDateTime(str[1].ToString()).AddDays(1).ToString("yyyy-MM-dd") + "'";
                    }
                    ds_out = _SelectSql(cs);//获取出库条数
                    oce = Convert.ToInt32(ds_out.Tables[0].Rows[0][0].ToString());
                    // k is how many rows of each kind earlier pages hold at an even split; when
                    // one side has fewer than k, the other side filled the gap, hence 2k minus the
                    // short side's count. Example: page size 10, page 3, ice 30, oce 4 gives k 10,
                    // si 16 and so 4, which together are the 20 rows of pages 1 and 2.
                    int k = (parameter.IntPageIndex - 1) * s1;
                    si = Math.Min(ice, Math.Max(k, 2 * k - oce));
                    so = Math.Min(oce, Math.Max(k, 2 * k - ice));


                    // Each side shrinks to what it has left after si or so, never below zero, and
                    // if only one side ran short the other takes its unused slots. In the example
                    // ice-si is 14, so s2 stays 5; oce-so is 0, so s3 is 0 and s2 then grows to
                    // 10.
                    if (ice - si < s1)
                    {
                        s2 = ice - si;
                        if (s2 < 0) s2 = 0;
                    }
                    if (oce - so < s1)
                    {
                        s3 = oce - so;
                        if (s3 < 0) s3 = 0;
                    }
                    if (s2 < s1 && s3 == s1)
                        s3 += s1 - s2;
                    if (s3 < s1 && s2 == s1)
                        s2 += s1 - s3;

                    // Empties the count tables so the same DataSets can take the page rows, which
                    // the total lookup below finds by view table name.
                    ds_in.Clear();
                    ds_out.Clear();
                }
                //入库
                if (str[2] == null || (str[2].ToString() == "入库" && s2 != 0))
                {
                    // In single-kind mode the whole page is inbound and normal paging by page
                    // index applies; s2 still equalled s1 at the check above, so this branch is
                    // skipped only for a page size below 2.
                    if (str[2] != null)
                        s2 = parameter.IntPageSize;
                    SelectPaginationParameter pa = new SelectPaginationParameter();
                    pa.StrSelectField = @" WarehouseType,Goods_Code,BuyersPartNum,Goods_Name,PieceUnit,Carton,Piece,GrossWeight,NetWeight,[Volume],[Plate],
GoodsValue,StorageIntime,BusinessCode,OrderCode,ShipperName,ConsigneeName,ApplyCode,DeclarationName,HSCode,CIQGoodsNumber,
CIQFirstUnit,InStockDetailsRowID,OrderApplyCode,OrderCurrency_Type_Name,SaleModeName,InOrOut_Position_Name,PlateSpec,BooksNumeber,ExpensesWeight,OrderKind,KR_NO";
                    pa.StrSqlSelectCondition = parameter.StrSqlSelectCondition;
                    if (str[0] != null && str[0].ToString() != "")
                    {
                        pa.StrSqlSelectCondition += " and StorageIntime >= '" + Convert.ToDateTime(str[0].ToString()).ToString("yyyy-MM-dd") + "'";
                        pa.StrSqlSelectCondition += " and StorageIntime < '" + Convert.ToDateTime(str[1].ToString()).AddDays(1).ToString("yyyy-MM-dd") + "'";
                    }
                    // Mixed mode asks for page 1 with si + s2 rows and then removes the first si,
                    // which leaves this page's s2 rows; in the example, 26 rows are fetched, 16
                    // dropped and 10 kept, in Goods_Code order.
                    pa.IntPageIndex = str[2] == null ? 1 : parameter.IntPageIndex;
                    pa.IntPageSize = si + s2;
                    pa.StrOrderField = "Goods_Code";
                    pa.IntOrderType = 0;
                    pa.StrTableName = "V_warehouseInStockDetails";
                    pa.StrDsTablename = "V_warehouseInStockDetails";
                    ds_in.Merge(DALL.SelectPagination(pa));
                    for (int i = 0; i < si; i++) ds_in.Tables["V_warehouseInStockDetails"].Rows.RemoveAt(0);
                    ds_result.V_OrderDetails_WarehouseStock.Merge(ds_in.Tables["V_warehouseInStockDetails"]);

                    // Every row in the result is inbound at this point, so each gets
                    // InWarehouseDate from StorageIntime; AcceptChanges then marks them unchanged.
                    for (int i = 0; i < ds_result.V_OrderDetails_WarehouseStock.Rows.Count; i++)
                    {
                        ds_result.V_OrderDetails_WarehouseStock.Rows[i]["InWarehouseDate"] = ds_result.V_OrderDetails_WarehouseStock.Rows[i]["StorageIntime"];
                    }
                    ds_result.V_OrderDetails_WarehouseStock.AcceptChanges();
                }
                //出库
                if (str[2] == null || (str[2].ToString() == "出库" && s3 != 0))
                {
                    if (str[2] != null)
                        s3 = parameter.IntPageSize;
                    // rc marks where the outbound rows start, so only the appended rows take their
                    // date from OutStockTime.
                    int rc = ds_result.V_OrderDetails_WarehouseStock.Rows.Count;
                    SelectPaginationParameter pa = new SelectPaginationParameter();
                    // The empty KR_NO gives the outbound select the same column list as the
                    // inbound one.
                    pa.StrSelectField = @" WarehouseType,Goods_Code,BuyersPartNum,Goods_Name,PieceUnit,Carton,Piece,GrossWeight,NetWeight,[Volume],[Plate],
                    GoodsValue,OutStockTime,BusinessCode,OrderCode,ShipperName,ConsigneeName,ApplyCode,DeclarationName,HSCode,CIQGoodsNumber,
                    CIQFirstUnit,InStockDetailsRowID,OrderApplyCode,OrderCurrency_Type_Name,SaleModeName,InOrOut_Position_Name,PlateSpec,BooksNumeber,ExpensesWeight,OrderKind,'' AS KR_NO ";
                    pa.StrSqlSelectCondition = parameter.StrSqlSelectCondition;
                    if (str[0] != null && str[0].ToString() != "")
                    {
                        pa.StrSqlSelectCondition += " and OutStockTime >= '" + Convert.ToDateTime(str[0].ToString()).ToString("yyyy-MM-dd") + "'";
                        pa.StrSqlSelectCondition += " and OutStockTime < '" + Convert.ToDateTime(str[1].ToString()).AddDays(1).ToString("yyyy-MM-dd") + "'";
                    }
                    pa.IntPageIndex = str[2] == null ? 1 : parameter.IntPageIndex;
                    pa.IntPageSize = so + s3;
                    pa.StrOrderField = "Goods_Code";
                    pa.IntOrderType = 0;
                    pa.StrTableName = "V_WarehouseOutStockDetails";
                    pa.StrDsTablename = "V_WarehouseOutStockDetails";
                    ds_out.Merge(DALL.SelectPagination(pa));
                    for (int i = 0; i < so; i++) ds_out.Tables["V_WarehouseOutStockDetails"].Rows.RemoveAt(0);
                    ds_result.V_OrderDetails_WarehouseStock.Merge(ds_out.Tables["V_WarehouseOutStockDetails"]);

                    for (int i = rc; i < ds_result.V_OrderDetails_WarehouseStock.Rows.Count; i++)
                    {
                        ds_result.V_OrderDetails_WarehouseStock.Rows[i]["InWarehouseDate"] = ds_result.V_OrderDetails_WarehouseStock.Rows[i]["OutStockTime"];
                    }
                    ds_result.V_OrderDetails_WarehouseStock.AcceptChanges();
                }
                // The total row count comes back in the first result row's RowError. In mixed mode
                // it is ice + oce; in single-kind mode it is read from the first fetched view
                // row's RowError, and a side that was not fetched has no table and counts as 0. An
                // empty result carries no total.
                if (ds_result.V_OrderDetails_WarehouseStock.Rows.Count > 0)
                {
                    if (str[2] == null)
                    {
                        ds_result.V_OrderDetails_WarehouseStock.Rows[0].RowError = (ice + oce).ToString();
                    }
                    else
                    {
                        int rice = 0;
                        int roce = 0;
                        if (ds_in.Tables["V_warehouseInStockDetails"] != null && ds_in.Tables["V_warehouseInStockDetails"].Rows.Count > 0)
                        {
                            rice = Convert.ToInt32(ds_in.Tables["V_warehouseInStockDetails"].Rows[0].RowError);
                        }
                        if (ds_out.Tables["V_WarehouseOutStockDetails"] != null && ds_out.Tables["V_WarehouseOutStockDetails"].Rows.Count > 0)
                        {
                            roce = Convert.ToInt32(ds_out.Tables["V_WarehouseOutStockDetails"].Rows[0].RowError);
                        }
                        ds_result.V_OrderDetails_WarehouseStock.Rows[0].RowError = (roce + rice).ToString();
                    }
                }
                return ds_result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// 查询储位信息
        /// </summary>
        public DataSet SelectBaseWareGoodsPlace(SelectPaginationParameter parameter)
        {
            DataSet dt = new DataSet();
            try
            {
                // A null parameter is replaced with new SelectPaginationParameter(true); either
                // way the table name is forced to T_baseWare_GoodsPlace, overwriting the caller's
                // value.
                if (parameter == null)
                {
                    parameter = new SelectPaginationParameter(true);
                }
                parameter.StrTableName = "T_baseWare_GoodsPlace";
                dt.Merge(DALL.SelectDataSet(parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

    }
}
