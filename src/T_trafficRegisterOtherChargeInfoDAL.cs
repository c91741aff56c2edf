/*
 * Saves a DataTable of other-charge rows through three stored procedures,
 * P_trafficRegisterOtherChargeInfo_ADD, _Update and _Delete, which are handed with the table to
 * DALL.DBAdapterUpdate. The base class's InitSqlSPCommand creates each command from a
 * SqlCommandOptEnum value. AddCommandParam switches on that same enum to attach the matching
 * parameter set. Parameters are bound by SourceColumn rather than given values, so each row's
 * column values are read when the adapter runs that row's command. The transaction, connection and
 * IsAutonomy flag from the constructor are kept on inherited members.
 */
namespace Services.DAL
{
    using DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class T_trafficRegisterOtherChargeInfoDAL : CommonClass
    {
        public T_trafficRegisterOtherChargeInfoDAL()
        {
        }

        /// <summary>
        /// Passes the flag, transaction and connection to CommonClass and then assigns them again
        /// on the inherited members.
        /// </summary>
        public T_trafficRegisterOtherChargeInfoDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn) : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// Any enum value other than Insert, Update or Delete adds no parameters to the command.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    this.AddParameter_Insert(objSqlCommand);
                    return;

                case SqlCommandOptEnum.Update:
                    this.AddParameter_Update(objSqlCommand);
                    return;

                case SqlCommandOptEnum.Delete:
                    this.AddParameter_Delete(objSqlCommand);
                    return;
            }
        }

        /// <summary>
        /// A row to delete is identified by FatherDispatchingCode together with Seq. Seq appears
        /// only in this set, so the DataTable needs a Seq column for deletes even though inserts
        /// and updates never send it.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection parameters = commandDelete.Parameters;
            SqlParameter parameter = parameters.Add(new SqlParameter("@FatherDispatchingCode", DbType.AnsiString));
            parameter.SourceColumn = "FatherDispatchingCode";
            SqlParameter parameter2 = parameters.Add(new SqlParameter("@Seq", DbType.Int32));
            parameter2.SourceColumn = "Seq";
        }

        /// <summary>
        /// Each SourceColumn must match a DataTable column name exactly, or the adapter cannot fill
        /// that parameter from the row. Remk is bound as DbType.String, which is Unicode, while the
        /// other text fields use AnsiString.
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection parameters = commandInsert.Parameters;
            SqlParameter parameter = parameters.Add(new SqlParameter("@FatherDispatchingCode", DbType.AnsiString));
            parameter.SourceColumn = "FatherDispatchingCode";
            SqlParameter parameter2 = parameters.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            parameter2.SourceColumn = "DispatchingCode";
            SqlParameter parameter3 = parameters.Add(new SqlParameter("@Type", DbType.AnsiString));
            parameter3.SourceColumn = "Type";
            SqlParameter parameter4 = parameters.Add(new SqlParameter("@FreeCode", DbType.AnsiString));
            parameter4.SourceColumn = "FreeCode";
            SqlParameter parameter5 = parameters.Add(new SqlParameter("@FreeName", DbType.AnsiString));
            parameter5.SourceColumn = "FreeName";
            SqlParameter parameter6 = parameters.Add(new SqlParameter("@FreeMoney", DbType.Decimal));
            parameter6.SourceColumn = "FreeMoney";
            SqlParameter parameter7 = parameters.Add(new SqlParameter("@Currency", DbType.AnsiString));
            parameter7.SourceColumn = "Currency";
            SqlParameter parameter8 = parameters.Add(new SqlParameter("@ActiveDate", DbType.DateTime));
            parameter8.SourceColumn = "ActiveDate";
            SqlParameter parameter9 = parameters.Add(new SqlParameter("@ActionPoint", DbType.AnsiString));
            parameter9.SourceColumn = "ActionPoint";
            SqlParameter parameter10 = parameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            parameter10.SourceColumn = "Recorder";
            SqlParameter parameter11 = parameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            parameter11.SourceColumn = "RecordDate";
            SqlParameter parameter12 = parameters.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            parameter12.SourceColumn = "WayB_OptCompany_Code";
            SqlParameter parameter13 = parameters.Add(new SqlParameter("@Remk", DbType.String));
            parameter13.SourceColumn = "Remk";
        }

        /// <summary>
        /// Carries the same thirteen parameters as the insert set and no Seq, so the update
        /// procedure receives only these values for each modified row.
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection parameters = commandUpdate.Parameters;
            SqlParameter parameter = parameters.Add(new SqlParameter("@FatherDispatchingCode", DbType.AnsiString));
            parameter.SourceColumn = "FatherDispatchingCode";
            SqlParameter parameter2 = parameters.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            parameter2.SourceColumn = "DispatchingCode";
            SqlParameter parameter3 = parameters.Add(new SqlParameter("@Type", DbType.AnsiString));
            parameter3.SourceColumn = "Type";
            SqlParameter parameter4 = parameters.Add(new SqlParameter("@FreeCode", DbType.AnsiString));
            parameter4.SourceColumn = "FreeCode";
            SqlParameter parameter5 = parameters.Add(new SqlParameter("@FreeName", DbType.AnsiString));
            parameter5.SourceColumn = "FreeName";
            SqlParameter parameter6 = parameters.Add(new SqlParameter("@FreeMoney", DbType.Decimal));
            parameter6.SourceColumn = "FreeMoney";
            SqlParameter parameter7 = parameters.Add(new SqlParameter("@Currency", DbType.AnsiString));
            parameter7.SourceColumn = "Currency";
            SqlParameter parameter8 = parameters.Add(new SqlParameter("@ActiveDate", DbType.DateTime));
            parameter8.SourceColumn = "ActiveDate";
            SqlParameter parameter9 = parameters.Add(new SqlParameter("@ActionPoint", DbType.AnsiString));
            parameter9.SourceColumn = "ActionPoint";
            SqlParameter parameter10 = parameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            parameter10.SourceColumn = "Recorder";
            SqlParameter parameter11 = parameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            parameter11.SourceColumn = "RecordDate";
            SqlParameter parameter12 = parameters.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            parameter12.SourceColumn = "WayB_OptCompany_Code";
            SqlParameter parameter13 = parameters.Add(new SqlParameter("@Remk", DbType.String));
            parameter13.SourceColumn = "Remk";
        }

        /// <summary>
        /// Returns whatever DALL.DBAdapterUpdate reports for the whole table.
        /// </summary>
        public bool UpdateT_trafficRegisterOtherChargeInfo(DataTable dt)
        {
            return DALL.DBAdapterUpdate(dt, base.InitSqlSPCommand("P_trafficRegisterOtherChargeInfo_ADD", SqlCommandOptEnum.Insert), base.InitSqlSPCommand("P_trafficRegisterOtherChargeInfo_Update", SqlCommandOptEnum.Update), base.InitSqlSPCommand("P_trafficRegisterOtherChargeInfo_Delete", SqlCommandOptEnum.Delete));
        }
    }
}
