/*
 * Builds a DataSet with one table, V_LatentCustSaleManLevel, whose nine columns are typed: int
 * RowID and status, DateTime Startdate and enddate, and strings for the rest.
 */
using System;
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
            DataTable table = Tables.Add("V_LatentCustSaleManLevel");
            // No column is a key or required, so RowID may repeat and any value may be DBNull.
            table.Columns.Add("RowID", typeof(int));
            table.Columns.Add("Cust_Code", typeof(string));
            table.Columns.Add("BusinessUserName", typeof(string));
            table.Columns.Add("Business_Name", typeof(string));
            table.Columns.Add("Business_Type", typeof(string));
            table.Columns.Add("OperationArea", typeof(string));
            table.Columns.Add("Startdate", typeof(DateTime));
            table.Columns.Add("enddate", typeof(DateTime));
            table.Columns.Add("status", typeof(int));
        }
    }
}
