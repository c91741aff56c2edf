/*
 * Stores attemperSign records through stored procedures, either one at a time by sign number or as
 * a whole DataTable. DeleteAttemperSign builds its own procedure command with a single value and
 * runs it through DBUpdate. updateAttemperSign passes the table to DBAdapterUpdate with insert,
 * update and delete commands, and AddCommandParam supplies their parameters by operation type.
 * Each adapter parameter is bound by SourceColumn to the column of the same name, so every row
 * being written supplies its own values. The three-argument constructor lets the object take a
 * caller's connection and transaction.
 */
using System;
using Services.PUBLIC;
using System.Data.SqlClient;
using System.Data;
using DBUtility;

namespace Services.DAL
{
    public class DALt_attemperSign_ADD : CommonClass
    {
        /// <summary>
        /// Parameterless constructor; it assigns no transaction or connection of its own.
        /// </summary>
        public DALt_attemperSign_ADD() { }


        /// <summary>
        /// Only Insert, Update and Delete add parameters; any other type leaves the command empty.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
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
        /// Hands the flag, transaction and connection to CommonClass, then assigns the same three
        /// values to the inherited fields.
        /// </summary>
        public DALt_attemperSign_ADD(bool IsAutonomy,
                                       SqlTransaction trans,
                                       System.Data.SqlClient.SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// Returns the int that DBUpdate produces for the P_attemperSign_Delete call.
        /// </summary>
        public int DeleteAttemperSign(string SignNo)
        {
            System.Data.SqlClient.SqlCommand CommandDelete = new SqlCommand();
            CommandDelete.CommandText = "P_attemperSign_Delete";
            CommandDelete.CommandType = System.Data.CommandType.StoredProcedure;
            // AddWithValue infers the type from the .NET string, so SignNo goes as Unicode text
            // here, while the adapter delete command types the same parameter as Guid.
            CommandDelete.Parameters.AddWithValue("@SignNo", SignNo);
            return this.DBUpdate(CommandDelete);


        }
        public bool updateAttemperSign(DataTable dt)
        {
            // The same P_attemperSign_Delete procedure serves both this adapter path and
            // DeleteAttemperSign. The bool returned is DBAdapterUpdate's result.
            return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_attemperSign_ADD", DBUtility.SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_attemperSign_Update", DBUtility.SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("P_attemperSign_Delete", DBUtility.SqlCommandOptEnum.Delete));
        }
        public void AddParameter_Insert(System.Data.SqlClient.SqlCommand command)
        {
            SqlParameterCollection paramCol = command.Parameters;
            // SignNo is read from the row rather than generated here, so callers fill it in before
            // insert. The codes and names go as non-Unicode AnsiString text.
            paramCol.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramCol["@DispatchingCode"].SourceColumn = "DispatchingCode";
            paramCol.Add(new SqlParameter("@SignNo", DbType.AnsiString));
            paramCol["@SignNo"].SourceColumn = "SignNo";
            // SignTime, TakeOverTime, RecordDate and ModifyDate are bound as DateTime. A DBNull in
            // any of them is sent as a database null.
            paramCol.Add(new SqlParameter("@SignTime", DbType.DateTime));
            paramCol["@SignTime"].SourceColumn = "SignTime";
            paramCol.Add(new SqlParameter("@SignMan", DbType.AnsiString));
            paramCol["@SignMan"].SourceColumn = "SignMan";
            paramCol.Add(new SqlParameter("@TakeOverTime", DbType.DateTime));
            paramCol["@TakeOverTime"].SourceColumn = "TakeOverTime";
            paramCol.Add(new SqlParameter("@TakeOverMan", DbType.AnsiString));
            paramCol["@TakeOverMan"].SourceColumn = "TakeOverMan";
            paramCol.Add(new SqlParameter("@OperationBillType", DbType.AnsiString));
            paramCol["@OperationBillType"].SourceColumn = "OperationBillType";
            paramCol.Add(new SqlParameter("@OperationBillCode", DbType.AnsiString));
            paramCol["@OperationBillCode"].SourceColumn = "OperationBillCode";
            paramCol.Add(new SqlParameter("@Remark", DbType.AnsiString));
            paramCol["@Remark"].SourceColumn = "Remark";
            paramCol.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            paramCol["@BillCode"].SourceColumn = "BillCode";
            // BillCount is the only decimal parameter.
            paramCol.Add(new SqlParameter("@BillCount", DbType.Decimal));
            paramCol["@BillCount"].SourceColumn = "BillCount";
            paramCol.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            paramCol["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            paramCol.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            paramCol["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            paramCol.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            paramCol["@Recorder"].SourceColumn = "Recorder";
            paramCol.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramCol["@RecordDate"].SourceColumn = "RecordDate";
            paramCol.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            paramCol["@Modifier"].SourceColumn = "Modifier";
            paramCol.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            paramCol["@ModifyDate"].SourceColumn = "ModifyDate";
        }
        public void AddParameter_Update(System.Data.SqlClient.SqlCommand command)
        {
            SqlParameterCollection paramCol = command.Parameters;
            // Update binds the same seventeen columns as insert, with SignNo first. Stored
            // procedure parameters are matched by name, so the changed order does not matter.
            paramCol.Add(new SqlParameter("@SignNo", DbType.AnsiString));
            paramCol["@SignNo"].SourceColumn = "SignNo";
            paramCol.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramCol["@DispatchingCode"].SourceColumn = "DispatchingCode";
            paramCol.Add(new SqlParameter("@SignTime", DbType.DateTime));
            paramCol["@SignTime"].SourceColumn = "SignTime";
            paramCol.Add(new SqlParameter("@SignMan", DbType.AnsiString));
            paramCol["@SignMan"].SourceColumn = "SignMan";
            paramCol.Add(new SqlParameter("@TakeOverTime", DbType.DateTime));
            paramCol["@TakeOverTime"].SourceColumn = "TakeOverTime";
            paramCol.Add(new SqlParameter("@TakeOverMan", DbType.AnsiString));
            paramCol["@TakeOverMan"].SourceColumn = "TakeOverMan";
            paramCol.Add(new SqlParameter("@OperationBillType", DbType.AnsiString));
            paramCol["@OperationBillType"].SourceColumn = "OperationBillType";
            paramCol.Add(new SqlParameter("@OperationBillCode", DbType.AnsiString));
            paramCol["@OperationBillCode"].SourceColumn = "OperationBillCode";
            paramCol.Add(new SqlParameter("@Remark", DbType.AnsiString));
            paramCol["@Remark"].SourceColumn = "Remark";
            paramCol.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            paramCol["@BillCode"].SourceColumn = "BillCode";
            paramCol.Add(new SqlParameter("@BillCount", DbType.Decimal));
            paramCol["@BillCount"].SourceColumn = "BillCount";
            paramCol.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            paramCol["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            paramCol.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            paramCol["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            paramCol.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            paramCol["@Recorder"].SourceColumn = "Recorder";
            paramCol.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramCol["@RecordDate"].SourceColumn = "RecordDate";
            paramCol.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            paramCol["@Modifier"].SourceColumn = "Modifier";
            paramCol.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            paramCol["@ModifyDate"].SourceColumn = "ModifyDate";
        }
        public void AddParameter_Delete(System.Data.SqlClient.SqlCommand command)
        {
            SqlParameterCollection paramCol = command.Parameters;
            // @SignNo is typed Guid here, so each deleted row's SignNo must convert to a Guid,
            // whereas insert and update send it as AnsiString text.
            paramCol.Add(new SqlParameter("@SignNo", DbType.Guid));
            paramCol["@SignNo"].SourceColumn = "SignNo";
        }

    }
}
