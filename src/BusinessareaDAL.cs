/*
 * Returns business-area lookup tables as DataSets through this class's own SQLHelper instance;
 * each method runs one fixed select, and one also takes a caller-supplied condition.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;

namespace Services.DAL
{
    public class BusinessareaDAL
    {
        private DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
        public DataSet SelectBusinessarea()
        {
            return DALL.ExecuteDataSet("select *from T_BusinessArea", "dt_T_BusinessArea");                  
        }

        public DataSet SelectbaseAttem_Area()
        {
            return DALL.ExecuteDataSet("select  * from T_baseAttem_Area", "T_baseAttem_Area");
        }

        public DataSet SelectT_baseSys_BussinArea()
        {
            return DALL.ExecuteDataSet("select *from T_baseSys_BussinArea", "dt_T_baseSys_BussinArea"); 
        }

        public DataSet SelectT_baseSys_BussinAreaWhere(string strQueryCondition)
        {
            // The condition is joined directly after "1=1" with no space, so it must begin with
            // one, as in " and x=1". An empty string returns every row.
            return DALL.ExecuteDataSet("select * from T_baseSys_BussinArea  where 1=1" + strQueryCondition + " ", "dt_T_baseSys_BussinArea");
        }

      
          
    }
}
