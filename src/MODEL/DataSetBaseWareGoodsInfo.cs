using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：V_BaseGoodsInfo
    /// </summary>
    public class DataSetBaseWareGoodsInfo : DataSet
    {
        public DataSetBaseWareGoodsInfo()
        {
            DataSetName = "DataSetBaseWareGoodsInfo";
            Tables.Add("V_BaseGoodsInfo");
        }

        public DataTable V_BaseGoodsInfo
        {
            get { return Tables["V_BaseGoodsInfo"]; }
        }
    }
}
