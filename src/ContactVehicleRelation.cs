/*
 * Saves rows that link a DispatchingCode to a FatherDispatchingCode by handing a DataTable to the
 * inherited adapter update, with separate stored procedures for insert, update and delete.
 * AddCommandParam fills each command's parameters according to its operation type. Every parameter
 * is bound to a DataTable column through SourceColumn, so the row being written supplies its
 * value. The three-argument constructor lets the object take a caller's connection and
 * transaction.
 */
using System;
using Services.PUBLIC;
using System.Data.SqlClient;
using System.Data;
using DBUtility;

namespace Services.DAL
{
    public class ContactVehicleRelation:CommonClass
    {

           public ContactVehicleRelation() { }
        /// <summary>
        /// Passes the flag, transaction and connection to CommonClass, then assigns the same three
        /// values to the inherited fields itself.
        /// </summary>
        public ContactVehicleRelation(bool IsAutonomy,
                                       SqlTransaction trans,
                                       System.Data.SqlClient.SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// Operation types other than Insert, Update and Delete match no case and leave the command
        /// without parameters.
        /// </summary>
        public override void AddCommandParam( System.Data.SqlClient.SqlCommand objSqlCommand,DBUtility.SqlCommandOptEnum optType)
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
        /// 更新车辆调度关联表
        /// </summary>
        /// <returns></returns>
        public bool UpdateContactVehicleRelation(DataTable dt)
        {
            // Each command is built for one SqlCommandOptEnum value, the same values
            // AddCommandParam switches on. The bool returned is whatever DBAdapterUpdate reports.
            return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_trafficRegisterRelation_ADD", DBUtility.SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_trafficRegisterRelation_Update", DBUtility.SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("P_trafficRegisterRelation_Delete", DBUtility.SqlCommandOptEnum.Delete));
        }
        public void AddParameter_Insert(System.Data.SqlClient.SqlCommand commandInsert)
        {
            SqlParameterCollection paramCol = commandInsert.Parameters;
            // AnsiString sends the code as non-Unicode text, and SourceColumn makes its value come
            // from the DispatchingCode column of each row being written.
            paramCol.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramCol["@DispatchingCode"].SourceColumn = "DispatchingCode";
            paramCol.Add(new SqlParameter("@FatherDispatchingCode", DbType.AnsiString));
            paramCol["@FatherDispatchingCode"].SourceColumn = "FatherDispatchingCode";
        }
        public void AddParameter_Update(System.Data.SqlClient.SqlCommand commandUpdate)
        {
            // Update sends the same two columns as insert and no RowID.
            SqlParameterCollection paramCol = commandUpdate.Parameters;
            paramCol.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramCol["@DispatchingCode"].SourceColumn = "DispatchingCode";
            paramCol.Add(new SqlParameter("@FatherDispatchingCode", DbType.AnsiString));
            paramCol["@FatherDispatchingCode"].SourceColumn = "FatherDispatchingCode";
        }
        public void AddParameter_Delete(System.Data.SqlClient.SqlCommand commandDelete)
        {
            SqlParameterCollection paramCol = commandDelete.Parameters;
            // Delete identifies the row only by a decimal RowID, so the DataTable must carry a
            // RowID column.
            paramCol.Add(new SqlParameter("@RowID", DbType.Decimal));
            paramCol["@RowID"].SourceColumn = "RowID";
        }
    }
}
