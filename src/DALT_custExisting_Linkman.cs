/*
 * Saves T_custExisting_Linkman rows from a DataTable through stored procedures.
 * UpdateT_custExisting_Linkma hands DBAdapterUpdate insert, update and delete commands that
 * InitSqlSPCommand builds from the "_new" procedures, so one call can carry every kind of change
 * in the table. AddCommandParam supplies each command's parameters by operation type. Insert maps
 * the contact columns without a row key, while update and delete identify the row by RowID. DALL
 * and InitSqlSPCommand come from CommonClass, and the class declares no constructor, so the
 * default one is used.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DBUtility;



namespace Services.DAL
{
    /// <summary>
    /// DALT_custExisting_Linkman。
    /// </summary>
    public class DALT_custExisting_Linkman : CommonClass
    {
        /// <summary>
        /// Fills a command's parameters for its operation. Values other than Insert, Update and
        /// Delete match no case and add nothing. Parameter names must match the procedure's
        /// parameters, and each SourceColumn names a DataTable column.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {

            #region 初始化参数集
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand); //添加 参数
                    break;

                case SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);//修改 参数
                    break;

                case SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);//删除 参数
                    break;
            }
            #endregion
        }


        #region 自动提交事务

        /// <summary>
        /// T_custExisting_Linkman数据表的增、删、改操作
        /// </summary>
        /// <param name="dt">DataTable,要增、删、改的数据表</param>
        /// <returns>布尔型的返回值</returns>
        public bool UpdateT_custExisting_Linkma(DataTable dt)
        {
            // Each slot gets its own command, in the same order as in DALT_CsPortGoodsPODMain:
            // Insert second, Update third, Delete fourth. All three are present, so added, changed
            // and deleted rows can go in one call, and the bool comes straight from
            // DBAdapterUpdate.
            return DALL.DBAdapterUpdate(dt
                                         , InitSqlSPCommand("P_custExisting_Linkman_ADD_new", SqlCommandOptEnum.Insert)
                                         , InitSqlSPCommand("P_custExisting_Linkman_Update_new", SqlCommandOptEnum.Update)
                                         , InitSqlSPCommand("P_custExisting_Linkman_Delete_new", SqlCommandOptEnum.Delete)
                                         );
        }

        #endregion




        #region 初始化参数

        /// <summary>
        /// 初始化参数:添加
        /// </summary>
        /// <param name="command"></param>
        public void AddParameter_Insert(SqlCommand command)
        {
            // Insert maps twenty-one columns and leaves out RowID, so the insert procedure gets no
            // row key from the table.
            SqlParameterCollection paramColl = command.Parameters;
            paramColl.Add(new SqlParameter("@Cust_Code", DbType.AnsiString));
            paramColl["@Cust_Code"].SourceColumn = "Cust_Code";
            paramColl.Add(new SqlParameter("@Linkman_Name", DbType.AnsiString));
            paramColl["@Linkman_Name"].SourceColumn = "Linkman_Name";
            // Linkman_Age is the only numeric field in the contact data; the other parameters up
            // to Remark are text fields.
            paramColl.Add(new SqlParameter("@Linkman_Age", DbType.Decimal));
            paramColl["@Linkman_Age"].SourceColumn = "Linkman_Age";
            paramColl.Add(new SqlParameter("@Linkman_Gender", DbType.AnsiString));
            paramColl["@Linkman_Gender"].SourceColumn = "Linkman_Gender";
            paramColl.Add(new SqlParameter("@Native_Place", DbType.AnsiString));
            paramColl["@Native_Place"].SourceColumn = "Native_Place";
            paramColl.Add(new SqlParameter("@Linkman_Mobile", DbType.AnsiString));
            paramColl["@Linkman_Mobile"].SourceColumn = "Linkman_Mobile";
            paramColl.Add(new SqlParameter("@Education", DbType.AnsiString));
            paramColl["@Education"].SourceColumn = "Education";
            paramColl.Add(new SqlParameter("@Linkman_Department", DbType.AnsiString));
            paramColl["@Linkman_Department"].SourceColumn = "Linkman_Department";
            paramColl.Add(new SqlParameter("@Linkman_Headship", DbType.AnsiString));
            paramColl["@Linkman_Headship"].SourceColumn = "Linkman_Headship";
            paramColl.Add(new SqlParameter("@Link_Phone", DbType.AnsiString));
            paramColl["@Link_Phone"].SourceColumn = "Link_Phone";
            paramColl.Add(new SqlParameter("@Link_Fax", DbType.AnsiString));
            paramColl["@Link_Fax"].SourceColumn = "Link_Fax";
            paramColl.Add(new SqlParameter("@Link_Address", DbType.AnsiString));
            paramColl["@Link_Address"].SourceColumn = "Link_Address";
            paramColl.Add(new SqlParameter("@Link_Email", DbType.AnsiString));
            paramColl["@Link_Email"].SourceColumn = "Link_Email";
            paramColl.Add(new SqlParameter("@Marriaged", DbType.AnsiString));
            paramColl["@Marriaged"].SourceColumn = "Marriaged";
            paramColl.Add(new SqlParameter("@Remark", DbType.AnsiString));
            paramColl["@Remark"].SourceColumn = "Remark";
            // Each row carries both an operating-company code and a system-company code, and both
            // are sent with every insert.
            paramColl.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            paramColl["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            paramColl.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            paramColl["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            paramColl.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            paramColl["@Recorder"].SourceColumn = "Recorder";
            paramColl.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramColl["@RecordDate"].SourceColumn = "RecordDate";
            // Insert also sends Modifier and ModifyDate, the same trailing pair as the update set,
            // so a new row passes its values for these columns too.
            paramColl.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            paramColl["@Modifier"].SourceColumn = "Modifier";
            paramColl.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            paramColl["@ModifyDate"].SourceColumn = "ModifyDate";
        }

        /// <summary>
        /// 初始化参数:修改
        /// </summary>
        /// <param name="command"></param>
        public void AddParameter_Update(SqlCommand command)
        {
            SqlParameterCollection paramColl = command.Parameters;
            // RowID is read from the row's RowID column and goes first, so the update procedure
            // receives the key of the changed row together with the twenty-one other columns.
            paramColl.Add(new SqlParameter("@RowID", DbType.Decimal));
            paramColl["@RowID"].SourceColumn = "RowID";
            // The parameters after RowID match the insert list one for one. When a column is
            // added, extend both lists and both procedures.
            paramColl.Add(new SqlParameter("@Cust_Code", DbType.AnsiString));
            paramColl["@Cust_Code"].SourceColumn = "Cust_Code";
            paramColl.Add(new SqlParameter("@Linkman_Name", DbType.AnsiString));
            paramColl["@Linkman_Name"].SourceColumn = "Linkman_Name";
            paramColl.Add(new SqlParameter("@Linkman_Age", DbType.Decimal));
            paramColl["@Linkman_Age"].SourceColumn = "Linkman_Age";
            paramColl.Add(new SqlParameter("@Linkman_Gender", DbType.AnsiString));
            paramColl["@Linkman_Gender"].SourceColumn = "Linkman_Gender";
            paramColl.Add(new SqlParameter("@Native_Place", DbType.AnsiString));
            paramColl["@Native_Place"].SourceColumn = "Native_Place";
            paramColl.Add(new SqlParameter("@Linkman_Mobile", DbType.AnsiString));
            paramColl["@Linkman_Mobile"].SourceColumn = "Linkman_Mobile";
            paramColl.Add(new SqlParameter("@Education", DbType.AnsiString));
            paramColl["@Education"].SourceColumn = "Education";
            paramColl.Add(new SqlParameter("@Linkman_Department", DbType.AnsiString));
            paramColl["@Linkman_Department"].SourceColumn = "Linkman_Department";
            paramColl.Add(new SqlParameter("@Linkman_Headship", DbType.AnsiString));
            paramColl["@Linkman_Headship"].SourceColumn = "Linkman_Headship";
            paramColl.Add(new SqlParameter("@Link_Phone", DbType.AnsiString));
            paramColl["@Link_Phone"].SourceColumn = "Link_Phone";
            paramColl.Add(new SqlParameter("@Link_Fax", DbType.AnsiString));
            paramColl["@Link_Fax"].SourceColumn = "Link_Fax";
            paramColl.Add(new SqlParameter("@Link_Address", DbType.AnsiString));
            paramColl["@Link_Address"].SourceColumn = "Link_Address";
            paramColl.Add(new SqlParameter("@Link_Email", DbType.AnsiString));
            paramColl["@Link_Email"].SourceColumn = "Link_Email";
            paramColl.Add(new SqlParameter("@Marriaged", DbType.AnsiString));
            paramColl["@Marriaged"].SourceColumn = "Marriaged";
            paramColl.Add(new SqlParameter("@Remark", DbType.AnsiString));
            paramColl["@Remark"].SourceColumn = "Remark";
            paramColl.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            paramColl["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            paramColl.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            paramColl["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            paramColl.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            paramColl["@Recorder"].SourceColumn = "Recorder";
            paramColl.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramColl["@RecordDate"].SourceColumn = "RecordDate";
            paramColl.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            paramColl["@Modifier"].SourceColumn = "Modifier";
            paramColl.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            paramColl["@ModifyDate"].SourceColumn = "ModifyDate";
        }

        /// <summary>
        /// 初始化参数:删除
        /// </summary>
        /// <param name="command"></param>
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection paramColl = command.Parameters;
            // Delete sends only RowID, taken from the row's RowID column; no contact fields are
            // passed.
            paramColl.Add(new SqlParameter("@RowID", DbType.Decimal));
            paramColl["@RowID"].SourceColumn = "RowID";
        }
        #endregion


    }
}
