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
