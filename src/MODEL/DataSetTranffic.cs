using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：V_report_businessTraffic_BW、V_report_businessTraffic_BO
    /// </summary>
    public class DataSetTranffic : DataSet
    {
        public DataSetTranffic()
        {
            DataSetName = "DataSetTranffic";
            Tables.Add("V_report_businessTraffic_BW");
            Tables.Add("V_report_businessTraffic_BO");
        }

        public DataTable V_report_businessTraffic_BO
        {
            get { return Tables["V_report_businessTraffic_BO"]; }
        }
    }
}
