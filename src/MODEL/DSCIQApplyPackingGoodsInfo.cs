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
