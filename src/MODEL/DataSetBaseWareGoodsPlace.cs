/*
 * Declares the T_baseWare_GoodsPlace table without columns; any Fill into it supplies the columns,
 * and no typed property exists.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseWare_GoodsPlace
    /// </summary>
    public class DataSetBaseWareGoodsPlace : DataSet
    {
        public DataSetBaseWareGoodsPlace()
        {
            DataSetName = "DataSetBaseWareGoodsPlace";
            Tables.Add("T_baseWare_GoodsPlace");
        }
    }
}
