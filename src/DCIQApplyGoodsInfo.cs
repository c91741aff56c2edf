/*
 * Maps rows of a goods-detail DataTable onto three stored procedures for insert, update and
 * delete. The base class DataAccessBase decides when a command is needed and calls
 * OnGeneratingCommand with the kind of command. This class then sets the procedure name and adds
 * named parameters. Each parameter is tied through SourceColumn to a DataTable column of the same
 * name, so the parameter can be filled from the current row. The table must therefore hold every
 * column that any of the three branches names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DordaRiaServer.PublicControl;
using Services.MODEL.PublicControl;

namespace Services.DAL
{
	/// <summary>
	/// Can work standalone, or share a connection, transaction, table and conflict setting that the
	/// caller passes through to DataAccessBase, so that several DAL objects can write in one
	/// transaction.
	/// </summary>
	public class DCIQApplyGoodsInfo : DataAccessBase
	{
		HeaderAuthentication mSoapHead;
		/// <summary>
		/// Uses the base defaults for the connection and transaction; only the SOAP header is kept
		/// here.
		/// </summary>
		public DCIQApplyGoodsInfo(HeaderAuthentication soapHead)
			: base()
		{
			mSoapHead = soapHead;
		}

		/// <summary>
		/// Passes the shared connection, transaction and DataTable to the base unchanged, so
		/// commits and rollbacks stay with whoever owns tran.
		/// </summary>
		public DCIQApplyGoodsInfo(bool isAutonomy, ConflictModel conflictModel, SqlConnection conn, SqlTransaction tran, DataTable dt, HeaderAuthentication soapHead)
			: base(isAutonomy, conflictModel, conn, tran, dt)
		{
			mSoapHead = soapHead;
		}

		/// <summary>
		/// The command arrives with no procedure or parameters set, and each branch fills both in.
		/// Parameter names must match the stored procedure's declared parameters, because the
		/// procedure binds them by name.
		/// </summary>
		protected override void OnGeneratingCommand(string commandType, SqlCommand command)
		{
			switch (commandType)
			{
				// The insert has no RowID parameter, so the key of a new row is not sent from the
				// table. It also sends KeyID, which the update branch does not send.
				case "Insert":
					command.CommandText = "P_CIQApplyGoodsInfo_ADD";
					command.CommandType = CommandType.StoredProcedure;
					SqlParameterCollection paraCollection = command.Parameters;
					paraCollection.Add(new SqlParameter("@VirtualApplyCode", DbType.AnsiString));
					paraCollection["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
					paraCollection.Add(new SqlParameter("@ItemID", DbType.AnsiString));
					paraCollection["@ItemID"].SourceColumn = "ItemID";
					paraCollection.Add(new SqlParameter("@GoodsCode", DbType.AnsiString));
					paraCollection["@GoodsCode"].SourceColumn = "GoodsCode";
					paraCollection.Add(new SqlParameter("@CIQGoodsNumber", DbType.AnsiString));
					paraCollection["@CIQGoodsNumber"].SourceColumn = "CIQGoodsNumber";

					// The insert sends the name and the type as two separate columns, while the
					// update sends one combined GoodsNameAndType column. A table used for both
					// operations needs all three columns.
					paraCollection.Add(new SqlParameter("@GoodsName", DbType.AnsiString));
					paraCollection["@GoodsName"].SourceColumn = "GoodsName";
					paraCollection.Add(new SqlParameter("@GoodsType", DbType.AnsiString));
					paraCollection["@GoodsType"].SourceColumn = "GoodsType";


					// There are three quantity and unit pairs (GoodsNum/GoodsUnit,
					// GoodsNum2/GoodsUnit2, GoodsNum3/GoodsUnit3), each bound to its own column
					// pair.
					paraCollection.Add(new SqlParameter("@GoodsNum", DbType.Decimal));
					paraCollection["@GoodsNum"].SourceColumn = "GoodsNum";
					paraCollection.Add(new SqlParameter("@GoodsUnit", DbType.AnsiString));
					paraCollection["@GoodsUnit"].SourceColumn = "GoodsUnit";
					paraCollection.Add(new SqlParameter("@GoodsNum2", DbType.Decimal));
					paraCollection["@GoodsNum2"].SourceColumn = "GoodsNum2";
					paraCollection.Add(new SqlParameter("@GoodsUnit2", DbType.AnsiString));
					paraCollection["@GoodsUnit2"].SourceColumn = "GoodsUnit2";
					paraCollection.Add(new SqlParameter("@GoodsNum3", DbType.Decimal));
					paraCollection["@GoodsNum3"].SourceColumn = "GoodsNum3";
					paraCollection.Add(new SqlParameter("@GoodsUnit3", DbType.AnsiString));
					paraCollection["@GoodsUnit3"].SourceColumn = "GoodsUnit3";
					paraCollection.Add(new SqlParameter("@OriginCountry", DbType.AnsiString));
					paraCollection["@OriginCountry"].SourceColumn = "OriginCountry";
					paraCollection.Add(new SqlParameter("@UnitPrice", DbType.Decimal));
					paraCollection["@UnitPrice"].SourceColumn = "UnitPrice";
					paraCollection.Add(new SqlParameter("@TotalPrice", DbType.Decimal));
					paraCollection["@TotalPrice"].SourceColumn = "TotalPrice";
					paraCollection.Add(new SqlParameter("@Currency_Type_Name", DbType.AnsiString));
					paraCollection["@Currency_Type_Name"].SourceColumn = "Currency_Type_Name";
					paraCollection.Add(new SqlParameter("@Exemption", DbType.AnsiString));
					paraCollection["@Exemption"].SourceColumn = "Exemption";
					paraCollection.Add(new SqlParameter("@Country", DbType.AnsiString));
					paraCollection["@Country"].SourceColumn = "Country";
					// KeyID appears only in the insert, so editing this column on an existing row
					// is not carried through by the update procedure.
					paraCollection.Add(new SqlParameter("@KeyID", DbType.AnsiString));
					paraCollection["@KeyID"].SourceColumn = "KeyID";
					paraCollection.Add(new SqlParameter("@PackingType", DbType.AnsiString));
					paraCollection["@PackingType"].SourceColumn = "PackingType";
					paraCollection.Add(new SqlParameter("@OrderDetailRowID", DbType.AnsiString));
					paraCollection["@OrderDetailRowID"].SourceColumn = "OrderDetailRowID";
					paraCollection.Add(new SqlParameter("@Carton", DbType.Decimal));
					paraCollection["@Carton"].SourceColumn = "Carton";
					paraCollection.Add(new SqlParameter("@NetWeight", DbType.Decimal));
					paraCollection["@NetWeight"].SourceColumn = "NetWeight";
					paraCollection.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
					paraCollection["@GrossWeight"].SourceColumn = "GrossWeight";
					break;
				// RowID is added first and identifies the row to change. Apart from RowID, the
				// update binds the same column set as the insert, except that GoodsNameAndType
				// replaces GoodsName and GoodsType and KeyID is left out.
				case "Update":
					command.CommandText = "P_CIQApplyGoodsInfo_Update";
					command.CommandType = CommandType.StoredProcedure;
					SqlParameterCollection paraCollection2 = command.Parameters;
					paraCollection2.Add(new SqlParameter("@RowID", DbType.Decimal));
					paraCollection2["@RowID"].SourceColumn = "RowID";
					paraCollection2.Add(new SqlParameter("@VirtualApplyCode", DbType.AnsiString));
					paraCollection2["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
					// Here ItemID is declared with DbType.Decimal, while the insert declares it
					// with DbType.AnsiString, so one column feeds two differently declared
					// parameters.
					paraCollection2.Add(new SqlParameter("@ItemID", DbType.Decimal));
					paraCollection2["@ItemID"].SourceColumn = "ItemID";
					paraCollection2.Add(new SqlParameter("@GoodsCode", DbType.AnsiString));
					paraCollection2["@GoodsCode"].SourceColumn = "GoodsCode";
					paraCollection2.Add(new SqlParameter("@CIQGoodsNumber", DbType.AnsiString));
					paraCollection2["@CIQGoodsNumber"].SourceColumn = "CIQGoodsNumber";
					paraCollection2.Add(new SqlParameter("@GoodsNameAndType", DbType.AnsiString));
					paraCollection2["@GoodsNameAndType"].SourceColumn = "GoodsNameAndType";
					paraCollection2.Add(new SqlParameter("@GoodsNum", DbType.Decimal));
					paraCollection2["@GoodsNum"].SourceColumn = "GoodsNum";
					paraCollection2.Add(new SqlParameter("@GoodsUnit", DbType.AnsiString));
					paraCollection2["@GoodsUnit"].SourceColumn = "GoodsUnit";
					paraCollection2.Add(new SqlParameter("@GoodsNum2", DbType.Decimal));
					paraCollection2["@GoodsNum2"].SourceColumn = "GoodsNum2";
					paraCollection2.Add(new SqlParameter("@GoodsUnit2", DbType.AnsiString));
					paraCollection2["@GoodsUnit2"].SourceColumn = "GoodsUnit2";
					paraCollection2.Add(new SqlParameter("@GoodsNum3", DbType.Decimal));
					paraCollection2["@GoodsNum3"].SourceColumn = "GoodsNum3";
					paraCollection2.Add(new SqlParameter("@GoodsUnit3", DbType.AnsiString));
					paraCollection2["@GoodsUnit3"].SourceColumn = "GoodsUnit3";
					paraCollection2.Add(new SqlParameter("@OriginCountry", DbType.AnsiString));
					paraCollection2["@OriginCountry"].SourceColumn = "OriginCountry";
					paraCollection2.Add(new SqlParameter("@UnitPrice", DbType.Decimal));
					paraCollection2["@UnitPrice"].SourceColumn = "UnitPrice";
					paraCollection2.Add(new SqlParameter("@TotalPrice", DbType.Decimal));
					paraCollection2["@TotalPrice"].SourceColumn = "TotalPrice";
					paraCollection2.Add(new SqlParameter("@Currency_Type_Name", DbType.AnsiString));
					paraCollection2["@Currency_Type_Name"].SourceColumn = "Currency_Type_Name";
					paraCollection2.Add(new SqlParameter("@Exemption", DbType.AnsiString));
					paraCollection2["@Exemption"].SourceColumn = "Exemption";
					paraCollection2.Add(new SqlParameter("@Country", DbType.AnsiString));
					paraCollection2["@Country"].SourceColumn = "Country";
					paraCollection2.Add(new SqlParameter("@PackingType", DbType.AnsiString));
					paraCollection2["@PackingType"].SourceColumn = "PackingType";
					paraCollection2.Add(new SqlParameter("@OrderDetailRowID", DbType.AnsiString));
					paraCollection2["@OrderDetailRowID"].SourceColumn = "OrderDetailRowID";
					paraCollection2.Add(new SqlParameter("@Carton", DbType.Decimal));
					paraCollection2["@Carton"].SourceColumn = "Carton";
					paraCollection2.Add(new SqlParameter("@NetWeight", DbType.Decimal));
					paraCollection2["@NetWeight"].SourceColumn = "NetWeight";
					paraCollection2.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
					paraCollection2["@GrossWeight"].SourceColumn = "GrossWeight";
					break;
				// Delete binds only VirtualApplyCode, so the procedure gets no RowID and the rows
				// it acts on are chosen by the apply code alone.
				case "Delete":
					command.CommandText = "P_CIQApplyGoodsInfo_Delete";
					command.CommandType = CommandType.StoredProcedure;
					SqlParameterCollection paraCollection3 = command.Parameters;
					paraCollection3.Add(new SqlParameter("@VirtualApplyCode", DbType.AnsiString));
					paraCollection3["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
					break;
				// Any other command kind leaves the command without text or parameters.
				default:
					break;
			}
		}
	}
}
