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
            Tables.Add("V_baseCIQ_GoodsRelation");
        }

        public DataTable V_baseCIQ_GoodsRelation
        {
            get { return Tables["V_baseCIQ_GoodsRelation"]; }
        }
    }
}
