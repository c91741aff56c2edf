/*
 * Defines V_BaseGoodsInfo column by column, grouping same-typed names into loops, and exposes the
 * table through a by-name property.
 */
using System;
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：V_BaseGoodsInfo（基础品名，经 P_baseWare_GoodsInfo_* 保存）
    /// </summary>
    public class DataSetBaseWareGoodsInfo : DataSet
    {
        public DataSetBaseWareGoodsInfo()
        {
            DataSetName = "DataSetBaseWareGoodsInfo";
            DataTable goods = Tables.Add("V_BaseGoodsInfo");
            // RowID is int here, while the CIQ data sets use decimal RowIDs.
            goods.Columns.Add("RowID", typeof(int));
            // Column order follows the Add calls, so code that reads columns by position depends
            // on this sequence.
            foreach (string name in new string[] { "Cust_Code", "Goods_Code", "Goods_Name", "Goods_Model", "Goods_Unit", "Useful", "Recorder" })
                goods.Columns.Add(name, typeof(string));
            goods.Columns.Add("RecordDate", typeof(DateTime));
            goods.Columns.Add("Modifier", typeof(string));
            goods.Columns.Add("ModifyDate", typeof(DateTime));
            foreach (string name in new string[] { "Operation_Company_Code", "Sys_Company_Code", "Goods_Style", "Goods_Level", "Goods_Load_Type", "Goods_Sign", "Eradio_Code" })
                goods.Columns.Add(name, typeof(string));
            // The storage limits are double, as are the weights, counts and volumes below, so they
            // hold binary floating-point rather than exact decimal values.
            goods.Columns.Add("Highest_Storage_Count", typeof(double));
            goods.Columns.Add("Lowest_Storage_Count", typeof(double));
            goods.Columns.Add("Goods_Packtype", typeof(string));
            foreach (string name in new string[] { "Goods_NetWeight", "Goods_PackCount", "Goods_PlateCount", "Pack_Weight", "Pack_Volume", "Plate_Weight", "Plate_Volume" })
                goods.Columns.Add(name, typeof(double));
            foreach (string name in new string[] { "Pack_Unit", "Plate_Unit", "CIQ_Declare_Unit", "RecordID" })
                goods.Columns.Add(name, typeof(string));
            // MinPiece is double; MinUnit and Cust_Name close the column list as text.
            goods.Columns.Add("MinPiece", typeof(double));
            goods.Columns.Add("MinUnit", typeof(string));
            goods.Columns.Add("Cust_Name", typeof(string));
        }

        public DataTable V_BaseGoodsInfo
        {
            get { return Tables["V_BaseGoodsInfo"]; }
        }
    }
}
