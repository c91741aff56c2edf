/*
 * Maps rows of a DataTable that links an apply code to an order code onto insert, update and
 * delete stored procedures. DataAccessBase calls OnGeneratingCommand with the command kind, and
 * each branch names the procedure and binds parameters to the row's columns through SourceColumn.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DordaRiaServer.PublicControl;
using Services.MODEL.PublicControl;

namespace Services.DAL
{
	public class DCIQApplyOrderRelation : DataAccessBase
	{
		HeaderAuthentication mSoapHead;
		public DCIQApplyOrderRelation(HeaderAuthentication soapHead)
			: base()
		{
			mSoapHead = soapHead;
		}

		public DCIQApplyOrderRelation(bool isAutonomy, ConflictModel conflictModel, SqlConnection conn, SqlTransaction tran, DataTable dt, HeaderAuthentication soapHead)
			: base(isAutonomy, conflictModel, conn, tran, dt)
		{
			mSoapHead = soapHead;
		}

		protected override void OnGeneratingCommand(string commandType, SqlCommand command)
		{
			switch (commandType)
			{
				// The insert sends only the two codes and no RowID.
				case "Insert":
					command.CommandText = "P_CIQOrderRelation_ADD";
					command.CommandType = CommandType.StoredProcedure;
					SqlParameterCollection paraCollection = command.Parameters;
					paraCollection.Add(new SqlParameter("@VirtualApplyCode", DbType.AnsiString));
					paraCollection["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
					paraCollection.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
					paraCollection["@OrderCode"].SourceColumn = "OrderCode";
					break;
				// The update identifies the row by RowID and rewrites both codes.
				case "Update":
					command.CommandText = "P_CIQOrderRelation_Update";
					command.CommandType = CommandType.StoredProcedure;
					SqlParameterCollection paraCollection2 = command.Parameters;
					paraCollection2.Add(new SqlParameter("@RowID", DbType.Decimal));
					paraCollection2["@RowID"].SourceColumn = "RowID";
					paraCollection2.Add(new SqlParameter("@VirtualApplyCode", DbType.AnsiString));
					paraCollection2["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
					paraCollection2.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
					paraCollection2["@OrderCode"].SourceColumn = "OrderCode";
					break;
				// Unlike the goods table's delete, this delete is keyed by RowID, so it targets a
				// single link row.
				case "Delete":
					command.CommandText = "P_CIQOrderRelation_Delete";
					command.CommandType = CommandType.StoredProcedure;
					SqlParameterCollection paraCollection3 = command.Parameters;
					paraCollection3.Add(new SqlParameter("@RowID", DbType.Decimal));
					paraCollection3["@RowID"].SourceColumn = "RowID";
					break;
				// Other command kinds leave the command unset.
				default:
					break;
			}
		}
	}
}
