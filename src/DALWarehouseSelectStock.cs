/*
 * Reads and updates warehouse stock data through the SQLHelper held in DALL. The write methods set
 * a stock row's extension date or PO number by its StockID. The read methods query a paged table
 * or view through SelectPagination, or run a select built from fixed text plus the caller's
 * condition. They merge the results into a new DataSet whose table names callers read by. Errors
 * are rethrown to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;

namespace Services.DAL
{
	public class DALWarehouseSelectStock:CommonClass
	{
        /// <summary>
        /// 修改延期日期
        /// </summary>
        /// <param name="dd">字符串</param>
        public void UpdateExtensionDate(string dd)
        {
            // Splits only at the first hyphen, so "15-abc-def" gives StockID "15" and extension
            // date "abc-def". An input with no hyphen yields one element, and reading ss[1] then
            // throws IndexOutOfRangeException.
            string[] ss = dd.Split(new char[] { '-' }, 2);
            DataSet ds = new DataSet();
            SqlCommand objSqlCommand = new SqlCommand();
            string strSql = "update T_warehouseStock SET ExtensionDate=@ExtensionDate WHERE StockID=@StockID";
            objSqlCommand.Parameters.AddWithValue("@ExtensionDate", ss[1]);
            objSqlCommand.Parameters.AddWithValue("@StockID", ss[0]);
            objSqlCommand.CommandText = strSql;
            objSqlCommand.CommandType = CommandType.Text;
            DALL.ExecuteNonQuery(objSqlCommand);
        }
		/// <summary>
		/// Field initializers run before the constructor body, so DALL is ready for every method,
		/// including the one declared above it.
		/// </summary>
		private SQLHelper DALL = new SQLHelper();
		public DALWarehouseSelectStock()
		{
		}
        public DataSet SelectApplyMain_New(SelectPaginationParameter parameter) 
        {
            DataSet ds = new DataSet();
            try
            {
                SqlCommand objSqlCommand = new SqlCommand();
                string strCommandText = "select VirtualApplyCode,ApplyCode from T_CIQApplyMain_New where 1=1";
                // The parameter is read here before any null test, so it must not be null. The
                // fixed select text is used only in the unpaginated branch.
                if (!parameter.IsNotPagination)
                {
                    parameter.StrTableName = "T_CIQApplyMain_New";
                    ds.Merge(DALL.SelectPagination(parameter));
                }
                else 
                {
                    if (parameter != null)
                    {
                        // The condition is appended directly after "where 1=1", so it must begin
                        // with its own connector, such as " and ApplyCode='x'".
                        strCommandText = strCommandText + parameter.StrSqlSelectCondition;
                    }
                    objSqlCommand.CommandText = strCommandText;
                    objSqlCommand.CommandType = CommandType.Text;

                    string[] tablenames = { "T_CIQApplyMain_New" };

                    ds.Merge(DALL.SelectDataSet(objSqlCommand, tablenames));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }
        public DataSet UpdatePO(DataSet ds)
        {
            // Opens its own connection, so the update runs outside any transaction held elsewhere
            // in this layer. The finally block closes it whether the command succeeds or throws.
            SqlConnection objConn = new SqlConnection(SQLHelper.SQLConnectionString);
            objConn.Open();
            try
            {
                SqlCommand objCommand = new SqlCommand();
                objCommand.Connection = objConn;
                objCommand.CommandText = "P_warehouseStock_POUpdate";
                objCommand.CommandType = CommandType.StoredProcedure;
                objCommand.Parameters.Add("@StockID", DbType.Decimal);
                // Only the first row of the first table is used. An empty table throws, and a
                // StockID that is not numeric text makes decimal.Parse throw FormatException.
                objCommand.Parameters["@StockID"].Value = decimal.Parse(ds.Tables[0].Rows[0]["StockID"].ToString());
                objCommand.Parameters.Add("@PO", DbType.AnsiString);
                objCommand.Parameters["@PO"].Value = ds.Tables[0].Rows[0]["PO"].ToString();
                objCommand.ExecuteNonQuery();
                // The method returns null after a successful update, never a DataSet.
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objConn.Close();
            }
        }

        public DataSet SelectWarehouseStockInfo(SelectPaginationParameter parameter)
        {
            DataSet ds = new DataSet();
            try
            {
                // A null parameter skips the query and returns an empty DataSet.
                if (parameter != null)
                {
                    if (parameter.ExtendedProperties.Count > 0 && parameter.ExtendedProperties.ContainsKey("new"))
                    {
                        parameter.StrTableName = "V_Warehouse_StockAndT_warehouseStockForCust";
                        // The "new" key switches the source to the customer view but keeps the
                        // result table named V_Warehouse_Stock_N, so callers read the same table
                        // name on both paths.
                        parameter.StrDsTablename = "V_Warehouse_Stock_N";
                        ds.Merge(DALL.SelectPagination(parameter));
                    }
                    else
                    {
                        parameter.StrTableName = "V_Warehouse_Stock_N";
                        ds.Merge(DALL.SelectPagination(parameter));
                    }
                }
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataSet SelectInWareHouseCard(SelectPaginationParameter param)
        {
            DataSet ds = new DataSet();
            try
            {
                SqlCommand objSqlCommand = new SqlCommand();
                // param must not be null, and its condition is appended after "where 1=1" as in
                // the other text queries.
                objSqlCommand.CommandText = "SELECT * from V_Report_InWareHouseCard where 1=1 "+param.StrSqlSelectCondition;
                objSqlCommand.CommandType = CommandType.Text;
                string[] tablename = { "V_Report_InWareHouseCard" };
                ds.Merge(DALL.SelectDataSet(objSqlCommand, tablename));
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }

        public DataSet SelectWarehouse_StockInfo(SelectPaginationParameter parameter)
        {
            DataSet ds = new DataSet();
            try
            {
                if(parameter == null)
                {
                    // A null parameter is replaced with one built by
                    // SelectPaginationParameter(true), so the query still runs.
                    parameter = new SelectPaginationParameter(true);
                }
                parameter.StrTableName = "V_Warehouse_Stock";
                ds.Merge(DALL.SelectDataSet(parameter));  
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }

        /// <summary>
        /// 入库证
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public DataSet SelectInWareHouseCardOther(SelectPaginationParameter param)
        {
            DataSet ds = new DataSet();
            try
            {
                SqlCommand objSqlCommand = new SqlCommand();
                // "top 1" returns at most one row. Naming the result table
                // V_Report_InWareHouseCard, the same as in SelectInWareHouseCard, lets callers
                // read either result by one table name.
                objSqlCommand.CommandText = "SELECT top 1 * from V_Report_InWareHouseCard_Other_new where 1=1 "+param.StrSqlSelectCondition;
                objSqlCommand.CommandType = CommandType.Text;
                string[] tablename = { "V_Report_InWareHouseCard" };
                ds.Merge(DALL.SelectDataSet(objSqlCommand, tablename));
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }
	}
}
