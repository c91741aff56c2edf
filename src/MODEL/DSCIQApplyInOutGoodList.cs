/*
 * Builds a DataSet with a list table and a detail table that both carry a BillNum column, though
 * no relation, key or constraint links them; the properties fetch each table by name on every
 * call.
 */
using System;
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_CIQApplyInOutGoodList、T_CIQApplyInOutGoodList_Info
    /// </summary>
    public class DSCIQApplyInOutGoodList : DataSet
    {
        public DSCIQApplyInOutGoodList()
        {
            DataSetName = "DSCIQApplyInOutGoodList";
            Tables.Add("T_CIQApplyInOutGoodList");
            Tables.Add("T_CIQApplyInOutGoodList_Info");
            // The list table has only text columns.
            AddColumns(T_CIQApplyInOutGoodList, typeof(string), "BillNum", "OrderCode", "ListType", "BusinessCode",
                "ShipperName", "ConsigneeName");
            // RowID and RowNum are decimal like the quantities, amounts and weights, so values
            // read from them come back as decimal.
            AddColumns(T_CIQApplyInOutGoodList_Info, typeof(decimal), "RowID", "RowNum", "GoodsNum", "GoodsNum2", "UnitPrice",
                "TotalPrice", "NetWeight", "GrossWeight", "Carton");
            AddColumns(T_CIQApplyInOutGoodList_Info, typeof(string), "BillNum", "ItemID", "GoodsCode", "GoodsName", "GoodsType",
                "GoodsUnit", "GoodsUnit2", "OriginCountry", "Currency_Type_Name", "Exemption", "Country", "EbooksNumber",
                "PackingType", "OrderDetailRowIDs");
        }

        /// <summary>
        /// 添加同一类型的若干列（保存命令按 SourceColumn 取用的列）
        /// </summary>
        private static void AddColumns(DataTable table, Type type, params string[] names)
        {
            // A name already in the table throws DuplicateNameException.
            foreach (string name in names)
                table.Columns.Add(name, type);
        }

        public DataTable T_CIQApplyInOutGoodList
        {
            get { return Tables["T_CIQApplyInOutGoodList"]; }
        }

        public DataTable T_CIQApplyInOutGoodList_Info
        {
            get { return Tables["T_CIQApplyInOutGoodList_Info"]; }
        }
    }
}
