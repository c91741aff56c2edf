/*
 * Wraps a DBUtility.SQLHelper held in DALL and exposes it as query, command, paging, bulk-import
 * and adapter-update helpers for the data-access classes that derive from it. Each constructor
 * creates DALL, either with default settings or with an autonomy flag, transaction and connection
 * handed straight to the helper. Subclasses override AddCommandParam. InitSqlSPCommand builds a
 * stored-procedure command for insert, update or delete and calls that hook to fill in its
 * parameters, and the resulting commands can then be passed to DBUpdate. Most other methods build
 * a SqlCommand, attach parameters, let DALL run it and read output parameters afterwards.
 * Pagedivide runs through the private DBOperation helper instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Services.DAL
{
		/// <summary>
	/// 通用访问类基类
	/// 公共的一些方法在这里实现
	/// 
	/// </summary>
	public class CommonClass
	{
		/// <summary>
		/// Separate helper built with the default constructor. Within this class only Pagedivide
		/// uses it, so it is not the helper the constructors assign to DALL.
		/// </summary>
		private DBUtility.SQLHelper DBOperation = new DBUtility.SQLHelper();

		public string UserName = "";
		public string PassWord = "";
		public string CompanyName = "";
		public string CompanyCode = "";

		/// <summary>
		/// Protected state for subclasses. The constructor parameters with the same names are
		/// handed to the helper and are not stored in these fields.
		/// </summary>
		protected bool IsAutonomy = true;
		protected System.Data.SqlClient.SqlTransaction trans = null;
		protected System.Data.SqlClient.SqlConnection conn =null;
		/// <summary>
		/// The helper that every wrapper here except Pagedivide delegates to. A subclass can hide
		/// it with its own field of the same name, as DALPayMoneyMain does.
		/// </summary>
		public DBUtility.SQLHelper DALL =null;

		public CommonClass()
		{
			// DALL is always null when a constructor body runs, so this check always passes and a
			// helper with default settings is created.
			if (DALL == null )
				this.DALL = new DBUtility.SQLHelper();
		}


		/// <summary>
		/// Passes the caller's autonomy flag, transaction and connection to the helper, so commands
		/// run through DALL receive them.
		/// </summary>
		public CommonClass(bool IsAutonomy,System.Data.SqlClient.SqlTransaction trans, System.Data.SqlClient.SqlConnection conn)
		{
			if (DALL == null)
				this.DALL = new DBUtility.SQLHelper(IsAutonomy, trans, conn);
		}
		/// <summary>
		/// 通过SQL查询语句取得数据集
		/// 返回类型DataSet/数据集
		/// </summary>
		/// <param name="sql">SQL查询</param>
		/// <returns></returns>
		public DataSet GetDataSetbysql(string sql)
		{

			// The result table is always named "table", so callers read it as ds.Tables["table"]
			// or by index 0.
			return DALL.ExecuteDataSet(sql,"table");
		}


        public DataSet GetDataSetbysqlAndTableName(string sql, string tableName)
        {

            // Same as GetDataSetbysql, but the caller names the result table, for example to match
            // a typed DataSet.
            return DALL.ExecuteDataSet(sql, tableName);
        }

		/// <summary>
		/// 导入数据(大容量copy)
		/// </summary>
		/// <returns></returns>
		public bool ImportData(DataTable dt)
		{
			// Bulk-copies every row of dt into the server table named by dt.TableName, so the
			// DataTable's name and columns must fit the destination table.
			SqlConnection cnn=null;
			try
			{
				cnn= DALL.GetSqlConnection();
				// Opens the connection only when it is not already open, and leaves an open one as
				// it is.
				if(cnn.State!=System.Data.ConnectionState.Open) cnn.Open();
				using(SqlBulkCopy bulkCopy=new SqlBulkCopy(DALL.GetSqlConnection()))
				{
					// Rows go to the server in batches of 100; for example, a 250-row table is
					// sent as 100, 100 and 50.
					bulkCopy.BatchSize = 100;
					bulkCopy.NotifyAfter = 100;
					bulkCopy.DestinationTableName = dt.TableName;
					bulkCopy.WriteToServer(dt);
				}
			}
			catch(Exception err)
			{
				throw err;
			}
			finally
			{
				// Disposes the connection obtained from the helper whether the copy succeeded or
				// threw.
				if(cnn!=null) cnn.Dispose();
			}
			// True is returned only when WriteToServer completes; every failure leaves through the
			// rethrown exception instead.
			return(true);
		}


		/// <summary>
		/// 由子类重载该虚方法，以便各子类根据 optType 不同而添加不同的参数
		/// </summary>
		/// <param name="objSqlCommand"></param>
		/// <param name="optType"></param>
		public virtual void AddCommandParam( System.Data.SqlClient.SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
		{} 

		/// <summary>
		/// 初始化一个 相应数据库 Sql Command 的对象
		/// </summary>
		/// <param name="sqlCommandText">sql 语句</param>
		/// <param name="OptType">操作类型，如 insert、update、delete或select</param>
		/// <returns></returns>
		public virtual System.Data.SqlClient.SqlCommand  InitSqlSPCommand(  string sqlCommandText, DBUtility.SqlCommandOptEnum OptType ) 
		{
			// Only insert, update and delete get a command. Any other operation type, such as a
			// select, yields null, which callers must handle before use.
			if (!(OptType == DBUtility.SqlCommandOptEnum.Insert
				|| OptType == DBUtility.SqlCommandOptEnum.Update
				|| OptType == DBUtility.SqlCommandOptEnum.Delete ))
			{
				return null;
			}

			SqlCommand objSqlCommand = new SqlCommand();
			objSqlCommand.CommandText = sqlCommandText ;
			// The command text is a stored procedure name, not SQL. No connection or transaction
			// is set on the command here.
			objSqlCommand.CommandType = CommandType.StoredProcedure;
			// Virtual hook. The base version does nothing, so without an override the command is
			// returned with no parameters.
			AddCommandParam( objSqlCommand, OptType);

			return objSqlCommand;
		}

		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		public int excsql (string sql,System.Data.CommandType type)
		{	
			// Unlike execsql, the caller chooses the CommandType; for example, StoredProcedure
			// lets sql be a procedure name.
			SqlCommand  cmd=new SqlCommand(sql);
			cmd.CommandType=type;
			return DALL.ExecuteNonQuery(cmd);
		}
		//执行SQL语句
		public int execsql (string sql)
		{	
			SqlCommand  cmd=new SqlCommand(sql);
			// CommandType stays at the SqlCommand default of Text, so sql must be a SQL statement.
			return DALL.ExecuteNonQuery(cmd);
		}
		//存储过程分页
		public DataSet Page(out int pagenum,out int totalnum ,int PageNo,int pageSize,string TableName,string OrderColumns)
		{
			// Calls p_pagee with page number, page size, table name and order columns. The page
			// count and total row count come back through output parameters.
			SqlCommand  cmd=new SqlCommand();
			cmd.CommandType=CommandType.StoredProcedure;
			cmd.CommandText="p_pagee";
			// The outputs are seeded with 0 so that AddWithValue infers an int type, which matches
			// the int casts below.
			cmd.Parameters.AddWithValue("@pagenum",0);
			cmd.Parameters.AddWithValue("@totalnum",0);
			cmd.Parameters["@totalnum"].Direction = ParameterDirection.Output;
			cmd.Parameters["@pagenum"].Direction = ParameterDirection.Output;
			cmd.Parameters.AddWithValue("@PageNo",PageNo);
			cmd.Parameters.AddWithValue("@pageSize",pageSize);
			cmd.Parameters.AddWithValue("@TableName",TableName);
			cmd.Parameters.AddWithValue("@OrderColumns",OrderColumns);
			// Executing first fills the output parameters; the same command is then passed to
			// ConvertToDS for the result rows.
			DALL.ExecuteNonQuery(cmd);
			// These casts throw InvalidCastException if the procedure leaves either output as
			// DBNull.
			pagenum=(int)cmd.Parameters["@pagenum"].Value;
			totalnum=(int)cmd.Parameters["@totalnum"].Value;
			return DALL.ConvertToDS(cmd);
		}
		/// <summary>
		/// 通过存储过程返回城市名称和代码
		/// 返回字符串数组
		/// </summary>
		/// <param name="inArea_Name"></param>
		/// <returns></returns>
		public string[] Selectcity(string inArea_Name)
		{
			// Reads the city name and code from two varchar(100) output parameters. Element 0 of
			// the result is the name and element 1 is the code.
			SqlCommand  cmd=new SqlCommand();
			cmd.CommandType=CommandType.StoredProcedure;
			cmd.CommandText="P_baseAttem_Area_SlectCityNameandCode";
			cmd.Parameters.Add(new SqlParameter("@rst", SqlDbType.VarChar,100));
			cmd.Parameters.Add(new SqlParameter("@rstcode", SqlDbType.VarChar,100));
			cmd.Parameters.AddWithValue("@Area_Name",inArea_Name);
			
			cmd.Parameters["@rst"].Direction = ParameterDirection.Output;
			cmd.Parameters["@rstcode"].Direction = ParameterDirection.Output;
			DALL.ExecuteNonQuery(cmd); 
			string[] outStr = new string[2];
			
			// DBNull.ToString() gives an empty string, so an output the procedure leaves unset
			// yields "" rather than null.
			outStr[0] = cmd.Parameters["@rst"].Value.ToString();
			outStr[1] = cmd.Parameters["@rstcode"].Value.ToString();

			return outStr;
		}

		/// <summary>
		/// 通过存储过程返回城市名称和代码
		/// 返回字符串数组
		/// </summary>
		/// <param name="inArea_Name"></param>
		/// <returns></returns>
		public string[] Selectcity2(string inArea_Name)
		{
			// Same procedure as Selectcity, but reads its result set instead of output parameters.
			// With no rows, both elements stay null.
			string[] strS=new string[2];
			DataSet ds=new DataSet();
			SqlCommand  cmd=new SqlCommand();
			cmd.CommandType=CommandType.StoredProcedure;
			cmd.CommandText="P_baseAttem_Area_SlectCityNameandCode";
			cmd.Parameters.AddWithValue("@Area_Name",inArea_Name);
			// The result table is named explicitly so the lookups below can find it by that name.
			ds = DALL.SelectDataSet(cmd,new string[]{"T_P_baseAttem_Area_SlectCityNameandCode"});
			if(ds.Tables["T_P_baseAttem_Area_SlectCityNameandCode"].Rows.Count>0)
			{
				// Only the first row is used; any further rows are ignored.
				strS[0]=ds.Tables["T_P_baseAttem_Area_SlectCityNameandCode"].Rows[0]["Area_Name"].ToString();
				strS[1]=ds.Tables["T_P_baseAttem_Area_SlectCityNameandCode"].Rows[0]["Area_Code"].ToString();

			}
			return strS;
		}

		/// <summary>
		/// Executes the DataSet.
		/// </summary>
		/// <param name="selectCommand">SqlCommand</param>
		/// <returns>DataSet</returns>
		public DataSet SelectDataSet(SqlCommand selectCommand,string[] tableNames) 
		{
			return DALL.SelectDataSet(selectCommand,tableNames);
		}
		/// <summary>
		/// 修改数据库 
		/// </summary>
		/// <returns></returns>
		public bool DBUpdate(DataTable updataTable,SqlCommand commandInsert,SqlCommand commandUpdate,SqlCommand commandDelete)
		{
			// Hands the table and the three commands, such as those built by InitSqlSPCommand, to
			// the helper and returns its success flag.
			return DALL.DBAdapterUpdate(updataTable,commandInsert,commandUpdate,commandDelete);
		}

		/// <summary>
		/// Executes the SqlCommand.
		/// </summary>
		/// <param name="sqlComm">SqlCommand</param>
		public string DBUpdate(SqlCommand sqlComm,string strOutParaName) 
		{
			// Also passes strOutParaName to the helper and returns the helper's string result.
			return DALL.ExecuteNonQuery(sqlComm,strOutParaName);
		}

		public int DBUpdate(SqlCommand sqlComm) 
		{
			return DALL.ExecuteNonQuery(sqlComm);
		}

		/// <summary>
		/// 分页类方法
		/// </summary>
		/// <param name="pageclass"></param>
		/// <returns></returns>
		public DataSet Pagedivide(Services.DAL.AttemperDAL.PageClass pageclass)
		{
			// Same p_pagee call as Page plus a @sqlwhere filter. The page count and total are
			// written back into pageclass instead of out parameters.
			SqlCommand commandSelect = new SqlCommand();
			commandSelect.CommandType = CommandType.StoredProcedure;
			commandSelect.CommandText = "p_pagee";
			commandSelect.Parameters.AddWithValue("@pagenum",0);
			commandSelect.Parameters.AddWithValue("@totalnum",0);
			commandSelect.Parameters["@totalnum"].Direction = ParameterDirection.Output;
			commandSelect.Parameters["@pagenum"].Direction = ParameterDirection.Output;			
			commandSelect.Parameters.AddWithValue("@PageNo",pageclass.PageNo);
			commandSelect.Parameters.AddWithValue("@pageSize",pageclass.pageSize);
			commandSelect.Parameters.AddWithValue("@TableName",pageclass.TableName);
			commandSelect.Parameters.AddWithValue("@sqlwhere",pageclass.sqlwhere);
			commandSelect.Parameters.AddWithValue("@OrderColumns",pageclass.OrderColumns);
			// DBOperation was built without the constructor's transaction and connection, unlike
			// DALL.
			DataSet ds = DBOperation.ConvertToDS(commandSelect);
			// The outputs are read after ConvertToDS; these int casts throw if either is DBNull.
			pageclass.pagenum=(int)commandSelect.Parameters["@pagenum"].Value;
			pageclass.totalnum=(int)commandSelect.Parameters["@totalnum"].Value;
			return ds;
		}


        /// <summary>
        /// 根据业务单号，返回该业务单的物流跟踪信息，多条信息以<br>分隔
        /// </summary>
        /// <param name="businessCode">业务单号</param>
        /// <returns></returns>
        public string GetExpressGoodsTrackInfo( string businessCode )
        {
            // Queries the table-valued function with the business code as a parameter. A null code
            // is sent as an empty string.
            SqlCommand cmd = new SqlCommand( "SELECT TrackNodeDate,TrackNode FROM dbo.GetExpressGoodsTrackInfo(@businessCode)" );
            cmd.Parameters.AddWithValue( "@businessCode", businessCode ?? string.Empty );
            DataSet ds = DALL.SelectDataSet( cmd, new string[] { "ds" } );
     

            string result = null;

            // With no track rows the method returns null, not an empty string, and the DataSet is
            // left undisposed on this path.
            if ( ds.Tables[0].Rows.Count == 0 )
            {
                return result;
            }

            // Any exception while building the text is caught and ignored, so the text built up to
            // the failing row is returned.
            try
            {
                for ( int i = 0; i < ds.Tables[0].Rows.Count;i++ )
                {
                    // Each row becomes its date, two spaces, then its node text. For example, rows
                    // (d1,n1) and (d2,n2) give "d1  n1<br>d2  n2", with no <br> after the last
                    // row.
                    result = result + ds.Tables[0].Rows[i]["TrackNodeDate"].ToString() + "  " + ds.Tables[0].Rows[i]["TrackNode"].ToString();

                    if ( i != ( ds.Tables[0].Rows.Count - 1 ) )
                    {
                        result += "<br>";
                    }
                }
            }
            catch (Exception )
            {

            }
            finally
            {
                ds.Dispose();
            }

           

            return result;
        }


        
        /// <summary>
        /// 客户提交下单信息
        /// </summary>
        /// <param name="LoadingGoodsAddress"></param>
        /// <param name="LdContactPerson"></param>
        /// <param name="LdContactInfo"></param>
        /// <param name="DeliveryGoodsAddress"></param>
        /// <param name="DevContactPerson"></param>
        /// <param name="DevContactInfo"></param>
        /// <param name="GoodsWeight"></param>
        /// <param name="GoodsSize"></param>
        /// <param name="GoodsUnits"></param>
        /// <param name="GoodsName"></param>
        /// <returns></returns>
        public string  PostCustomerExpressBillDetail( string ServiceType, string LoadingGoodsType, string DeliveryGoodsType, string LoadingGoodsAddress, string LdContactPerson, string LdContactInfo, string DeliveryGoodsAddress, string DevContactPerson, string DevContactInfo, string GoodsWeight, string GoodsSize, string GoodsUnits, string GoodsName )
        {
            // Returns "OK" when exactly one row is inserted and "ERROR" otherwise. Exceptions from
            // the helper are not caught here.
            string PageResult = "OK";

            // Both addresses and both contact persons are required. A null or empty value in any
            // of them rejects the order before the database is touched.
            if ( string.IsNullOrEmpty( LoadingGoodsAddress )
                || string.IsNullOrEmpty(DeliveryGoodsAddress)
                || string.IsNullOrEmpty( LdContactPerson )
                || string.IsNullOrEmpty( DevContactPerson ) )
            {
                return "ERROR";
            }


            // CreateDate is stamped by the server with GETDATE(); every other column comes from a
            // parameter.
            string sql = @"INSERT INTO dbo.T_ExpressCustomBill
        ( CreateDate ,
          ServiceType ,
          LoadingGoodsType ,
          DeliveryGoodsType ,
          LoadingGoodsAddress ,
          LdContactPerson ,
          LdContactInfo ,
          DeliveryGoodsAddress ,
          DevContactPerson ,
          DevContactInfo ,
          GoodsWeight ,
          GoodsSize ,
          GoodsUnits ,
          GoodsName 
        )
            VALUES  ( GETDATE() , -- CreateDate - datetime
          @ServiceType , -- ServiceType - varchar(50)
          @LoadingGoodsType , -- LoadingGoodsType - varchar(50)
          @DeliveryGoodsType , -- DeliveryGoodsType - varchar(50)
          @LoadingGoodsAddress , -- LoadingGoodsAddress - varchar(500)
          @LdContactPerson , -- LdContactPerson - varchar(50)
          @LdContactInfo , -- LdContactInfo - varchar(50)
          @DeliveryGoodsAddress , -- DeliveryGoodsAddress - varchar(500)
          @DevContactPerson , -- DevContactPerson - varchar(50)
          @DevContactInfo , -- DevContactInfo - varchar(50)
          @GoodsWeight , -- GoodsWeight - varchar(50)
          @GoodsSize , -- GoodsSize - varchar(50)
          @GoodsUnits , -- GoodsUnits - varchar(50)
          @GoodsName  -- GoodsName - varchar(50)
        )";


            SqlCommand cmd = new SqlCommand( sql );
            // Optional fields map null to an empty string, and the required ones were checked
            // above, so no parameter is given a null value.
            cmd.Parameters.AddWithValue( "@ServiceType", ServiceType ?? string.Empty );
            cmd.Parameters.AddWithValue( "@LoadingGoodsType", LoadingGoodsType ?? string.Empty );
            cmd.Parameters.AddWithValue( "@DeliveryGoodsType", DeliveryGoodsType ?? string.Empty );
            cmd.Parameters.AddWithValue( "@LoadingGoodsAddress", LoadingGoodsAddress );
            cmd.Parameters.AddWithValue( "@LdContactPerson", LdContactPerson );
            cmd.Parameters.AddWithValue( "@LdContactInfo", LdContactInfo ?? string.Empty );
            cmd.Parameters.AddWithValue( "@DeliveryGoodsAddress", DeliveryGoodsAddress );
            cmd.Parameters.AddWithValue( "@DevContactPerson", DevContactPerson ?? string.Empty );
            cmd.Parameters.AddWithValue( "@DevContactInfo", DevContactInfo ?? string.Empty );
            cmd.Parameters.AddWithValue( "@GoodsWeight", GoodsWeight ?? string.Empty );
            cmd.Parameters.AddWithValue( "@GoodsSize", GoodsSize ?? string.Empty );
            cmd.Parameters.AddWithValue( "@GoodsUnits", GoodsUnits ?? string.Empty );
            cmd.Parameters.AddWithValue( "@GoodsName", GoodsName ?? string.Empty );


            // Any affected-row count other than exactly one is reported as "ERROR".
            if ( ( DALL.ExecuteNonQuery( cmd ) != 1 ) )
            {
                return "ERROR";
            }

            return PageResult;
        }
	}
}
