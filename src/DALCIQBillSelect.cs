/*
 * Reads rows from T_sysConfig, optionally narrowed by a SQL fragment the caller supplies, and
 * returns them in a new DataSet under the table name V_sysConfigAtom.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DordaRiaServer.PublicControl;
using Services.PUBLIC;
namespace Services.DAL
{
	public class DALCIQBillSelect:CommonClass
	{
        //统一调用
        private SQLHelper DALL = new SQLHelper();
        public DALCIQBillSelect()
		{}
		public System.Data.DataSet SelectSysConfig(SelectPaginationParameter parameter)
		{
            DataSet ds = new DataSet();
            try
            {
                if (parameter == null)
                    parameter = new SelectPaginationParameter();

                DataAccessBase DataAccess = new DataAccessBase();
                SqlCommand Command = new SqlCommand();
                string strquery = "select * from T_sysConfig where 1=1 ";

                // The condition is appended after "where 1=1 ", so it must be empty or start with
                // a connective such as "and ...". A null parameter or a null condition returns
                // every row.
                if (parameter.StrSqlSelectCondition != null)
                {
                    strquery += parameter.StrSqlSelectCondition;
                }


                Command.CommandText = strquery;
                Command.CommandType = CommandType.Text;
                
                // This is the name of the result table inside the returned DataSet, so callers
                // look it up as V_sysConfigAtom, not T_sysConfig.
                string[] tableNames = { "V_sysConfigAtom" }; 


                ds.Merge(DataAccess.SelectDataSet(Command, tableNames));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
		}
	}
}
