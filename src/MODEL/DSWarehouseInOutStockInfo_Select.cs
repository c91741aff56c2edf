/*
 * Declares one table with only a DateTime InWarehouseDate column; a Fill with default settings
 * adds any other returned columns, and the property looks the table up by name.
 */
using System;
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：出入库明细合并查询结果，InWarehouseDate 为入库时间或出库时间
    /// </summary>
    public class DSWarehouseInOutStockInfo_Select : DataSet
    {
        public DSWarehouseInOutStockInfo_Select()
        {
            DataSetName = "DSWarehouseInOutStockInfo_Select";
            Tables.Add("V_OrderDetails_WarehouseStock").Columns.Add("InWarehouseDate", typeof(DateTime));
        }

        public DataTable V_OrderDetails_WarehouseStock
        {
            get { return Tables["V_OrderDetails_WarehouseStock"]; }
        }
    }
}
