/*
 * Declares the T_baseCIQ_BussinessCompany table with no columns; its schema comes from the first
 * Fill that targets it.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseCIQ_BussinessCompany
    /// </summary>
    public class DataSetCIQBussinessCompany : DataSet
    {
        public DataSetCIQBussinessCompany()
        {
            DataSetName = "DataSetCIQBussinessCompany";
            Tables.Add("T_baseCIQ_BussinessCompany");
        }
    }
}
