/*
 * Fixes the twenty columns of T_baseCIQ_GoodsInfo in Add order and exposes the table through a
 * property that looks it up by name.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseCIQ_GoodsInfo
    /// </summary>
    public class DataSetCIQGoodsInfo : DataSet
    {
        public DataSetCIQGoodsInfo()
        {
            DataSetName = "DataSetCIQGoodsInfo";
            DataTable goods = Tables.Add("T_baseCIQ_GoodsInfo");
            // RowID and CIQGoodsPrice are decimal, so reading them back yields decimal, not int or
            // double.
            goods.Columns.Add("RowID", typeof(decimal));
            goods.Columns.Add("CIQGoodsCode", typeof(string));
            goods.Columns.Add("CIQGoodsNumber", typeof(string));
            goods.Columns.Add("CIQGoodsName", typeof(string));
            goods.Columns.Add("CIQGoodsSpecs", typeof(string));
            goods.Columns.Add("CIQFirstUnit", typeof(string));
            goods.Columns.Add("CIQSecondUnit", typeof(string));
            goods.Columns.Add("CIQGoodsPrice", typeof(decimal));
            goods.Columns.Add("CIQCurrencyType", typeof(string));
            // State is an int while SendState further down is a string, so the two take different
            // value types.
            goods.Columns.Add("State", typeof(int));
            goods.Columns.Add("Opration_Company_Code", typeof(string));
            goods.Columns.Add("Sys_Company_Code", typeof(string));
            goods.Columns.Add("Recorder", typeof(string));
            // RecordDate and ModifyDate are DateTime; unset values stay DBNull.
            goods.Columns.Add("RecordDate", typeof(System.DateTime));
            goods.Columns.Add("Modifier", typeof(string));
            goods.Columns.Add("ModifyDate", typeof(System.DateTime));
            // Columns that a query returns under other names are appended rather than merged into
            // these.
            goods.Columns.Add("BooksNumeber", typeof(string));
            goods.Columns.Add("MeasurementUnit", typeof(string));
            goods.Columns.Add("SendState", typeof(string));
            goods.Columns.Add("CustomsWarehouseCode", typeof(string));
        }

        public DataTable T_baseCIQ_GoodsInfo
        {
            get { return Tables["T_baseCIQ_GoodsInfo"]; }
        }
    }
}
