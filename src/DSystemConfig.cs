/*
 * Saves rows of a configuration DataTable through the P_sysConfig add, update and delete stored
 * procedures. UpdateSystemConfig builds the three commands with the inherited InitSqlSPCommand and
 * passes them, with the table, to DALL.DBAdapterUpdate. AddCommandParam chooses the parameter list
 * by operation type. Insert and update use the same 27 parameters, each bound by SourceColumn to a
 * DataTable column of the same name. Delete binds only KeyID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;

namespace Services.DAL
{
    /// <summary>
    /// The connection, transaction, flag and command builder used below are inherited from
    /// CommonClass.
    /// </summary>
    public class DSystemConfig : CommonClass
    {
        /// <summary>
        /// Leaves all setup to the base class's parameterless constructor.
        /// </summary>
        public DSystemConfig()
            : base()
        {
        }

        /// <summary>
        /// Passes the flag, transaction and connection to the base constructor.
        /// </summary>
        public DSystemConfig(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // The three inherited members are set from the arguments a second time, after the base
            // constructor has run.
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
            // Only Insert, Update and Delete attach parameters; any other operation type leaves
            // the command untouched.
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
        public bool UpdateSystemConfig(DataTable dt)
        {
            // All three commands are created anew on each call, in insert, update, delete order.
            // The bool from DBAdapterUpdate is returned unchanged.
            return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_sysConfig_ADD", SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_sysConfig_Update", SqlCommandOptEnum.Update)
                , this.InitSqlSPCommand("P_sysConfig_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// 描述：从传入的SqlCommand对象的Parameters集合中为Insert命令的参数赋值（指明映射到DataAdapter的对应指）
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // The 27 parameters are appended to the command's existing collection, and their order
            // here matches the update list exactly.
            SqlParameterCollection cmdParams = commandInsert.Parameters;

            // Every parameter takes its value from the DataTable column whose name it shares. A
            // table missing any of the 27 columns cannot supply this command.
            cmdParams.Add(new SqlParameter("@KeyID", System.Data.DbType.String));
            cmdParams["@KeyID"].SourceColumn = "KeyID";
            // The next eleven parameters, from ManifestDeclareServiceID to ImportApplyServiceID,
            // each carry one ServiceID column value for the row.
            cmdParams.Add(new SqlParameter("@CIQServiceAddress", System.Data.DbType.String));
            cmdParams["@CIQServiceAddress"].SourceColumn = "CIQServiceAddress";
            cmdParams.Add(new SqlParameter("@ManifestDeclareServiceID", System.Data.DbType.String));
            cmdParams["@ManifestDeclareServiceID"].SourceColumn = "ManifestDeclareServiceID";
            cmdParams.Add(new SqlParameter("@FreightageDeclareServiceID", System.Data.DbType.String));
            cmdParams["@FreightageDeclareServiceID"].SourceColumn = "FreightageDeclareServiceID";
            cmdParams.Add(new SqlParameter("@CollateBindDeclareServiceID", System.Data.DbType.String));
            cmdParams["@CollateBindDeclareServiceID"].SourceColumn = "CollateBindDeclareServiceID";
            cmdParams.Add(new SqlParameter("@BillCancelApplyServiceID", System.Data.DbType.String));
            cmdParams["@BillCancelApplyServiceID"].SourceColumn = "BillCancelApplyServiceID";
            cmdParams.Add(new SqlParameter("@CargoReplaceApplyServiceID", System.Data.DbType.String));
            cmdParams["@CargoReplaceApplyServiceID"].SourceColumn = "CargoReplaceApplyServiceID";
            cmdParams.Add(new SqlParameter("@ProcessApplyServiceID", System.Data.DbType.String));
            cmdParams["@ProcessApplyServiceID"].SourceColumn = "ProcessApplyServiceID";
            cmdParams.Add(new SqlParameter("@TrnApplyServiceID", System.Data.DbType.String));
            cmdParams["@TrnApplyServiceID"].SourceColumn = "TrnApplyServiceID";
            cmdParams.Add(new SqlParameter("@CargoAbandonApplyServiceID", System.Data.DbType.String));
            cmdParams["@CargoAbandonApplyServiceID"].SourceColumn = "CargoAbandonApplyServiceID";
            cmdParams.Add(new SqlParameter("@SearchServiceID", System.Data.DbType.String));
            cmdParams["@SearchServiceID"].SourceColumn = "SearchServiceID";
            cmdParams.Add(new SqlParameter("@ImportApplyServiceID", System.Data.DbType.String));
            cmdParams["@ImportApplyServiceID"].SourceColumn = "ImportApplyServiceID";
            // Role, CertificateID, OperateType and the three Query columns follow the service
            // identifiers. Each is declared with DbType.String.
            cmdParams.Add(new SqlParameter("@Role", System.Data.DbType.String));
            cmdParams["@Role"].SourceColumn = "Role";
            cmdParams.Add(new SqlParameter("@CertificateID", System.Data.DbType.String));
            cmdParams["@CertificateID"].SourceColumn = "CertificateID";
            cmdParams.Add(new SqlParameter("@OperateType", System.Data.DbType.String));
            cmdParams["@OperateType"].SourceColumn = "OperateType";
            cmdParams.Add(new SqlParameter("@QueryStock", System.Data.DbType.String));
            cmdParams["@QueryStock"].SourceColumn = "QueryStock";
            cmdParams.Add(new SqlParameter("@QueryBill", System.Data.DbType.String));
            cmdParams["@QueryBill"].SourceColumn = "QueryBill";
            cmdParams.Add(new SqlParameter("@QueryServiceID", System.Data.DbType.String));
            cmdParams["@QueryServiceID"].SourceColumn = "QueryServiceID";
            // The four record and modify columns sit between the string settings and the last five
            // parameters.
            cmdParams.Add(new SqlParameter("@Recorder", System.Data.DbType.String));
            cmdParams["@Recorder"].SourceColumn = "Recorder";
            cmdParams.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            cmdParams["@RecordDate"].SourceColumn = "RecordDate";
            cmdParams.Add(new SqlParameter("@Modifier", System.Data.DbType.String));
            cmdParams["@Modifier"].SourceColumn = "Modifier";
            cmdParams.Add(new SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            cmdParams["@ModifyDate"].SourceColumn = "ModifyDate";
            // BusinessCode, SignatureField, SignedFull, CustomsCode and CorporateCode close the
            // list. Each reads the column of the same name.
            cmdParams.Add(new SqlParameter("@BusinessCode", System.Data.DbType.DateTime));
            cmdParams["@BusinessCode"].SourceColumn = "BusinessCode";
            cmdParams.Add(new SqlParameter("@SignatureField", System.Data.DbType.DateTime));
            cmdParams["@SignatureField"].SourceColumn = "SignatureField";
            cmdParams.Add(new SqlParameter("@SignedFull", System.Data.DbType.DateTime));
            cmdParams["@SignedFull"].SourceColumn = "SignedFull";
            cmdParams.Add(new SqlParameter("@CustomsCode", System.Data.DbType.DateTime));
            cmdParams["@CustomsCode"].SourceColumn = "CustomsCode";
            cmdParams.Add(new SqlParameter("@CorporateCode", System.Data.DbType.DateTime));
            cmdParams["@CorporateCode"].SourceColumn = "CorporateCode";
        }

        /// <summary>
        /// 描述：从传入的SqlCommand对象的Parameters集合中为Update命令的参数赋值（指明映射到DataAdapter的对应指）
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            // Unlike the two CIQCollateBind classes, the update list here has no @RowID and is
            // identical to the insert list.
            SqlParameterCollection cmdParams = commandUpdate.Parameters;

            // KeyID is the first update parameter, taken from the row's KeyID column like every
            // other parameter in this list.
            cmdParams.Add(new SqlParameter("@KeyID", System.Data.DbType.String));
            cmdParams["@KeyID"].SourceColumn = "KeyID";
            cmdParams.Add(new SqlParameter("@CIQServiceAddress", System.Data.DbType.String));
            cmdParams["@CIQServiceAddress"].SourceColumn = "CIQServiceAddress";
            cmdParams.Add(new SqlParameter("@ManifestDeclareServiceID", System.Data.DbType.String));
            cmdParams["@ManifestDeclareServiceID"].SourceColumn = "ManifestDeclareServiceID";
            cmdParams.Add(new SqlParameter("@FreightageDeclareServiceID", System.Data.DbType.String));
            cmdParams["@FreightageDeclareServiceID"].SourceColumn = "FreightageDeclareServiceID";
            cmdParams.Add(new SqlParameter("@CollateBindDeclareServiceID", System.Data.DbType.String));
            cmdParams["@CollateBindDeclareServiceID"].SourceColumn = "CollateBindDeclareServiceID";
            cmdParams.Add(new SqlParameter("@BillCancelApplyServiceID", System.Data.DbType.String));
            cmdParams["@BillCancelApplyServiceID"].SourceColumn = "BillCancelApplyServiceID";
            cmdParams.Add(new SqlParameter("@CargoReplaceApplyServiceID", System.Data.DbType.String));
            cmdParams["@CargoReplaceApplyServiceID"].SourceColumn = "CargoReplaceApplyServiceID";
            cmdParams.Add(new SqlParameter("@ProcessApplyServiceID", System.Data.DbType.String));
            cmdParams["@ProcessApplyServiceID"].SourceColumn = "ProcessApplyServiceID";
            cmdParams.Add(new SqlParameter("@TrnApplyServiceID", System.Data.DbType.String));
            cmdParams["@TrnApplyServiceID"].SourceColumn = "TrnApplyServiceID";
            cmdParams.Add(new SqlParameter("@CargoAbandonApplyServiceID", System.Data.DbType.String));
            cmdParams["@CargoAbandonApplyServiceID"].SourceColumn = "CargoAbandonApplyServiceID";
            cmdParams.Add(new SqlParameter("@SearchServiceID", System.Data.DbType.String));
            cmdParams["@SearchServiceID"].SourceColumn = "SearchServiceID";
            cmdParams.Add(new SqlParameter("@ImportApplyServiceID", System.Data.DbType.String));
            cmdParams["@ImportApplyServiceID"].SourceColumn = "ImportApplyServiceID";
            cmdParams.Add(new SqlParameter("@Role", System.Data.DbType.String));
            cmdParams["@Role"].SourceColumn = "Role";
            cmdParams.Add(new SqlParameter("@CertificateID", System.Data.DbType.String));
            cmdParams["@CertificateID"].SourceColumn = "CertificateID";
            cmdParams.Add(new SqlParameter("@OperateType", System.Data.DbType.String));
            cmdParams["@OperateType"].SourceColumn = "OperateType";
            cmdParams.Add(new SqlParameter("@QueryStock", System.Data.DbType.String));
            cmdParams["@QueryStock"].SourceColumn = "QueryStock";
            cmdParams.Add(new SqlParameter("@QueryBill", System.Data.DbType.String));
            cmdParams["@QueryBill"].SourceColumn = "QueryBill";
            cmdParams.Add(new SqlParameter("@QueryServiceID", System.Data.DbType.String));
            cmdParams["@QueryServiceID"].SourceColumn = "QueryServiceID";
            cmdParams.Add(new SqlParameter("@Recorder", System.Data.DbType.String));
            cmdParams["@Recorder"].SourceColumn = "Recorder";
            cmdParams.Add(new SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            cmdParams["@RecordDate"].SourceColumn = "RecordDate";
            cmdParams.Add(new SqlParameter("@Modifier", System.Data.DbType.String));
            cmdParams["@Modifier"].SourceColumn = "Modifier";
            cmdParams.Add(new SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            cmdParams["@ModifyDate"].SourceColumn = "ModifyDate";
            // The same five closing parameters as the insert list, in the same order and with the
            // same declared types.
            cmdParams.Add(new SqlParameter("@BusinessCode", System.Data.DbType.DateTime));
            cmdParams["@BusinessCode"].SourceColumn = "BusinessCode";
            cmdParams.Add(new SqlParameter("@SignatureField", System.Data.DbType.DateTime));
            cmdParams["@SignatureField"].SourceColumn = "SignatureField";
            cmdParams.Add(new SqlParameter("@SignedFull", System.Data.DbType.DateTime));
            cmdParams["@SignedFull"].SourceColumn = "SignedFull";
            cmdParams.Add(new SqlParameter("@CustomsCode", System.Data.DbType.DateTime));
            cmdParams["@CustomsCode"].SourceColumn = "CustomsCode";
            cmdParams.Add(new SqlParameter("@CorporateCode", System.Data.DbType.DateTime));
            cmdParams["@CorporateCode"].SourceColumn = "CorporateCode";
        }

        /// <summary>
        /// 描述：从传入的SqlCommand对象的Parameters集合中为Delete命令的参数赋值（指明映射到DataAdapter的对应指）
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            // The parameter is appended to whatever the delete command already holds.
            SqlParameterCollection cmdParams = commandDelete.Parameters;

            // KeyID is the only value the delete procedure receives from the row.
            cmdParams.Add(new SqlParameter("@KeyID", System.Data.DbType.String));
            cmdParams["@KeyID"].SourceColumn = "KeyID";
        }
        #endregion
    }
}
