/*
 * Saves a bill's operating cost lines through three stored procedures.
 * UpdateOperateCostInBillExpenses gives DALL.DBAdapterUpdate the changed table and commands from
 * InitSqlSPCommand, and AddCommandParam chooses the parameter builder for each operation. Each
 * builder binds procedure parameters to row columns by SourceColumn. The second constructor hands
 * a flag, transaction and connection to the base and also stores them on the instance.
 */
#region 1.命名空间

using System;
using DBUtility;
using System.Data.SqlClient;
using System.Data;
using DBUtility.Entity;

#endregion

namespace Services.DAL
{
    public class T_OperateCostInBillExpensesDAL : CommonClass
    {
        public T_OperateCostInBillExpensesDAL()
        {
        }

        /// <summary>
        /// Sends the flag, transaction and connection to the base constructor, then assigns the
        /// same values to the instance fields.
        /// </summary>
        public T_OperateCostInBillExpensesDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        #region 重载AddCommandParam
        /// <summary>
        /// Insert, Update and Delete each get their own parameter set; any other operation kind
        /// gets none.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)//会调用基本类的公共方法
        {
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        ///更新费用表;
        /// </summary>
        public bool UpdateOperateCostInBillExpenses(DataTable dt)
        {
            // Rows added, changed and deleted in dt go to the ADD, Update and Delete procedures
            // respectively, and the result is what DBAdapterUpdate returns.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_OperateCostInBillExpenses_ADD", SqlCommandOptEnum.Insert),
                            InitSqlSPCommand("P_OperateCostInBillExpenses_Update", SqlCommandOptEnum.Update),
                            InitSqlSPCommand("P_OperateCostInBillExpenses_Delete", SqlCommandOptEnum.Delete));
        }

        #region 添加参数
        /// <summary>
        /// Inserts bind thirteen columns, BillCode through Rate, each filled from the same-named
        /// column of the new row. No ID is sent.
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection ParaCollect = commandInsert.Parameters;

            ParaCollect.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            ParaCollect["@BillCode"].SourceColumn = "BillCode";
            ParaCollect.Add(new SqlParameter("@SubjectCode", DbType.AnsiString));
            ParaCollect["@SubjectCode"].SourceColumn = "SubjectCode";
            ParaCollect.Add(new SqlParameter("@CostPriceName", DbType.AnsiString));
            ParaCollect["@CostPriceName"].SourceColumn = "CostPriceName";
            ParaCollect.Add(new SqlParameter("@Unit", DbType.AnsiString));
            ParaCollect["@Unit"].SourceColumn = "Unit";
            ParaCollect.Add(new SqlParameter("@Count", DbType.Decimal));
            ParaCollect["@Count"].SourceColumn = "Count";
            ParaCollect.Add(new SqlParameter("@DayS", DbType.Decimal));
            ParaCollect["@DayS"].SourceColumn = "DayS";
            ParaCollect.Add(new SqlParameter("@DocumentsNO", DbType.AnsiString));
            ParaCollect["@DocumentsNO"].SourceColumn = "DocumentsNO";
            ParaCollect.Add(new SqlParameter("@ShortTranshipLine", DbType.AnsiString));
            ParaCollect["@ShortTranshipLine"].SourceColumn = "ShortTranshipLine";
            ParaCollect.Add(new SqlParameter("@Remk", DbType.AnsiString));
            ParaCollect["@Remk"].SourceColumn = "Remk";
            ParaCollect.Add(new SqlParameter("@Price", DbType.Decimal));
            ParaCollect["@Price"].SourceColumn = "Price";
            ParaCollect.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString));
            ParaCollect["@PriceCurrency"].SourceColumn = "PriceCurrency";
            ParaCollect.Add(new SqlParameter("@PriceRMB", DbType.Decimal));
            ParaCollect["@PriceRMB"].SourceColumn = "PriceRMB";
            ParaCollect.Add(new SqlParameter("@Rate", DbType.Decimal));
            ParaCollect["@Rate"].SourceColumn = "Rate";
        }

        /// <summary>
        /// Updates send ID plus the same thirteen columns. Each value comes from the row's current
        /// version, since SourceVersion is left at its default.
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection ParaCollect = commandUpdate.Parameters;

            ParaCollect.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            ParaCollect["@BillCode"].SourceColumn = "BillCode";
            ParaCollect.Add(new SqlParameter("@ID", DbType.Int32));
            ParaCollect["@ID"].SourceColumn = "ID";
            ParaCollect.Add(new SqlParameter("@SubjectCode", DbType.AnsiString));
            ParaCollect["@SubjectCode"].SourceColumn = "SubjectCode";
            ParaCollect.Add(new SqlParameter("@CostPriceName", DbType.AnsiString));
            ParaCollect["@CostPriceName"].SourceColumn = "CostPriceName";
            ParaCollect.Add(new SqlParameter("@Unit", DbType.AnsiString));
            ParaCollect["@Unit"].SourceColumn = "Unit";
            ParaCollect.Add(new SqlParameter("@Count", DbType.Decimal));
            ParaCollect["@Count"].SourceColumn = "Count";
            ParaCollect.Add(new SqlParameter("@DayS", DbType.Decimal));
            ParaCollect["@DayS"].SourceColumn = "DayS";
            ParaCollect.Add(new SqlParameter("@DocumentsNO", DbType.AnsiString));
            ParaCollect["@DocumentsNO"].SourceColumn = "DocumentsNO";
            ParaCollect.Add(new SqlParameter("@ShortTranshipLine", DbType.AnsiString));
            ParaCollect["@ShortTranshipLine"].SourceColumn = "ShortTranshipLine";
            ParaCollect.Add(new SqlParameter("@Remk", DbType.AnsiString));
            ParaCollect["@Remk"].SourceColumn = "Remk";
            ParaCollect.Add(new SqlParameter("@Price", DbType.Decimal));
            ParaCollect["@Price"].SourceColumn = "Price";
            ParaCollect.Add(new SqlParameter("@PriceCurrency", DbType.AnsiString));
            ParaCollect["@PriceCurrency"].SourceColumn = "PriceCurrency";
            ParaCollect.Add(new SqlParameter("@PriceRMB", DbType.Decimal));
            ParaCollect["@PriceRMB"].SourceColumn = "PriceRMB";
            ParaCollect.Add(new SqlParameter("@Rate", DbType.Decimal));
            ParaCollect["@Rate"].SourceColumn = "Rate";
        }

        /// <summary>
        /// Deletes pass only BillCode from the deleted row, not its ID.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection ParaCollect = commandDelete.Parameters;
            ParaCollect.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            ParaCollect["@BillCode"].SourceColumn = "BillCode";
        } 
        #endregion
    }
}
