/*
 * Saves vehicle dispatch rows held in a DataTable through three stored procedures, one each for
 * insert, update and delete. AddContactVehicle and UpdateContactVehicle both build the three
 * commands with InitSqlSPCommand and pass them, with the table, to DALL.DBAdapterUpdate, whose
 * boolean result decides what each method returns. AddCommandParam is the override that picks a
 * parameter builder from the operation type. The AddParameter_ builders bind procedure parameters
 * to table columns by name through SourceColumn, so procedure parameter names, table column names
 * and the strings here must stay in step. The second constructor takes a flag, a transaction and a
 * connection from the caller and keeps them on inherited members.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.MODEL;

namespace Services.DAL
{
    /// <summary>
    ///  任务委托数据层接口
    /// </summary>
    public class ContactVehicleDAL : CommonClass
    {
        /// <summary>
        /// Leaves IsAutonomy, trans and conn at whatever the parameterless CommonClass constructor
        /// gives them.
        /// </summary>
        public ContactVehicleDAL()
        {

        }

        /// <summary>
        /// Takes the caller's IsAutonomy flag, transaction and connection so this object works with
        /// database state the caller already holds, not state of its own.
        /// </summary>
        public ContactVehicleDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // After these three assignments the inherited IsAutonomy, trans and conn hold exactly
            // the arguments, whatever the base constructor did with them.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// Fills a command's parameter list according to the operation it will perform. The switch
        /// has no default branch, so an operation type other than Insert, Update or Delete leaves
        /// the command with no parameters added.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);
                    break;
            }

        }

        /// <summary>
        /// 紧急委托单据生成
        /// </summary>
        /// <returns></returns>
        public string AddContactVehicle(DataTable dt)
        {
            // Stays empty when the save reports failure, so an empty string is how callers see
            // that nothing was saved.
            string tmp = "";
            // Hands over the whole table together with all three commands. Each procedure name is
            // paired with the operation type that selects its parameter set in AddCommandParam, so
            // a name and its type must be changed together or the procedure receives the wrong
            // parameters.
            if (DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_trafficRegisterVehicleInfo_ADD", DBUtility.SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_trafficRegisterVehicleInfo_Update", DBUtility.SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_trafficRegisterVehicleInfo_Delete", DBUtility.SqlCommandOptEnum.Delete)))
            {
                // Reads the code from the first row only; if the table holds several new rows, the
                // codes of the others are not returned. The table needs at least one row here, or
                // Rows[0] throws. The column can hold a new code because the insert set binds
                // @DispatchingCode to it as an Output parameter.
                tmp = dt.Rows[0]["DispatchingCode"].ToString();
            }
            // Example: a successful save whose first row ends up with code C returns C, while a
            // failed save returns an empty string whatever the rows contain.
            return tmp;
        }

        //修改申请单

        public bool UpdateContactVehicle(DataTable dt)
        {
            // Builds the same three procedure commands as AddContactVehicle and returns
            // DBAdapterUpdate's result directly. It never reads Rows[0], so it does not need a
            // first row and gives no dispatch code back.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_trafficRegisterVehicleInfo_ADD", DBUtility.SqlCommandOptEnum.Insert),
             InitSqlSPCommand("P_trafficRegisterVehicleInfo_Update", DBUtility.SqlCommandOptEnum.Update),
             InitSqlSPCommand("P_trafficRegisterVehicleInfo_Delete", DBUtility.SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// 添加插入参数
        /// </summary>
        /// <param name="commandInsert"></param>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // Every name added here must match a parameter of P_trafficRegisterVehicleInfo_ADD,
            // and every SourceColumn must match a column of the DataTable passed to
            // AddContactVehicle or UpdateContactVehicle.
            SqlParameterCollection pc = commandInsert.Parameters;
            // The only parameter in this class given an explicit SQL type and size, 20 characters,
            // which bounds the dispatch code the insert procedure can hand back.
            pc.Add(new SqlParameter("@DispatchingCode", SqlDbType.VarChar, 20));//调度单号
            // The Output direction lets the value the procedure sets come back through the
            // parameter. Without it, the DispatchingCode that AddContactVehicle reads would be
            // whatever the row held before the save.
            pc["@DispatchingCode"].Direction = ParameterDirection.Output;
            pc["@DispatchingCode"].SourceColumn = "DispatchingCode";

            // From here on, every insert parameter is an input whose value comes from the table
            // column of the same name.
            pc.Add(new SqlParameter("@RegisterDate", DbType.DateTime));	// 登记日期
            pc["@RegisterDate"].SourceColumn = "RegisterDate";

            pc.Add(new SqlParameter("@OperationType", DbType.AnsiString));	// 业务类型编码
            pc["@OperationType"].SourceColumn = "OperationType";

            pc.Add(new SqlParameter("@TransferPlaceID", DbType.Decimal));	// 车运车号
            pc["@TransferPlaceID"].SourceColumn = "TransferPlaceID";

            pc.Add(new SqlParameter("@TransferPlaceName", DbType.AnsiString));	// 车运车号
            pc["@TransferPlaceName"].SourceColumn = "TransferPlaceName";

            pc.Add(new SqlParameter("@Grade", DbType.Decimal));	// 等级
            pc["@Grade"].SourceColumn = "Grade";

            pc.Add(new SqlParameter("@TrafficCompanyCode", DbType.AnsiString));	// 运输车队编码
            pc["@TrafficCompanyCode"].SourceColumn = "TrafficCompanyCode";

            pc.Add(new SqlParameter("@TrafficCompanyName", DbType.AnsiString));	// 运输车队名称
            pc["@TrafficCompanyName"].SourceColumn = "TrafficCompanyName";

            pc.Add(new SqlParameter("@KindName", DbType.AnsiString));	// 车型
            pc["@KindName"].SourceColumn = "KindName";

            pc.Add(new SqlParameter("@VehicleModel", DbType.AnsiString));
            pc["@VehicleModel"].SourceColumn = "VehicleModel";

            // Start and end places are each sent twice, as an ID and as a name, from separate
            // columns. Changing one column does not update the other.
            pc.Add(new SqlParameter("@StartPlaceID", DbType.Decimal));	// 起运站台
            pc["@StartPlaceID"].SourceColumn = "StartPlaceID";

            pc.Add(new SqlParameter("@StartPlaceName", DbType.AnsiString));	// 起运站台
            pc["@StartPlaceName"].SourceColumn = "StartPlaceName";

            pc.Add(new SqlParameter("@EndPlaceID", DbType.Decimal));	// 到达站台
            pc["@EndPlaceID"].SourceColumn = "EndPlaceID";

            pc.Add(new SqlParameter("@EndPlaceName", DbType.AnsiString));	// 到达站台
            pc["@EndPlaceName"].SourceColumn = "EndPlaceName";

            pc.Add(new SqlParameter("@PickupAddress", DbType.AnsiString));	// 提车地址
            pc["@PickupAddress"].SourceColumn = "PickupAddress";

            pc.Add(new SqlParameter("@TakeAddress", DbType.AnsiString));	// 还车地址
            pc["@TakeAddress"].SourceColumn = "TakeAddress";

            pc.Add(new SqlParameter("@ComputeVehicleDate", DbType.DateTime));	// 上车日期
            pc["@ComputeVehicleDate"].SourceColumn = "ComputeVehicleDate";

            pc.Add(new SqlParameter("@ComputeFinishDate", DbType.DateTime));	// 完成日期
            pc["@ComputeFinishDate"].SourceColumn = "ComputeFinishDate";

            pc.Add(new SqlParameter("@IsGoFreeway", DbType.StringFixedLength));	// 陆运走高速
            pc["@IsGoFreeway"].SourceColumn = "IsGoFreeway";

            pc.Add(new SqlParameter("@IsAuditing", DbType.StringFixedLength));	// 是否审核
            pc["@IsAuditing"].SourceColumn = "IsAuditing";

            pc.Add(new SqlParameter("@IsAttempering", DbType.StringFixedLength));	// 是否调配
            pc["@IsAttempering"].SourceColumn = "IsAttempering";

            pc.Add(new SqlParameter("@NeedTranship", DbType.StringFixedLength));	// 是否有转运
            pc["@NeedTranship"].SourceColumn = "NeedTranship";

            pc.Add(new SqlParameter("@IsTranship", DbType.StringFixedLength));	// 是否转运
            pc["@IsTranship"].SourceColumn = "IsTranship";

            pc.Add(new SqlParameter("@Remark", DbType.AnsiString));	// 备注
            pc["@Remark"].SourceColumn = "Remark";

            // Audit fields are sent exactly as they stand in the row. Nothing in this class fills
            // or stamps them.
            pc.Add(new SqlParameter("@Auditor", DbType.AnsiString));	// 审核人
            pc["@Auditor"].SourceColumn = "Auditor";

            pc.Add(new SqlParameter("@AuditingDate", DbType.DateTime));	// 审核日期
            pc["@AuditingDate"].SourceColumn = "AuditingDate";

            pc.Add(new SqlParameter("@IsCancellation", DbType.StringFixedLength));
            pc["@IsCancellation"].SourceColumn = "IsCancellation";

            // Recorder, RecordDate, Modifier and ModifyDate are also taken from the row unchanged,
            // so callers must set them before saving if the procedure expects values.
            pc.Add(new SqlParameter("@Recorder", DbType.AnsiString));	// 记录人
            pc["@Recorder"].SourceColumn = "Recorder";

            pc.Add(new SqlParameter("@RecordDate", DbType.DateTime));	// 记录日期
            pc["@RecordDate"].SourceColumn = "RecordDate";

            pc.Add(new SqlParameter("@Modifier", DbType.AnsiString));	// 修改人
            pc["@Modifier"].SourceColumn = "Modifier";

            pc.Add(new SqlParameter("@ModifyDate", DbType.DateTime));	// 修改日期
            pc["@ModifyDate"].SourceColumn = "ModifyDate";

            // Two company codes travel with each row from separate columns: Operation_Company_Code
            // and Sys_Company_Code.
            pc.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));	// 业务公司代码
            pc["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";

            pc.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));	// 录入公司代码
            pc["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";

            pc.Add(new SqlParameter("@ApplyMan", DbType.AnsiString));	// 申请人
            pc["@ApplyMan"].SourceColumn = "ApplyMan";

            pc.Add(new SqlParameter("@ApplyUnit", DbType.AnsiString));	// 申请单位
            pc["@ApplyUnit"].SourceColumn = "ApplyUnit";

            pc.Add(new SqlParameter("@PickupCompany", DbType.AnsiString));	// 提车单位
            pc["@PickupCompany"].SourceColumn = "PickupCompany";

            pc.Add(new SqlParameter("@PickupLinkInfo", DbType.AnsiString));	// 提车联系信息
            pc["@PickupLinkInfo"].SourceColumn = "PickupLinkInfo";

            pc.Add(new SqlParameter("@SpecialRequest", DbType.AnsiString));	// 特殊外运要求
            pc["@SpecialRequest"].SourceColumn = "SpecialRequest";

            pc.Add(new SqlParameter("@TakeCompany", DbType.AnsiString));	// 还车单位
            pc["@TakeCompany"].SourceColumn = "TakeCompany";

            pc.Add(new SqlParameter("@TakeLinkInfo", DbType.AnsiString));	// 还车联系信息
            pc["@TakeLinkInfo"].SourceColumn = "TakeLinkInfo";

            pc.Add(new SqlParameter("@TranshipType", DbType.AnsiString));	// 运输方式
            pc["@TranshipType"].SourceColumn = "TranshipType";

            pc.Add(new SqlParameter("@IsDelayed", DbType.AnsiString));	// 是否推迟
            pc["@IsDelayed"].SourceColumn = "IsDelayed";

            pc.Add(new SqlParameter("@DelayedRemark", DbType.AnsiString));	// 推迟备注
            pc["@DelayedRemark"].SourceColumn = "DelayedRemark";

            pc.Add(new SqlParameter("@CutArkDate", DbType.DateTime));	// 截箱日期
            pc["@CutArkDate"].SourceColumn = "CutArkDate";

            pc.Add(new SqlParameter("@ContainerNumber", DbType.AnsiString));	// 集装箱号
            pc["@ContainerNumber"].SourceColumn = "ContainerNumber";

            pc.Add(new SqlParameter("@AdvanceEarlyWarningDays", DbType.Int32));
            pc["@AdvanceEarlyWarningDays"].SourceColumn = "AdvanceEarlyWarningDays";

            pc.Add(new SqlParameter("@TranshipWarehouseCode", DbType.AnsiString));
            pc["@TranshipWarehouseCode"].SourceColumn = "TranshipWarehouseCode";

            pc.Add(new SqlParameter("@TransportPlace", DbType.AnsiString));	// 运输地点
            pc["@TransportPlace"].SourceColumn = "TransportPlace";

            // Paired with @TransportPlace, but both are read from their own columns. This code
            // does not keep the count in step with the place text.
            pc.Add(new SqlParameter("@TransportPlaceCount", DbType.Int32));	// 运输地点Count
            pc["@TransportPlaceCount"].SourceColumn = "TransportPlaceCount";

            // @IsCityDisp appears only in the insert set. AddParameter_Update has no such
            // parameter, so the update procedure is passed no value for it.
            pc.Add(new SqlParameter("@IsCityDisp", DbType.AnsiString));	// 是否同城调度
            pc["@IsCityDisp"].SourceColumn = "IsCityDisp";

            pc.Add(new SqlParameter("@dingCheFangShi", DbType.AnsiString));	// 订车方式
            pc["@dingCheFangShi"].SourceColumn = "dingCheFangShi";
        }

        /// <summary>
        /// 添加更新参数
        /// </summary>
        /// <param name="commandUpdate"></param>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            // Mirrors the insert set with three differences: @DispatchingCode is an input carrying
            // the row's existing code, @TranshipID is added, and @IsCityDisp is left out. These
            // names must match the parameters of P_trafficRegisterVehicleInfo_Update.
            SqlParameterCollection pc = commandUpdate.Parameters;
            // Input here, unlike in the insert set. The row's existing code is sent to the update
            // procedure with no size set, and nothing is written back to the column.
            pc.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));//调度单号
            pc["@DispatchingCode"].SourceColumn = "DispatchingCode";

            pc.Add(new SqlParameter("@RegisterDate", DbType.DateTime));	// 登记日期
            pc["@RegisterDate"].SourceColumn = "RegisterDate";

            pc.Add(new SqlParameter("@OperationType", DbType.AnsiString));	// 业务类型编码
            pc["@OperationType"].SourceColumn = "OperationType";

            pc.Add(new SqlParameter("@TransferPlaceID", DbType.Decimal));	// 车运车号
            pc["@TransferPlaceID"].SourceColumn = "TransferPlaceID";

            pc.Add(new SqlParameter("@TransferPlaceName", DbType.AnsiString));	// 车运车号
            pc["@TransferPlaceName"].SourceColumn = "TransferPlaceName";

            pc.Add(new SqlParameter("@Grade", DbType.Decimal));	// 等级
            pc["@Grade"].SourceColumn = "Grade";

            pc.Add(new SqlParameter("@TrafficCompanyCode", DbType.AnsiString));	// 运输车队编码
            pc["@TrafficCompanyCode"].SourceColumn = "TrafficCompanyCode";

            pc.Add(new SqlParameter("@TrafficCompanyName", DbType.AnsiString));	// 运输车队名称
            pc["@TrafficCompanyName"].SourceColumn = "TrafficCompanyName";

            pc.Add(new SqlParameter("@KindName", DbType.AnsiString));	// 车型
            pc["@KindName"].SourceColumn = "KindName";

            pc.Add(new SqlParameter("@VehicleModel", DbType.AnsiString));	// 车型
            pc["@VehicleModel"].SourceColumn = "VehicleModel";

            pc.Add(new SqlParameter("@StartPlaceID", DbType.Decimal));	// 起运站台
            pc["@StartPlaceID"].SourceColumn = "StartPlaceID";

            pc.Add(new SqlParameter("@StartPlaceName", DbType.AnsiString));	// 起运站台
            pc["@StartPlaceName"].SourceColumn = "StartPlaceName";

            pc.Add(new SqlParameter("@EndPlaceID", DbType.Decimal));	// 到达站台
            pc["@EndPlaceID"].SourceColumn = "EndPlaceID";

            pc.Add(new SqlParameter("@EndPlaceName", DbType.AnsiString));	// 到达站台
            pc["@EndPlaceName"].SourceColumn = "EndPlaceName";

            pc.Add(new SqlParameter("@PickupAddress", DbType.AnsiString));	// 提车地址
            pc["@PickupAddress"].SourceColumn = "PickupAddress";

            pc.Add(new SqlParameter("@TakeAddress", DbType.AnsiString));	// 还车地址
            pc["@TakeAddress"].SourceColumn = "TakeAddress";

            pc.Add(new SqlParameter("@ComputeVehicleDate", DbType.DateTime));	// 上车日期
            pc["@ComputeVehicleDate"].SourceColumn = "ComputeVehicleDate";

            pc.Add(new SqlParameter("@ComputeFinishDate", DbType.DateTime));	// 完成日期
            pc["@ComputeFinishDate"].SourceColumn = "ComputeFinishDate";

            pc.Add(new SqlParameter("@IsGoFreeway", DbType.StringFixedLength));	// 陆运走高速
            pc["@IsGoFreeway"].SourceColumn = "IsGoFreeway";

            pc.Add(new SqlParameter("@IsAuditing", DbType.StringFixedLength));	// 是否审核
            pc["@IsAuditing"].SourceColumn = "IsAuditing";

            pc.Add(new SqlParameter("@IsAttempering", DbType.StringFixedLength));	// 是否调配
            pc["@IsAttempering"].SourceColumn = "IsAttempering";

            // Exists only in the update set, so a value in the TranshipID column reaches the
            // database on update but is not sent on insert.
            pc.Add(new SqlParameter("@TranshipID", DbType.AnsiString));	// 转运库编码
            pc["@TranshipID"].SourceColumn = "TranshipID";

            pc.Add(new SqlParameter("@NeedTranship", DbType.StringFixedLength));	// 是否有转运
            pc["@NeedTranship"].SourceColumn = "NeedTranship";

            pc.Add(new SqlParameter("@IsTranship", DbType.StringFixedLength));	// 是否转运
            pc["@IsTranship"].SourceColumn = "IsTranship";

            pc.Add(new SqlParameter("@Remark", DbType.AnsiString));	// 备注
            pc["@Remark"].SourceColumn = "Remark";

            pc.Add(new SqlParameter("@Auditor", DbType.AnsiString));	// 审核人
            pc["@Auditor"].SourceColumn = "Auditor";

            pc.Add(new SqlParameter("@AuditingDate", DbType.DateTime));	// 审核日期
            pc["@AuditingDate"].SourceColumn = "AuditingDate";

            pc.Add(new SqlParameter("@IsCancellation", DbType.StringFixedLength));
            pc["@IsCancellation"].SourceColumn = "IsCancellation";

            pc.Add(new SqlParameter("@Recorder", DbType.AnsiString));	// 记录人
            pc["@Recorder"].SourceColumn = "Recorder";

            pc.Add(new SqlParameter("@RecordDate", DbType.DateTime));	// 记录日期
            pc["@RecordDate"].SourceColumn = "RecordDate";

            pc.Add(new SqlParameter("@Modifier", DbType.AnsiString));	// 修改人
            pc["@Modifier"].SourceColumn = "Modifier";

            pc.Add(new SqlParameter("@ModifyDate", DbType.DateTime));	// 修改日期
            pc["@ModifyDate"].SourceColumn = "ModifyDate";

            pc.Add(new SqlParameter("@Operation_Company_Code", DbType.AnsiString));	// 业务公司代码
            pc["@Operation_Company_Code"].SourceColumn = "Operation_Company_Code";

            pc.Add(new SqlParameter("@Sys_Company_Code", DbType.AnsiString));	// 录入公司代码
            pc["@Sys_Company_Code"].SourceColumn = "Sys_Company_Code";

            pc.Add(new SqlParameter("@ApplyMan", DbType.AnsiString));	// 申请人
            pc["@ApplyMan"].SourceColumn = "ApplyMan";

            pc.Add(new SqlParameter("@ApplyUnit", DbType.AnsiString));	// 申请单位
            pc["@ApplyUnit"].SourceColumn = "ApplyUnit";

            pc.Add(new SqlParameter("@PickupCompany", DbType.AnsiString));	// 提车单位
            pc["@PickupCompany"].SourceColumn = "PickupCompany";

            pc.Add(new SqlParameter("@PickupLinkInfo", DbType.AnsiString));	// 提车联系信息
            pc["@PickupLinkInfo"].SourceColumn = "PickupLinkInfo";

            pc.Add(new SqlParameter("@SpecialRequest", DbType.AnsiString));	// 特殊外运要求
            pc["@SpecialRequest"].SourceColumn = "SpecialRequest";

            pc.Add(new SqlParameter("@TakeCompany", DbType.AnsiString));	// 还车单位
            pc["@TakeCompany"].SourceColumn = "TakeCompany";

            pc.Add(new SqlParameter("@TakeLinkInfo", DbType.AnsiString));	// 还车联系信息
            pc["@TakeLinkInfo"].SourceColumn = "TakeLinkInfo";

            pc.Add(new SqlParameter("@TranshipType", DbType.AnsiString));	// 运输方式
            pc["@TranshipType"].SourceColumn = "TranshipType";

            pc.Add(new SqlParameter("@IsDelayed", DbType.AnsiString));	// 是否推迟
            pc["@IsDelayed"].SourceColumn = "IsDelayed";

            pc.Add(new SqlParameter("@DelayedRemark", DbType.AnsiString));	// 推迟备注
            pc["@DelayedRemark"].SourceColumn = "DelayedRemark";

            pc.Add(new SqlParameter("@CutArkDate", DbType.DateTime));	// 截箱日期
            pc["@CutArkDate"].SourceColumn = "CutArkDate";

            pc.Add(new SqlParameter("@ContainerNumber", DbType.AnsiString));	// 集装箱号
            pc["@ContainerNumber"].SourceColumn = "ContainerNumber";

            pc.Add(new SqlParameter("@AdvanceEarlyWarningDays", DbType.Int32));
            pc["@AdvanceEarlyWarningDays"].SourceColumn = "AdvanceEarlyWarningDays";

            pc.Add(new SqlParameter("@TranshipWarehouseCode", DbType.AnsiString));
            pc["@TranshipWarehouseCode"].SourceColumn = "TranshipWarehouseCode";

            pc.Add(new SqlParameter("@TransportPlace", DbType.AnsiString));	// 运输地点
            pc["@TransportPlace"].SourceColumn = "TransportPlace";

            pc.Add(new SqlParameter("@TransportPlaceCount", DbType.Int32));	// 运输地点
            pc["@TransportPlaceCount"].SourceColumn = "TransportPlaceCount";

            // The update set ends here without @IsCityDisp, so the insert and update sets differ
            // in both directions.
            pc.Add(new SqlParameter("@dingCheFangShi", DbType.AnsiString));	// 订车方式
            pc["@dingCheFangShi"].SourceColumn = "dingCheFangShi";
        }
        /// <summary>
        /// 添加删除参数
        /// </summary>
        /// <param name="commandDelete"></param>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            // The delete set holds a single parameter, so the row's DispatchingCode is the only
            // value P_trafficRegisterVehicleInfo_Delete receives.
            SqlParameterCollection pc = commandDelete.Parameters;

            // Uses the same name and source column as the key parameter of the insert and update
            // sets, so all three procedures see the same identifier column.
            pc.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));	// 运输配载单号
            pc["@DispatchingCode"].SourceColumn = "DispatchingCode";


        }
    }
}
