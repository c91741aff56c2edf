/*
 * Declares T_baseBalanceSubject_Info with no columns; a Fill with default settings adds them from
 * the query.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseBalanceSubject_Info
    /// </summary>
    public class DataSetBalanceSubjectInfo : DataSet
    {
        public DataSetBalanceSubjectInfo()
        {
            DataSetName = "DataSetBalanceSubjectInfo";
            Tables.Add("T_baseBalanceSubject_Info");
        }
    }
}
