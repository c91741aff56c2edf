/*
 * Saves edits to CIQ goods records held in a DataTable by passing each changed row to one of three
 * stored procedures. UpdateGoodsInfo builds an insert, an update and a delete command through the
 * inherited InitSqlSPCommand and hands them, with the table, to DALL.DBAdapterUpdate.
 * AddCommandParam overrides the base class method and chooses which parameter list a command gets
 * from the operation type. Each parameter is tied to a same-named column through SourceColumn, so
 * its value comes from the row being saved and is never set here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace Services.DAL
{
	/// <summary>
	/// 数据访问类DCIQGoodsInfo。
	/// </summary>
	public class DCIQGoodsInfo : CommonClass
	{

        #region  方法列表
        /// <summary>
        /// 更新CIQ商品备案信息
        /// </summary>
        public bool UpdateGoodsInfo(DataTable dt)
        {
            // One stored procedure is prepared for each kind of change: add, update and delete.
            // The table's edited rows are then passed with all three commands to DALL.DBAdapterUpdate,
            // in the caller's transaction, which returns the bool result.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_baseCIQ_GoodsInfo_ADD", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_baseCIQ_GoodsInfo_Update", SqlCommandOptEnum.Update), InitSqlSPCommand("P_baseCIQ_GoodsInfo_Delete", SqlCommandOptEnum.Delete));
        }
        #endregion

        #region  数据库处理构造
        /// <summary>
        /// Only Insert, Update and Delete are handled. Any other SqlCommandOptEnum value falls
        /// through the switch and leaves the command with no parameters added.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType) {
            switch (optType) {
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


        #region  增加参数

        /// <summary>
        /// Binds 19 parameters, each to the table column of the same name, so the DataTable being
        /// saved should carry every one of these columns. The parameter names are the ones
        /// P_baseCIQ_GoodsInfo_ADD receives. No RowID is sent here, unlike in the update list.
        /// </summary>
        private void AddParameter_Insert(SqlCommand objSqlCommand) {
            SqlParameterCollection spc = objSqlCommand.Parameters;
            // Every binding follows the same two steps: add the parameter, then look it up by name
            // and set SourceColumn. A parameter added without its SourceColumn would get no value
            // from the row.
            spc.Add(new SqlParameter("@CIQGoodsCode", DbType.AnsiString));
            spc["@CIQGoodsCode"].SourceColumn = "CIQGoodsCode";
            spc.Add(new SqlParameter("@CIQGoodsNumber", DbType.AnsiString));
            spc["@CIQGoodsNumber"].SourceColumn = "CIQGoodsNumber";
            spc.Add(new SqlParameter("@CIQGoodsName", DbType.AnsiString));
            spc["@CIQGoodsName"].SourceColumn = "CIQGoodsName";
            spc.Add(new SqlParameter("@CIQGoodsSpecs", DbType.AnsiString));
            spc["@CIQGoodsSpecs"].SourceColumn = "CIQGoodsSpecs";
            spc.Add(new SqlParameter("@CIQFirstUnit", DbType.AnsiString));
            spc["@CIQFirstUnit"].SourceColumn = "CIQFirstUnit";
            spc.Add(new SqlParameter("@CIQSecondUnit", DbType.AnsiString));
            spc["@CIQSecondUnit"].SourceColumn = "CIQSecondUnit";
            spc.Add(new SqlParameter("@CIQGoodsPrice", DbType.Decimal));
            spc["@CIQGoodsPrice"].SourceColumn = "CIQGoodsPrice";
            spc.Add(new SqlParameter("@CIQCurrencyType", DbType.AnsiString));
            spc["@CIQCurrencyType"].SourceColumn = "CIQCurrencyType";
            spc.Add(new SqlParameter("@State", DbType.Int32));
            spc["@State"].SourceColumn = "State";
            spc.Add(new SqlParameter("@Opration_Company_Code", DbType.AnsiString));
            spc["@Opration_Company_Code"].SourceColumn = "Opration_Company_Code";
            spc.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            spc["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            spc.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            spc["@Recorder"].SourceColumn = "Recorder";
            spc.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            spc["@RecordDate"].SourceColumn = "RecordDate";
            spc.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            spc["@Modifier"].SourceColumn = "Modifier";
            spc.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            spc["@ModifyDate"].SourceColumn = "ModifyDate";

            // These last four bindings follow the same pattern. BooksNumeber and the other names
            // must stay exactly as the DataTable columns are spelled, because SourceColumn is
            // matched by name.
            spc.Add(new SqlParameter("@BooksNumeber", DbType.AnsiString));
            spc["@BooksNumeber"].SourceColumn = "BooksNumeber";
            spc.Add(new SqlParameter("@MeasurementUnit", DbType.AnsiString));
            spc["@MeasurementUnit"].SourceColumn = "MeasurementUnit";
            spc.Add(new SqlParameter("@SendState", DbType.AnsiString));
            spc["@SendState"].SourceColumn = "SendState";
            spc.Add(new SqlParameter("@CustomsWarehouseCode", DbType.AnsiString));
            spc["@CustomsWarehouseCode"].SourceColumn = "CustomsWarehouseCode";
        }

        /// <summary>
        /// Binds the same 19 columns as the insert list, preceded by RowID. Adding a column to one
        /// list and not the other leaves that procedure without the field.
        /// </summary>
        private void AddParameter_Update(SqlCommand objSqlCommand) {
            SqlParameterCollection spc = objSqlCommand.Parameters;
            // RowID is bound only in this list, and it is read from the row's RowID column. Rows
            // saved through this command must therefore have that column loaded.
            spc.Add(new SqlParameter("@RowID", DbType.Decimal));
            spc["@RowID"].SourceColumn = "RowID";
            spc.Add(new SqlParameter("@CIQGoodsCode", DbType.AnsiString));
            spc["@CIQGoodsCode"].SourceColumn = "CIQGoodsCode";
            spc.Add(new SqlParameter("@CIQGoodsNumber", DbType.AnsiString));
            spc["@CIQGoodsNumber"].SourceColumn = "CIQGoodsNumber";
            spc.Add(new SqlParameter("@CIQGoodsName", DbType.AnsiString));
            spc["@CIQGoodsName"].SourceColumn = "CIQGoodsName";
            spc.Add(new SqlParameter("@CIQGoodsSpecs", DbType.AnsiString));
            spc["@CIQGoodsSpecs"].SourceColumn = "CIQGoodsSpecs";
            spc.Add(new SqlParameter("@CIQFirstUnit", DbType.AnsiString));
            spc["@CIQFirstUnit"].SourceColumn = "CIQFirstUnit";
            spc.Add(new SqlParameter("@CIQSecondUnit", DbType.AnsiString));
            spc["@CIQSecondUnit"].SourceColumn = "CIQSecondUnit";
            spc.Add(new SqlParameter("@CIQGoodsPrice", DbType.Decimal));
            spc["@CIQGoodsPrice"].SourceColumn = "CIQGoodsPrice";
            spc.Add(new SqlParameter("@CIQCurrencyType", DbType.AnsiString));
            spc["@CIQCurrencyType"].SourceColumn = "CIQCurrencyType";
            spc.Add(new SqlParameter("@State", DbType.Int32));
            spc["@State"].SourceColumn = "State";
            spc.Add(new SqlParameter("@Opration_Company_Code", DbType.AnsiString));
            spc["@Opration_Company_Code"].SourceColumn = "Opration_Company_Code";
            spc.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            spc["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            spc.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            spc["@Recorder"].SourceColumn = "Recorder";
            spc.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            spc["@RecordDate"].SourceColumn = "RecordDate";
            spc.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            spc["@Modifier"].SourceColumn = "Modifier";
            spc.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            spc["@ModifyDate"].SourceColumn = "ModifyDate";

            // These are the same four trailing bindings as in the insert list, in the same order,
            // so both procedures receive the same set of fields.
            spc.Add(new SqlParameter("@BooksNumeber", DbType.AnsiString));
            spc["@BooksNumeber"].SourceColumn = "BooksNumeber";
            spc.Add(new SqlParameter("@MeasurementUnit", DbType.AnsiString));
            spc["@MeasurementUnit"].SourceColumn = "MeasurementUnit";
            spc.Add(new SqlParameter("@SendState", DbType.AnsiString));
            spc["@SendState"].SourceColumn = "SendState";
            spc.Add(new SqlParameter("@CustomsWarehouseCode", DbType.AnsiString));
            spc["@CustomsWarehouseCode"].SourceColumn = "CustomsWarehouseCode";
        }

        /// <summary>
        /// Deletion sends only CIQGoodsCode, so the delete procedure receives no other value from
        /// the row. RowID is not passed here, even though the update command gets it.
        /// </summary>
        private void AddParameter_Delete(SqlCommand objSqlCommand) {
            SqlParameterCollection spc = objSqlCommand.Parameters;
            spc.Add(new SqlParameter("@CIQGoodsCode", DbType.AnsiString));
            spc["@CIQGoodsCode"].SourceColumn = "CIQGoodsCode";
        }
        #endregion
        #endregion
    }
}
