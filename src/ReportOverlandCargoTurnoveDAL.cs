/*
 * Maps rows of an overland cargo turnover table onto three stored procedures that add, update and
 * delete them. UpdateReportOverlandCargoTurnove hands the table and one command per procedure to
 * this class's own SQLHelper instance. AddCommandParam picks the parameter builder that matches
 * each command's operation. The insert and update builders bind the same parameter names, in the
 * same order, to columns of the same names, while delete binds only DispatchingCode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// ReportOverlandCargoTurnoveDAL 的摘要说明。
    /// </summary>
    public class ReportOverlandCargoTurnoveDAL:CommonClass
    {
        /// <summary>
        /// Each instance makes its own SQLHelper, and this is the DALL that
        /// UpdateReportOverlandCargoTurnove calls.
        /// </summary>
        private SQLHelper DALL = new SQLHelper();
        /// <summary>
        /// 添加查询参数(根据操作类型添加不同的参数，0：添加，1：修改，2：删除)
        /// </summary>
        /// <param name="objSqlCommand"></param>
        /// <param name="optType"></param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Any optType other than the three listed adds no parameters and leaves the command
            // bare.
            switch (optType)
            {
                // Insert and Update go to builders with identical lists, while Delete goes to the
                // one-column builder.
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

        #region 数据更新方法-采用Data Adapter
        /// <summary>
        /// 更新调度单sp过程
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateReportOverlandCargoTurnove(DataTable dt)
        {
            // Insert, update and delete each go to their own P_reportOverlandCargoTurnover
            // procedure, and the bool result is whatever DBAdapterUpdate returns for the whole
            // table.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_reportOverlandCargoTurnover_ADD", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_reportOverlandCargoTurnover_Update", SqlCommandOptEnum.Update), InitSqlSPCommand("P_reportOverlandCargoTurnover_Delete", SqlCommandOptEnum.Delete));
        }
        #endregion

        #region 参数设置方法
        public void AddParameter_Insert(SqlCommand commandInsert)
        {

            #region Parameters

            // Each SourceColumn names the DataTable column whose value fills the parameter when a
            // data adapter runs the command for a row. If a column is renamed, this string must
            // change too, or the adapter cannot find the column and throws; the @-name must also
            // match the procedure's own parameter name.
            SqlParameterCollection paramColl = commandInsert.Parameters;
            // DispatchingCode comes first in all three builders and is the only value the delete
            // command receives.
            paramColl.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramColl["@DispatchingCode"].SourceColumn = "DispatchingCode";
            paramColl.Add(new SqlParameter("@TrafficCompanyCode", DbType.AnsiString));
            paramColl["@TrafficCompanyCode"].SourceColumn = "TrafficCompanyCode";
            paramColl.Add(new SqlParameter("@TrafficCompanyName", DbType.AnsiString));
            paramColl["@TrafficCompanyName"].SourceColumn = "TrafficCompanyName";
            // Comany_Address_CH is spelled this way on both sides of the binding, and the column
            // and the procedure parameter must both keep that exact spelling.
            paramColl.Add(new SqlParameter("@Comany_Address_CH", DbType.AnsiString));
            paramColl["@Comany_Address_CH"].SourceColumn = "Comany_Address_CH";
            paramColl.Add(new SqlParameter("@Company_Phone", DbType.AnsiString));
            paramColl["@Company_Phone"].SourceColumn = "Company_Phone";
            paramColl.Add(new SqlParameter("@FirstCarNumber", DbType.AnsiString));
            paramColl["@FirstCarNumber"].SourceColumn = "FirstCarNumber";
            paramColl.Add(new SqlParameter("@SecondCarNumber", DbType.AnsiString));
            paramColl["@SecondCarNumber"].SourceColumn = "SecondCarNumber";
            paramColl.Add(new SqlParameter("@PickupAddress", DbType.AnsiString));
            paramColl["@PickupAddress"].SourceColumn = "PickupAddress";
            paramColl.Add(new SqlParameter("@TakeAddress", DbType.AnsiString));
            paramColl["@TakeAddress"].SourceColumn = "TakeAddress";
            paramColl.Add(new SqlParameter("@ComputeVehicleDate", DbType.DateTime));
            paramColl["@ComputeVehicleDate"].SourceColumn = "ComputeVehicleDate";
            paramColl.Add(new SqlParameter("@SuperviseType", DbType.AnsiString));
            paramColl["@SuperviseType"].SourceColumn = "SuperviseType";
            // OriginalOrfinal keeps its spelling on both sides of the binding, like
            // Comany_Address_CH above.
            paramColl.Add(new SqlParameter("@OriginalOrfinal", DbType.AnsiString));
            paramColl["@OriginalOrfinal"].SourceColumn = "OriginalOrfinal";
            paramColl.Add(new SqlParameter("@TurnoverOrRiseTerra", DbType.AnsiString));
            paramColl["@TurnoverOrRiseTerra"].SourceColumn = "TurnoverOrRiseTerra";
            // Shipper and consignee details are bound as separate columns: the shipper has code,
            // name, address and phone, while the consignee side has no code column here.
            paramColl.Add(new SqlParameter("@ShipperCode", DbType.AnsiString));
            paramColl["@ShipperCode"].SourceColumn = "ShipperCode";
            paramColl.Add(new SqlParameter("@ShipperName", DbType.AnsiString));
            paramColl["@ShipperName"].SourceColumn = "ShipperName";
            paramColl.Add(new SqlParameter("@ShipperAddress", DbType.AnsiString));
            paramColl["@ShipperAddress"].SourceColumn = "ShipperAddress";
            paramColl.Add(new SqlParameter("@ShipperPhone", DbType.AnsiString));
            paramColl["@ShipperPhone"].SourceColumn = "ShipperPhone";
            paramColl.Add(new SqlParameter("@ConsigneeName", DbType.AnsiString));
            paramColl["@ConsigneeName"].SourceColumn = "ConsigneeName";
            paramColl.Add(new SqlParameter("@ConsigneeAddress", DbType.AnsiString));
            paramColl["@ConsigneeAddress"].SourceColumn = "ConsigneeAddress";
            paramColl.Add(new SqlParameter("@ConsigneePhone", DbType.AnsiString));
            paramColl["@ConsigneePhone"].SourceColumn = "ConsigneePhone";
            // Container_Code, Container_Count and Container_T are three separate columns, and each
            // must exist in the table for its parameter to be filled.
            paramColl.Add(new SqlParameter("@Container_Code", DbType.AnsiString));
            paramColl["@Container_Code"].SourceColumn = "Container_Code";
            paramColl.Add(new SqlParameter("@Container_Count", DbType.Decimal));
            paramColl["@Container_Count"].SourceColumn = "Container_Count";
            paramColl.Add(new SqlParameter("@Container_T", DbType.AnsiString));
            paramColl["@Container_T"].SourceColumn = "Container_T";
            // Driver, InvoiceCode and CIQCarCode are passed on exactly as the row holds them;
            // nothing here checks or converts them first.
            paramColl.Add(new SqlParameter("@Driver", DbType.Decimal));
            paramColl["@Driver"].SourceColumn = "Driver";
            paramColl.Add(new SqlParameter("@InvoiceCode", DbType.Decimal));
            paramColl["@InvoiceCode"].SourceColumn = "InvoiceCode";
            paramColl.Add(new SqlParameter("@CIQCarCode", DbType.Decimal));
            paramColl["@CIQCarCode"].SourceColumn = "CIQCarCode";
            // CustomsTransitType and ExpectedDate get no default here, so an empty cell reaches
            // the procedure as whatever the row holds.
            paramColl.Add(new SqlParameter("@CustomsTransitType", DbType.AnsiString));
            paramColl["@CustomsTransitType"].SourceColumn = "CustomsTransitType";
            paramColl.Add(new SqlParameter("@ExpectedDate", DbType.DateTime));
            paramColl["@ExpectedDate"].SourceColumn = "ExpectedDate";

            // PrerecordCode is added last, and the update builder also ends with it, so the two
            // lists line up name for name.
            paramColl.Add(new SqlParameter("@PrerecordCode", DbType.AnsiString));
            paramColl["@PrerecordCode"].SourceColumn = "PrerecordCode";
            #endregion
        }

        /// <summary>
        /// Binds the same names and columns as AddParameter_Insert, in the same order. A change to
        /// one list needs the same change in the other to keep insert and update in step with the
        /// table.
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {

            #region Parameters

            SqlParameterCollection paramColl = commandUpdate.Parameters;

            paramColl.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramColl["@DispatchingCode"].SourceColumn = "DispatchingCode";
            paramColl.Add(new SqlParameter("@TrafficCompanyCode", DbType.AnsiString));
            paramColl["@TrafficCompanyCode"].SourceColumn = "TrafficCompanyCode";
            paramColl.Add(new SqlParameter("@TrafficCompanyName", DbType.AnsiString));
            paramColl["@TrafficCompanyName"].SourceColumn = "TrafficCompanyName";
            paramColl.Add(new SqlParameter("@Comany_Address_CH", DbType.AnsiString));
            paramColl["@Comany_Address_CH"].SourceColumn = "Comany_Address_CH";
            paramColl.Add(new SqlParameter("@Company_Phone", DbType.AnsiString));
            paramColl["@Company_Phone"].SourceColumn = "Company_Phone";
            paramColl.Add(new SqlParameter("@FirstCarNumber", DbType.AnsiString));
            paramColl["@FirstCarNumber"].SourceColumn = "FirstCarNumber";
            paramColl.Add(new SqlParameter("@SecondCarNumber", DbType.AnsiString));
            paramColl["@SecondCarNumber"].SourceColumn = "SecondCarNumber";
            paramColl.Add(new SqlParameter("@PickupAddress", DbType.AnsiString));
            paramColl["@PickupAddress"].SourceColumn = "PickupAddress";
            paramColl.Add(new SqlParameter("@TakeAddress", DbType.AnsiString));
            paramColl["@TakeAddress"].SourceColumn = "TakeAddress";
            paramColl.Add(new SqlParameter("@ComputeVehicleDate", DbType.DateTime));
            paramColl["@ComputeVehicleDate"].SourceColumn = "ComputeVehicleDate";
            paramColl.Add(new SqlParameter("@SuperviseType", DbType.AnsiString));
            paramColl["@SuperviseType"].SourceColumn = "SuperviseType";
            paramColl.Add(new SqlParameter("@OriginalOrfinal", DbType.AnsiString));
            paramColl["@OriginalOrfinal"].SourceColumn = "OriginalOrfinal";
            paramColl.Add(new SqlParameter("@TurnoverOrRiseTerra", DbType.AnsiString));
            paramColl["@TurnoverOrRiseTerra"].SourceColumn = "TurnoverOrRiseTerra";
            paramColl.Add(new SqlParameter("@ShipperCode", DbType.AnsiString));
            paramColl["@ShipperCode"].SourceColumn = "ShipperCode";
            paramColl.Add(new SqlParameter("@ShipperName", DbType.AnsiString));
            paramColl["@ShipperName"].SourceColumn = "ShipperName";
            paramColl.Add(new SqlParameter("@ShipperAddress", DbType.AnsiString));
            paramColl["@ShipperAddress"].SourceColumn = "ShipperAddress";
            paramColl.Add(new SqlParameter("@ShipperPhone", DbType.AnsiString));
            paramColl["@ShipperPhone"].SourceColumn = "ShipperPhone";
            paramColl.Add(new SqlParameter("@ConsigneeName", DbType.AnsiString));
            paramColl["@ConsigneeName"].SourceColumn = "ConsigneeName";
            paramColl.Add(new SqlParameter("@ConsigneeAddress", DbType.AnsiString));
            paramColl["@ConsigneeAddress"].SourceColumn = "ConsigneeAddress";
            paramColl.Add(new SqlParameter("@ConsigneePhone", DbType.AnsiString));
            paramColl["@ConsigneePhone"].SourceColumn = "ConsigneePhone";
            paramColl.Add(new SqlParameter("@Container_Code", DbType.AnsiString));
            paramColl["@Container_Code"].SourceColumn = "Container_Code";
            paramColl.Add(new SqlParameter("@Container_Count", DbType.Decimal));
            paramColl["@Container_Count"].SourceColumn = "Container_Count";
            paramColl.Add(new SqlParameter("@Container_T", DbType.AnsiString));
            paramColl["@Container_T"].SourceColumn = "Container_T";
            paramColl.Add(new SqlParameter("@Driver", DbType.Decimal));
            paramColl["@Driver"].SourceColumn = "Driver";
            paramColl.Add(new SqlParameter("@InvoiceCode", DbType.Decimal));
            paramColl["@InvoiceCode"].SourceColumn = "InvoiceCode";
            paramColl.Add(new SqlParameter("@CIQCarCode", DbType.Decimal));
            paramColl["@CIQCarCode"].SourceColumn = "CIQCarCode";
            paramColl.Add(new SqlParameter("@CustomsTransitType", DbType.AnsiString));
            paramColl["@CustomsTransitType"].SourceColumn = "CustomsTransitType";
            paramColl.Add(new SqlParameter("@ExpectedDate", DbType.DateTime));
            paramColl["@ExpectedDate"].SourceColumn = "ExpectedDate";

            paramColl.Add(new SqlParameter("@PrerecordCode", DbType.AnsiString));
            paramColl["@PrerecordCode"].SourceColumn = "PrerecordCode";
            #endregion
        }

        /// <summary>
        /// Only DispatchingCode is bound, so the delete procedure receives no other value from a
        /// removed row.
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {

            #region Parameters
            SqlParameterCollection paramColl = commandDelete.Parameters;

            paramColl.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            paramColl["@DispatchingCode"].SourceColumn = "DispatchingCode";
            #endregion
        }
        #endregion
    }
}
