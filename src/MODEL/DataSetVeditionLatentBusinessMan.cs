using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：V_LatentCustSaleManLevel
    /// </summary>
    public class DataSetVeditionLatentBusinessMan : DataSet
    {
        public DataSetVeditionLatentBusinessMan()
        {
            DataSetName = "DataSetVeditionLatentBusinessMan";
            Tables.Add("V_LatentCustSaleManLevel");
        }
    }
}
