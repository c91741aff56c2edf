/*
 * Builds the Insert, Update and Delete commands that save header rows of a DataTable through three
 * stored procedures. When the base class asks for a command type, OnGeneratingCommand sets the
 * procedure name and command type and adds one parameter per column, tied to the table by
 * SourceColumn. Insert receives VirtualApplyCode back as an output parameter and stamps RecordDate
 * with the current time. Update sends VirtualApplyCode as an input from the row, keeps the row's
 * RecordDate, and adds Modifier plus a ModifyDate stamped with the current time. Delete sends
 * VirtualApplyCode alone. The DCIQApplyFee rows also carry a VirtualApplyCode column, which they
 * send as an ordinary input.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DordaRiaServer.PublicControl;
using Services.MODEL.PublicControl;

namespace Services.DAL
{
    /// <summary>
    /// Derives from DataAccessBase and fills in its protected OnGeneratingCommand hook with the
    /// header-specific procedures and parameters.
    /// </summary>
    public class DCIQApplyMain : DataAccessBase
    {
        /// <summary>
        /// Authentication header from the caller, set by both constructors and held for the
        /// object's lifetime.
        /// </summary>
        HeaderAuthentication mSoapHead;

        /// <summary>
        /// Uses the base class's parameterless constructor, so no connection, transaction, table or
        /// conflict model is supplied on this path.
        /// </summary>
        public DCIQApplyMain(HeaderAuthentication soapHead)
        {
            mSoapHead = soapHead;
        }

        /// <summary>
        /// Hands the autonomy flag, conflict model, connection, transaction and table straight to
        /// DataAccessBase, then keeps the header.
        /// </summary>
        public DCIQApplyMain(bool isAutonomy, ConflictModel conflictModel, SqlConnection conn, SqlTransaction tran, DataTable dt, HeaderAuthentication soapHead)
            : base(isAutonomy, conflictModel, conn, tran, dt)
        {
            mSoapHead = soapHead;
        }

        protected override void OnGeneratingCommand(string commandType, SqlCommand command)
        {
            // Matching is exact and case-sensitive: any other value, such as "update", falls
            // through every case and leaves the command without text or parameters.
            switch (commandType)
            {
                case "Insert":
                    // The insert and update procedures take the same header columns in the same
                    // order, apart from the differences noted below, so a column added to one case
                    // usually needs adding to the other.
                    command.CommandText = "P_CIQApplyMain_New_ADD";
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    // A variable-length output parameter needs an explicit size, so the 20 here is
                    // required. SqlClient truncates a returned value longer than 20 characters, so
                    // the procedure's output must fit.
                    command.Parameters.Add(new SqlParameter("@VirtualApplyCode", SqlDbType.VarChar, 20));
                    // As an output, nothing from the row goes in; the procedure sets the value and
                    // it is readable only after the command has run.
                    command.Parameters["@VirtualApplyCode"].Direction = ParameterDirection.Output;
                    // With SourceColumn set on an output parameter, an adapter that maps output
                    // parameters back to the row writes the returned code into the row's
                    // VirtualApplyCode column. Removing this line would leave the saved row
                    // without its code.
                    command.Parameters["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
                    // From here on, each parameter is an input filled from the column of the same
                    // name in the row being saved. SqlClient matches these by name, not by
                    // position.
                    command.Parameters.Add(new SqlParameter("@ApplyType", DbType.AnsiString));
                    command.Parameters["@ApplyType"].SourceColumn = "ApplyType";
                    command.Parameters.Add(new SqlParameter("@ApplyCode", DbType.AnsiString));
                    command.Parameters["@ApplyCode"].SourceColumn = "ApplyCode";
                    command.Parameters.Add(new SqlParameter("@ApplyMan", DbType.AnsiString));
                    command.Parameters["@ApplyMan"].SourceColumn = "ApplyMan";
                    command.Parameters.Add(new SqlParameter("@ApplyTel", DbType.AnsiString));
                    command.Parameters["@ApplyTel"].SourceColumn = "ApplyTel";
                    command.Parameters.Add(new SqlParameter("@ApplyWarehouseType", DbType.AnsiString));
                    command.Parameters["@ApplyWarehouseType"].SourceColumn = "ApplyWarehouseType";
                    command.Parameters.Add(new SqlParameter("@CIQApplyType", DbType.AnsiString));
                    command.Parameters["@CIQApplyType"].SourceColumn = "CIQApplyType";
                    command.Parameters.Add(new SqlParameter("@CIQInstructionCode", DbType.AnsiString));
                    command.Parameters["@CIQInstructionCode"].SourceColumn = "CIQInstructionCode";
                    // ApplyTime comes from the row as the caller set it, unlike RecordDate below,
                    // which the code sets itself.
                    command.Parameters.Add(new SqlParameter("@ApplyTime", DbType.DateTime));
                    command.Parameters["@ApplyTime"].SourceColumn = "ApplyTime";
                    command.Parameters.Add(new SqlParameter("@OperatingAgency", DbType.AnsiString));
                    command.Parameters["@OperatingAgency"].SourceColumn = "OperatingAgency";
                    command.Parameters.Add(new SqlParameter("@PickupCode", DbType.AnsiString));
                    command.Parameters["@PickupCode"].SourceColumn = "PickupCode";
                    command.Parameters.Add(new SqlParameter("@PortName", DbType.AnsiString));
                    command.Parameters["@PortName"].SourceColumn = "PortName";
                    // PortDate, and later RecedeOrderDate, are also taken as-is from the row; a
                    // DBNull cell is sent as SQL NULL.
                    command.Parameters.Add(new SqlParameter("@PortDate", DbType.DateTime));
                    command.Parameters["@PortDate"].SourceColumn = "PortDate";
                    command.Parameters.Add(new SqlParameter("@RecordCode", DbType.AnsiString));
                    command.Parameters["@RecordCode"].SourceColumn = "RecordCode";
                    command.Parameters.Add(new SqlParameter("@TranType_Code", DbType.AnsiString));
                    command.Parameters["@TranType_Code"].SourceColumn = "TranType_Code";
                    command.Parameters.Add(new SqlParameter("@TranTools", DbType.AnsiString));
                    command.Parameters["@TranTools"].SourceColumn = "TranTools";
                    command.Parameters.Add(new SqlParameter("@ShipperUnitsName", DbType.AnsiString));
                    command.Parameters["@ShipperUnitsName"].SourceColumn = "ShipperUnitsName";
                    command.Parameters.Add(new SqlParameter("@SaleMode", DbType.AnsiString));
                    command.Parameters["@SaleMode"].SourceColumn = "SaleMode";
                    command.Parameters.Add(new SqlParameter("@ImposeType", DbType.AnsiString));
                    command.Parameters["@ImposeType"].SourceColumn = "ImposeType";
                    command.Parameters.Add(new SqlParameter("@ExchangeType", DbType.AnsiString));
                    command.Parameters["@ExchangeType"].SourceColumn = "ExchangeType";
                    command.Parameters.Add(new SqlParameter("@Licence", DbType.AnsiString));
                    command.Parameters["@Licence"].SourceColumn = "Licence";
                    command.Parameters.Add(new SqlParameter("@Country", DbType.AnsiString));
                    command.Parameters["@Country"].SourceColumn = "Country";
                    command.Parameters.Add(new SqlParameter("@Haven", DbType.AnsiString));
                    command.Parameters["@Haven"].SourceColumn = "Haven";
                    command.Parameters.Add(new SqlParameter("@ChurchyardPlace", DbType.AnsiString));
                    command.Parameters["@ChurchyardPlace"].SourceColumn = "ChurchyardPlace";
                    command.Parameters.Add(new SqlParameter("@PassMark", DbType.AnsiString));
                    command.Parameters["@PassMark"].SourceColumn = "PassMark";
                    command.Parameters.Add(new SqlParameter("@Type", DbType.AnsiString));
                    command.Parameters["@Type"].SourceColumn = "Type";
                    // Carriage, Insurance and IncidentalExpenses are sent as separate values from
                    // their own columns. For example, a row with 100, 5 and 2 passes those three
                    // numbers unchanged; nothing here adds them up.
                    command.Parameters.Add(new SqlParameter("@Carriage", DbType.Decimal));
                    command.Parameters["@Carriage"].SourceColumn = "Carriage";
                    command.Parameters.Add(new SqlParameter("@Insurance", DbType.Decimal));
                    command.Parameters["@Insurance"].SourceColumn = "Insurance";
                    command.Parameters.Add(new SqlParameter("@IncidentalExpenses", DbType.Decimal));
                    command.Parameters["@IncidentalExpenses"].SourceColumn = "IncidentalExpenses";
                    command.Parameters.Add(new SqlParameter("@PactCode", DbType.AnsiString));
                    command.Parameters["@PactCode"].SourceColumn = "PactCode";
                    // Piece, NetWeight and GrossWeight are passed as the row holds them. No check
                    // here compares net with gross weight or rejects zero or negative values.
                    command.Parameters.Add(new SqlParameter("@Piece", DbType.Decimal));
                    command.Parameters["@Piece"].SourceColumn = "Piece";
                    command.Parameters.Add(new SqlParameter("@PackKind", DbType.AnsiString));
                    command.Parameters["@PackKind"].SourceColumn = "PackKind";
                    command.Parameters.Add(new SqlParameter("@NetWeight", DbType.Decimal));
                    command.Parameters["@NetWeight"].SourceColumn = "NetWeight";
                    command.Parameters.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
                    command.Parameters["@GrossWeight"].SourceColumn = "GrossWeight";
                    command.Parameters.Add(new SqlParameter("@AlongWithCard", DbType.AnsiString));
                    command.Parameters["@AlongWithCard"].SourceColumn = "AlongWithCard";
                    command.Parameters.Add(new SqlParameter("@ContainerCode", DbType.AnsiString));
                    command.Parameters["@ContainerCode"].SourceColumn = "ContainerCode";
                    command.Parameters.Add(new SqlParameter("@Purpose", DbType.AnsiString));
                    command.Parameters["@Purpose"].SourceColumn = "Purpose";
                    command.Parameters.Add(new SqlParameter("@MarksAndRemark", DbType.AnsiString));
                    command.Parameters["@MarksAndRemark"].SourceColumn = "MarksAndRemark";
                    command.Parameters.Add(new SqlParameter("@DirectionOfFlow", DbType.AnsiString));
                    command.Parameters["@DirectionOfFlow"].SourceColumn = "DirectionOfFlow";
                    // The parameter name and its SourceColumn use the same spelling, and both must
                    // match the procedure and the table exactly.
                    command.Parameters.Add(new SqlParameter("@CancelafterverificationCode", DbType.AnsiString));
                    command.Parameters["@CancelafterverificationCode"].SourceColumn = "CancelafterverificationCode";
                    command.Parameters.Add(new SqlParameter("@RecedeOrderDate", DbType.DateTime));
                    command.Parameters["@RecedeOrderDate"].SourceColumn = "RecedeOrderDate";
                    command.Parameters.Add(new SqlParameter("@DeclareCompany", DbType.AnsiString));
                    command.Parameters["@DeclareCompany"].SourceColumn = "DeclareCompany";
                    // Recorder is read from the row, so the caller must fill it before saving; the
                    // authentication header is not used to supply it.
                    command.Parameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
                    command.Parameters["@Recorder"].SourceColumn = "Recorder";
                    // No SourceColumn is set, so any RecordDate already in the row is ignored on
                    // insert.
                    command.Parameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
                    // The time is taken once, when the command is built, not per row. If the same
                    // command saves three rows, all three get that one timestamp.
                    command.Parameters["@RecordDate"].Value = DateTime.Now;
                    // Operation_Company_Code and Sys_Company_Code come from the row like any other
                    // column. When a data adapter runs the command and a table lacks any bound
                    // column, it raises an error rather than sending the row.
                    command.Parameters.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
                    command.Parameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
                    command.Parameters.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
                    command.Parameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
                    command.Parameters.Add(new SqlParameter("@ApplyWay", DbType.AnsiString));
                    command.Parameters["@ApplyWay"].SourceColumn = "ApplyWay";
                    command.Parameters.Add(new SqlParameter("@EbooksNumber", DbType.AnsiString));
                    command.Parameters["@EbooksNumber"].SourceColumn = "EbooksNumber";
                    command.Parameters.Add(new SqlParameter("@WarehouseCode", DbType.AnsiString));
                    command.Parameters["@WarehouseCode"].SourceColumn = "WarehouseCode";
                    command.Parameters.Add(new SqlParameter("@CIQWarehouseCode", DbType.AnsiString));
                    command.Parameters["@CIQWarehouseCode"].SourceColumn = "CIQWarehouseCode";
                    // BillNum, ListNum, the declaration place code and name, baoguanHang and
                    // BalanceCust close the list in both Insert and Update, so the two cases stay
                    // aligned to the end.
                    command.Parameters.Add(new SqlParameter("@BillNum", DbType.AnsiString));
                    command.Parameters["@BillNum"].SourceColumn = "BillNum";
                    command.Parameters.Add(new SqlParameter("@ListNum", DbType.AnsiString));
                    command.Parameters["@ListNum"].SourceColumn = "ListNum";
                    command.Parameters.Add(new SqlParameter("@DeclarationPlaceCode", DbType.AnsiString));
                    command.Parameters["@DeclarationPlaceCode"].SourceColumn = "DeclarationPlaceCode";
                    command.Parameters.Add(new SqlParameter("@DeclarationPlaceName", DbType.AnsiString));
                    command.Parameters["@DeclarationPlaceName"].SourceColumn = "DeclarationPlaceName";
                    command.Parameters.Add(new SqlParameter("@baoguanHang", DbType.AnsiString));
                    command.Parameters["@baoguanHang"].SourceColumn = "baoguanHang";
                    command.Parameters.Add(new SqlParameter("@BalanceCust", DbType.AnsiString));
                    command.Parameters["@BalanceCust"].SourceColumn = "BalanceCust";
                    break;

                case "Update":
                    // Update mirrors Insert except for four parameters: VirtualApplyCode,
                    // RecordDate, Modifier and ModifyDate.
                    command.CommandText = "P_CIQApplyMain_New_Update";
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Here VirtualApplyCode is a plain input with no size, read from the row
                    // rather than returned. The row must already hold the code, for example one
                    // written back by an earlier insert.
                    command.Parameters.Add(new SqlParameter("@VirtualApplyCode", DbType.AnsiString));
                    command.Parameters["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
                    command.Parameters.Add(new SqlParameter("@ApplyType", DbType.AnsiString));
                    command.Parameters["@ApplyType"].SourceColumn = "ApplyType";
                    command.Parameters.Add(new SqlParameter("@ApplyCode", DbType.AnsiString));
                    command.Parameters["@ApplyCode"].SourceColumn = "ApplyCode";
                    command.Parameters.Add(new SqlParameter("@ApplyMan", DbType.AnsiString));
                    command.Parameters["@ApplyMan"].SourceColumn = "ApplyMan";
                    command.Parameters.Add(new SqlParameter("@ApplyTel", DbType.AnsiString));
                    command.Parameters["@ApplyTel"].SourceColumn = "ApplyTel";
                    command.Parameters.Add(new SqlParameter("@ApplyWarehouseType", DbType.AnsiString));
                    command.Parameters["@ApplyWarehouseType"].SourceColumn = "ApplyWarehouseType";
                    command.Parameters.Add(new SqlParameter("@CIQApplyType", DbType.AnsiString));
                    command.Parameters["@CIQApplyType"].SourceColumn = "CIQApplyType";
                    command.Parameters.Add(new SqlParameter("@CIQInstructionCode", DbType.AnsiString));
                    command.Parameters["@CIQInstructionCode"].SourceColumn = "CIQInstructionCode";
                    // ApplyTime and PortDate are resent from the row, so whatever the row holds
                    // replaces the stored values.
                    command.Parameters.Add(new SqlParameter("@ApplyTime", DbType.DateTime));
                    command.Parameters["@ApplyTime"].SourceColumn = "ApplyTime";
                    command.Parameters.Add(new SqlParameter("@OperatingAgency", DbType.AnsiString));
                    command.Parameters["@OperatingAgency"].SourceColumn = "OperatingAgency";
                    command.Parameters.Add(new SqlParameter("@PickupCode", DbType.AnsiString));
                    command.Parameters["@PickupCode"].SourceColumn = "PickupCode";
                    command.Parameters.Add(new SqlParameter("@PortName", DbType.AnsiString));
                    command.Parameters["@PortName"].SourceColumn = "PortName";
                    command.Parameters.Add(new SqlParameter("@PortDate", DbType.DateTime));
                    command.Parameters["@PortDate"].SourceColumn = "PortDate";
                    command.Parameters.Add(new SqlParameter("@RecordCode", DbType.AnsiString));
                    command.Parameters["@RecordCode"].SourceColumn = "RecordCode";
                    command.Parameters.Add(new SqlParameter("@TranType_Code", DbType.AnsiString));
                    command.Parameters["@TranType_Code"].SourceColumn = "TranType_Code";
                    command.Parameters.Add(new SqlParameter("@TranTools", DbType.AnsiString));
                    command.Parameters["@TranTools"].SourceColumn = "TranTools";
                    command.Parameters.Add(new SqlParameter("@ShipperUnitsName", DbType.AnsiString));
                    command.Parameters["@ShipperUnitsName"].SourceColumn = "ShipperUnitsName";
                    command.Parameters.Add(new SqlParameter("@SaleMode", DbType.AnsiString));
                    command.Parameters["@SaleMode"].SourceColumn = "SaleMode";
                    command.Parameters.Add(new SqlParameter("@ImposeType", DbType.AnsiString));
                    command.Parameters["@ImposeType"].SourceColumn = "ImposeType";
                    command.Parameters.Add(new SqlParameter("@ExchangeType", DbType.AnsiString));
                    command.Parameters["@ExchangeType"].SourceColumn = "ExchangeType";
                    command.Parameters.Add(new SqlParameter("@Licence", DbType.AnsiString));
                    command.Parameters["@Licence"].SourceColumn = "Licence";
                    command.Parameters.Add(new SqlParameter("@Country", DbType.AnsiString));
                    command.Parameters["@Country"].SourceColumn = "Country";
                    command.Parameters.Add(new SqlParameter("@Haven", DbType.AnsiString));
                    command.Parameters["@Haven"].SourceColumn = "Haven";
                    command.Parameters.Add(new SqlParameter("@ChurchyardPlace", DbType.AnsiString));
                    command.Parameters["@ChurchyardPlace"].SourceColumn = "ChurchyardPlace";
                    command.Parameters.Add(new SqlParameter("@PassMark", DbType.AnsiString));
                    command.Parameters["@PassMark"].SourceColumn = "PassMark";
                    command.Parameters.Add(new SqlParameter("@Type", DbType.AnsiString));
                    command.Parameters["@Type"].SourceColumn = "Type";
                    // The amount, count and weight columns are resent exactly as on insert, with
                    // no conversion here.
                    command.Parameters.Add(new SqlParameter("@Carriage", DbType.Decimal));
                    command.Parameters["@Carriage"].SourceColumn = "Carriage";
                    command.Parameters.Add(new SqlParameter("@Insurance", DbType.Decimal));
                    command.Parameters["@Insurance"].SourceColumn = "Insurance";
                    command.Parameters.Add(new SqlParameter("@IncidentalExpenses", DbType.Decimal));
                    command.Parameters["@IncidentalExpenses"].SourceColumn = "IncidentalExpenses";
                    command.Parameters.Add(new SqlParameter("@PactCode", DbType.AnsiString));
                    command.Parameters["@PactCode"].SourceColumn = "PactCode";
                    command.Parameters.Add(new SqlParameter("@Piece", DbType.Decimal));
                    command.Parameters["@Piece"].SourceColumn = "Piece";
                    command.Parameters.Add(new SqlParameter("@PackKind", DbType.AnsiString));
                    command.Parameters["@PackKind"].SourceColumn = "PackKind";
                    command.Parameters.Add(new SqlParameter("@NetWeight", DbType.Decimal));
                    command.Parameters["@NetWeight"].SourceColumn = "NetWeight";
                    command.Parameters.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
                    command.Parameters["@GrossWeight"].SourceColumn = "GrossWeight";
                    command.Parameters.Add(new SqlParameter("@AlongWithCard", DbType.AnsiString));
                    command.Parameters["@AlongWithCard"].SourceColumn = "AlongWithCard";
                    command.Parameters.Add(new SqlParameter("@ContainerCode", DbType.AnsiString));
                    command.Parameters["@ContainerCode"].SourceColumn = "ContainerCode";
                    command.Parameters.Add(new SqlParameter("@Purpose", DbType.AnsiString));
                    command.Parameters["@Purpose"].SourceColumn = "Purpose";
                    command.Parameters.Add(new SqlParameter("@MarksAndRemark", DbType.AnsiString));
                    command.Parameters["@MarksAndRemark"].SourceColumn = "MarksAndRemark";
                    command.Parameters.Add(new SqlParameter("@DirectionOfFlow", DbType.AnsiString));
                    command.Parameters["@DirectionOfFlow"].SourceColumn = "DirectionOfFlow";
                    command.Parameters.Add(new SqlParameter("@CancelafterverificationCode", DbType.AnsiString));
                    command.Parameters["@CancelafterverificationCode"].SourceColumn = "CancelafterverificationCode";
                    command.Parameters.Add(new SqlParameter("@RecedeOrderDate", DbType.DateTime));
                    command.Parameters["@RecedeOrderDate"].SourceColumn = "RecedeOrderDate";
                    command.Parameters.Add(new SqlParameter("@DeclareCompany", DbType.AnsiString));
                    command.Parameters["@DeclareCompany"].SourceColumn = "DeclareCompany";
                    // Recorder is resent from the row on update as well, so clearing it in the row
                    // clears it in the call.
                    command.Parameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
                    command.Parameters["@Recorder"].SourceColumn = "Recorder";
                    // Unlike Insert, RecordDate is bound to the row's column, so the stored record
                    // time is resent as the row holds it rather than restamped.
                    command.Parameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
                    command.Parameters["@RecordDate"].SourceColumn = "RecordDate";
                    // Modifier exists only in the Update case; the insert procedure receives no
                    // such parameter.
                    command.Parameters.Add(new SqlParameter("@Modifier", DbType.AnsiString));
                    command.Parameters["@Modifier"].SourceColumn = "Modifier";
                    command.Parameters.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
                    // As with RecordDate on insert, this time is fixed when the command is built
                    // and shared by every row that command updates.
                    command.Parameters["@ModifyDate"].Value = DateTime.Now;
                    command.Parameters.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
                    command.Parameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
                    command.Parameters.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
                    command.Parameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
                    command.Parameters.Add(new SqlParameter("@ApplyWay", DbType.AnsiString));
                    command.Parameters["@ApplyWay"].SourceColumn = "ApplyWay";
                    command.Parameters.Add(new SqlParameter("@EbooksNumber", DbType.AnsiString));
                    command.Parameters["@EbooksNumber"].SourceColumn = "EbooksNumber";
                    command.Parameters.Add(new SqlParameter("@WarehouseCode", DbType.AnsiString));
                    command.Parameters["@WarehouseCode"].SourceColumn = "WarehouseCode";
                    command.Parameters.Add(new SqlParameter("@CIQWarehouseCode", DbType.AnsiString));
                    command.Parameters["@CIQWarehouseCode"].SourceColumn = "CIQWarehouseCode";
                    command.Parameters.Add(new SqlParameter("@BillNum", DbType.AnsiString));
                    command.Parameters["@BillNum"].SourceColumn = "BillNum";
                    command.Parameters.Add(new SqlParameter("@ListNum", DbType.AnsiString));
                    command.Parameters["@ListNum"].SourceColumn = "ListNum";
                    command.Parameters.Add(new SqlParameter("@DeclarationPlaceCode", DbType.AnsiString));
                    command.Parameters["@DeclarationPlaceCode"].SourceColumn = "DeclarationPlaceCode";
                    command.Parameters.Add(new SqlParameter("@DeclarationPlaceName", DbType.AnsiString));
                    command.Parameters["@DeclarationPlaceName"].SourceColumn = "DeclarationPlaceName";
                    // baoguanHang and BalanceCust are again the last two parameters, matching the
                    // end of the Insert list.
                    command.Parameters.Add(new SqlParameter("@baoguanHang", DbType.AnsiString));
                    command.Parameters["@baoguanHang"].SourceColumn = "baoguanHang";
                    command.Parameters.Add(new SqlParameter("@BalanceCust", DbType.AnsiString));
                    command.Parameters["@BalanceCust"].SourceColumn = "BalanceCust";
                    break;

                case "Delete":
                    
                    // Delete binds only VirtualApplyCode, so deletion is keyed on that code alone
                    // and no other header column reaches the procedure.
                    command.CommandText = "P_CIQApplyMain_New_Delete";
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.Add(new SqlParameter("@VirtualApplyCode", DbType.AnsiString));
                    command.Parameters["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
                    break;
            }
        }
    }
}
