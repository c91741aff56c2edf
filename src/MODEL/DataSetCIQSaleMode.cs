/*
 * Holds T_baseCIQ_SaleMode with no columns; no property exposes it, so callers use Tables by name.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseCIQ_SaleMode
    /// </summary>
    public class DataSetCIQSaleMode : DataSet
    {
        public DataSetCIQSaleMode()
        {
            DataSetName = "DataSetCIQSaleMode";
            Tables.Add("T_baseCIQ_SaleMode");
        }
    }
}
