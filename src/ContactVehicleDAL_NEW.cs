/*
 * Maps the rows of a DataTable onto three stored procedure commands so that one update call can
 * write the table's new, changed and deleted rows to the database. AddContactVehicle and
 * UpdateContactVehicle each build an insert, an update and a delete command through the inherited
 * InitSqlSPCommand. They pass the same option values that AddCommandParam switches on, then hand
 * the table and the commands to DALL.DBAdapterUpdate. The AddParameter_ methods fill each
 * command's parameters and bind every one to a same-named table column through SourceColumn, so
 * the table must carry those column names. The insert command has DispatchingCode as an output
 * parameter, and AddContactVehicle reads that column back from the first row after a successful
 * update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// Data access for vehicle register rows. Connection and transaction state come from
    /// CommonClass, and this class only supplies the stored procedure names and the parameter
    /// layout for each kind of command.
    /// </summary>
    public class ContactVehicleDAL_NEW : CommonClass
    {

        /// <summary>
        /// Leaves IsAutonomy, trans and conn at whatever CommonClass sets when no values are given.
        /// Callers that must share an open connection or transaction use the three-argument
        /// constructor instead.
        /// </summary>
        public ContactVehicleDAL_NEW()
        {
        }
        /// <summary>
        /// Takes a connection and a transaction that the caller already owns, so these writes can
        /// run in the same unit of work as other data access objects built from the same pair.
        /// </summary>
        public ContactVehicleDAL_NEW(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            :base( IsAutonomy, trans,conn)
        {
            // The three assignments put the arguments onto the inherited members after the base
            // constructor has run. The object therefore holds exactly these values whatever the
            // base constructor did with them. Removing these lines would make the result depend
            // entirely on CommonClass.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }
        /// <summary>
        /// Picks the parameter layout for a command from its option value. Insert, Update and
        /// Delete each go to their own AddParameter_ method. Any other option value matches no
        /// case, so the command is left with no parameters added here.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // There is no default branch, so an unlisted option value silently produces a command
            // with an empty parameter collection rather than an exception.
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
        /// Writes the table and returns the DispatchingCode of its first row when DBAdapterUpdate
        /// reports success. It returns an empty string when DBAdapterUpdate reports failure. The
        /// same three procedures are used as in UpdateContactVehicle, so rows in the table can be
        /// inserted, updated or deleted in one call depending on how DBAdapterUpdate treats them.
        /// </summary>
        public string AddContactVehicle(DataTable dt)
        {
            // Stays empty unless the update reports success, so callers can test for an empty
            // string to detect failure. A successful write whose first row has a null code also
            // yields an empty string, because DBNull.ToString() returns "".
            string returnFlag = "";
            // The order of the three commands matters: insert, update, delete. It must match the
            // parameter order of DBAdapterUpdate. Each InitSqlSPCommand call names one stored
            // procedure and passes the option that AddCommandParam uses to choose the parameter
            // set.
            if (DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_trafficRegisterVehicleInfo_ADD_DOEJ", SqlCommandOptEnum.Insert),
                          InitSqlSPCommand("P_trafficRegisterVehicleInfo_Update_DOEJ", SqlCommandOptEnum.Update),
                          InitSqlSPCommand("P_trafficRegisterVehicleInfo_Delete_DOEJ", SqlCommandOptEnum.Delete)))
            {
                // Reads only the first row, so when several rows are inserted in one call only one
                // code comes back. For example, with three new rows the codes of rows two and
                // three are not returned and must be read from the table by the caller. If the
                // table has no rows, Rows[0] throws even though the write succeeded.
                returnFlag =dt.Rows[0]["DispatchingCode"].ToString();
            }
            // Either the first row's code as text or the empty string set at the start.
            return returnFlag;
        }

        /// <summary>
        /// Runs the same insert, update and delete procedures as AddContactVehicle, but returns
        /// DBAdapterUpdate's success flag instead of a code. Use it when the caller needs only to
        /// know whether the write went through, or when the table may be empty.
        /// </summary>
        public bool UpdateContactVehicle(DataTable dt)
        {
                // Keep these three procedure names and options in step with AddContactVehicle. The
                // two methods differ only in what they return, so a change to one procedure name
                // belongs in both places.
                return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_trafficRegisterVehicleInfo_ADD_DOEJ", SqlCommandOptEnum.Insert),
                          InitSqlSPCommand("P_trafficRegisterVehicleInfo_Update_DOEJ", SqlCommandOptEnum.Update),
                          InitSqlSPCommand("P_trafficRegisterVehicleInfo_Delete_DOEJ", SqlCommandOptEnum.Delete));
        }

        #region SqlCommand Init

        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // Every Add and SourceColumn assignment below works on this one collection. Calling
            // the method twice on the same command would add each name a second time.
            SqlParameterCollection ppCommandInsert = commandInsert.Parameters;
            // This is the only parameter in the file given an explicit size, 20. For a
            // variable-length output parameter the size caps the value read back. A 25-character
            // code from the procedure would come back cut to its first 20 characters.
            ppCommandInsert.Add(new SqlParameter("@DispatchingCode", SqlDbType.VarChar, 20));
            // Output direction means the procedure supplies this value instead of the row. Any
            // DispatchingCode already in a new row is not sent to the procedure.
            ppCommandInsert["@DispatchingCode"].Direction = ParameterDirection.Output;
            // Binding the output parameter to the DispatchingCode column is what lets a data
            // adapter copy the generated code into the row after the insert. AddContactVehicle
            // then reads it from there.
            ppCommandInsert["@DispatchingCode"].SourceColumn = "DispatchingCode";
            // From here on each parameter is an input bound by SourceColumn. When a data adapter
            // runs the command, each row supplies its own value from the column of the same name.
            // A table lacking one of these columns cannot be written with this command.
            ppCommandInsert.Add(new SqlParameter("@RegisterDate", DbType.DateTime));
            ppCommandInsert["@RegisterDate"].SourceColumn = "RegisterDate";
            ppCommandInsert.Add(new SqlParameter("@OperationType", DbType.AnsiString));
            ppCommandInsert["@OperationType"].SourceColumn = "OperationType";
            ppCommandInsert.Add(new SqlParameter("@BussinType", DbType.AnsiString));
            ppCommandInsert["@BussinType"].SourceColumn = "BussinType";
            ppCommandInsert.Add(new SqlParameter("@TransferPlaceID", DbType.Decimal));
            ppCommandInsert["@TransferPlaceID"].SourceColumn = "TransferPlaceID";
            ppCommandInsert.Add(new SqlParameter("@TransferPlaceName", DbType.AnsiString));
            ppCommandInsert["@TransferPlaceName"].SourceColumn = "TransferPlaceName";
            ppCommandInsert.Add(new SqlParameter("@Grade", DbType.Decimal));
            ppCommandInsert["@Grade"].SourceColumn = "Grade";
            ppCommandInsert.Add(new SqlParameter("@TrafficCompanyCode", DbType.AnsiString));
            ppCommandInsert["@TrafficCompanyCode"].SourceColumn = "TrafficCompanyCode";
            ppCommandInsert.Add(new SqlParameter("@TrafficCompanyName", DbType.AnsiString));
            ppCommandInsert["@TrafficCompanyName"].SourceColumn = "TrafficCompanyName";
            ppCommandInsert.Add(new SqlParameter("@KindName", DbType.AnsiString));
            ppCommandInsert["@KindName"].SourceColumn = "KindName";
            ppCommandInsert.Add(new SqlParameter("@VehicleModel", DbType.AnsiString));
            ppCommandInsert["@VehicleModel"].SourceColumn = "VehicleModel";
            ppCommandInsert.Add(new SqlParameter("@StartPlaceID", DbType.Decimal));
            ppCommandInsert["@StartPlaceID"].SourceColumn = "StartPlaceID";
            ppCommandInsert.Add(new SqlParameter("@StartPlaceName", DbType.AnsiString));
            ppCommandInsert["@StartPlaceName"].SourceColumn = "StartPlaceName";
            ppCommandInsert.Add(new SqlParameter("@EndPlaceID", DbType.Decimal));
            ppCommandInsert["@EndPlaceID"].SourceColumn = "EndPlaceID";
            ppCommandInsert.Add(new SqlParameter("@EndPlaceName", DbType.AnsiString));
            ppCommandInsert["@EndPlaceName"].SourceColumn = "EndPlaceName";
            ppCommandInsert.Add(new SqlParameter("@PickupAddress", DbType.AnsiString));
            ppCommandInsert["@PickupAddress"].SourceColumn = "PickupAddress";
            ppCommandInsert.Add(new SqlParameter("@TakeAddress", DbType.AnsiString));
            ppCommandInsert["@TakeAddress"].SourceColumn = "TakeAddress";
            ppCommandInsert.Add(new SqlParameter("@ComputeVehicleDate", DbType.DateTime));
            ppCommandInsert["@ComputeVehicleDate"].SourceColumn = "ComputeVehicleDate";
            ppCommandInsert.Add(new SqlParameter("@ComputeFinishDate", DbType.DateTime));
            ppCommandInsert["@ComputeFinishDate"].SourceColumn = "ComputeFinishDate";
            // The Is… flag parameters from here on are bound the same way as the text parameters.
            // Whatever value the row holds in each column is passed through unchanged.
            ppCommandInsert.Add(new SqlParameter("@IsGoFreeway", DbType.StringFixedLength));
            ppCommandInsert["@IsGoFreeway"].SourceColumn = "IsGoFreeway";
            ppCommandInsert.Add(new SqlParameter("@IsAuditing", DbType.StringFixedLength));
            ppCommandInsert["@IsAuditing"].SourceColumn = "IsAuditing";
            ppCommandInsert.Add(new SqlParameter("@IsAttempering", DbType.StringFixedLength));
            ppCommandInsert["@IsAttempering"].SourceColumn = "IsAttempering";
            ppCommandInsert.Add(new SqlParameter("@NeedTranship", DbType.StringFixedLength));
            ppCommandInsert["@NeedTranship"].SourceColumn = "NeedTranship";
            ppCommandInsert.Add(new SqlParameter("@IsTranship", DbType.StringFixedLength));
            ppCommandInsert["@IsTranship"].SourceColumn = "IsTranship";
            ppCommandInsert.Add(new SqlParameter("@IsDummy", DbType.StringFixedLength));
            ppCommandInsert["@IsDummy"].SourceColumn = "IsDummy";
            ppCommandInsert.Add(new SqlParameter("@Remark", DbType.AnsiString));
            ppCommandInsert["@Remark"].SourceColumn = "Remark";
            ppCommandInsert.Add(new SqlParameter("@Auditor", DbType.AnsiString));
            ppCommandInsert["@Auditor"].SourceColumn = "Auditor";
            ppCommandInsert.Add(new SqlParameter("@AuditingDate", DbType.DateTime));
            ppCommandInsert["@AuditingDate"].SourceColumn = "AuditingDate";
            ppCommandInsert.Add(new SqlParameter("@IsCancellation", DbType.StringFixedLength));
            ppCommandInsert["@IsCancellation"].SourceColumn = "IsCancellation";
            ppCommandInsert.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            ppCommandInsert["@Recorder"].SourceColumn = "Recorder";
            ppCommandInsert.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            ppCommandInsert["@RecordDate"].SourceColumn = "RecordDate";
            ppCommandInsert.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            ppCommandInsert["@Modifier"].SourceColumn = "Modifier";
            ppCommandInsert.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            ppCommandInsert["@ModifyDate"].SourceColumn = "ModifyDate";
            ppCommandInsert.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            ppCommandInsert["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            ppCommandInsert.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            ppCommandInsert["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            ppCommandInsert.Add(new SqlParameter("@ApplyMan", DbType.AnsiString));
            ppCommandInsert["@ApplyMan"].SourceColumn = "ApplyMan";
            ppCommandInsert.Add(new SqlParameter("@ApplyUnit", DbType.AnsiString));
            ppCommandInsert["@ApplyUnit"].SourceColumn = "ApplyUnit";
            ppCommandInsert.Add(new SqlParameter("@PickupCompany", DbType.AnsiString));
            ppCommandInsert["@PickupCompany"].SourceColumn = "PickupCompany";
            ppCommandInsert.Add(new SqlParameter("@PickupLinkInfo", DbType.AnsiString));
            ppCommandInsert["@PickupLinkInfo"].SourceColumn = "PickupLinkInfo";
            ppCommandInsert.Add(new SqlParameter("@SpecialRequest", DbType.AnsiString));
            ppCommandInsert["@SpecialRequest"].SourceColumn = "SpecialRequest";
            ppCommandInsert.Add(new SqlParameter("@TakeCompany", DbType.AnsiString));
            ppCommandInsert["@TakeCompany"].SourceColumn = "TakeCompany";
            ppCommandInsert.Add(new SqlParameter("@TakeLinkInfo", DbType.AnsiString));
            ppCommandInsert["@TakeLinkInfo"].SourceColumn = "TakeLinkInfo";
            ppCommandInsert.Add(new SqlParameter("@TranshipType", DbType.AnsiString));
            ppCommandInsert["@TranshipType"].SourceColumn = "TranshipType";
            ppCommandInsert.Add(new SqlParameter("@IsDelayed", DbType.AnsiString));
            ppCommandInsert["@IsDelayed"].SourceColumn = "IsDelayed";
            ppCommandInsert.Add(new SqlParameter("@DelayedRemark", DbType.AnsiString));
            ppCommandInsert["@DelayedRemark"].SourceColumn = "DelayedRemark";
            ppCommandInsert.Add(new SqlParameter("@CutArkDate", DbType.DateTime));
            ppCommandInsert["@CutArkDate"].SourceColumn = "CutArkDate";
            ppCommandInsert.Add(new SqlParameter("@ContainerNumber", DbType.AnsiString));
            ppCommandInsert["@ContainerNumber"].SourceColumn = "ContainerNumber";
            // AdvanceEarlyWarningDays and TransportPlaceCount are the only Int32 parameters in the
            // set. Their columns should hold whole numbers.
            ppCommandInsert.Add(new SqlParameter("@AdvanceEarlyWarningDays", DbType.Int32));
            ppCommandInsert["@AdvanceEarlyWarningDays"].SourceColumn = "AdvanceEarlyWarningDays";
            ppCommandInsert.Add(new SqlParameter("@TranshipWarehouseCode", DbType.AnsiString));
            ppCommandInsert["@TranshipWarehouseCode"].SourceColumn = "TranshipWarehouseCode";
            ppCommandInsert.Add(new SqlParameter("@TransportPlace", DbType.AnsiString));
            ppCommandInsert["@TransportPlace"].SourceColumn = "TransportPlace";
            ppCommandInsert.Add(new SqlParameter("@TransportPlaceCount", DbType.Int32));
            ppCommandInsert["@TransportPlaceCount"].SourceColumn = "TransportPlaceCount";
            // Present only in the insert set. The update command does not send IsCityDisp, so
            // changing that column on an existing row and updating leaves the stored value as the
            // update procedure decides.
            ppCommandInsert.Add(new SqlParameter("@IsCityDisp", DbType.AnsiString));
            ppCommandInsert["@IsCityDisp"].SourceColumn = "IsCityDisp";
            ppCommandInsert.Add(new SqlParameter("@dingCheFangShi", DbType.AnsiString));
            ppCommandInsert["@dingCheFangShi"].SourceColumn = "dingCheFangShi";
            // The Sum… group below is bound column by column like the rest. Nothing here computes
            // the totals, so the table must already carry them when the update runs.
            ppCommandInsert.Add(new SqlParameter("@SumExpensesWeight", DbType.Decimal));
            ppCommandInsert["@SumExpensesWeight"].SourceColumn = "SumExpensesWeight";
            ppCommandInsert.Add(new SqlParameter("@SumPlate", DbType.Decimal));
            ppCommandInsert["@SumPlate"].SourceColumn = "SumPlate";
            ppCommandInsert.Add(new SqlParameter("@SumCarton", DbType.Decimal));
            ppCommandInsert["@SumCarton"].SourceColumn = "SumCarton";
            ppCommandInsert.Add(new SqlParameter("@SumGrossWeight", DbType.Decimal));
            ppCommandInsert["@SumGrossWeight"].SourceColumn = "SumGrossWeight";
            ppCommandInsert.Add(new SqlParameter("@SumPiece", DbType.Decimal));
            ppCommandInsert["@SumPiece"].SourceColumn = "SumPiece";
            ppCommandInsert.Add(new SqlParameter("@SumVolume", DbType.Decimal));
            ppCommandInsert["@SumVolume"].SourceColumn = "SumVolume";
            ppCommandInsert.Add(new SqlParameter("@SumGoodsValue", DbType.Decimal));
            ppCommandInsert["@SumGoodsValue"].SourceColumn = "SumGoodsValue";
            ppCommandInsert.Add(new SqlParameter("@SumNetWeight", DbType.Decimal));
            ppCommandInsert["@SumNetWeight"].SourceColumn = "SumNetWeight";
            ppCommandInsert.Add(new SqlParameter("@SumVolumeOfTimber", DbType.Decimal));
            ppCommandInsert["@SumVolumeOfTimber"].SourceColumn = "SumVolumeOfTimber";
            ppCommandInsert.Add(new SqlParameter("@FreeMark", DbType.AnsiString));
            ppCommandInsert["@FreeMark"].SourceColumn = "FreeMark";
            // Last parameter of the insert set. Any parameter added to the insert procedure needs
            // a matching Add and SourceColumn line here, plus a column of that name in the table.
            ppCommandInsert.Add(new SqlParameter("@IsBookType", DbType.StringFixedLength));
            ppCommandInsert["@IsBookType"].SourceColumn = "IsBookType";
        }

        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection ppCommandUpdate = commandUpdate.Parameters;
            // An input here, unlike in the insert set, and given no explicit size. The row's
            // existing code is sent so the procedure can find the record to change.
            ppCommandUpdate.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            ppCommandUpdate["@DispatchingCode"].SourceColumn = "DispatchingCode";
            ppCommandUpdate.Add(new SqlParameter("@RegisterDate", DbType.DateTime));
            ppCommandUpdate["@RegisterDate"].SourceColumn = "RegisterDate";
            ppCommandUpdate.Add(new SqlParameter("@OperationType", DbType.AnsiString));
            ppCommandUpdate["@OperationType"].SourceColumn = "OperationType";
            ppCommandUpdate.Add(new SqlParameter("@BussinType", DbType.AnsiString));
            ppCommandUpdate["@BussinType"].SourceColumn = "BussinType";
            ppCommandUpdate.Add(new SqlParameter("@TransferPlaceID", DbType.Decimal));
            ppCommandUpdate["@TransferPlaceID"].SourceColumn = "TransferPlaceID";
            ppCommandUpdate.Add(new SqlParameter("@TransferPlaceName", DbType.AnsiString));
            ppCommandUpdate["@TransferPlaceName"].SourceColumn = "TransferPlaceName";
            ppCommandUpdate.Add(new SqlParameter("@Grade", DbType.Decimal));
            ppCommandUpdate["@Grade"].SourceColumn = "Grade";
            ppCommandUpdate.Add(new SqlParameter("@TrafficCompanyCode", DbType.AnsiString));
            ppCommandUpdate["@TrafficCompanyCode"].SourceColumn = "TrafficCompanyCode";
            ppCommandUpdate.Add(new SqlParameter("@TrafficCompanyName", DbType.AnsiString));
            ppCommandUpdate["@TrafficCompanyName"].SourceColumn = "TrafficCompanyName";
            ppCommandUpdate.Add(new SqlParameter("@KindName", DbType.AnsiString));
            ppCommandUpdate["@KindName"].SourceColumn = "KindName";
            ppCommandUpdate.Add(new SqlParameter("@VehicleModel", DbType.AnsiString));
            ppCommandUpdate["@VehicleModel"].SourceColumn = "VehicleModel";
            ppCommandUpdate.Add(new SqlParameter("@StartPlaceID", DbType.Decimal));
            ppCommandUpdate["@StartPlaceID"].SourceColumn = "StartPlaceID";
            ppCommandUpdate.Add(new SqlParameter("@StartPlaceName", DbType.AnsiString));
            ppCommandUpdate["@StartPlaceName"].SourceColumn = "StartPlaceName";
            ppCommandUpdate.Add(new SqlParameter("@EndPlaceID", DbType.Decimal));
            ppCommandUpdate["@EndPlaceID"].SourceColumn = "EndPlaceID";
            ppCommandUpdate.Add(new SqlParameter("@EndPlaceName", DbType.AnsiString));
            ppCommandUpdate["@EndPlaceName"].SourceColumn = "EndPlaceName";
            ppCommandUpdate.Add(new SqlParameter("@PickupAddress", DbType.AnsiString));
            ppCommandUpdate["@PickupAddress"].SourceColumn = "PickupAddress";
            ppCommandUpdate.Add(new SqlParameter("@TakeAddress", DbType.AnsiString));
            ppCommandUpdate["@TakeAddress"].SourceColumn = "TakeAddress";
            ppCommandUpdate.Add(new SqlParameter("@ComputeVehicleDate", DbType.DateTime));
            ppCommandUpdate["@ComputeVehicleDate"].SourceColumn = "ComputeVehicleDate";
            ppCommandUpdate.Add(new SqlParameter("@ComputeFinishDate", DbType.DateTime));
            ppCommandUpdate["@ComputeFinishDate"].SourceColumn = "ComputeFinishDate";
            ppCommandUpdate.Add(new SqlParameter("@IsGoFreeway", DbType.StringFixedLength));
            ppCommandUpdate["@IsGoFreeway"].SourceColumn = "IsGoFreeway";
            ppCommandUpdate.Add(new SqlParameter("@IsAuditing", DbType.StringFixedLength));
            ppCommandUpdate["@IsAuditing"].SourceColumn = "IsAuditing";
            ppCommandUpdate.Add(new SqlParameter("@IsAttempering", DbType.StringFixedLength));
            ppCommandUpdate["@IsAttempering"].SourceColumn = "IsAttempering";
            // Only the update set sends TranshipID. The table must have a TranshipID column
            // whenever modified rows are written, even though new rows do not use it.
            ppCommandUpdate.Add(new SqlParameter("@TranshipID", DbType.AnsiString));
            ppCommandUpdate["@TranshipID"].SourceColumn = "TranshipID";
            ppCommandUpdate.Add(new SqlParameter("@NeedTranship", DbType.StringFixedLength));
            ppCommandUpdate["@NeedTranship"].SourceColumn = "NeedTranship";
            ppCommandUpdate.Add(new SqlParameter("@IsTranship", DbType.StringFixedLength));
            ppCommandUpdate["@IsTranship"].SourceColumn = "IsTranship";
            ppCommandUpdate.Add(new SqlParameter("@IsDummy", DbType.StringFixedLength));
            ppCommandUpdate["@IsDummy"].SourceColumn = "IsDummy";
            ppCommandUpdate.Add(new SqlParameter("@Remark", DbType.AnsiString));
            ppCommandUpdate["@Remark"].SourceColumn = "Remark";
            ppCommandUpdate.Add(new SqlParameter("@Auditor", DbType.AnsiString));
            ppCommandUpdate["@Auditor"].SourceColumn = "Auditor";
            ppCommandUpdate.Add(new SqlParameter("@AuditingDate", DbType.DateTime));
            ppCommandUpdate["@AuditingDate"].SourceColumn = "AuditingDate";
            ppCommandUpdate.Add(new SqlParameter("@IsCancellation", DbType.StringFixedLength));
            ppCommandUpdate["@IsCancellation"].SourceColumn = "IsCancellation";
            ppCommandUpdate.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            ppCommandUpdate["@Recorder"].SourceColumn = "Recorder";
            ppCommandUpdate.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            ppCommandUpdate["@RecordDate"].SourceColumn = "RecordDate";
            ppCommandUpdate.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            ppCommandUpdate["@Modifier"].SourceColumn = "Modifier";
            ppCommandUpdate.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            ppCommandUpdate["@ModifyDate"].SourceColumn = "ModifyDate";
            ppCommandUpdate.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            ppCommandUpdate["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            ppCommandUpdate.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            ppCommandUpdate["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            ppCommandUpdate.Add(new SqlParameter("@ApplyMan", DbType.AnsiString));
            ppCommandUpdate["@ApplyMan"].SourceColumn = "ApplyMan";
            ppCommandUpdate.Add(new SqlParameter("@ApplyUnit", DbType.AnsiString));
            ppCommandUpdate["@ApplyUnit"].SourceColumn = "ApplyUnit";
            ppCommandUpdate.Add(new SqlParameter("@PickupCompany", DbType.AnsiString));
            ppCommandUpdate["@PickupCompany"].SourceColumn = "PickupCompany";
            ppCommandUpdate.Add(new SqlParameter("@PickupLinkInfo", DbType.AnsiString));
            ppCommandUpdate["@PickupLinkInfo"].SourceColumn = "PickupLinkInfo";
            ppCommandUpdate.Add(new SqlParameter("@SpecialRequest", DbType.AnsiString));
            ppCommandUpdate["@SpecialRequest"].SourceColumn = "SpecialRequest";
            ppCommandUpdate.Add(new SqlParameter("@TakeCompany", DbType.AnsiString));
            ppCommandUpdate["@TakeCompany"].SourceColumn = "TakeCompany";
            ppCommandUpdate.Add(new SqlParameter("@TakeLinkInfo", DbType.AnsiString));
            ppCommandUpdate["@TakeLinkInfo"].SourceColumn = "TakeLinkInfo";
            ppCommandUpdate.Add(new SqlParameter("@TranshipType", DbType.AnsiString));
            ppCommandUpdate["@TranshipType"].SourceColumn = "TranshipType";
            ppCommandUpdate.Add(new SqlParameter("@IsDelayed", DbType.AnsiString));
            ppCommandUpdate["@IsDelayed"].SourceColumn = "IsDelayed";
            ppCommandUpdate.Add(new SqlParameter("@DelayedRemark", DbType.AnsiString));
            ppCommandUpdate["@DelayedRemark"].SourceColumn = "DelayedRemark";
            ppCommandUpdate.Add(new SqlParameter("@CutArkDate", DbType.DateTime));
            ppCommandUpdate["@CutArkDate"].SourceColumn = "CutArkDate";
            ppCommandUpdate.Add(new SqlParameter("@ContainerNumber", DbType.AnsiString));
            ppCommandUpdate["@ContainerNumber"].SourceColumn = "ContainerNumber";
            ppCommandUpdate.Add(new SqlParameter("@AdvanceEarlyWarningDays", DbType.Int32));
            ppCommandUpdate["@AdvanceEarlyWarningDays"].SourceColumn = "AdvanceEarlyWarningDays";
            ppCommandUpdate.Add(new SqlParameter("@TranshipWarehouseCode", DbType.AnsiString));
            ppCommandUpdate["@TranshipWarehouseCode"].SourceColumn = "TranshipWarehouseCode";
            ppCommandUpdate.Add(new SqlParameter("@TransportPlace", DbType.AnsiString));
            ppCommandUpdate["@TransportPlace"].SourceColumn = "TransportPlace";
            ppCommandUpdate.Add(new SqlParameter("@TransportPlaceCount", DbType.Int32));
            ppCommandUpdate["@TransportPlaceCount"].SourceColumn = "TransportPlaceCount";
            // IsCityDisp is skipped at this point in the update list, so this parameter directly
            // follows TransportPlaceCount here.
            ppCommandUpdate.Add(new SqlParameter("@dingCheFangShi", DbType.AnsiString));
            ppCommandUpdate["@dingCheFangShi"].SourceColumn = "dingCheFangShi";
            ppCommandUpdate.Add(new SqlParameter("@SumExpensesWeight", DbType.Decimal));
            ppCommandUpdate["@SumExpensesWeight"].SourceColumn = "SumExpensesWeight";
            ppCommandUpdate.Add(new SqlParameter("@SumPlate", DbType.Decimal));
            ppCommandUpdate["@SumPlate"].SourceColumn = "SumPlate";
            ppCommandUpdate.Add(new SqlParameter("@SumCarton", DbType.Decimal));
            ppCommandUpdate["@SumCarton"].SourceColumn = "SumCarton";
            ppCommandUpdate.Add(new SqlParameter("@SumGrossWeight", DbType.Decimal));
            ppCommandUpdate["@SumGrossWeight"].SourceColumn = "SumGrossWeight";
            ppCommandUpdate.Add(new SqlParameter("@SumPiece", DbType.Decimal));
            ppCommandUpdate["@SumPiece"].SourceColumn = "SumPiece";
            ppCommandUpdate.Add(new SqlParameter("@SumVolume", DbType.Decimal));
            ppCommandUpdate["@SumVolume"].SourceColumn = "SumVolume";
            ppCommandUpdate.Add(new SqlParameter("@SumGoodsValue", DbType.Decimal));
            ppCommandUpdate["@SumGoodsValue"].SourceColumn = "SumGoodsValue";
            ppCommandUpdate.Add(new SqlParameter("@SumNetWeight", DbType.Decimal));
            ppCommandUpdate["@SumNetWeight"].SourceColumn = "SumNetWeight";
            ppCommandUpdate.Add(new SqlParameter("@SumVolumeOfTimber", DbType.Decimal));
            ppCommandUpdate["@SumVolumeOfTimber"].SourceColumn = "SumVolumeOfTimber";
            ppCommandUpdate.Add(new SqlParameter("@FreeMark", DbType.AnsiString));
            ppCommandUpdate["@FreeMark"].SourceColumn = "FreeMark";
            // Last parameter of the update set. Both this list and the insert list must be edited
            // when a column is added to or removed from the procedures they call.
            ppCommandUpdate.Add(new SqlParameter("@IsBookType", DbType.StringFixedLength));
            ppCommandUpdate["@IsBookType"].SourceColumn = "IsBookType";
        }

        /// <summary>
        /// Adds a single parameter for the delete command. The delete procedure receives only the
        /// dispatching code, so the rows to be deleted must still carry their code in the
        /// DispatchingCode column.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection ppCommandDelete = commandDelete.Parameters;
            // Declared without a size, like the update's code parameter. Its value comes from the
            // row's DispatchingCode column through SourceColumn.
            ppCommandDelete.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            ppCommandDelete["@DispatchingCode"].SourceColumn = "DispatchingCode";
        }
        #endregion

    }
}
