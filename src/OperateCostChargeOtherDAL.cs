/*
 * Saves a DataTable of other cost charges in one batch through three stored procedures:
 * P_OperateCostChargeOther_ADD, P_OperateCostChargeOther_Update and
 * P_OperateCostChargeOther_Delete. UpdateT_OperateCostCharge builds one command per operation with
 * InitSqlSPCommand and hands the table and all three commands to DALL.DBAdapterUpdate. The
 * AddCommandParam override routes each operation kind to the matching AddParameter_ method. Each
 * of those binds parameters to table columns through SourceColumn, so the table's column names
 * must match those used there. The second constructor stores a caller's autonomy flag, transaction
 * and connection.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DBUtility;
namespace Services.DAL
{
    /// <summary>
    /// 其他费用
    /// </summary>
   public class OperateCostChargeOtherDAL:CommonClass
   {
       /// <summary>
       /// Leaves IsAutonomy, trans and conn at whatever the parameterless base constructor gives
       /// them.
       /// </summary>
       public OperateCostChargeOtherDAL()
       { }
       //<Param name="IsAutonomy">是否自治</Param>
       //<Param name="trans">事务</Param>
       //<Param name="conn">连接</Param>
       public OperateCostChargeOtherDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
           : base(IsAutonomy, trans, conn)
       {
           // Assigns the three arguments again after the base constructor has run, so these
           // members hold the caller's values whatever the base constructor did with them.
           this.IsAutonomy = IsAutonomy;
           this.trans = trans;
           this.conn = conn;
       }
        /// <summary>
        /// 因为事务和连接不一样 不能用父类
        /// </summary>
       /// <param name="objSqlCommand"></param>
        /// <param name="optType"></param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
       {
           // Only Insert, Update and Delete are handled. Any other kind leaves the command without
           // parameters.
           switch (optType)
           {
               case SqlCommandOptEnum.Insert:
                   this.AddParameter_Insert(objSqlCommand);
                   break;

               case SqlCommandOptEnum.Update:
                   this.AddParameter_Update(objSqlCommand);
                   break;

               case SqlCommandOptEnum.Delete:
                   this.AddParameter_Delete(objSqlCommand);
                   break;
           }
       }
        //批量操作
       #region 批量操作
       //更新报价费用主表
       public bool UpdateT_OperateCostCharge(DataTable dt)
       {
           // All three commands are built before DBAdapterUpdate runs, and the kinds passed to
           // InitSqlSPCommand match the cases in AddCommandParam. The boolean result is whatever
           // DBAdapterUpdate returns.
           return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_OperateCostChargeOther_ADD", SqlCommandOptEnum.Insert), this.InitSqlSPCommand("P_OperateCostChargeOther_Update", SqlCommandOptEnum.Update), this.InitSqlSPCommand("P_OperateCostChargeOther_Delete", SqlCommandOptEnum.Delete));
       }

       public void AddParameter_Insert(SqlCommand commandInsert)
       {
           SqlParameterCollection Parameters = commandInsert.Parameters;
           // Parameter names must match those declared by the procedure, because SQL Server binds
           // named parameters by name and not by position.
           Parameters.Add(new SqlParameter("@BillCode", DbType.AnsiString));
           Parameters["@BillCode"].SourceColumn = "BillCode";
           Parameters.Add(new SqlParameter("@ItmClass", DbType.AnsiString));
           Parameters["@ItmClass"].SourceColumn = "ItmClass";
           Parameters.Add(new SqlParameter("@RecItemCode", DbType.AnsiString));
           Parameters["@RecItemCode"].SourceColumn = "RecItemCode";
           Parameters.Add(new SqlParameter("@RecItmName", DbType.AnsiString));
           Parameters["@RecItmName"].SourceColumn = "RecItmName";
           Parameters.Add(new SqlParameter("@CostItemCode", DbType.AnsiString));
           Parameters["@CostItemCode"].SourceColumn = "CostItemCode";
           Parameters.Add(new SqlParameter("@CostItmName", DbType.AnsiString));
           Parameters["@CostItmName"].SourceColumn = "CostItmName";
           Parameters.Add(new SqlParameter("@ItmLink", DbType.AnsiString));
           Parameters["@ItmLink"].SourceColumn = "ItmLink";
           Parameters.Add(new SqlParameter("@ItmCode", DbType.AnsiString));
           Parameters["@ItmCode"].SourceColumn = "ItmCode";
           Parameters.Add(new SqlParameter("@ItmName", DbType.AnsiString));
           Parameters["@ItmName"].SourceColumn = "ItmName";
           Parameters.Add(new SqlParameter("@Count", DbType.Decimal));
           Parameters["@Count"].SourceColumn = "Count";
           Parameters.Add(new SqlParameter("@Unit", DbType.AnsiString));
           Parameters["@Unit"].SourceColumn = "Unit";
           Parameters.Add(new SqlParameter("@InStockDate", DbType.DateTime));
           Parameters["@InStockDate"].SourceColumn = "InStockDate";
           Parameters.Add(new SqlParameter("@OutStockDate", DbType.DateTime));
           Parameters["@OutStockDate"].SourceColumn = "OutStockDate";
           Parameters.Add(new SqlParameter("@DocumentsNO", DbType.AnsiString));
           Parameters["@DocumentsNO"].SourceColumn = "DocumentsNO";
           Parameters.Add(new SqlParameter("@Price", DbType.Decimal));
           Parameters["@Price"].SourceColumn = "Price";
           Parameters.Add(new SqlParameter("@SuppCode", DbType.AnsiString));
           Parameters["@SuppCode"].SourceColumn = "SuppCode";
           Parameters.Add(new SqlParameter("@SuppName", DbType.AnsiString));
           Parameters["@SuppName"].SourceColumn = "SuppName";
           Parameters.Add(new SqlParameter("@Remk", DbType.AnsiString));
           Parameters["@Remk"].SourceColumn = "Remk";
           Parameters.Add(new SqlParameter("@NeedReceive", DbType.AnsiString));
           Parameters["@NeedReceive"].SourceColumn = "NeedReceive";
       }

       public void AddParameter_Update(SqlCommand commandUpdate)
       {
           SqlParameterCollection Parameters = commandUpdate.Parameters;
           Parameters.Add(new SqlParameter("@BillCode", DbType.AnsiString));
           Parameters["@BillCode"].SourceColumn = "BillCode";
            Parameters.Add(new SqlParameter("@ID", DbType.Int32));
           Parameters["@ID"].SourceColumn = "ID";
           Parameters.Add(new SqlParameter("@ItmClass", DbType.AnsiString));
           Parameters["@ItmClass"].SourceColumn = "ItmClass";
           Parameters.Add(new SqlParameter("@RecItemCode", DbType.AnsiString));
           Parameters["@RecItemCode"].SourceColumn = "RecItemCode";
           Parameters.Add(new SqlParameter("@RecItmName", DbType.AnsiString));
           Parameters["@RecItmName"].SourceColumn = "RecItmName";
           Parameters.Add(new SqlParameter("@CostItemCode", DbType.AnsiString));
           Parameters["@CostItemCode"].SourceColumn = "CostItemCode";
           Parameters.Add(new SqlParameter("@CostItmName", DbType.AnsiString));
           Parameters["@CostItmName"].SourceColumn = "CostItmName";
           Parameters.Add(new SqlParameter("@ItmLink", DbType.AnsiString));
           Parameters["@ItmLink"].SourceColumn = "ItmLink";
           Parameters.Add(new SqlParameter("@ItmCode", DbType.AnsiString));
           Parameters["@ItmCode"].SourceColumn = "ItmCode";
           Parameters.Add(new SqlParameter("@ItmName", DbType.AnsiString));
           Parameters["@ItmName"].SourceColumn = "ItmName";
           Parameters.Add(new SqlParameter("@Count", DbType.Decimal));
           Parameters["@Count"].SourceColumn = "Count";
           Parameters.Add(new SqlParameter("@Unit", DbType.AnsiString));
           Parameters["@Unit"].SourceColumn = "Unit";
           Parameters.Add(new SqlParameter("@InStockDate", DbType.DateTime));
           Parameters["@InStockDate"].SourceColumn = "InStockDate";
           Parameters.Add(new SqlParameter("@OutStockDate", DbType.DateTime));
           Parameters["@OutStockDate"].SourceColumn = "OutStockDate";
           Parameters.Add(new SqlParameter("@DocumentsNO", DbType.AnsiString));
           Parameters["@DocumentsNO"].SourceColumn = "DocumentsNO";
           Parameters.Add(new SqlParameter("@Price", DbType.Decimal));
           Parameters["@Price"].SourceColumn = "Price";
           Parameters.Add(new SqlParameter("@SuppCode", DbType.AnsiString));
           Parameters["@SuppCode"].SourceColumn = "SuppCode";
           Parameters.Add(new SqlParameter("@SuppName", DbType.AnsiString));
           Parameters["@SuppName"].SourceColumn = "SuppName";
           Parameters.Add(new SqlParameter("@Remk", DbType.AnsiString));
           Parameters["@Remk"].SourceColumn = "Remk";
           Parameters.Add(new SqlParameter("@NeedReceive", DbType.AnsiString));
           Parameters["@NeedReceive"].SourceColumn = "NeedReceive";
       }

       public void AddParameter_Delete(SqlCommand commandDelete)
       {
           SqlParameterCollection Parameters = commandDelete.Parameters;
           Parameters.Add(new SqlParameter("@ID", DbType.Int32));
           Parameters["@ID"].SourceColumn = "ID";
       }
       #endregion
   }
}
