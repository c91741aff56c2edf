using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：报关申请主表、商品、订单关系、杂费
    /// </summary>
    public class DataSetCIQApplyMain : DataSet
    {
        public DataSetCIQApplyMain()
        {
            DataSetName = "DataSetCIQApplyMain";
            Tables.Add(new T_CIQApplyMain_NewDataTable());
            Tables.Add("T_CIQApplyGoodsInfo");
            Tables.Add("T_CIQOrderRelation");
            Tables.Add("T_CIQApplyFee");
        }

        public T_CIQApplyMain_NewDataTable T_CIQApplyMain_New
        {
            get { return (T_CIQApplyMain_NewDataTable)Tables["T_CIQApplyMain_New"]; }
        }

        public DataTable T_CIQApplyGoodsInfo
        {
            get { return Tables["T_CIQApplyGoodsInfo"]; }
        }

        public DataTable T_CIQOrderRelation
        {
            get { return Tables["T_CIQOrderRelation"]; }
        }

        public DataTable T_CIQApplyFee
        {
            get { return Tables["T_CIQApplyFee"]; }
        }

        /// <summary>
        /// 报关申请主表，可按行号取行
        /// </summary>
        public class T_CIQApplyMain_NewDataTable : DataTable
        {
            public T_CIQApplyMain_NewDataTable()
                : base("T_CIQApplyMain_New")
            {
            }

            public DataRow this[int index]
            {
                get { return Rows[index]; }
            }
        }
    }
}
