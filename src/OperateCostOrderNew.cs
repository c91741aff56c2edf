/*
 * Saves changed rows of an operate-cost-order table through the stored procedures
 * P_OperateCostOrder_ADD, _Update and _Delete. UpdateT_OperateCostOrder creates the three commands
 * with InitSqlSPCommand and passes them, with the table, to DBAdapterUpdate. The AddCommandParam
 * override supplies each command's parameters for its operation. Every parameter reads its value
 * through SourceColumn from the same-named column of the row being saved, so the table must have
 * ID, BillCode, DispatchingCode, AttemperVehicleCode, OrderCode, BusinessCode, ChildCode,
 * DispatchingType and InOutArea.
 */
using System;
using DBUtility;
using System.Data;
using System.Data.SqlClient;

namespace Services.DAL
{
    /// <summary>
    /// 操作费用单新版
    /// </summary>
    public class OperateCostOrderNew : Services.DAL.CommonClass
    {
        public OperateCostOrderNew()
        
        { 

        }

        /// <summary>
        /// Hands the flag, transaction and connection to the base constructor and then sets the
        /// same three inherited members again.
        /// </summary>
        public OperateCostOrderNew(bool IsAutonomy,  SqlTransaction trans, SqlConnection conn):base(IsAutonomy, trans, conn)
        { 
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        #region 更新
        /// <summary>
        /// 用于设置命令参数的抽象方法，让继承它的类帮助设置好参数，但不连数据库
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {            
            // Selects the parameter set by operation type; any value other than Insert, Update or
            // Delete adds no parameters at all.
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
        /// 执行存储过程，更新数据
        /// </summary>
        /// <param name="dt">需要更新的数据表,1）根据SysState的值识别将要操作的DataRow：如果为0，不操作改DataRow代表的数据库行；为1则创建数据库行；为2则更新数据库行；为3则删除数据库对应的记录；
        ///                               2）根据State的值进行判断：如果不是1或2，不操作，是1则执行插入命令，是2执行更新命令
        /// </param>
        public bool UpdateT_OperateCostOrder(DataTable dt)
        {
            // The commands are built before the call and passed in insert, update, delete order;
            // DBAdapterUpdate's boolean result is returned as is.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_OperateCostOrder_ADD", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_OperateCostOrder_Update", SqlCommandOptEnum.Update), InitSqlSPCommand("P_OperateCostOrder_Delete", SqlCommandOptEnum.Delete));
        }

        #endregion

        #region 增删改 采用存储过程带参数方式
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection paramsInsert = commandInsert.Parameters;
            // Each lookup by name relies on the parameter added on the line before, so both names
            // must stay spelled the same.
            paramsInsert.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            paramsInsert["@BillCode"].SourceColumn = "BillCode";

            paramsInsert.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramsInsert["@DispatchingCode"].SourceColumn = "DispatchingCode";

            paramsInsert.Add(new SqlParameter("@AttemperVehicleCode", DbType.AnsiString));
            paramsInsert["@AttemperVehicleCode"].SourceColumn = "AttemperVehicleCode";

            paramsInsert.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            paramsInsert["@OrderCode"].SourceColumn = "OrderCode";

            paramsInsert.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            paramsInsert["@BusinessCode"].SourceColumn = "BusinessCode";

            paramsInsert.Add(new SqlParameter("@ChildCode", DbType.Int32));
            paramsInsert["@ChildCode"].SourceColumn = "ChildCode";

            paramsInsert.Add(new SqlParameter("@DispatchingType", DbType.AnsiString));
            paramsInsert["@DispatchingType"].SourceColumn = "DispatchingType";

            paramsInsert.Add(new SqlParameter("@InOutArea", DbType.AnsiString));
            paramsInsert["@InOutArea"].SourceColumn = "InOutArea";
        }

        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection paramsUpdate = commandUpdate.Parameters;
            paramsUpdate.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            paramsUpdate["@BillCode"].SourceColumn = "BillCode";

            paramsUpdate.Add(new SqlParameter("@ID", DbType.Int32));
            paramsUpdate["@ID"].SourceColumn = "ID";

            paramsUpdate.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramsUpdate["@DispatchingCode"].SourceColumn = "DispatchingCode";

            paramsUpdate.Add(new SqlParameter("@AttemperVehicleCode", DbType.AnsiString));
            paramsUpdate["@AttemperVehicleCode"].SourceColumn = "AttemperVehicleCode";

            paramsUpdate.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            paramsUpdate["@OrderCode"].SourceColumn = "OrderCode";

            paramsUpdate.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            paramsUpdate["@BusinessCode"].SourceColumn = "BusinessCode";

            paramsUpdate.Add(new SqlParameter("@ChildCode", DbType.Int32));
            paramsUpdate["@ChildCode"].SourceColumn = "ChildCode";

            paramsUpdate.Add(new SqlParameter("@DispatchingType", DbType.AnsiString));
            paramsUpdate["@DispatchingType"].SourceColumn = "DispatchingType";

            paramsUpdate.Add(new SqlParameter("@InOutArea", DbType.AnsiString));
            paramsUpdate["@InOutArea"].SourceColumn = "InOutArea";
        }
        public void AddParameter_Delete(SqlCommand commandDelete)
        {

            SqlParameterCollection paramsDelete = commandDelete.Parameters;
            paramsDelete.Add(new SqlParameter("@ID", DbType.Int32));
            paramsDelete["@ID"].SourceColumn = "ID";

        }


        #endregion

    }
}
