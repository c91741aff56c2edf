/*
 * Writes the added, changed and deleted rows of a service-info table back to the database through
 * three stored procedures. UpdateData builds insert, update and delete commands from the procedure
 * names and operation types and passes them with the table to DALL.DBAdapterUpdate.
 * AddCommandParam picks one of the three parameter builders by operation type. Each builder binds
 * every parameter to the row column of the same name.
 */
using System;
using System.Data.SqlClient;
using DBUtility;
using System.Data;

namespace Services.DAL
{
    /// <summary>
    /// Overrides CommonClass's AddCommandParam so that commands built for this table get the
    /// service-info column lists.
    /// </summary>
    public class DCIQServiceInfo:CommonClass
    {
        public DCIQServiceInfo()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DCIQServiceInfo(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // Assigns the caller's flag, transaction and connection to the inherited members after
            // also passing them to the base constructor.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        #region 通用方法

        /// <summary>
        /// 向添加、修改、删除的数据库命令添加参数信息(仅用于已知字段结构的表)
        /// </summary>
        /// <param name="objSqlCommand">已有的数据库操作命令,不能为null</param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // An operation type with no matching case adds no parameters; a repeated call for the
            // same command appends a second set.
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
        /// 增、改、删数据
        /// </summary>
        /// <param name="dt">DataTable参数,可从DataSet里直接传入 dtV</param>
        public bool UpdateData(DataTable dt)
        {
            // All three commands are created on every call, whatever kinds of row change the table
            // holds.
            return DALL.DBAdapterUpdate(dt
                , InitSqlSPCommand("P_CIQServiceInfo_ADD", SqlCommandOptEnum.Insert)
                , InitSqlSPCommand("P_CIQServiceInfo_Update", SqlCommandOptEnum.Update)
                , InitSqlSPCommand("P_CIQServiceInfo_Delete", SqlCommandOptEnum.Delete));
        }
        #endregion

        #region 增删改 参数
        /// <summary>
        /// 插入命令参数定义(CIQServiceInfo)
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // Each parameter is added, then fetched by its exact name to set SourceColumn, which
            // names the row column that ADO.NET reads for the value; a mismatched name makes the
            // indexer throw.
            SqlParameterCollection paramInst = commandInsert.Parameters;
            paramInst.Add(new SqlParameter("@KeyID", DbType.String));
            paramInst["@KeyID"].SourceColumn = "KeyID";

            // DeliveryKeyID is taken from the row as given; nothing here checks it against any
            // other table.
            paramInst.Add(new SqlParameter("@DeliveryKeyID", DbType.String));
            paramInst["@DeliveryKeyID"].SourceColumn = "DeliveryKeyID";

            paramInst.Add(new SqlParameter("@ServiceID", DbType.String));
            paramInst["@ServiceID"].SourceColumn = "ServiceID";

            paramInst.Add(new SqlParameter("@RequestorDept", DbType.String));
            paramInst["@RequestorDept"].SourceColumn = "RequestorDept";

            paramInst.Add(new SqlParameter("@Role", DbType.String));
            paramInst["@Role"].SourceColumn = "Role";

            paramInst.Add(new SqlParameter("@TimeStamp", DbType.DateTime));
            paramInst["@TimeStamp"].SourceColumn = "TimeStamp";

            paramInst.Add(new SqlParameter("@OperationKey", DbType.String));
            paramInst["@OperationKey"].SourceColumn = "OperationKey";

            paramInst.Add(new SqlParameter("@CertificateID", DbType.String));
            paramInst["@CertificateID"].SourceColumn = "CertificateID";

            // KeySignature and FullSignature are written exactly as the row holds them; no signing
            // or checking happens here.
            paramInst.Add(new SqlParameter("@KeySignature", DbType.String));
            paramInst["@KeySignature"].SourceColumn = "KeySignature";

            paramInst.Add(new SqlParameter("@FullSignature", DbType.String));
            paramInst["@FullSignature"].SourceColumn = "FullSignature";

            // Recorder, RecordDate, Modifier and ModifyDate also come from the row, so the caller
            // must fill them for them to be stored.
            paramInst.Add(new SqlParameter("@Recorder", DbType.String));
            paramInst["@Recorder"].SourceColumn = "Recorder";

            paramInst.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramInst["@RecordDate"].SourceColumn = "RecordDate";

            paramInst.Add(new SqlParameter("@Modifier", DbType.String));
            paramInst["@Modifier"].SourceColumn = "Modifier";

            paramInst.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            paramInst["@ModifyDate"].SourceColumn = "ModifyDate";
        }

        /// <summary>
        /// 更新命令参数定义(CIQServiceInfo)
        /// </summary>

        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection paramUpd = commandUpdate.Parameters;
            // The update list is the insert list's 14 columns in the same order, preceded by
            // RowID, giving 15 inputs.
            paramUpd.Add(new SqlParameter("@RowID", DbType.Decimal));
            paramUpd["@RowID"].SourceColumn = "RowID";
            paramUpd.Add(new SqlParameter("@KeyID", DbType.String));
            paramUpd["@KeyID"].SourceColumn = "KeyID";

            paramUpd.Add(new SqlParameter("@DeliveryKeyID", DbType.String));
            paramUpd["@DeliveryKeyID"].SourceColumn = "DeliveryKeyID";

            paramUpd.Add(new SqlParameter("@ServiceID", DbType.String));
            paramUpd["@ServiceID"].SourceColumn = "ServiceID";

            paramUpd.Add(new SqlParameter("@RequestorDept", DbType.String));
            paramUpd["@RequestorDept"].SourceColumn = "RequestorDept";

            paramUpd.Add(new SqlParameter("@Role", DbType.String));
            paramUpd["@Role"].SourceColumn = "Role";

            paramUpd.Add(new SqlParameter("@TimeStamp", DbType.DateTime));
            paramUpd["@TimeStamp"].SourceColumn = "TimeStamp";

            paramUpd.Add(new SqlParameter("@OperationKey", DbType.String));
            paramUpd["@OperationKey"].SourceColumn = "OperationKey";

            paramUpd.Add(new SqlParameter("@CertificateID", DbType.String));
            paramUpd["@CertificateID"].SourceColumn = "CertificateID";

            paramUpd.Add(new SqlParameter("@KeySignature", DbType.String));
            paramUpd["@KeySignature"].SourceColumn = "KeySignature";

            paramUpd.Add(new SqlParameter("@FullSignature", DbType.String));
            paramUpd["@FullSignature"].SourceColumn = "FullSignature";

            paramUpd.Add(new SqlParameter("@Recorder", DbType.String));
            paramUpd["@Recorder"].SourceColumn = "Recorder";

            paramUpd.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramUpd["@RecordDate"].SourceColumn = "RecordDate";

            paramUpd.Add(new SqlParameter("@Modifier", DbType.String));
            paramUpd["@Modifier"].SourceColumn = "Modifier";

            paramUpd.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            paramUpd["@ModifyDate"].SourceColumn = "ModifyDate";
        }

        /// <summary>
        /// 删除数据的参数设置
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection paramDele = commandDelete.Parameters;
            // Delete sends only KeyID. For a deleted row, ADO.NET's adapter reads the original
            // value, because no current version exists.
            paramDele.Add(new SqlParameter("@KeyID", DbType.String));
            paramDele["@KeyID"].SourceColumn = "KeyID";

        }
        #endregion
    }
}
