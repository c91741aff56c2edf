/*
 * Saves changes from a DataTable of bill detail rows through the stored procedures
 * P_CIQBillDetailList_ADD, P_CIQBillDetailList_Update and P_CIQBillDetailList_Delete. UpdateData
 * asks the inherited InitSqlSPCommand for one command per operation kind. It passes all three
 * commands, with the table, to DBAdapterUpdate on the inherited DALL helper, whose flag it
 * returns. AddCommandParam maps each operation kind to the AddParameter_ method that declares that
 * procedure's parameters. Each parameter is bound by SourceColumn to a like-named column of the
 * table. The second constructor hands a caller's flag, transaction and connection to the shared
 * base.
 */
namespace Services.DAL
{
    public class DCIQBillDetailList : Services.DAL.CommonClass
    {
        #region 构造函数 析构函数
        /// <summary>
        /// Leaves the flag, transaction and connection as the parameterless base constructor sets
        /// them.
        /// </summary>
        public DCIQBillDetailList()
        {
        }

        /// <summary>
        /// IsAutonomy, trans and conn are passed to the base constructor unchanged.
        /// </summary>
        public DCIQBillDetailList(bool IsAutonomy, System.Data.SqlClient.SqlTransaction trans, System.Data.SqlClient.SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // The same three values are also written to the inherited fields, so after
            // construction those fields hold exactly what the caller passed.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }
        #endregion

        #region 业务函数
        /// <summary>
        /// Override of the base hook that fills a command's parameter list according to its
        /// operation kind, delegating each case to the matching builder below.
        /// </summary>
        public override void AddCommandParam(System.Data.SqlClient.SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
            // There is no default branch: any operation kind other than Insert, Update or Delete
            // leaves the command with no parameters and raises no error.
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    {
                        AddParameter_Insert(objSqlCommand);
                        break;
                    }
                case DBUtility.SqlCommandOptEnum.Update:
                    {
                        AddParameter_Update(objSqlCommand);
                        break;
                    }
                case DBUtility.SqlCommandOptEnum.Delete:
                    {
                        AddParameter_Delete(objSqlCommand);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns whatever DBAdapterUpdate reports; the three commands are built anew on every
        /// call, and which rows go to which command is decided inside DBAdapterUpdate.
        /// </summary>
        public bool UpdateData(System.Data.DataTable dt)
        {
            // Each procedure name is paired with its operation kind; keep these pairs in step with
            // the AddParameter_ methods, whose parameter names have to match the parameters of the
            // procedures.
            System.Data.SqlClient.SqlCommand commandInsert = InitSqlSPCommand("P_CIQBillDetailList_ADD", DBUtility.SqlCommandOptEnum.Insert);
            System.Data.SqlClient.SqlCommand commandUpdate = InitSqlSPCommand("P_CIQBillDetailList_Update", DBUtility.SqlCommandOptEnum.Update);
            System.Data.SqlClient.SqlCommand commandDelete = InitSqlSPCommand("P_CIQBillDetailList_Delete", DBUtility.SqlCommandOptEnum.Delete);
            return DALL.DBAdapterUpdate(dt, commandInsert, commandUpdate, commandDelete);

        }

        #region 产生参数集合
        /// <summary>
        /// Declares fourteen insert parameters; each name has to match a parameter of the insert
        /// procedure, and each SourceColumn has to match a column of the table given to UpdateData.
        /// </summary>
        public void AddParameter_Insert(System.Data.SqlClient.SqlCommand commandInsert)
        {
            System.Data.SqlClient.SqlParameterCollection parameters = commandInsert.Parameters;
            // The parameter is fetched back by name right after Add to set SourceColumn, so both
            // name strings must be identical or the name lookup throws.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@KeyID", System.Data.DbType.String));
            // SourceColumn is the ADO.NET setting through which a DataAdapter copies this column's
            // value from each changed row into the parameter.
            parameters["@KeyID"].SourceColumn = "KeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@BillListKeyID", System.Data.DbType.String));
            parameters["@BillListKeyID"].SourceColumn = "BillListKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@PartNo", System.Data.DbType.String));
            parameters["@PartNo"].SourceColumn = "PartNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@SubpoenaNo", System.Data.DbType.String));
            parameters["@SubpoenaNo"].SourceColumn = "SubpoenaNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@PartNameE", System.Data.DbType.String));
            parameters["@PartNameE"].SourceColumn = "PartNameE";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@PartNameC", System.Data.DbType.String));
            parameters["@PartNameC"].SourceColumn = "PartNameC";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Color", System.Data.DbType.String));
            parameters["@Color"].SourceColumn = "Color";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@DetailQty", System.Data.DbType.Decimal));
            parameters["@DetailQty"].SourceColumn = "DetailQty";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Recorder", System.Data.DbType.String));
            parameters["@Recorder"].SourceColumn = "Recorder";
            // RecordDate, like Recorder, Modifier and ModifyDate, is read from the row; nothing in
            // this class stamps a user or a time.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            parameters["@RecordDate"].SourceColumn = "RecordDate";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Modifier", System.Data.DbType.String));
            parameters["@Modifier"].SourceColumn = "Modifier";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            parameters["@ModifyDate"].SourceColumn = "ModifyDate";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerWarehouse", System.Data.DbType.String));
            parameters["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerCompanyCode", System.Data.DbType.String));
            parameters["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode";
        }

        /// <summary>
        /// Binds the same fourteen columns as the insert list, in the same order, with RowID added
        /// in front, so the update procedure receives one more argument than the insert procedure.
        /// </summary>
        public void AddParameter_Update(System.Data.SqlClient.SqlCommand commandUpdate)
        {
            System.Data.SqlClient.SqlParameterCollection parameters = commandUpdate.Parameters;
            // RowID is bound only here, so a table whose rows go through the update path must
            // include a RowID column.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@RowID", System.Data.DbType.Decimal));
            parameters["@RowID"].SourceColumn = "RowID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@KeyID", System.Data.DbType.String));
            parameters["@KeyID"].SourceColumn = "KeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@BillListKeyID", System.Data.DbType.String));
            parameters["@BillListKeyID"].SourceColumn = "BillListKeyID";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@PartNo", System.Data.DbType.String));
            parameters["@PartNo"].SourceColumn = "PartNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@SubpoenaNo", System.Data.DbType.String));
            parameters["@SubpoenaNo"].SourceColumn = "SubpoenaNo";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@PartNameE", System.Data.DbType.String));
            parameters["@PartNameE"].SourceColumn = "PartNameE";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@PartNameC", System.Data.DbType.String));
            parameters["@PartNameC"].SourceColumn = "PartNameC";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Color", System.Data.DbType.String));
            parameters["@Color"].SourceColumn = "Color";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@DetailQty", System.Data.DbType.Decimal));
            parameters["@DetailQty"].SourceColumn = "DetailQty";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Recorder", System.Data.DbType.String));
            parameters["@Recorder"].SourceColumn = "Recorder";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@RecordDate", System.Data.DbType.DateTime));
            parameters["@RecordDate"].SourceColumn = "RecordDate";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@Modifier", System.Data.DbType.String));
            parameters["@Modifier"].SourceColumn = "Modifier";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.DbType.DateTime));
            parameters["@ModifyDate"].SourceColumn = "ModifyDate";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerWarehouse", System.Data.DbType.String));
            parameters["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse";
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerCompanyCode", System.Data.DbType.String));
            parameters["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode";
        }

        /// <summary>
        /// Delete binds nothing but KeyID, so KeyID is the only value of a removed row that reaches
        /// the delete procedure.
        /// </summary>
        public void AddParameter_Delete(System.Data.SqlClient.SqlCommand commandDelete)
        {
            System.Data.SqlClient.SqlParameterCollection parameters = commandDelete.Parameters;
            parameters.Add(new System.Data.SqlClient.SqlParameter("@KeyID", System.Data.DbType.String));
            parameters["@KeyID"].SourceColumn = "KeyID";
        }
        #endregion

        #endregion
    }
}
