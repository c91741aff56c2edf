/*
 * Fixes the columns of V_baseCIQ_GoodsRelation and exposes the table through a property that looks
 * it up by name.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：V_baseCIQ_GoodsRelation
    /// </summary>
    public class DataSetBaseCIQGoodsInfo : DataSet
    {
        public DataSetBaseCIQGoodsInfo()
        {
            DataSetName = "DataSetBaseCIQGoodsInfo";
            DataTable relation = Tables.Add("V_baseCIQ_GoodsRelation");
            // RowID, GoodsRowID and both conversion coefficients are decimal; a filled column
            // matching none of these names is appended as an extra column.
            relation.Columns.Add("RowID", typeof(decimal));
            relation.Columns.Add("CIQGoodsNumber", typeof(string));
            relation.Columns.Add("BooksNumeber", typeof(string));
            relation.Columns.Add("Cust_Code", typeof(string));
            relation.Columns.Add("GoodsRowID", typeof(decimal));
            relation.Columns.Add("FirstConvertQuotiety", typeof(decimal));
            relation.Columns.Add("SecondConvertQuotiety", typeof(decimal));
            relation.Columns.Add("DeclareUnit", typeof(string));
        }

        public DataTable V_baseCIQ_GoodsRelation
        {
            get { return Tables["V_baseCIQ_GoodsRelation"]; }
        }
    }
}
