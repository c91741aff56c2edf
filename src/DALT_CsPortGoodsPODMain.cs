/*
 * Reads and writes T_CsPortGoodsPODMain records and their T_CsPortGoodsPODDetail rows, using
 * stored procedures and plain selects. Writes go through the inherited DALL helper's
 * DBAdapterUpdate, which receives stored-procedure commands that InitSqlSPCommand builds from a
 * procedure name and an operation type. AddCommandParam, an override from CommonClass, fills a
 * command with the parameter set for its operation type, and each parameter's SourceColumn ties it
 * to a DataTable column. AddT_CsPortGoodsPODMain handles inserts and UpdateT_CsPortGoodsPODMain
 * handles updates and deletes, while the single-key deletes build their own commands. Reads append
 * a caller's condition to a fixed select.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;

namespace Services.DAL
{
    /// <summary>
    /// 交易对照表 数据操作类
    /// </summary>
    public class DALT_CsPortGoodsPODMain : CommonClass
    {
        /// <summary>
        /// Creates the object without a caller connection or transaction, so IsAutonomy, trans and
        /// conn keep whatever CommonClass's parameterless constructor gives them.
        /// </summary>
        public DALT_CsPortGoodsPODMain()
        { }

        #region 通过事物更新或插入

        /// <summary>
        /// Lets this object work on a caller's connection and transaction. The three values go to
        /// the base constructor and are then assigned again to the inherited members, so those
        /// members hold the caller's values here.
        /// </summary>
        public DALT_CsPortGoodsPODMain(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// 交易对照表数据表的增、删、改操作
        /// </summary>
        /// <param name="dt">DataTable,要增、删、改的数据表</param>
        /// <returns>bool值）</returns>
        public bool UpdateT_CsPortGoodsPODMain(DataTable dt)
        {
            // The second, third and fourth arguments are the insert, update and delete commands;
            // AddT_CsPortGoodsPODMain passes its Insert command second. The insert slot is null
            // here, so this call carries modified and deleted rows, and new rows are saved through
            // AddT_CsPortGoodsPODMain. The bool comes straight from DBAdapterUpdate.
            return DALL.DBAdapterUpdate(dt
                                        , null
                                        , InitSqlSPCommand("p_T_CsPortGoodsPODMain_update",SqlCommandOptEnum.Update)
                                        , InitSqlSPCommand("p_T_CsPortGoodsPODMain_delete", SqlCommandOptEnum.Delete)
                                        );
        }

        #endregion

        #region 初始化 命令参数

        /// <summary>
        /// Picks the parameter set for a command by its operation type. Any other SqlCommandOptEnum
        /// value matches no case and leaves the command without parameters. Parameter names must
        /// match the stored procedure's parameters, and each SourceColumn must name a column of the
        /// DataTable passed to DBAdapterUpdate.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {

            #region 初始化参数集
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand); //添加 参数
                    break;
                case SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);//修改 参数
                    break;
                case SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);//删除 参数
                    break;
            }
            #endregion
        }



        #region 初始化参数


        /// <summary>
        /// 初始化参数:删除
        /// </summary>
        /// <param name="sqlComandDelete"></param>
        public void AddParameter_Delete(SqlCommand sqlComandDelete)
        {
            // Delete sends only the key: @PODCode takes its value from each row's PODCode column.
            SqlParameterCollection paramColl = sqlComandDelete.Parameters;
            paramColl.Add(new SqlParameter("@PODCode", DbType.AnsiString));
            paramColl["@PODCode"].SourceColumn = "PODCode";
        }

        /// <summary>
        /// 初始化参数:添加
        /// </summary>
        /// <param name="sqlComandInsert"></param>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            SqlParameterCollection paramColl = sqlComandInsert.Parameters;
            // On insert, @PODCode is declared varchar(50) with Output direction, so the procedure
            // supplies the code instead of receiving it. The explicit size of 50 lets a
            // variable-length output value come back. Because SourceColumn is set, the returned
            // code can land in the row's PODCode column, which is where AddT_CsPortGoodsPODMain
            // reads it.
            paramColl.Add(new SqlParameter("@PODCode", SqlDbType.VarChar,50));
            paramColl["@PODCode"].Direction = System.Data.ParameterDirection.Output;
            paramColl["@PODCode"].SourceColumn = "PODCode";

            // The nineteen inputs that follow each map to the DataTable column of the same name.
            // The area, shipper, consignee, warehouse and invoice fields come first, then the five
            // quantities Plt, Carton, Weight, NetWeight and Volume, then the operating-company and
            // recorder fields.
            paramColl.Add(new SqlParameter("@BeginArea", DbType.AnsiString));
            paramColl["@BeginArea"].SourceColumn = "BeginArea";
            paramColl.Add(new SqlParameter("@EndArea", DbType.AnsiString));
            paramColl["@EndArea"].SourceColumn = "EndArea";
            paramColl.Add(new SqlParameter("@ShipperCode", DbType.AnsiString));
            paramColl["@ShipperCode"].SourceColumn = "ShipperCode";
            paramColl.Add(new SqlParameter("@ShipperCompany", DbType.AnsiString));
            paramColl["@ShipperCompany"].SourceColumn = "ShipperCompany";
            paramColl.Add(new SqlParameter("@ConsigneeCode", DbType.AnsiString));
            paramColl["@ConsigneeCode"].SourceColumn = "ConsigneeCode";
            paramColl.Add(new SqlParameter("@ConsigneeCompany", DbType.AnsiString));
            paramColl["@ConsigneeCompany"].SourceColumn = "ConsigneeCompany";
            paramColl.Add(new SqlParameter("@IsWareHous", DbType.AnsiString));
            paramColl["@IsWareHous"].SourceColumn = "IsWareHous";
            paramColl.Add(new SqlParameter("@WareHouseCode", DbType.AnsiString));
            paramColl["@WareHouseCode"].SourceColumn = "WareHouseCode";
            paramColl.Add(new SqlParameter("@WareHouseName", DbType.AnsiString));
            paramColl["@WareHouseName"].SourceColumn = "WareHouseName";
            paramColl.Add(new SqlParameter("@InvoiceNo", DbType.AnsiString));
            paramColl["@InvoiceNo"].SourceColumn = "InvoiceNo";
            paramColl.Add(new SqlParameter("@Plt", DbType.Decimal));
            paramColl["@Plt"].SourceColumn = "Plt";
            paramColl.Add(new SqlParameter("@Carton", DbType.Decimal));
            paramColl["@Carton"].SourceColumn = "Carton";
            paramColl.Add(new SqlParameter("@Weight", DbType.Decimal));
            paramColl["@Weight"].SourceColumn = "Weight";
            paramColl.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            paramColl["@NetWeight"].SourceColumn = "NetWeight";
            paramColl.Add(new SqlParameter("@Volume", DbType.Decimal));
            paramColl["@Volume"].SourceColumn = "Volume";
          
            // Operating company and recorder are sent on insert as well as on update. No Modifier
            // or ModifyDate pair is mapped here, unlike the linkman parameter sets.
            paramColl.Add(new SqlParameter("@OptCompany_Code", DbType.AnsiString));
            paramColl["@OptCompany_Code"].SourceColumn = "OptCompany_Code";
            paramColl.Add(new SqlParameter("@OptCompany_Name", DbType.AnsiString));
            paramColl["@OptCompany_Name"].SourceColumn = "OptCompany_Name";
            paramColl.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            paramColl["@Recorder"].SourceColumn = "Recorder";
            paramColl.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramColl["@RecordDate"].SourceColumn = "RecordDate";
            
            

        }

        /// <summary>
        /// 初始化参数:修改
        /// </summary>
        /// <param name="sqlCommandUpdate"></param>
        public void AddParameter_Update(SqlCommand sqlCommandUpdate)
        {
            SqlParameterCollection paramColl = sqlCommandUpdate.Parameters;
            // On update, @PODCode is an ordinary input read from the row, so the existing code is
            // passed to the procedure. Unlike the insert set, it has no size and no output
            // direction.
            paramColl.Add(new SqlParameter("@PODCode", DbType.AnsiString));
            paramColl["@PODCode"].SourceColumn = "PODCode";

            // These nineteen parameters repeat the insert list name for name. Each procedure
            // receives only the parameters listed in its own method, so a new column has to be
            // added to both lists.
            paramColl.Add(new SqlParameter("@BeginArea", DbType.AnsiString));
            paramColl["@BeginArea"].SourceColumn = "BeginArea";
            paramColl.Add(new SqlParameter("@EndArea", DbType.AnsiString));
            paramColl["@EndArea"].SourceColumn = "EndArea";
            paramColl.Add(new SqlParameter("@ShipperCode", DbType.AnsiString));
            paramColl["@ShipperCode"].SourceColumn = "ShipperCode";
            paramColl.Add(new SqlParameter("@ShipperCompany", DbType.AnsiString));
            paramColl["@ShipperCompany"].SourceColumn = "ShipperCompany";
            paramColl.Add(new SqlParameter("@ConsigneeCode", DbType.AnsiString));
            paramColl["@ConsigneeCode"].SourceColumn = "ConsigneeCode";
            paramColl.Add(new SqlParameter("@ConsigneeCompany", DbType.AnsiString));
            paramColl["@ConsigneeCompany"].SourceColumn = "ConsigneeCompany";
            paramColl.Add(new SqlParameter("@IsWareHous", DbType.AnsiString));
            paramColl["@IsWareHous"].SourceColumn = "IsWareHous";
            paramColl.Add(new SqlParameter("@WareHouseCode", DbType.AnsiString));
            paramColl["@WareHouseCode"].SourceColumn = "WareHouseCode";
            paramColl.Add(new SqlParameter("@WareHouseName", DbType.AnsiString));
            paramColl["@WareHouseName"].SourceColumn = "WareHouseName";
            paramColl.Add(new SqlParameter("@InvoiceNo", DbType.AnsiString));
            paramColl["@InvoiceNo"].SourceColumn = "InvoiceNo";
            paramColl.Add(new SqlParameter("@Plt", DbType.Decimal));
            paramColl["@Plt"].SourceColumn = "Plt";
            paramColl.Add(new SqlParameter("@Carton", DbType.Decimal));
            paramColl["@Carton"].SourceColumn = "Carton";
            paramColl.Add(new SqlParameter("@Weight", DbType.Decimal));
            paramColl["@Weight"].SourceColumn = "Weight";
            paramColl.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            paramColl["@NetWeight"].SourceColumn = "NetWeight";
            paramColl.Add(new SqlParameter("@Volume", DbType.Decimal));
            paramColl["@Volume"].SourceColumn = "Volume";


            paramColl.Add(new SqlParameter("@OptCompany_Code", DbType.AnsiString));
            paramColl["@OptCompany_Code"].SourceColumn = "OptCompany_Code";
            paramColl.Add(new SqlParameter("@OptCompany_Name", DbType.AnsiString));
            paramColl["@OptCompany_Name"].SourceColumn = "OptCompany_Name";
            paramColl.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            paramColl["@Recorder"].SourceColumn = "Recorder";
            paramColl.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramColl["@RecordDate"].SourceColumn = "RecordDate";


        }

        #endregion

        #endregion

        #region 增、删、改

        /// <summary>
        /// T_CsPortGoodsPODMain数据表的添加操作
        /// </summary>
        /// <param name="dt">DataTable,要添加的数据表</param>
        /// <returns>新增记录的PODCode,失败时为空字符串</returns>
        public string AddT_CsPortGoodsPODMain(DataTable dt)
        {
            // Starts empty, so a failed DBAdapterUpdate call returns an empty string.
            string strPODCode = "";
            // Only the insert command is supplied; the update and delete slots are null.
            bool result = DALL.DBAdapterUpdate(dt
                                        , InitSqlSPCommand("p_T_CsPortGoodsPODMain_add",SqlCommandOptEnum.Insert)
                                        , null
                                        , null
                                        );
            // On success, the code is taken from the first row only, so when several rows are
            // added the codes of the rest are not returned. The table must hold at least one row,
            // or Rows[0] throws an IndexOutOfRangeException.
            if (result == true)
            {
                strPODCode = dt.Rows[0]["PODCode"].ToString();
            }
            return strPODCode;
        }
        /// <summary>
        /// T_CsPortGoodsPODMain数据表的删除操作
        /// </summary>
        /// <returns>受影响的行数</returns>
        public int DeleteT_CsPortGoodsPODMain(string PODCode)
        {
            // Builds a standalone command that gets no connection or transaction here.
            // ExecuteNonQuery runs it, and its integer result is returned unchanged.
            SqlCommand command = new SqlCommand();
            command.CommandText = "p_T_CsPortGoodsPODMain_delete";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.AddWithValue("PODCode", PODCode);
            return DALL.ExecuteNonQuery(command);
            
        }
        /// <summary>
        /// T_CsPortGoodsPODDetail数据表的删除操作
        /// </summary>
        /// <returns>布尔型的返回值</returns>
        public bool DeleteT_CsPortGoodsPODDetail(string PODCode)
        {
            // Has the same shape as DeleteT_CsPortGoodsPODMain but targets the detail procedure.
            // It runs through ExecuteNonQueryWithTrans, so the caller gets a bool instead of a
            // count.
            SqlCommand command = new SqlCommand();
            command.CommandText = "p_T_CsPortGoodsPODDetail_delete";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.AddWithValue("PODCode", PODCode);
            return DALL.ExecuteNonQueryWithTrans(command);

        }
        #endregion

        #region 查询

        /// <summary>
        /// 根据条件获取分页数据集
        /// </summary>
        /// <param name="Parameter">分页查询参数</param>
        /// <returns>DataSet</returns>
        public DataSet GetT_CsPortGoodsPODMainByPage(SelectPaginationParameter Parameter)
        {
            // Leaves paging entirely to the helper; everything the query needs travels inside
            // Parameter.
            return DALL.SelectPagination_By_Sql(Parameter);
        }


        /// <summary>
        /// 通过条件获取T_CsPortGoodsPODMain数据集
        /// </summary>
        /// <param name="condtionStr">查询条件T_CsPortGoodsPODMain</param>
        /// <returns></returns>
        public DataSet GetT_CsPortGoodsPODMain(string condtionStr)
        {
            // condtionStr is appended as raw SQL after "where 1=1 ", so an empty string returns
            // every row, and anything else must start with a connector. For example, " and
            // InvoiceNo='A1'" gives "select * from T_CsPortGoodsPODMain where 1=1   and
            // InvoiceNo='A1'". The second argument is the table name passed to ExecuteDataSet.
            string strSql = @"select * from T_CsPortGoodsPODMain where 1=1  " + condtionStr;
            return DALL.ExecuteDataSet(strSql, "T_CsPortGoodsPODMain");
        }

        /// <summary>
        /// 通过条件获取T_CsPortGoodsPODDetail数据集
        /// </summary>
        /// <param name="condtionStr">查询条件T_CsPortGoodsPODDetail</param>
        /// <returns></returns>
        public DataSet GetT_CsPortGoodsPODDetail(string condtionStr)
        {
            // Follows the same condition rule as GetT_CsPortGoodsPODMain, applied to the detail
            // table.
            string strSql = @"select * from T_CsPortGoodsPODDetail where 1=1  " + condtionStr;
            return DALL.ExecuteDataSet(strSql, "T_CsPortGoodsPODDetail");
        }
        /// <summary>
        /// 通过条件获取V_T_CsPortGoodsPODDetail数据集
        /// </summary>
        /// <param name="condtionStr">查询条件T_CsPortGoodsPODDetail</param>
        /// <returns></returns>
        public DataSet GetV_T_CsPortGoodsPODDetail(string condtionStr)
        {
            // Reads the view V_T_CsPortGoodsPODDetail under the same condition rule, so any column
            // named in the condition must exist in the view.
            string strSql = @"select * from V_T_CsPortGoodsPODDetail where 1=1  " + condtionStr;
            return DALL.ExecuteDataSet(strSql, "V_T_CsPortGoodsPODDetail");
        }
        #endregion

    }
}
