/*
 * Writes order payment detail rows back to the database by handing a DataTable to DBAdapterUpdate
 * with an insert, an update and a delete stored-procedure command. The AddCommandParam override
 * picks the parameter set for each command from its SqlCommandOptEnum value. Every parameter takes
 * its value from the DataTable column named by its SourceColumn, so the table's column names must
 * match the ones listed here. Insert and update bind the same eight value columns, update adds
 * RowID, and delete binds RowID alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.MODEL;
using DBUtility;

namespace Services.DAL
{
    public class DALOrderPayMoneyDetails : CommonClass
    {
        /// <summary>
        /// SQLHelper instance created with each DALOrderPayMoneyDetails object and used only by
        /// UpdateOrderPayMoneyDetails.
        /// </summary>
        private DBUtility.SQLHelper DALL = new SQLHelper();
        /// <summary>
        /// 更新订单付款明细
        /// </summary>
        public bool UpdateOrderPayMoneyDetails(DataTable dt)
        {
            // Returns whatever DBAdapterUpdate reports. Each InitSqlSPCommand call pairs a stored
            // procedure name with the SqlCommandOptEnum value that AddCommandParam switches on to
            // choose that command's parameters.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_Order_PayMoneyDetails_ADD", SqlCommandOptEnum.Insert)
                , InitSqlSPCommand("P_Order_PayMoneyDetails_Update", SqlCommandOptEnum.Update), 
                InitSqlSPCommand("P_OrderPayMoneyDetails_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// 调用子类中不同的参数赋值
        /// </summary>
        /// <param name="objSqlCommand"></param>
        /// <param name="optType"></param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            #region 分支判断对参数赋值
            // Any optType other than Insert, Update or Delete falls through without adding
            // parameters, leaving that command with none.
            switch (optType)
            {
                #region Insert
                ///插入方法
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                #endregion
                #region Update
                case SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                #endregion
                #region Delete
                case SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);
                    break;
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="sqlComandInsert"></param>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            SqlParameterCollection Par = sqlComandInsert.Parameters;
            #region ID_Auto
            // SourceColumn ties each parameter to the DataTable column of the same name, so for
            // inserts the table must contain ID, ExpenseType, SubjectCode, CostPriceName, Price,
            // PriceCurrency, Rate and PriceRMB.
            Par.Add(new SqlParameter("@ID", DbType.UInt32));
            Par["@ID"].SourceColumn = "ID";
            #endregion
            #region 费用类型
            Par.Add(new SqlParameter("@ExpenseType", DbType.UInt32));
            Par["@ExpenseType"].SourceColumn = "ExpenseType";
            #endregion
            #region 科目Code
            Par.Add(new SqlParameter("@SubjectCode", DbType.UInt32));
            Par["@SubjectCode"].SourceColumn = "SubjectCode";
            #endregion
            #region 费用名称
            Par.Add(new SqlParameter("@CostPriceName", DbType.AnsiString));
            Par["@CostPriceName"].SourceColumn = "CostPriceName";
            #endregion
            #region 费用金额
            Par.Add(new SqlParameter("@Price", DbType.Decimal));
            Par["@Price"].SourceColumn = "Price";
            #endregion
            #region 币种
            Par.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString));
            Par["@PriceCurrency"].SourceColumn = "PriceCurrency";
            #endregion
            #region 汇率
            Par.Add(new SqlParameter("@Rate", DbType.Decimal));
            Par["@Rate"].SourceColumn = "Rate";
            #endregion
            #region 人民币
            // PriceRMB is passed through from the row as stored; nothing in this class computes it
            // from Price and Rate.
            Par.Add(new SqlParameter("@PriceRMB", DbType.Decimal));
            Par["@PriceRMB"].SourceColumn = "PriceRMB";
            #endregion

        }

        /// <summary>
        /// 添加Update参数
        /// </summary>
        /// <param name="sqlCommandUpdate"></param>
        public void AddParameter_Update(SqlCommand sqlCommandUpdate)
        {
            SqlParameterCollection Par = sqlCommandUpdate.Parameters;
            #region RowID
            // Update takes the same eight parameters as insert plus a leading @RowID, so modified
            // rows also need a RowID column.
            Par.Add(new SqlParameter("@RowID", DbType.UInt32));
            Par["@RowID"].SourceColumn = "RowID";
            #endregion
            #region ID_Auto
            Par.Add(new SqlParameter("@ID", DbType.UInt32));
            Par["@ID"].SourceColumn = "ID";
            #endregion
            #region 费用类型
            Par.Add(new SqlParameter("@ExpenseType", DbType.UInt32));
            Par["@ExpenseType"].SourceColumn = "ExpenseType";
            #endregion
            #region 科目Code
            Par.Add(new SqlParameter("@SubjectCode", DbType.UInt32));
            Par["@SubjectCode"].SourceColumn = "SubjectCode";
            #endregion
            #region 费用名称
            Par.Add(new SqlParameter("@CostPriceName", DbType.AnsiString));
            Par["@CostPriceName"].SourceColumn = "CostPriceName";
            #endregion
            #region 费用金额
            Par.Add(new SqlParameter("@Price", DbType.Decimal));
            Par["@Price"].SourceColumn = "Price";
            #endregion
            #region 币种
            Par.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString));
            Par["@PriceCurrency"].SourceColumn = "PriceCurrency";
            #endregion
            #region 汇率
            Par.Add(new SqlParameter("@Rate", DbType.Decimal));
            Par["@Rate"].SourceColumn = "Rate";
            #endregion
            #region 人民币
            Par.Add(new SqlParameter("@PriceRMB", DbType.Decimal));
            Par["@PriceRMB"].SourceColumn = "PriceRMB";
            #endregion
        }

        /// <summary>
        /// 删除参数
        /// </summary>
        /// <param name="command"></param>
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection paramCollection = command.Parameters;
            #region 唯一ID
            // Delete passes only @RowID, so RowID is the only value of a removed row that is sent
            // to the delete procedure.
            paramCollection.Add(new SqlParameter("@RowID", DbType.Guid));
            paramCollection["@RowID"].SourceColumn = "RowID";
            #endregion
        }
    }
}
