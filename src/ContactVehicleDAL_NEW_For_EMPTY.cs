/*
 * Maps the vehicle contact header table to stored procedures and binds each DataTable column to a
 * procedure parameter. AddContactVehicle and UpdateContactVehicle pass the table and three
 * commands (insert, update, delete) to DBUtility.SQLHelper.DBAdapterUpdate, which reports success
 * as a bool. AddCommandParam picks the parameter builder for a command from its SqlCommandOptEnum
 * value. Each builder sets SourceColumn to the parameter name without the @, so every parameter
 * takes its value from the column of the same name in the row being saved. The insert builder
 * makes @DispatchingCode an output, and AddContactVehicle reads that column from row 0 after a
 * successful save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Services.DAL
{
    /// <summary>
    /// Overrides AddCommandParam from CommonClass, so which parameters a command gets is decided
    /// here by operation kind.
    /// </summary>
    public class ContactVehicleDAL_NEW_For_EMPTY : CommonClass
    {
        /// <summary>
        /// Insert, Update and Delete each have their own builder because their parameter lists
        /// differ. Any other SqlCommandOptEnum value matches no case, so the command gets no
        /// parameters from this method.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    this.AddParameter_Insert(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Update:
                    this.AddParameter_Update(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Delete:
                    this.AddParameter_Delete(objSqlCommand);
                    break;
            }
        }

        #region 基本接口
        /// <summary>
        /// Each instance holds its own SQLHelper, used by both public methods.
        /// </summary>
        private DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
        /// <summary>
        /// 增加联系单
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string AddContactVehicle(DataTable dt)
        {
            string result = "";
            // Insert and update use the _For_EMPTY procedures, while delete uses
            // P_trafficRegisterVehicleInfo_Delete_ZENTADEX, the same one UpdateContactVehicle
            // passes. All three commands go in one DBAdapterUpdate call, and its bool decides
            // whether a code is returned.
            if (DALL.DBAdapterUpdate(dt,
                InitSqlSPCommand("P_trafficRegisterVehicleInfo_ADD_ZENTADEX_For_EMPTY", DBUtility.SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_trafficRegisterVehicleInfo_Update_ZENTADEX_For_EMPTY", DBUtility.SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_trafficRegisterVehicleInfo_Delete_ZENTADEX", DBUtility.SqlCommandOptEnum.Delete)))
            {
                // Row 0 is read after the save, so the table needs at least one row when
                // DBAdapterUpdate returns true. The value is whatever row 0 holds at that point.
                // For an inserted row, that column is the one bound to the insert's
                // @DispatchingCode output. If the save reports false, the empty string set above
                // is returned.
                result = dt.Rows[0]["DispatchingCode"].ToString();
            }
            return result;
        }
        /// <summary>
        /// 修改联系单
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateContactVehicle(DataTable dt)
        {
            // Passes the procedures without the _For_EMPTY suffix for insert and update, so rows
            // saved here go through different procedures than AddContactVehicle. It returns
            // DBAdapterUpdate's bool unchanged and does not read any code back.
            return DALL.DBAdapterUpdate(dt,
                InitSqlSPCommand("P_trafficRegisterVehicleInfo_ADD_ZENTADEX", DBUtility.SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_trafficRegisterVehicleInfo_Update_ZENTADEX", DBUtility.SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_trafficRegisterVehicleInfo_Delete_ZENTADEX", DBUtility.SqlCommandOptEnum.Delete));
        }
        #endregion

        #region 数据库表对应参数
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection sqlParameters = commandInsert.Parameters;
            // An output string parameter needs a size so the provider can hold what the procedure
            // returns, and this one allows up to 20 characters. A longer returned code would not
            // fit this parameter.
            sqlParameters.Add(new SqlParameter("@DispatchingCode", SqlDbType.VarChar, 20));
            // As an output, this parameter does not send the row's DispatchingCode to the
            // procedure. The procedure supplies the value, and SourceColumn names the column it is
            // mapped to.
            sqlParameters["@DispatchingCode"].Direction = ParameterDirection.Output;
            sqlParameters["@DispatchingCode"].SourceColumn = "DispatchingCode";
            sqlParameters.Add(new SqlParameter("@RegisterDate", DbType.DateTime));
            sqlParameters["@RegisterDate"].SourceColumn = "RegisterDate";
            sqlParameters.Add(new SqlParameter("@OperationType", DbType.AnsiString));
            sqlParameters["@OperationType"].SourceColumn = "OperationType";
            sqlParameters.Add(new SqlParameter("@BussinType", DbType.AnsiString));
            sqlParameters["@BussinType"].SourceColumn = "BussinType";
            // Place and grade values are sent as DbType.Decimal, while their names are AnsiString,
            // which maps to non-Unicode varchar. A DBNull in any bound column is sent as SQL NULL.
            sqlParameters.Add(new SqlParameter("@TransferPlaceID", DbType.Decimal));
            sqlParameters["@TransferPlaceID"].SourceColumn = "TransferPlaceID";
            sqlParameters.Add(new SqlParameter("@TransferPlaceName", DbType.AnsiString));
            sqlParameters["@TransferPlaceName"].SourceColumn = "TransferPlaceName";
            sqlParameters.Add(new SqlParameter("@Grade", DbType.Decimal));
            sqlParameters["@Grade"].SourceColumn = "Grade";
            sqlParameters.Add(new SqlParameter("@TrafficCompanyCode", DbType.AnsiString));
            sqlParameters["@TrafficCompanyCode"].SourceColumn = "TrafficCompanyCode";
            sqlParameters.Add(new SqlParameter("@TrafficCompanyName", DbType.AnsiString));
            sqlParameters["@TrafficCompanyName"].SourceColumn = "TrafficCompanyName";
            sqlParameters.Add(new SqlParameter("@KindName", DbType.AnsiString));
            sqlParameters["@KindName"].SourceColumn = "KindName";
            sqlParameters.Add(new SqlParameter("@VehicleModel", DbType.AnsiString));
            sqlParameters["@VehicleModel"].SourceColumn = "VehicleModel";
            sqlParameters.Add(new SqlParameter("@StartPlaceID", DbType.Decimal));
            sqlParameters["@StartPlaceID"].SourceColumn = "StartPlaceID";
            sqlParameters.Add(new SqlParameter("@StartPlaceName", DbType.AnsiString));
            sqlParameters["@StartPlaceName"].SourceColumn = "StartPlaceName";
            sqlParameters.Add(new SqlParameter("@EndPlaceID", DbType.Decimal));
            sqlParameters["@EndPlaceID"].SourceColumn = "EndPlaceID";
            sqlParameters.Add(new SqlParameter("@EndPlaceName", DbType.AnsiString));
            sqlParameters["@EndPlaceName"].SourceColumn = "EndPlaceName";
            sqlParameters.Add(new SqlParameter("@PickupAddress", DbType.AnsiString));
            sqlParameters["@PickupAddress"].SourceColumn = "PickupAddress";
            sqlParameters.Add(new SqlParameter("@TakeAddress", DbType.AnsiString));
            sqlParameters["@TakeAddress"].SourceColumn = "TakeAddress";
            // The two computed dates, like every date column here, go as DbType.DateTime.
            sqlParameters.Add(new SqlParameter("@ComputeVehicleDate", DbType.DateTime));
            sqlParameters["@ComputeVehicleDate"].SourceColumn = "ComputeVehicleDate";
            sqlParameters.Add(new SqlParameter("@ComputeFinishDate", DbType.DateTime));
            sqlParameters["@ComputeFinishDate"].SourceColumn = "ComputeFinishDate";
            // Flag columns such as IsGoFreeway use DbType.StringFixedLength, which maps to
            // fixed-length nchar. The BLL compares IsTranship and IsCityDisp with "Y", so flag
            // values are single letters.
            sqlParameters.Add(new SqlParameter("@IsGoFreeway", DbType.StringFixedLength));
            sqlParameters["@IsGoFreeway"].SourceColumn = "IsGoFreeway";
            sqlParameters.Add(new SqlParameter("@IsAuditing", DbType.StringFixedLength));
            sqlParameters["@IsAuditing"].SourceColumn = "IsAuditing";
            sqlParameters.Add(new SqlParameter("@IsAttempering", DbType.StringFixedLength));
            sqlParameters["@IsAttempering"].SourceColumn = "IsAttempering";
            sqlParameters.Add(new SqlParameter("@NeedTranship", DbType.StringFixedLength));
            sqlParameters["@NeedTranship"].SourceColumn = "NeedTranship";
            // IsTranship is the header value that AddContactVehicle_And_Details_NEW checks for "Y"
            // before writing a father/child relation.
            sqlParameters.Add(new SqlParameter("@IsTranship", DbType.StringFixedLength));
            sqlParameters["@IsTranship"].SourceColumn = "IsTranship";
            sqlParameters.Add(new SqlParameter("@Remark", DbType.AnsiString));
            sqlParameters["@Remark"].SourceColumn = "Remark";
            sqlParameters.Add(new SqlParameter("@Auditor", DbType.AnsiString));
            sqlParameters["@Auditor"].SourceColumn = "Auditor";
            sqlParameters.Add(new SqlParameter("@AuditingDate", DbType.DateTime));
            sqlParameters["@AuditingDate"].SourceColumn = "AuditingDate";
            sqlParameters.Add(new SqlParameter("@IsCancellation", DbType.StringFixedLength));
            sqlParameters["@IsCancellation"].SourceColumn = "IsCancellation";
            // Recorder, RecordDate, Modifier and ModifyDate are not filled anywhere in this class;
            // whatever the row holds is sent as is.
            sqlParameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            sqlParameters["@Recorder"].SourceColumn = "Recorder";
            sqlParameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            sqlParameters["@RecordDate"].SourceColumn = "RecordDate";
            sqlParameters.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            sqlParameters["@Modifier"].SourceColumn = "Modifier";
            sqlParameters.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            sqlParameters["@ModifyDate"].SourceColumn = "ModifyDate";
            sqlParameters.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            sqlParameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            sqlParameters.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            sqlParameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            sqlParameters.Add(new SqlParameter("@ApplyMan", DbType.AnsiString));
            sqlParameters["@ApplyMan"].SourceColumn = "ApplyMan";
            sqlParameters.Add(new SqlParameter("@ApplyUnit", DbType.AnsiString));
            sqlParameters["@ApplyUnit"].SourceColumn = "ApplyUnit";
            sqlParameters.Add(new SqlParameter("@PickupCompany", DbType.AnsiString));
            sqlParameters["@PickupCompany"].SourceColumn = "PickupCompany";
            sqlParameters.Add(new SqlParameter("@PickupLinkInfo", DbType.AnsiString));
            sqlParameters["@PickupLinkInfo"].SourceColumn = "PickupLinkInfo";
            sqlParameters.Add(new SqlParameter("@SpecialRequest", DbType.AnsiString));
            sqlParameters["@SpecialRequest"].SourceColumn = "SpecialRequest";
            sqlParameters.Add(new SqlParameter("@TakeCompany", DbType.AnsiString));
            sqlParameters["@TakeCompany"].SourceColumn = "TakeCompany";
            sqlParameters.Add(new SqlParameter("@TakeLinkInfo", DbType.AnsiString));
            sqlParameters["@TakeLinkInfo"].SourceColumn = "TakeLinkInfo";
            sqlParameters.Add(new SqlParameter("@TranshipType", DbType.AnsiString));
            sqlParameters["@TranshipType"].SourceColumn = "TranshipType";
            sqlParameters.Add(new SqlParameter("@IsDelayed", DbType.AnsiString));
            sqlParameters["@IsDelayed"].SourceColumn = "IsDelayed";
            sqlParameters.Add(new SqlParameter("@DelayedRemark", DbType.AnsiString));
            sqlParameters["@DelayedRemark"].SourceColumn = "DelayedRemark";
            sqlParameters.Add(new SqlParameter("@CutArkDate", DbType.DateTime));
            sqlParameters["@CutArkDate"].SourceColumn = "CutArkDate";
            //信箱号                    
            sqlParameters.Add(new SqlParameter("@ContainerNumber", DbType.AnsiString));
            sqlParameters["@ContainerNumber"].SourceColumn = "ContainerNumber";
            //联系单提前预警天数
            sqlParameters.Add(new SqlParameter("@AdvanceEarlyWarningDays", DbType.Int32));
            sqlParameters["@AdvanceEarlyWarningDays"].SourceColumn = "AdvanceEarlyWarningDays";
            //中转仓库代码
            sqlParameters.Add(new SqlParameter("@TranshipWarehouseCode", DbType.AnsiString));
            sqlParameters["@TranshipWarehouseCode"].SourceColumn = "TranshipWarehouseCode";
            sqlParameters.Add(new SqlParameter("@TransportPlace", DbType.AnsiString));
            sqlParameters["@TransportPlace"].SourceColumn = "TransportPlace";
            sqlParameters.Add(new SqlParameter("@TransportPlaceCount", DbType.Int32));
            sqlParameters["@TransportPlaceCount"].SourceColumn = "TransportPlaceCount";
            //是否市区提车
            sqlParameters.Add(new SqlParameter("@IsCityDisp", DbType.AnsiString));
            sqlParameters["@IsCityDisp"].SourceColumn = "IsCityDisp";
            //订车方式
            sqlParameters.Add(new SqlParameter("@dingCheFangShi", DbType.AnsiString));
            sqlParameters["@dingCheFangShi"].SourceColumn = "dingCheFangShi";
            //结算客户代码
            sqlParameters.Add(new SqlParameter("@BalanceCustCode", DbType.AnsiString));
            // The settlement customer code and name pair ends the list, matching the last two
            // parameters of the update builder.
            sqlParameters["@BalanceCustCode"].SourceColumn = "BalanceCustCode";
            //结算客户名称
            sqlParameters.Add(new SqlParameter("@BalanceCustName", DbType.AnsiString));
            sqlParameters["@BalanceCustName"].SourceColumn = "BalanceCustName";
        }

        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection sqlParameters = commandUpdate.Parameters;
            sqlParameters.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            sqlParameters["@DispatchingCode"].SourceColumn = "DispatchingCode";
            sqlParameters.Add(new SqlParameter("@RegisterDate", DbType.DateTime));
            sqlParameters["@RegisterDate"].SourceColumn = "RegisterDate";
            sqlParameters.Add(new SqlParameter("@OperationType", DbType.AnsiString));
            sqlParameters["@OperationType"].SourceColumn = "OperationType";
            sqlParameters.Add(new SqlParameter("@BussinType", DbType.AnsiString));
            sqlParameters["@BussinType"].SourceColumn = "BussinType";
            sqlParameters.Add(new SqlParameter("@TransferPlaceID", DbType.Decimal));
            sqlParameters["@TransferPlaceID"].SourceColumn = "TransferPlaceID";
            sqlParameters.Add(new SqlParameter("@TransferPlaceName", DbType.AnsiString));
            sqlParameters["@TransferPlaceName"].SourceColumn = "TransferPlaceName";
            sqlParameters.Add(new SqlParameter("@Grade", DbType.Decimal));
            sqlParameters["@Grade"].SourceColumn = "Grade";
            sqlParameters.Add(new SqlParameter("@TrafficCompanyCode", DbType.AnsiString));
            sqlParameters["@TrafficCompanyCode"].SourceColumn = "TrafficCompanyCode";
            sqlParameters.Add(new SqlParameter("@TrafficCompanyName", DbType.AnsiString));
            sqlParameters["@TrafficCompanyName"].SourceColumn = "TrafficCompanyName";
            sqlParameters.Add(new SqlParameter("@KindName", DbType.AnsiString));
            sqlParameters["@KindName"].SourceColumn = "KindName";
            sqlParameters.Add(new SqlParameter("@VehicleModel", DbType.AnsiString));
            sqlParameters["@VehicleModel"].SourceColumn = "VehicleModel";
            sqlParameters.Add(new SqlParameter("@StartPlaceID", DbType.Decimal));
            sqlParameters["@StartPlaceID"].SourceColumn = "StartPlaceID";
            sqlParameters.Add(new SqlParameter("@StartPlaceName", DbType.AnsiString));
            sqlParameters["@StartPlaceName"].SourceColumn = "StartPlaceName";
            sqlParameters.Add(new SqlParameter("@EndPlaceID", DbType.Decimal));
            sqlParameters["@EndPlaceID"].SourceColumn = "EndPlaceID";
            sqlParameters.Add(new SqlParameter("@EndPlaceName", DbType.AnsiString));
            sqlParameters["@EndPlaceName"].SourceColumn = "EndPlaceName";
            sqlParameters.Add(new SqlParameter("@PickupAddress", DbType.AnsiString));
            sqlParameters["@PickupAddress"].SourceColumn = "PickupAddress";
            sqlParameters.Add(new SqlParameter("@TakeAddress", DbType.AnsiString));
            sqlParameters["@TakeAddress"].SourceColumn = "TakeAddress";
            sqlParameters.Add(new SqlParameter("@ComputeVehicleDate", DbType.DateTime));
            sqlParameters["@ComputeVehicleDate"].SourceColumn = "ComputeVehicleDate";
            sqlParameters.Add(new SqlParameter("@ComputeFinishDate", DbType.DateTime));
            sqlParameters["@ComputeFinishDate"].SourceColumn = "ComputeFinishDate";
            sqlParameters.Add(new SqlParameter("@IsGoFreeway", DbType.StringFixedLength));
            sqlParameters["@IsGoFreeway"].SourceColumn = "IsGoFreeway";
            sqlParameters.Add(new SqlParameter("@IsAuditing", DbType.StringFixedLength));
            sqlParameters["@IsAuditing"].SourceColumn = "IsAuditing";
            sqlParameters.Add(new SqlParameter("@IsAttempering", DbType.StringFixedLength));
            sqlParameters["@IsAttempering"].SourceColumn = "IsAttempering";
            // @TranshipID appears only in this builder; the insert command never sends it.
            sqlParameters.Add(new SqlParameter("@TranshipID", DbType.AnsiString));
            sqlParameters["@TranshipID"].SourceColumn = "TranshipID";
            sqlParameters.Add(new SqlParameter("@NeedTranship", DbType.StringFixedLength));
            sqlParameters["@NeedTranship"].SourceColumn = "NeedTranship";
            sqlParameters.Add(new SqlParameter("@IsTranship", DbType.StringFixedLength));
            sqlParameters["@IsTranship"].SourceColumn = "IsTranship";
            sqlParameters.Add(new SqlParameter("@Remark", DbType.AnsiString));
            sqlParameters["@Remark"].SourceColumn = "Remark";
            sqlParameters.Add(new SqlParameter("@Auditor", DbType.AnsiString));
            sqlParameters["@Auditor"].SourceColumn = "Auditor";
            sqlParameters.Add(new SqlParameter("@AuditingDate", DbType.DateTime));
            sqlParameters["@AuditingDate"].SourceColumn = "AuditingDate";
            // These flags use the same fixed-length type as in the insert builder, so both
            // procedures receive them the same way.
            sqlParameters.Add(new SqlParameter("@IsCancellation", DbType.StringFixedLength));
            sqlParameters["@IsCancellation"].SourceColumn = "IsCancellation";
            sqlParameters.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            sqlParameters["@Recorder"].SourceColumn = "Recorder";
            sqlParameters.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            sqlParameters["@RecordDate"].SourceColumn = "RecordDate";
            sqlParameters.Add(new SqlParameter("@Modifier", DbType.AnsiString));
            sqlParameters["@Modifier"].SourceColumn = "Modifier";
            sqlParameters.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            sqlParameters["@ModifyDate"].SourceColumn = "ModifyDate";
            sqlParameters.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));
            sqlParameters["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";
            sqlParameters.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));
            sqlParameters["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";
            sqlParameters.Add(new SqlParameter("@ApplyMan", DbType.AnsiString));
            sqlParameters["@ApplyMan"].SourceColumn = "ApplyMan";
            sqlParameters.Add(new SqlParameter("@ApplyUnit", DbType.AnsiString));
            sqlParameters["@ApplyUnit"].SourceColumn = "ApplyUnit";
            sqlParameters.Add(new SqlParameter("@PickupCompany", DbType.AnsiString));
            sqlParameters["@PickupCompany"].SourceColumn = "PickupCompany";
            sqlParameters.Add(new SqlParameter("@PickupLinkInfo", DbType.AnsiString));
            sqlParameters["@PickupLinkInfo"].SourceColumn = "PickupLinkInfo";
            sqlParameters.Add(new SqlParameter("@SpecialRequest", DbType.AnsiString));
            sqlParameters["@SpecialRequest"].SourceColumn = "SpecialRequest";
            sqlParameters.Add(new SqlParameter("@TakeCompany", DbType.AnsiString));
            sqlParameters["@TakeCompany"].SourceColumn = "TakeCompany";
            sqlParameters.Add(new SqlParameter("@TakeLinkInfo", DbType.AnsiString));
            sqlParameters["@TakeLinkInfo"].SourceColumn = "TakeLinkInfo";
            sqlParameters.Add(new SqlParameter("@TranshipType", DbType.AnsiString));
            sqlParameters["@TranshipType"].SourceColumn = "TranshipType";
            sqlParameters.Add(new SqlParameter("@IsDelayed", DbType.AnsiString));
            sqlParameters["@IsDelayed"].SourceColumn = "IsDelayed";
            sqlParameters.Add(new SqlParameter("@DelayedRemark", DbType.AnsiString));
            sqlParameters["@DelayedRemark"].SourceColumn = "DelayedRemark";
            sqlParameters.Add(new SqlParameter("@CutArkDate", DbType.DateTime));
            sqlParameters["@CutArkDate"].SourceColumn = "CutArkDate";
            //信箱号                    
            sqlParameters.Add(new SqlParameter("@ContainerNumber", DbType.AnsiString));
            sqlParameters["@ContainerNumber"].SourceColumn = "ContainerNumber";
            //联系单提前预警天数
            sqlParameters.Add(new SqlParameter("@AdvanceEarlyWarningDays", DbType.Int32));
            sqlParameters["@AdvanceEarlyWarningDays"].SourceColumn = "AdvanceEarlyWarningDays";
            //中转仓库代码
            sqlParameters.Add(new SqlParameter("@TranshipWarehouseCode", DbType.AnsiString));
            sqlParameters["@TranshipWarehouseCode"].SourceColumn = "TranshipWarehouseCode";
            sqlParameters.Add(new SqlParameter("@TransportPlace", DbType.AnsiString));
            sqlParameters["@TransportPlace"].SourceColumn = "TransportPlace";
            // TransportPlaceCount is the last of the two Int32 parameters. In the insert builder
            // @IsCityDisp comes next, but this list goes straight to @dingCheFangShi.
            sqlParameters.Add(new SqlParameter("@TransportPlaceCount", DbType.Int32));
            sqlParameters["@TransportPlaceCount"].SourceColumn = "TransportPlaceCount";

            //订车方式
            sqlParameters.Add(new SqlParameter("@dingCheFangShi", DbType.AnsiString));
            sqlParameters["@dingCheFangShi"].SourceColumn = "dingCheFangShi";
            //结算客户代码
            sqlParameters.Add(new SqlParameter("@BalanceCustCode", DbType.AnsiString));
            sqlParameters["@BalanceCustCode"].SourceColumn = "BalanceCustCode";
            //结算客户名称
            sqlParameters.Add(new SqlParameter("@BalanceCustName", DbType.AnsiString));
            // The list ends with the same settlement customer pair as the insert builder.
            sqlParameters["@BalanceCustName"].SourceColumn = "BalanceCustName";

        }

        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection sqlParameters = commandDelete.Parameters;
            sqlParameters.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            sqlParameters["@DispatchingCode"].SourceColumn = "DispatchingCode";
        }
        #endregion

    }
}
