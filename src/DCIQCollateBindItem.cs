/*
 * Writes DataTable rows through three stored procedures named for CIQCollateBindItem: add, update
 * and delete. UpdateData creates the commands with the inherited InitSqlSPCommand and passes them,
 * with the table, to DALL.DBAdapterUpdate. AddCommandParam routes each operation type to its
 * AddParameter_* method. Those methods bind parameters to DataTable columns by name through
 * SourceColumn.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;

namespace Services.DAL
{
    /// <summary>
    /// Relies on CommonClass for IsAutonomy, trans, conn and InitSqlSPCommand, none of which are
    /// declared here.
    /// </summary>
    public class DCIQCollateBindItem : CommonClass
    {
        public DCIQCollateBindItem()
            : base()
        {
        }

        /// <summary>
        /// Forwards the flag, transaction and connection to the base constructor.
        /// </summary>
        public DCIQCollateBindItem(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // The inherited members are assigned these arguments again once the base constructor
            // has finished.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        #region
        /// <summary>
        /// 描述：根据不同的操作调用不同的AddParameter_*来执行；
        /// 参数：objSqlCommand调用该方法的SqlCommand对象，OptType 操作类型：0 Insert，1 Update，2 Delete
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Enum values other than Insert, Update and Delete fall through every case and add no
            // parameters.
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
        /// 描述：批量操作某个表或视图（调用存储过程更新）；
        /// </summary> 
        public bool UpdateData(DataTable dt)
        {
            // The commands are rebuilt on each call and passed in the order insert, update,
            // delete. The result of DBAdapterUpdate is returned as it is.
            return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_CIQCollateBindItem_ADD", SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_CIQCollateBindItem_Update", SqlCommandOptEnum.Update)
                , this.InitSqlSPCommand("P_CIQCollateBindItem_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// 描述：从传入的SqlCommand对象的Parameters集合中为Insert命令的参数赋值（指明映射到DataAdapter的对应指）
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // New parameters are added after any the command already carries.
            SqlParameterCollection cmdParams = commandInsert.Parameters;

            // The ten insert parameters each read the DataTable column of the same name when a row
            // is written. dt must therefore contain KeyID, the two linked KeyID columns, GNo, the
            // four record and modify columns, and the two owner columns.
            cmdParams.Add(new SqlParameter("@KeyID", System.Data.DbType.String));
            cmdParams["@KeyID"].SourceColumn = "KeyID";
            cmdParams.Add(new SqlParameter("@CollateBindDeclareKeyID", System.Data.DbType.String));
            cmdParams["@CollateBindDeclareKeyID"].SourceColumn = "CollateBindDeclareKeyID";
            cmdParams.Add(new SqlParameter("@CollateBindDetailsKeyID", System.Data.DbType.String));
            cmdParams["@CollateBindDetailsKeyID"].SourceColumn = "CollateBindDetailsKeyID";
            cmdParams.Add(new SqlParameter("@GNo", System.Data.DbType.String));
            cmdParams["@GNo"].SourceColumn = "GNo";
            cmdParams.Add(new SqlParameter("@Recorder", System.Data.DbType.String));
            cmdParams["@Recorder"].SourceColumn = "Recorder";
            cmdParams.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            cmdParams["@RecordDate"].SourceColumn = "RecordDate";
            cmdParams.Add(new SqlParameter("@Modifier", System.Data.DbType.String));
            cmdParams["@Modifier"].SourceColumn = "Modifier";
            cmdParams.Add(new SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            cmdParams["@ModifyDate"].SourceColumn = "ModifyDate";
            cmdParams.Add(new SqlParameter("@OwnerWarehouse", System.Data.DbType.String));
            cmdParams["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse";
            cmdParams.Add(new SqlParameter("@OwnerCompanyCode", System.Data.DbType.String));
            cmdParams["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode";
        }

        /// <summary>
        /// 描述：从传入的SqlCommand对象的Parameters集合中为Update命令的参数赋值（指明映射到DataAdapter的对应指）
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection cmdParams = commandUpdate.Parameters;

            // Update repeats the insert list with @RowID placed first, giving 11 parameters, so
            // updated rows must also supply a RowID column.
            cmdParams.Add(new SqlParameter("@RowID", System.Data.DbType.Decimal));
            cmdParams["@RowID"].SourceColumn = "RowID";
            cmdParams.Add(new SqlParameter("@KeyID", System.Data.DbType.String));
            cmdParams["@KeyID"].SourceColumn = "KeyID";
            cmdParams.Add(new SqlParameter("@CollateBindDeclareKeyID", System.Data.DbType.String));
            cmdParams["@CollateBindDeclareKeyID"].SourceColumn = "CollateBindDeclareKeyID";
            cmdParams.Add(new SqlParameter("@CollateBindDetailsKeyID", System.Data.DbType.String));
            cmdParams["@CollateBindDetailsKeyID"].SourceColumn = "CollateBindDetailsKeyID";
            cmdParams.Add(new SqlParameter("@GNo", System.Data.DbType.String));
            cmdParams["@GNo"].SourceColumn = "GNo";
            cmdParams.Add(new SqlParameter("@Recorder", System.Data.DbType.String));
            cmdParams["@Recorder"].SourceColumn = "Recorder";
            cmdParams.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            cmdParams["@RecordDate"].SourceColumn = "RecordDate";
            cmdParams.Add(new SqlParameter("@Modifier", System.Data.DbType.String));
            cmdParams["@Modifier"].SourceColumn = "Modifier";
            cmdParams.Add(new SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            cmdParams["@ModifyDate"].SourceColumn = "ModifyDate";
            cmdParams.Add(new SqlParameter("@OwnerWarehouse", System.Data.DbType.String));
            cmdParams["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse";
            cmdParams.Add(new SqlParameter("@OwnerCompanyCode", System.Data.DbType.String));
            cmdParams["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode";
        }

        /// <summary>
        /// 描述：从传入的SqlCommand对象的Parameters集合中为Delete命令的参数赋值（指明映射到DataAdapter的对应指）
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection cmdParams = commandDelete.Parameters;

            // Only the row's KeyID reaches the delete procedure.
            cmdParams.Add(new SqlParameter("@KeyID", System.Data.DbType.String));
            cmdParams["@KeyID"].SourceColumn = "KeyID";
        }
        #endregion
    }
}
