/*
 * Builds SELECT statements for customer, area and transport lookup tables, runs them through a
 * shared SQLHelper instance and merges the rows into a returned DataSet. The two business-deal
 * queries add a caller's SQL condition to a "where 1=1" base and sort by Main_Business_Man. The
 * lookup method picks a table by a numeric mode. Depending on the mode, it either adds the
 * condition as SQL or uses it as a LIKE search term. Exceptions from the helper go on to the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;
using Services.MODEL;

namespace Services.DAL
{  
    public class BLaTentCustManager
    {
        /// <summary>
        /// One helper per instance, used by every query in the class.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();
        #region 显示业务工作人信息并在Grid上面显示该人员的业务往来客户
        public DataSet SelectBusinessDeal(SelectPaginationParameter parameter)
        {
            DataSet ds=new DataSet();
            try
            {
                string queryString = "select * from T_custExisting where 1=1 ";
                if (parameter != null)
                {
                    // StrSqlSelectCondition is added word for word, so it must begin with a
                    // connective such as " and ...". The "where 1=1" base lets an empty or absent
                    // condition still give valid SQL.
                    queryString += parameter.StrSqlSelectCondition;
                }
                queryString +=" order by Main_Business_Man";
                DataSet result = DALL.ExecuteDataSet(queryString, "T_custExisting");
                // Merging copies the helper's result table, named T_custExisting, into the new
                // DataSet that is returned.
                ds.Merge(result);
            }
            catch (Exception)
            {
                throw;
            }
            return ds;
        }

        public DataSet SelectBusinessDeal_View(SelectPaginationParameter parameter)
        {
            DataSet ds = new DataSet();
            try
            {
                string queryString = "select * from V_custExisting_Linkman where 1=1 ";
                if (parameter != null)
                {
                    // Same condition rule as SelectBusinessDeal, applied to the linkman view.
                    queryString += parameter.StrSqlSelectCondition;
                }
                queryString += " order by Main_Business_Man";
                DataSet result = DALL.ExecuteDataSet(queryString, "V_custExisting_Linkman");
                ds.Merge(result);
            }
            catch (Exception)
            {
                throw;
            }
            return ds;
        }
        #endregion

        #region 查询地区、承运公司、运输类型、车型及车牌
        public DataSetBaseAttem_Area SelectAreaName(string Condition,int SelectMode)
        {
            DataSetBaseAttem_Area ds = new DataSetBaseAttem_Area();
            string queryString="";
            DataSet result = null;
            // Modes 0 to 2 share one query on T_baseAttem_Area. A value outside 0 to 6 matches no
            // case, and the typed DataSet comes back empty.
            switch(SelectMode)
            {             
                case 0://查询目标地
                case 1://查询出发地
                case 2://查询途经地
                    queryString = "select * from T_baseAttem_Area where 1=1 ";
                    queryString += Condition;
                    result = DALL.ExecuteDataSet(queryString, "T_baseAttem_Area");
                    ds.Merge(result);
                    break;
                case 3://承运公司
                    queryString = "select * from T_transCompany_Info where ";
                    // Here Condition is a search term, not SQL. Null becomes empty and single
                    // quotes are doubled, so A'B turns into A''B in the literal and matches the
                    // text A'B. An empty term matches every company with System_State 'Y'.
                    queryString += "Company_Name like '%"+(Condition ?? "").Replace("'", "''")+"%' and System_State='Y'";
                    result = DALL.ExecuteDataSet(queryString, "T_transCompany_Info");
                    ds.Merge(result);
                    break;
                case 4://运输类型
                    queryString = "select * from T_baseTrans_Type where 1=1 ";
                    queryString += Condition;
                    result = DALL.ExecuteDataSet(queryString, "T_baseTrans_Type");
                    ds.Merge(result);                
                    break;
                case 5://车型
                    queryString = "select * from T_baseTrans_VehicleKind where ";
                    // Same search-term handling as mode 3, with no state filter on vehicle kinds.
                    queryString += "Kind_Name like '%"+(Condition ?? "").Replace("'", "''")+"%' ";
                    result = DALL.ExecuteDataSet(queryString, "T_baseTrans_VehicleKind");
                    ds.Merge(result);
                    break;
                case 6://车牌号
                    // The base already ends in a SystemState filter, so an added Condition must
                    // begin with " and ...".
                    queryString = "select * from T_transVehicle_Info where 1=1 and SystemState='Y'";
                    queryString += Condition;                    
                    result=DALL.ExecuteDataSet(queryString, "T_transVehicle_Info");
                    ds.Merge(result);
                    break;
            }
            return ds;
        }
        #endregion


    }
}
