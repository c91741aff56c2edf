/*
 * A DataSet with a price table and a detail table, both without columns or a relation, each
 * exposed through a property.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_CsPortGoodsAddValuePrice、T_CsPortGoodsAddValueDetail
    /// </summary>
    public class DataSetT_CsPortGoodsAddValuePriceAndDetails : DataSet
    {
        public DataSetT_CsPortGoodsAddValuePriceAndDetails()
        {
            DataSetName = "DataSetT_CsPortGoodsAddValuePriceAndDetails";
            Tables.Add("T_CsPortGoodsAddValuePrice");
            Tables.Add("T_CsPortGoodsAddValueDetail");
        }

        /// <summary>
        /// Looks the table up by name on each read and gives null if it has been removed from
        /// Tables.
        /// </summary>
        public DataTable T_CsPortGoodsAddValuePrice
        {
            get { return Tables["T_CsPortGoodsAddValuePrice"]; }
        }

        public DataTable T_CsPortGoodsAddValueDetail
        {
            get { return Tables["T_CsPortGoodsAddValueDetail"]; }
        }
    }
}
