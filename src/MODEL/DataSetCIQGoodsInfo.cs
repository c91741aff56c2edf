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
            Tables.Add("T_baseCIQ_GoodsInfo");
        }

        public DataTable T_baseCIQ_GoodsInfo
        {
            get { return Tables["T_baseCIQ_GoodsInfo"]; }
        }
    }
}
