/*
 * Reads and writes base goods records and several related lookups for the warehouse side. The
 * select methods build SQL text or pagination parameters, run them through the SQLHelper held in
 * DALL, and return or merge the results into datasets whose tables are matched by name. Saving
 * goes through UpdateBaseWareGoodsInfo, which opens a connection and a transaction, creates a
 * second instance whose DALL is bound to that transaction, and lets UpdateGoodsInfo pass the goods
 * table to three stored procedures. AddCommandParam and the three AddParameter methods decide
 * which row columns feed each procedure's parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.MODEL;           //导入数据模型的命名空间
using Services.PUBLIC;
namespace Services.DAL
{
    /// <summary>
    /// Derives from CommonClass, which supplies InitSqlSPCommand and the AddCommandParam hook that
    /// this class overrides to attach parameters for each operation.
    /// </summary>
    public class DALT_WarehouseBaseGoods : CommonClass
    {
        /// <summary>
        /// Every query and update in this instance uses this helper. UpdateBaseWareGoodsInfo does
        /// not use it: it builds a fresh instance whose helper is tied to its own connection and
        /// transaction.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();
        /// <summary>
        /// Pages through the V_BaseGoodsInfo_TALROBEX view and returns the rows in the typed
        /// V_BaseGoodsInfo table. A null parameter returns the empty typed dataset without any
        /// query.
        /// </summary>
        public DataSetBaseWareGoodsInfo SelectBasecustExistingToPagination(SelectPaginationParameter parameter)
        {
            DataSetBaseWareGoodsInfo ds = new DataSetBaseWareGoodsInfo();
            try
            {
                if (parameter != null)
                {
                    //查询基础品名数据
                    parameter.StrTableName = "V_BaseGoodsInfo_TALROBEX";
                    // Merge adds the pagination result to ds under that result's own table name,
                    // next to the typed tables.
                    ds.Merge(DALL.SelectPagination(parameter));
                    // Copies the view rows into the typed V_BaseGoodsInfo table, so callers read
                    // one table whichever view fed it. If the merged result has no table named
                    // V_BaseGoodsInfo_TALROBEX, the lookup is null, this call throws, and the
                    // catch passes the error on.
                    ds.Tables["V_BaseGoodsInfo"].Merge(ds.Tables["V_BaseGoodsInfo_TALROBEX"]);
                }
                return ds;
            }
            catch (Exception ex)
            {
                // Errors go on to the caller instead of being swallowed, unlike the CIQ relation
                // query below.
                throw ex;
            }
        }
        /// <summary>
        /// 品名、法检规范申报要素、单证数据集
        /// </summary>
        /// <param name="Parameter"></param>
        /// <returns></returns>
        public DataSet SelectCIQGoodsRelationToParameter(SelectPaginationParameter Parameter)
        {
            DataSet ds = new DataSet();
            try
            {
                SqlCommand SelectCommand = new SqlCommand();
                SelectCommand.CommandText = "select * from V_baseCIQ_GoodsRelation where 1=1 " + Parameter.StrSqlSelectCondition;
                SelectCommand.CommandType = CommandType.Text;
                string[] ArrayTablesName = { "V_baseCIQ_GoodsRelation" };
                // The result table is named V_baseCIQ_GoodsRelation, so callers look it up by that
                // name in the returned plain DataSet.
                ds.Merge(DALL.SelectDataSet(SelectCommand, ArrayTablesName));
                return ds;
            }
            catch (Exception)
            {
                // On failure the dataset comes back as it stands, empty if the query failed before
                // the merge, so callers cannot tell an error from a result with no rows.
                return ds;
            }
        }
        /// <summary>
        /// 更新货物信息，包括CIQ商品备案信息
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool UpdateBaseWareGoodsInfo(DataSetBaseWareGoodsInfo ds)
        {
            SqlTransaction myTran = null;
            SqlConnection myConnection = new SqlConnection();
            // The connection is created here rather than taken from DALL, so that both the
            // transaction and the helper below share it.
            myConnection.ConnectionString = SQLHelper.SQLConnectionString;
            try
            {
                // A newly created SqlConnection starts closed, so this branch always opens it.
                if (myConnection.State != ConnectionState.Open)
                {
                    myConnection.Open();
                }
                // The transaction must exist before the helper below is built, because that helper
                // receives both the transaction and its connection.
                myTran = myConnection.BeginTransaction();
                try
                {
                    // A separate instance is built so that its DALL runs the three procedures on
                    // this connection and transaction. The object initializer can set the private
                    // field because it sits inside the same class.
                    if (!new DALT_WarehouseBaseGoods { DALL = new SQLHelper(false, myTran, myConnection) }.UpdateGoodsInfo(ds.V_BaseGoodsInfo))
                    {
                        // Throwing skips Commit, so the inner finally disposes an uncommitted
                        // transaction, and ADO.NET rolls back whatever was already sent.
                        throw new Exception("货物信息更新失败！");
                    }
                    else
                    {
                        // Commit happens only after UpdateGoodsInfo reports success.
                        myTran.Commit();
                        return true;
                    }


                }
                finally
                {
                    // Disposing after Commit has no further effect; disposing without a commit
                    // rolls the work back.
                    if (myTran != null) myTran.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The exception reaches the caller after both finally blocks have run.
                throw ex;
            }
            finally
            {
                // The connection is closed on success and on failure, after the inner finally has
                // already disposed the transaction.
                if (myConnection != null && myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Hands dt to DBAdapterUpdate along with the insert, update and delete stored-procedure
        /// commands, each built by InitSqlSPCommand with its matching operation value. The bool
        /// returned is whatever DBAdapterUpdate reports.
        /// </summary>
        public bool UpdateGoodsInfo(DataTable dt)
        {
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_baseWare_GoodsInfo_ADD", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_baseWare_GoodsInfo_Update", SqlCommandOptEnum.Update), InitSqlSPCommand("P_baseWare_GoodsInfo_Delete", SqlCommandOptEnum.Delete));
        }
        /// <summary>
        /// Picks the parameter set for a command by operation. Insert, update and delete each get
        /// their own list, and any other enum value leaves the command without parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);
                    break;
            }
        }
        /// <summary>
        /// On insert, RowID is sent as a fixed 0 instead of a row value, and the basic goods fields
        /// come from the row's current values. Every packing, storage, CIQ and minimum-unit
        /// parameter is sent as DBNull, whatever the row holds.
        /// </summary>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {

            SqlParameterCollection spcSqlParamsCollection = sqlComandInsert.Parameters;
            spcSqlParamsCollection.Add(new SqlParameter("@RowID", DbType.Double));
            // With no SourceColumn, the adapter never overwrites this value, so each inserted row
            // passes 0.
            spcSqlParamsCollection["@RowID"].Value = 0;

            spcSqlParamsCollection.Add(new SqlParameter("@Cust_Code", DbType.AnsiString));
            // Parameters with a SourceColumn and the default source version take the row's current
            // value for each inserted row.
            spcSqlParamsCollection["@Cust_Code"].SourceColumn = "Cust_Code";

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_Code", DbType.AnsiString));
            spcSqlParamsCollection["@Goods_Code"].SourceColumn = "Goods_Code";

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_Name", DbType.AnsiString));
            spcSqlParamsCollection["@Goods_Name"].SourceColumn = "Goods_Name";

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_Model", DbType.AnsiString));
            spcSqlParamsCollection["@Goods_Model"].SourceColumn = "Goods_Model";

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_Unit", DbType.AnsiString));
            spcSqlParamsCollection["@Goods_Unit"].SourceColumn = "Goods_Unit";
            spcSqlParamsCollection.Add(new SqlParameter("@Useful", DbType.AnsiString));
            spcSqlParamsCollection["@Useful"].SourceColumn = "Useful";


            spcSqlParamsCollection.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            spcSqlParamsCollection["@Recorder"].SourceColumn = "Recorder";

            spcSqlParamsCollection.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            spcSqlParamsCollection["@RecordDate"].SourceColumn = "RecordDate";

            spcSqlParamsCollection.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            spcSqlParamsCollection["@Modifier"].SourceColumn = "Modifier";

            spcSqlParamsCollection.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            spcSqlParamsCollection["@ModifyDate"].SourceColumn = "ModifyDate";


            spcSqlParamsCollection.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            spcSqlParamsCollection["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";

            spcSqlParamsCollection.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            spcSqlParamsCollection["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_Style", DbType.AnsiString));
            // From here on, each parameter has a fixed DBNull value and no source column, so
            // values typed into these columns of a new row do not reach the insert procedure.
            spcSqlParamsCollection["@Goods_Style"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_Level", DbType.AnsiString));
            spcSqlParamsCollection["@Goods_Level"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_Load_Type", DbType.AnsiString));
            spcSqlParamsCollection["@Goods_Load_Type"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_Sign", DbType.AnsiString));
            spcSqlParamsCollection["@Goods_Sign"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Eradio_Code", DbType.AnsiString));
            spcSqlParamsCollection["@Eradio_Code"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Highest_Storage_Count", DbType.Double));
            spcSqlParamsCollection["@Highest_Storage_Count"].Value = DBNull.Value;


            spcSqlParamsCollection.Add(new SqlParameter("@Lowest_Storage_Count", DbType.Double));
            spcSqlParamsCollection["@Lowest_Storage_Count"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_Packtype", DbType.AnsiString));
            spcSqlParamsCollection["@Goods_Packtype"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_NetWeight", DbType.Double));
            spcSqlParamsCollection["@Goods_NetWeight"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_PackCount", DbType.Double));
            spcSqlParamsCollection["@Goods_PackCount"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Goods_PlateCount", DbType.Double));
            spcSqlParamsCollection["@Goods_PlateCount"].Value = DBNull.Value;


            spcSqlParamsCollection.Add(new SqlParameter("@Pack_Weight", DbType.Double));
            spcSqlParamsCollection["@Pack_Weight"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Pack_Volume", DbType.Double));
            spcSqlParamsCollection["@Pack_Volume"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Plate_Weight", DbType.Double));
            spcSqlParamsCollection["@Plate_Weight"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Plate_Volume", DbType.Double));
            spcSqlParamsCollection["@Plate_Volume"].Value = DBNull.Value;
            spcSqlParamsCollection.Add(new SqlParameter("@Pack_Unit", DbType.AnsiString));
            spcSqlParamsCollection["@Pack_Unit"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@Plate_Unit", DbType.AnsiString));
            spcSqlParamsCollection["@Plate_Unit"].Value = DBNull.Value;
            //CIQ商品备案信息
            spcSqlParamsCollection.Add(new SqlParameter("@CIQ_Declare_Unit", DbType.AnsiString));
            spcSqlParamsCollection["@CIQ_Declare_Unit"].Value = DBNull.Value;
            // The CIQ filing fields follow the same rule and are always sent as DBNull on insert.
            spcSqlParamsCollection.Add(new SqlParameter("@RecordID", DbType.AnsiString));
            spcSqlParamsCollection["@RecordID"].Value = DBNull.Value;

            spcSqlParamsCollection.Add(new SqlParameter("@MinPiece", DbType.Double));
            spcSqlParamsCollection["@MinPiece"].Value = DBNull.Value;
            spcSqlParamsCollection.Add(new SqlParameter("@MinUnit", DbType.AnsiString));
            spcSqlParamsCollection["@MinUnit"].Value = DBNull.Value;

        }
        /// <summary>
        /// On update, RowID comes from the row to identify the record, and the basic goods fields
        /// up to Sys_Company_Code use the row's current values.
        /// </summary>
        public void AddParameter_Update(SqlCommand sqlComandUpdate)
        {
            SqlParameterCollection spcSqlParamscUpdateCollection = sqlComandUpdate.Parameters;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@RowID", DbType.Double));
            // Unlike the insert, RowID here is read from the row's RowID column.
            spcSqlParamscUpdateCollection["@RowID"].SourceColumn = "RowID";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Cust_Code", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Cust_Code"].SourceColumn = "Cust_Code";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_Code", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Goods_Code"].SourceColumn = "Goods_Code";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_Name", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Goods_Name"].SourceColumn = "Goods_Name";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_Model", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Goods_Model"].SourceColumn = "Goods_Model";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_Unit", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Goods_Unit"].SourceColumn = "Goods_Unit";
            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Useful", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Useful"].SourceColumn = "Useful";


            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Recorder"].SourceColumn = "Recorder";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            spcSqlParamscUpdateCollection["@RecordDate"].SourceColumn = "RecordDate";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Modifier"].SourceColumn = "Modifier";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            spcSqlParamscUpdateCollection["@ModifyDate"].SourceColumn = "ModifyDate";


            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_Style", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Goods_Style"].SourceColumn = "Goods_Style";
            // From Goods_Style onward, every parameter reads the row's Original version. The
            // procedure therefore gets the values as loaded or last accepted, not pending edits to
            // these columns: a Pack_Weight changed from 5 to 8 in the row still sends 5.
            spcSqlParamscUpdateCollection["@Goods_Style"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_Level", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Goods_Level"].SourceColumn = "Goods_Level";
            spcSqlParamscUpdateCollection["@Goods_Level"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_Load_Type", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Goods_Load_Type"].SourceColumn = "Goods_Load_Type";
            spcSqlParamscUpdateCollection["@Goods_Load_Type"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_Sign", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Goods_Sign"].SourceColumn = "Goods_Sign";
            spcSqlParamscUpdateCollection["@Goods_Sign"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Eradio_Code", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Eradio_Code"].SourceColumn = "Eradio_Code";
            spcSqlParamscUpdateCollection["@Eradio_Code"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Highest_Storage_Count", DbType.Double));
            spcSqlParamscUpdateCollection["@Highest_Storage_Count"].SourceColumn = "Highest_Storage_Count";
            spcSqlParamscUpdateCollection["@Highest_Storage_Count"].SourceVersion = DataRowVersion.Original;


            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Lowest_Storage_Count", DbType.Double));
            spcSqlParamscUpdateCollection["@Lowest_Storage_Count"].SourceColumn = "Lowest_Storage_Count";
            spcSqlParamscUpdateCollection["@Lowest_Storage_Count"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_Packtype", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Goods_Packtype"].SourceColumn = "Goods_Packtype";
            spcSqlParamscUpdateCollection["@Goods_Packtype"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_NetWeight", DbType.Double));
            spcSqlParamscUpdateCollection["@Goods_NetWeight"].SourceColumn = "Goods_NetWeight";
            spcSqlParamscUpdateCollection["@Goods_NetWeight"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_PackCount", DbType.Double));
            spcSqlParamscUpdateCollection["@Goods_PackCount"].SourceColumn = "Goods_PackCount";
            spcSqlParamscUpdateCollection["@Goods_PackCount"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Goods_PlateCount", DbType.Double));
            spcSqlParamscUpdateCollection["@Goods_PlateCount"].SourceColumn = "Goods_PlateCount";
            spcSqlParamscUpdateCollection["@Goods_PlateCount"].SourceVersion = DataRowVersion.Original;


            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Pack_Weight", DbType.Double));
            spcSqlParamscUpdateCollection["@Pack_Weight"].SourceColumn = "Pack_Weight";
            spcSqlParamscUpdateCollection["@Pack_Weight"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Pack_Volume", DbType.Double));
            spcSqlParamscUpdateCollection["@Pack_Volume"].SourceColumn = "Pack_Volume";
            spcSqlParamscUpdateCollection["@Pack_Volume"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Plate_Weight", DbType.Double));
            spcSqlParamscUpdateCollection["@Plate_Weight"].SourceColumn = "Plate_Weight";
            spcSqlParamscUpdateCollection["@Plate_Weight"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Plate_Volume", DbType.Double));
            spcSqlParamscUpdateCollection["@Plate_Volume"].SourceColumn = "Plate_Volume";
            spcSqlParamscUpdateCollection["@Plate_Volume"].SourceVersion = DataRowVersion.Original;
            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Pack_Unit", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Pack_Unit"].SourceColumn = "Pack_Unit";
            spcSqlParamscUpdateCollection["@Pack_Unit"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@Plate_Unit", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@Plate_Unit"].SourceColumn = "Plate_Unit";
            spcSqlParamscUpdateCollection["@Plate_Unit"].SourceVersion = DataRowVersion.Original;
            //CIQ商品备案信息
            spcSqlParamscUpdateCollection.Add(new SqlParameter("@CIQ_Declare_Unit", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@CIQ_Declare_Unit"].SourceColumn = "CIQ_Declare_Unit";
            // The CIQ filing fields and the minimum-unit fields also read the Original version.
            spcSqlParamscUpdateCollection["@CIQ_Declare_Unit"].SourceVersion = DataRowVersion.Original;
            spcSqlParamscUpdateCollection.Add(new SqlParameter("@RecordID", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@RecordID"].SourceColumn = "RecordID";
            spcSqlParamscUpdateCollection["@RecordID"].SourceVersion = DataRowVersion.Original;

            spcSqlParamscUpdateCollection.Add(new SqlParameter("@MinPiece", DbType.Double));
            spcSqlParamscUpdateCollection["@MinPiece"].SourceColumn = "MinPiece";
            spcSqlParamscUpdateCollection["@MinPiece"].SourceVersion = DataRowVersion.Original;
            spcSqlParamscUpdateCollection.Add(new SqlParameter("@MinUnit", DbType.AnsiString));
            spcSqlParamscUpdateCollection["@MinUnit"].SourceColumn = "MinUnit";
            spcSqlParamscUpdateCollection["@MinUnit"].SourceVersion = DataRowVersion.Original;
        }
        /// <summary>
        /// Delete sends only RowID, read from the row's RowID column, to identify the record.
        /// </summary>
        public void AddParameter_Delete(SqlCommand sqlComandDelete)
        {
            SqlParameterCollection spcSqlParamscDeleteCollection = sqlComandDelete.Parameters;
            spcSqlParamscDeleteCollection.Add(new SqlParameter("@RowID", DbType.Double));
            spcSqlParamscDeleteCollection["@RowID"].SourceColumn = "RowID";
        }
        /// <summary>
        /// 查询仓单货物，查询数据库视图，返回查询结果集
        /// </summary>
        /// <param name="parameter">带查询参数</param>
        /// <returns>数据集</returns>
        public DataSetBaseWareGoodsInfo SelectBaseWareGoodsInfoToParameter(SelectPaginationParameter parameter)
        {
            DataSetBaseWareGoodsInfo ds = new DataSetBaseWareGoodsInfo();
            try
            {
                DataSet dsview = new DataSet();
                SqlCommand SelectCommand = new SqlCommand();
                SelectCommand.CommandText = "select * from V_BaseGoodsInfo where 1=1 " + parameter.StrSqlSelectCondition + " order by Cust_Name desc ";
                SelectCommand.CommandType = CommandType.Text;
                string[] ArrayTablesName = { "V_BaseGoodsInfo" };
                // The result table is named V_BaseGoodsInfo so that the Merge below fills the
                // typed table of that name in ds.
                dsview = DALL.SelectDataSet(SelectCommand, ArrayTablesName);

                ds.Merge(dsview);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询企业
        /// </summary>
        /// <param name="SelectCondition"></param>
        /// <returns></returns>
        public DataSetCustExisting SelectBasecustExisting(string SelectCondition)
        {
            DataSetCustExisting ds = new DataSetCustExisting();
            try
            {
                DataSet dsview = new DataSet();
                SqlCommand SelectCommand = new SqlCommand();
                SelectCommand.CommandText = "select * from T_custExisting Where 1=1 " + SelectCondition;
                SelectCommand.CommandType = CommandType.Text;
                string[] ArrayTablesName = { "T_custExisting" };
                dsview = DALL.SelectDataSet(SelectCommand, ArrayTablesName);
                ds.Merge(dsview);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads T_base_Unit through the non-paged SelectDataSet overload and returns the typed
        /// unit dataset as a plain DataSet.
        /// </summary>
        public DataSet SelectBaseWareUnit(SelectPaginationParameter parameter)
        {
            DataSetBaseWareUnit ds = new DataSetBaseWareUnit();
            try
            {
                if (parameter == null)
                {
                    // A null parameter is replaced, so the table-name assignment below cannot
                    // throw.
                    parameter = new SelectPaginationParameter(true);
                }
                // This overwrites any table name the caller set, so the method always reads
                // T_base_Unit.
                parameter.StrTableName = "T_base_Unit";
                ds.Merge(DALL.SelectDataSet(parameter));
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询出库单明细
        /// </summary>
        /// <param name="SelectCondition"></param>
        /// <returns></returns>
        public DataSet SelectOrderDetails(string SelectCondition)
        {
            try
            {
                DataSet dsview = new DataSet();
                SqlCommand SelectCommand = new SqlCommand();
                SelectCommand.CommandText = "SELECT * FROM T_orderDetails  Where 1=1 " + SelectCondition;
                SelectCommand.CommandType = CommandType.Text;
                string[] ArrayTablesName = { "T_orderDetails" };
                dsview = DALL.SelectDataSet(SelectCommand, ArrayTablesName);
                return dsview;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询仓库库存
        /// </summary>
        /// <param name="SelectCondition"></param>
        /// <returns></returns>
        public DataSet SelectWarehouseStock(string SelectCondition)
        {
            try
            {
                DataSet dsview = new DataSet();
                SqlCommand SelectCommand = new SqlCommand();
                SelectCommand.CommandText = "SELECT * FROM T_warehouseStock  Where 1=1 " + SelectCondition;
                SelectCommand.CommandType = CommandType.Text;
                string[] ArrayTablesName = { "T_warehouseStock" };
                dsview = DALL.SelectDataSet(SelectCommand, ArrayTablesName);
                return dsview;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
