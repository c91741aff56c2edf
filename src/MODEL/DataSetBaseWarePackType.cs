/*
 * Declares T_baseWare_PackType without columns, leaving the schema to whatever Fill targets that
 * table name.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseWare_PackType
    /// </summary>
    public class DataSetBaseWarePackType : DataSet
    {
        public DataSetBaseWarePackType()
        {
            DataSetName = "DataSetBaseWarePackType";
            Tables.Add("T_baseWare_PackType");
        }
    }
}
