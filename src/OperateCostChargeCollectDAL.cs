/*
 * Saves fee charge summary rows through three stored procedures, one each for insert, update and
 * delete. UpdateT_OperateCostCharge builds the commands with InitSqlSPCommand and passes each one
 * an operation type. AddCommandParam switches on that same type to call the matching AddParameter
 * method. The table and the three commands then go to the inherited DALL helper. Every parameter
 * is bound by SourceColumn to a DataTable column of the same name. The second constructor stores a
 * flag, a transaction and a connection in CommonClass's fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// Declares no fields of its own; DALL, IsAutonomy, trans, conn and InitSqlSPCommand all come
    /// from CommonClass.
    /// </summary>
    public class OperateCostChargeCollectDAL : CommonClass
    {
        /// <summary>
        /// Sets none of IsAutonomy, trans or conn itself.
        /// </summary>
        public OperateCostChargeCollectDAL() { }

        /// <summary>
        /// Passes the flag, transaction and connection to the base constructor, then assigns the
        /// same three fields directly. They end up holding these arguments whatever the base
        /// constructor does with them.
        /// </summary>
        public OperateCostChargeCollectDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn) : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// Picks the parameter builder for the operation that InitSqlSPCommand was given in
        /// UpdateT_OperateCostCharge.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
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
                // Any value other than Insert, Update or Delete lands here and leaves the command
                // without parameters.
                default :

                    break;
            }
        }


        /// <summary>
        /// 更新费用收费汇总
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateT_OperateCostCharge(DataTable dt)
        {
            // Builds three new commands on every call from the P_OperateCostChargeCollect
            // procedures and returns DBAdapterUpdate's bool unchanged.
            return this.DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_OperateCostChargeCollect_ADD", SqlCommandOptEnum.Insert), this.InitSqlSPCommand("P_OperateCostChargeCollect_Update", SqlCommandOptEnum.Update), this.InitSqlSPCommand("P_OperateCostChargeCollect_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="commandInsert"></param>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {

            // Eighteen parameters, none of them ID. Each SourceColumn repeats its parameter name
            // without the @, so the DataTable must have BillCode through Remk under exactly these
            // names.
            SqlParameterCollection mSqlParameterCollection = commandInsert.Parameters;
            //提单编号
            mSqlParameterCollection.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            mSqlParameterCollection["@BillCode"].SourceColumn = "BillCode";
            //费用类型
            mSqlParameterCollection.Add(new SqlParameter("@ItmClass", DbType.AnsiString));
            mSqlParameterCollection["@ItmClass"].SourceColumn = "ItmClass";
            //收费项编码
            mSqlParameterCollection.Add(new SqlParameter("@RecItemCode", DbType.AnsiString));
            mSqlParameterCollection["@RecItemCode"].SourceColumn = "RecItemCode";
            //收费名称
            mSqlParameterCollection.Add(new SqlParameter("@RecItmName", DbType.AnsiString));
            mSqlParameterCollection["@RecItmName"].SourceColumn = "RecItmName";
            //费用项编码
            mSqlParameterCollection.Add(new SqlParameter("@CostItemCode", DbType.AnsiString));
            mSqlParameterCollection["@CostItemCode"].SourceColumn = "CostItemCode";
            //费用项名称
            mSqlParameterCollection.Add(new SqlParameter("@CostItmName", DbType.AnsiString));
            mSqlParameterCollection["@CostItmName"].SourceColumn = "CostItmName";
            //费用连动类型
            mSqlParameterCollection.Add(new SqlParameter("@ItmLink", DbType.AnsiString));
            mSqlParameterCollection["@ItmLink"].SourceColumn = "ItmLink";
            //费用代码
            mSqlParameterCollection.Add(new SqlParameter("@ItmCode", DbType.AnsiString));
            mSqlParameterCollection["@ItmCode"].SourceColumn = "ItmCode";
            //费用名称
            mSqlParameterCollection.Add(new SqlParameter("@ItmName", DbType.AnsiString));
            mSqlParameterCollection["@ItmName"].SourceColumn = "ItmName";
            //数量
            mSqlParameterCollection.Add(new SqlParameter("@Count", DbType.Decimal));
            mSqlParameterCollection["@Count"].SourceColumn = "Count";
            //单位
            mSqlParameterCollection.Add(new SqlParameter("@Unit", DbType.AnsiString));
            mSqlParameterCollection["@Unit"].SourceColumn = "Unit";
            //入库日期
            mSqlParameterCollection.Add(new SqlParameter("@InStockDate", DbType.DateTime));
            mSqlParameterCollection["@InStockDate"].SourceColumn = "InStockDate";
            //出库日期
            mSqlParameterCollection.Add(new SqlParameter("@OutStockDate", DbType.DateTime));
            mSqlParameterCollection["@OutStockDate"].SourceColumn = "OutStockDate";
            //卡口单据号
            mSqlParameterCollection.Add(new SqlParameter("@DocumentsNO", DbType.AnsiString));
            mSqlParameterCollection["@DocumentsNO"].SourceColumn = "DocumentsNO";
            //价格
            mSqlParameterCollection.Add(new SqlParameter("@Price", DbType.Decimal));
            mSqlParameterCollection["@Price"].SourceColumn = "Price";
            //供应商编码
            mSqlParameterCollection.Add(new SqlParameter("@SuppCode", DbType.AnsiString));
            mSqlParameterCollection["@SuppCode"].SourceColumn = "SuppCode";
            //供应商名称
            mSqlParameterCollection.Add(new SqlParameter("@SuppName", DbType.AnsiString));
            mSqlParameterCollection["@SuppName"].SourceColumn = "SuppName";
            //备注
            mSqlParameterCollection.Add(new SqlParameter("@Remk", DbType.AnsiString));
            mSqlParameterCollection["@Remk"].SourceColumn = "Remk";
        }

        /// <summary>
        /// 更改参数
        /// </summary>
        /// <param name="commandUpdate"></param>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {

            // Nineteen parameters: the eighteen insert columns plus ID.
            SqlParameterCollection mSqlParameterCollection = commandUpdate.Parameters;
            //提单编号
            mSqlParameterCollection.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            mSqlParameterCollection["@BillCode"].SourceColumn = "BillCode";

            //序号
            mSqlParameterCollection.Add(new SqlParameter("@ID", DbType.Int32));
            mSqlParameterCollection["@ID"].SourceColumn = "ID";

            //费用类型
            mSqlParameterCollection.Add(new SqlParameter("@ItmClass", DbType.AnsiString));
            mSqlParameterCollection["@ItmClass"].SourceColumn = "ItmClass";
            //收费项编码
            mSqlParameterCollection.Add(new SqlParameter("@RecItemCode", DbType.AnsiString));
            mSqlParameterCollection["@RecItemCode"].SourceColumn = "RecItemCode";
            //收费名称
            mSqlParameterCollection.Add(new SqlParameter("@RecItmName", DbType.AnsiString));
            mSqlParameterCollection["@RecItmName"].SourceColumn = "RecItmName";
            //费用项编码
            mSqlParameterCollection.Add(new SqlParameter("@CostItemCode", DbType.AnsiString));
            mSqlParameterCollection["@CostItemCode"].SourceColumn = "CostItemCode";
            //费用项名称
            mSqlParameterCollection.Add(new SqlParameter("@CostItmName", DbType.AnsiString));
            mSqlParameterCollection["@CostItmName"].SourceColumn = "CostItmName";
            //费用连动类型
            mSqlParameterCollection.Add(new SqlParameter("@ItmLink", DbType.AnsiString));
            mSqlParameterCollection["@ItmLink"].SourceColumn = "ItmLink";
            //费用代码
            mSqlParameterCollection.Add(new SqlParameter("@ItmCode", DbType.AnsiString));
            mSqlParameterCollection["@ItmCode"].SourceColumn = "ItmCode";
            //费用名称
            mSqlParameterCollection.Add(new SqlParameter("@ItmName", DbType.AnsiString));
            mSqlParameterCollection["@ItmName"].SourceColumn = "ItmName";
            //数量
            mSqlParameterCollection.Add(new SqlParameter("@Count", DbType.Decimal));
            mSqlParameterCollection["@Count"].SourceColumn = "Count";
            //单位
            mSqlParameterCollection.Add(new SqlParameter("@Unit", DbType.AnsiString));
            mSqlParameterCollection["@Unit"].SourceColumn = "Unit";
            //入库日期
            mSqlParameterCollection.Add(new SqlParameter("@InStockDate", DbType.DateTime));
            mSqlParameterCollection["@InStockDate"].SourceColumn = "InStockDate";
            //出库日期
            mSqlParameterCollection.Add(new SqlParameter("@OutStockDate", DbType.DateTime));
            mSqlParameterCollection["@OutStockDate"].SourceColumn = "OutStockDate";
            //卡口单据号
            mSqlParameterCollection.Add(new SqlParameter("@DocumentsNO", DbType.AnsiString));
            mSqlParameterCollection["@DocumentsNO"].SourceColumn = "DocumentsNO";
            //价格
            mSqlParameterCollection.Add(new SqlParameter("@Price", DbType.Decimal));
            mSqlParameterCollection["@Price"].SourceColumn = "Price";
            //供应商编码
            mSqlParameterCollection.Add(new SqlParameter("@SuppCode", DbType.AnsiString));
            mSqlParameterCollection["@SuppCode"].SourceColumn = "SuppCode";
            //供应商名称
            mSqlParameterCollection.Add(new SqlParameter("@SuppName", DbType.AnsiString));
            mSqlParameterCollection["@SuppName"].SourceColumn = "SuppName";
            //备注
            mSqlParameterCollection.Add(new SqlParameter("@Remk", DbType.AnsiString));
            mSqlParameterCollection["@Remk"].SourceColumn = "Remk";
        }


        /// <summary>
        /// Delete binds only ID, so the other columns of a deleted row are not passed to
        /// P_OperateCostChargeCollect_Delete.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection mSqlParameterCollection = commandDelete.Parameters;
            mSqlParameterCollection.Add(new SqlParameter("@ID", DbType.Int32));
            mSqlParameterCollection["@ID"].SourceColumn = "ID";
        }
    }
}
