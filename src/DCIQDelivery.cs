/*
 * Writes the added, changed and deleted rows of a delivery table back to the database through
 * three stored procedures. UpdateData builds an insert, an update and a delete command with
 * InitSqlSPCommand, pairing each procedure name with an operation type, and passes them with the
 * table to DALL.DBAdapterUpdate. AddCommandParam maps each operation type to one of the three
 * parameter builders. Each builder binds every procedure parameter to the row column of the same
 * name. The autonomy flag, transaction and connection are kept in inherited members, which the
 * second constructor sets.
 */
using System;
using System.Data.SqlClient;
using DBUtility;
using System.Data;

namespace Services.DAL
{
    /// <summary>
    /// Inherits from CommonClass and overrides its AddCommandParam hook; the table-specific parts
    /// here are the procedure names and the column lists.
    /// </summary>
    public   class  DCIQDelivery:CommonClass
    {
        /// <summary>
        /// Leaves the inherited autonomy flag, transaction and connection as the base class's
        /// parameterless constructor sets them.
        /// </summary>
        public DCIQDelivery()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DCIQDelivery(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            // Passes the flag, transaction and connection to the base constructor and then assigns
            // the same values to the inherited members, so they hold the caller's objects after
            // construction.
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        #region 通用方法

        /// <summary>
        /// 向添加、修改、删除的数据库命令添加参数信息(仅用于已知字段结构的表)
        /// </summary>
        /// <param name="objSqlCommand">已有的数据库操作命令,不能为null</param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Any operation type other than Insert, Update or Delete matches no case and leaves
            // the command's parameters untouched. Each builder appends to the existing collection,
            // so calling this twice for one command adds a second set of parameters.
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
        /// 增、改、删数据
        /// </summary>
        /// <param name="dt">DataTable参数,可从DataSet里直接传入 dtV</param>
        public bool UpdateData(DataTable dt)
        {
            // All three commands are built on every call, even when the table holds only one kind
            // of change. The returned flag comes straight from DALL.DBAdapterUpdate.
            return DALL.DBAdapterUpdate(dt
                , InitSqlSPCommand("P_CIQDelivery_ADD", SqlCommandOptEnum.Insert)
                , InitSqlSPCommand("P_CIQDelivery_Update", SqlCommandOptEnum.Update)
                , InitSqlSPCommand("P_CIQDelivery_Delete", SqlCommandOptEnum.Delete));   
        }
        #endregion

        #region 增删改 参数
        /// <summary>
        /// 插入命令参数定义(CIQDelivery)
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // Each parameter is added and then looked up by name to set SourceColumn, so both
            // strings must match exactly; the collection's string indexer throws when no parameter
            // has that name. SourceColumn tells ADO.NET which column of the row being written
            // supplies the value, here always the parameter name without the @.
            SqlParameterCollection paramInst = commandInsert.Parameters;
            // On delete, KeyID is the only value used to identify the row, so it must be filled
            // before the row is inserted.
            paramInst.Add(new SqlParameter("@KeyID", DbType.String));
            paramInst["@KeyID"].SourceColumn = "KeyID";

            paramInst.Add(new SqlParameter("@TradeCo", DbType.String));
            paramInst["@TradeCo"].SourceColumn = "TradeCo";

            paramInst.Add(new SqlParameter("@OperType", DbType.String));
            paramInst["@OperType"].SourceColumn = "OperType";

            paramInst.Add(new SqlParameter("@TransVehicleKeyID", DbType.String));
            paramInst["@TransVehicleKeyID"].SourceColumn = "TransVehicleKeyID";

            // DeliveryNo is the only output parameter in the insert list: its value comes back
            // from P_CIQDelivery_ADD rather than being sent from the row. It is declared as
            // VarChar of length 50 because SqlClient needs a size for a variable-length output.
            // Because SourceColumn is set, ADO.NET's adapter can copy the returned value into the
            // row's DeliveryNo column when the command's UpdatedRowSource allows output
            // parameters.
            paramInst.Add(new SqlParameter("@DeliveryNo", SqlDbType.VarChar,50));
            paramInst["@DeliveryNo"].Direction = ParameterDirection.Output;
            paramInst["@DeliveryNo"].SourceColumn = "DeliveryNo";

            paramInst.Add(new SqlParameter("@VehicleLicense", DbType.String));
            paramInst["@VehicleLicense"].SourceColumn = "VehicleLicense";

            paramInst.Add(new SqlParameter("@CarrierCode", DbType.String));
            paramInst["@CarrierCode"].SourceColumn = "CarrierCode";

            paramInst.Add(new SqlParameter("@CarrierName", DbType.String));
            paramInst["@CarrierName"].SourceColumn = "CarrierName";

            paramInst.Add(new SqlParameter("@BillCount", DbType.Decimal));
            paramInst["@BillCount"].SourceColumn = "BillCount";

            paramInst.Add(new SqlParameter("@SchedularArrivalDate", DbType.DateTime));
            paramInst["@SchedularArrivalDate"].SourceColumn = "SchedularArrivalDate";

            paramInst.Add(new SqlParameter("@PackCount", DbType.Decimal));
            paramInst["@PackCount"].SourceColumn = "PackCount";

            paramInst.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
            paramInst["@GrossWeight"].SourceColumn = "GrossWeight";

            paramInst.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            paramInst["@NetWeight"].SourceColumn = "NetWeight";

            paramInst.Add(new SqlParameter("@ContainerNo1", DbType.String));
            paramInst["@ContainerNo1"].SourceColumn = "ContainerNo1";

            paramInst.Add(new SqlParameter("@ContainerNo2", DbType.String));
            paramInst["@ContainerNo2"].SourceColumn = "ContainerNo2";

            paramInst.Add(new SqlParameter("@SealNo1", DbType.String));
            paramInst["@SealNo1"].SourceColumn = "SealNo1";

            paramInst.Add(new SqlParameter("@SealNo2", DbType.String));
            paramInst["@SealNo2"].SourceColumn = "SealNo2";

            paramInst.Add(new SqlParameter("@ModifyMark", DbType.String));
            paramInst["@ModifyMark"].SourceColumn = "ModifyMark";

            paramInst.Add(new SqlParameter("@MessTimeStamp", DbType.DateTime));
            paramInst["@MessTimeStamp"].SourceColumn = "MessTimeStamp";

            paramInst.Add(new SqlParameter("@State", DbType.String));
            paramInst["@State"].SourceColumn = "State";

            paramInst.Add(new SqlParameter("@ChangeStateDate", DbType.DateTime));
            paramInst["@ChangeStateDate"].SourceColumn = "ChangeStateDate";

            paramInst.Add(new SqlParameter("@IsDeclare", DbType.String));
            paramInst["@IsDeclare"].SourceColumn = "IsDeclare";

            // In the insert list the six spare columns sit before the Recorder fields; the update
            // list sends them last, after IsNotice.
            paramInst.Add(new SqlParameter("@StandbyField1", DbType.String));
            paramInst["@StandbyField1"].SourceColumn = "StandbyField1";

            paramInst.Add(new SqlParameter("@StandbyField2", DbType.String));
            paramInst["@StandbyField2"].SourceColumn = "StandbyField2";

            paramInst.Add(new SqlParameter("@StandbyField3", DbType.String));
            paramInst["@StandbyField3"].SourceColumn = "StandbyField3";

            paramInst.Add(new SqlParameter("@StandbyField4", DbType.String));
            paramInst["@StandbyField4"].SourceColumn = "StandbyField4";

            paramInst.Add(new SqlParameter("@StandbyField5", DbType.String));
            paramInst["@StandbyField5"].SourceColumn = "StandbyField5";

            paramInst.Add(new SqlParameter("@StandbyField6", DbType.String));
            paramInst["@StandbyField6"].SourceColumn = "StandbyField6";

            // Recorder, RecordDate, Modifier and ModifyDate are read from the row like every other
            // value; nothing here stamps a user or a time, so whatever the row holds is written.
            paramInst.Add(new SqlParameter("@Recorder", DbType.String));
            paramInst["@Recorder"].SourceColumn = "Recorder";

            paramInst.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramInst["@RecordDate"].SourceColumn = "RecordDate";

            paramInst.Add(new SqlParameter("@Modifier", DbType.String));
            paramInst["@Modifier"].SourceColumn = "Modifier";

            paramInst.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            paramInst["@ModifyDate"].SourceColumn = "ModifyDate";

            paramInst.Add(new SqlParameter("@OwnerWarehouse", DbType.String));
            paramInst["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse";

            paramInst.Add(new SqlParameter("@OwnerCompanyCode", DbType.String));
            paramInst["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode";

            // The insert list ends here with 35 parameters and has no RowID.
            paramInst.Add(new SqlParameter("@IsNotice", DbType.String));
            paramInst["@IsNotice"].SourceColumn = "IsNotice";

        }

        /// <summary>
        /// 更新命令参数定义(CIQDelivery)
        /// </summary>

        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            // The update list holds the same 35 columns as the insert list plus RowID, for 36 in
            // all, and sends every one of them as an input.
            SqlParameterCollection paramUpd = commandUpdate.Parameters;
            // RowID and KeyID both come from the row being updated, so the update procedure
            // receives both identifiers.
            paramUpd.Add(new SqlParameter("@RowID", DbType.Decimal));
            paramUpd["@RowID"].SourceColumn = "RowID";
            paramUpd.Add(new SqlParameter("@KeyID", DbType.String));
            paramUpd["@KeyID"].SourceColumn = "KeyID";

            paramUpd.Add(new SqlParameter("@TradeCo", DbType.String));
            paramUpd["@TradeCo"].SourceColumn = "TradeCo";

            paramUpd.Add(new SqlParameter("@OperType", DbType.String));
            paramUpd["@OperType"].SourceColumn = "OperType";

            paramUpd.Add(new SqlParameter("@TransVehicleKeyID", DbType.String));
            paramUpd["@TransVehicleKeyID"].SourceColumn = "TransVehicleKeyID";

            // Here DeliveryNo is an ordinary input read from the row, so the number the insert
            // procedure returned is only sent back if it reached the row's DeliveryNo column.
            paramUpd.Add(new SqlParameter("@DeliveryNo", DbType.String));
            paramUpd["@DeliveryNo"].SourceColumn = "DeliveryNo";

            paramUpd.Add(new SqlParameter("@VehicleLicense", DbType.String));
            paramUpd["@VehicleLicense"].SourceColumn = "VehicleLicense";

            paramUpd.Add(new SqlParameter("@CarrierCode", DbType.String));
            paramUpd["@CarrierCode"].SourceColumn = "CarrierCode";

            paramUpd.Add(new SqlParameter("@CarrierName", DbType.String));
            paramUpd["@CarrierName"].SourceColumn = "CarrierName";

            paramUpd.Add(new SqlParameter("@BillCount", DbType.Decimal));
            paramUpd["@BillCount"].SourceColumn = "BillCount";

            paramUpd.Add(new SqlParameter("@SchedularArrivalDate", DbType.DateTime));
            paramUpd["@SchedularArrivalDate"].SourceColumn = "SchedularArrivalDate";

            paramUpd.Add(new SqlParameter("@PackCount", DbType.Decimal));
            paramUpd["@PackCount"].SourceColumn = "PackCount";

            paramUpd.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
            paramUpd["@GrossWeight"].SourceColumn = "GrossWeight";

            paramUpd.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            paramUpd["@NetWeight"].SourceColumn = "NetWeight";

            paramUpd.Add(new SqlParameter("@ContainerNo1", DbType.String));
            paramUpd["@ContainerNo1"].SourceColumn = "ContainerNo1";

            paramUpd.Add(new SqlParameter("@ContainerNo2", DbType.String));
            paramUpd["@ContainerNo2"].SourceColumn = "ContainerNo2";

            paramUpd.Add(new SqlParameter("@SealNo1", DbType.String));
            paramUpd["@SealNo1"].SourceColumn = "SealNo1";

            paramUpd.Add(new SqlParameter("@SealNo2", DbType.String));
            paramUpd["@SealNo2"].SourceColumn = "SealNo2";

            paramUpd.Add(new SqlParameter("@ModifyMark", DbType.String));
            paramUpd["@ModifyMark"].SourceColumn = "ModifyMark";

            paramUpd.Add(new SqlParameter("@MessTimeStamp", DbType.DateTime));
            paramUpd["@MessTimeStamp"].SourceColumn = "MessTimeStamp";

            paramUpd.Add(new SqlParameter("@State", DbType.String));
            paramUpd["@State"].SourceColumn = "State";

            paramUpd.Add(new SqlParameter("@ChangeStateDate", DbType.DateTime));
            paramUpd["@ChangeStateDate"].SourceColumn = "ChangeStateDate";

            paramUpd.Add(new SqlParameter("@IsDeclare", DbType.String));
            paramUpd["@IsDeclare"].SourceColumn = "IsDeclare";

            paramUpd.Add(new SqlParameter("@Recorder", DbType.String));
            paramUpd["@Recorder"].SourceColumn = "Recorder";

            paramUpd.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            paramUpd["@RecordDate"].SourceColumn = "RecordDate";

            paramUpd.Add(new SqlParameter("@Modifier", DbType.String));
            paramUpd["@Modifier"].SourceColumn = "Modifier";

            paramUpd.Add(new SqlParameter("@ModifyDate", DbType.DateTime));
            paramUpd["@ModifyDate"].SourceColumn = "ModifyDate";

            paramUpd.Add(new SqlParameter("@OwnerWarehouse", DbType.String));
            paramUpd["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse";

            paramUpd.Add(new SqlParameter("@OwnerCompanyCode", DbType.String));
            paramUpd["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode";

            paramUpd.Add(new SqlParameter("@IsNotice", DbType.String));
            paramUpd["@IsNotice"].SourceColumn = "IsNotice";
            // The six spare columns come after IsNotice in this list; each name must still match a
            // parameter of P_CIQDelivery_Update.
            paramUpd.Add(new SqlParameter("@StandbyField1", DbType.String));
            paramUpd["@StandbyField1"].SourceColumn = "StandbyField1";

            paramUpd.Add(new SqlParameter("@StandbyField2", DbType.String));
            paramUpd["@StandbyField2"].SourceColumn = "StandbyField2";

            paramUpd.Add(new SqlParameter("@StandbyField3", DbType.String));
            paramUpd["@StandbyField3"].SourceColumn = "StandbyField3";

            paramUpd.Add(new SqlParameter("@StandbyField4", DbType.String));
            paramUpd["@StandbyField4"].SourceColumn = "StandbyField4";

            paramUpd.Add(new SqlParameter("@StandbyField5", DbType.String));
            paramUpd["@StandbyField5"].SourceColumn = "StandbyField5";

            paramUpd.Add(new SqlParameter("@StandbyField6", DbType.String));
            paramUpd["@StandbyField6"].SourceColumn = "StandbyField6";
        }

        /// <summary>
        /// 删除数据的参数设置
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            // Delete identifies the row by KeyID alone, while update also sends RowID. For a
            // deleted row, ADO.NET's adapter reads the original column values, because a deleted
            // row has no current version.
            SqlParameterCollection paramDele = commandDelete.Parameters;
            paramDele.Add(new SqlParameter("@KeyID", DbType.String));
            paramDele["@KeyID"].SourceColumn = "KeyID";

        } 
        #endregion

    }
}
