/*
 * Builds a DataSet with a packing table and a details table that both carry BillNum, OrderCode and
 * EbooksNumber columns, though no relation, key or constraint links them; the properties look each
 * table up by name on every call.
 */
using System;
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_CIQApplyPackingGoodsInfo、T_CIQApplyPackingGoodsInfo_Details
    /// </summary>
    public class DSCIQApplyPackingGoodsInfo : DataSet
    {
        public DSCIQApplyPackingGoodsInfo()
        {
            DataSetName = "DSCIQApplyPackingGoodsInfo";
            Tables.Add("T_CIQApplyPackingGoodsInfo");
            Tables.Add("T_CIQApplyPackingGoodsInfo_Details");
            AddColumns(T_CIQApplyPackingGoodsInfo, typeof(string), "BillNum", "ApplyCode", "OrderCode", "EbooksNumber",
                "BusinessCode", "ShipperName", "ConsigneeName");
            // RowID and RowNum are decimal like the quantities and weights, so integer values read
            // back as decimal.
            AddColumns(T_CIQApplyPackingGoodsInfo_Details, typeof(decimal), "RowID", "RowNum", "GoodsNum", "GoodsNum2",
                "UnitPrice", "TotalPrice", "NetWeight", "GrossWeight", "Carton");
            // The details table also gets its own OrderCode column, added last.
            AddColumns(T_CIQApplyPackingGoodsInfo_Details, typeof(string), "BillNum", "ItemID", "GoodsCode", "GoodsName",
                "GoodsType", "GoodsUnit", "GoodsUnit2", "OriginCountry", "Currency_Type_Name", "Exemption", "Country",
                "EbooksNumber", "PackingType", "OrderDetailRowIDs", "OrderCode");
        }

        /// <summary>
        /// 添加同一类型的若干列（保存命令按 SourceColumn 取用的列）
        /// </summary>
        private static void AddColumns(DataTable table, Type type, params string[] names)
        {
            // Adding a name the table already has throws DuplicateNameException.
            foreach (string name in names)
                table.Columns.Add(name, type);
        }

        public DataTable T_CIQApplyPackingGoodsInfo
        {
            get { return Tables["T_CIQApplyPackingGoodsInfo"]; }
        }

        public DataTable T_CIQApplyPackingGoodsInfo_Details
        {
            get { return Tables["T_CIQApplyPackingGoodsInfo_Details"]; }
        }
    }
}
