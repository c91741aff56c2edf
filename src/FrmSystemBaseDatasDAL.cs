/*
 * Reads two whole base-data tables, business areas and company child rows, each returned as a
 * DataSet.
 */
using System.Data;
using DBUtility;

namespace Services.DAL
{
    public class FrmSystemBaseDatasDAL
    {
        SQLHelper DALL = new SQLHelper();
        /// <summary>
        /// 查询商业区域
        /// </summary>
        public DataSet SelectBusinessarea()
        {
            return DALL.ExecuteDataSet("select *from T_baseAttem_Area", "T_baseAttem_Area");
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        public DataSet SelectFrmcompanyFiles()
        {
            // Callers must look the rows up under the dt_-prefixed table name, not the database
            // table name.
            return DALL.ExecuteDataSet("select * from T_sysUseCompany_Child", "dt_T_sysUseCompany_Child");
        }
    }
}
