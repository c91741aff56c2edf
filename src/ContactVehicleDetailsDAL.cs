/*
 * Maps rows of a vehicle-detail DataTable onto insert, update and delete stored-procedure commands
 * and hands all three to DALL.DBAdapterUpdate in one call. UpdateContactVehicleDetails names each
 * procedure and tags it with a SqlCommandOptEnum value. The AddCommandParam override switches on
 * that same value to pick AddParameter_Insert, AddParameter_Update or AddParameter_Delete. Each of
 * those binds parameters to DataTable columns through SourceColumn, so the row being written
 * supplies the values. The second constructor lets the instance join a connection and transaction
 * owned by a caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;
namespace Services.DAL
{
    /// <summary>
    /// 回单确认车辆明细
    /// </summary>
    public class ContactVehicleDetailsDAL : CommonClass
    {
        #region 操作方法
        public ContactVehicleDetailsDAL()
        {
        }

        /// <summary>
        /// Takes a connection and transaction from a caller so that several DAL objects can write
        /// inside one transaction. CsPortWayBillBLL uses it this way, passing false for IsAutonomy
        /// with a shared transaction. The values go to the base constructor and are then assigned
        /// again to the inherited members.
        /// </summary>
        public ContactVehicleDetailsDAL(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }
        /// <summary>
        /// 重载的添加方法
        /// </summary>
        /// <param name="objSqlCommand">sqlcommond对象</param>
        /// <param name="optType">操作类型，新增，删除，修改</param>        
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Chooses the parameter set from optType, which is the same value
            // UpdateContactVehicleDetails passes to InitSqlSPCommand alongside each procedure
            // name. An optType other than Insert, Update or Delete adds no parameters to the
            // command.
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
        /// Builds one command per operation from the procedure names
        /// P_trafficRegisterVehicleInfoDetails_ADD, _Update and _Delete. It passes them with dt to
        /// DALL.DBAdapterUpdate in insert, update, delete order and returns whatever bool that call
        /// reports.
        /// </summary>
        public bool UpdateContactVehicleDetails(DataTable dt)
        {
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_trafficRegisterVehicleInfoDetails_ADD", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_trafficRegisterVehicleInfoDetails_Update", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_trafficRegisterVehicleInfoDetails_Delete", SqlCommandOptEnum.Delete));
        }
        #endregion
        #region 新增参数
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // SqlParameterCollection's string indexer throws IndexOutOfRangeException for a name
            // that is not present, so each indexer name below must match exactly the name added on
            // the line before it.
            SqlParameterCollection parameter = commandInsert.Parameters;

            // SourceColumn ties @FatherRowID to the FatherRowID column, so when a data adapter
            // runs this command for a row, ADO.NET copies that row's value into the parameter.
            // Parameter and column names are kept identical throughout.
            parameter.Add(new SqlParameter("@FatherRowID", DbType.Decimal));
            parameter["@FatherRowID"].SourceColumn = "FatherRowID";
            parameter.Add(new SqlParameter("@TrafficInstructionsCode", DbType.AnsiString));
            parameter["@TrafficInstructionsCode"].SourceColumn = "TrafficInstructionsCode";
            parameter.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            parameter["@DispatchingCode"].SourceColumn = "DispatchingCode";
            parameter.Add(new SqlParameter("@OrderDetailsRowID", DbType.Decimal));
            parameter["@OrderDetailsRowID"].SourceColumn = "OrderDetailsRowID";
            parameter.Add(new SqlParameter("@Plate", DbType.Decimal));
            parameter["@Plate"].SourceColumn = "Plate";
            parameter.Add(new SqlParameter("@Carton", DbType.Decimal));
            parameter["@Carton"].SourceColumn = "Carton";
            parameter.Add(new SqlParameter("@Piece", DbType.Decimal));
            parameter["@Piece"].SourceColumn = "Piece";
            parameter.Add(new SqlParameter("@Volume", DbType.Decimal));
            parameter["@Volume"].SourceColumn = "Volume";
            parameter.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            parameter["@NetWeight"].SourceColumn = "NetWeight";
            parameter.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
            parameter["@GrossWeight"].SourceColumn = "GrossWeight";
            parameter.Add(new SqlParameter("@VolumeOfTimber", DbType.Decimal));
            parameter["@VolumeOfTimber"].SourceColumn = "VolumeOfTimber";
            parameter.Add(new SqlParameter("@ExpensesWeight", DbType.Decimal));
            parameter["@ExpensesWeight"].SourceColumn = "ExpensesWeight";
            parameter.Add(new SqlParameter("@GoodsValue", DbType.Decimal));
            parameter["@GoodsValue"].SourceColumn = "GoodsValue";
            // The Tranship parameters repeat the nine quantity and value fields above, Plate
            // through GoodsValue, under a Tranship prefix, each bound to a column of the same
            // name.
            parameter.Add(new SqlParameter("@TranshipPlate", DbType.Decimal));
            parameter["@TranshipPlate"].SourceColumn = "TranshipPlate";
            parameter.Add(new SqlParameter("@TranshipCarton", DbType.Decimal));
            parameter["@TranshipCarton"].SourceColumn = "TranshipCarton";
            parameter.Add(new SqlParameter("@TranshipPiece", DbType.Decimal));
            parameter["@TranshipPiece"].SourceColumn = "TranshipPiece";
            parameter.Add(new SqlParameter("@TranshipVolume", DbType.Decimal));
            parameter["@TranshipVolume"].SourceColumn = "TranshipVolume";
            parameter.Add(new SqlParameter("@TranshipNetWeight", DbType.Decimal));
            parameter["@TranshipNetWeight"].SourceColumn = "TranshipNetWeight";
            parameter.Add(new SqlParameter("@TranshipGrossWeight", DbType.Decimal));
            parameter["@TranshipGrossWeight"].SourceColumn = "TranshipGrossWeight";
            parameter.Add(new SqlParameter("@TranshipVolumeOfTimber", DbType.Decimal));
            parameter["@TranshipVolumeOfTimber"].SourceColumn = "TranshipVolumeOfTimber";
            parameter.Add(new SqlParameter("@TranshipExpensesWeight", DbType.Decimal));
            parameter["@TranshipExpensesWeight"].SourceColumn = "TranshipExpensesWeight";
            parameter.Add(new SqlParameter("@TranshipGoodsValue", DbType.Decimal));
            parameter["@TranshipGoodsValue"].SourceColumn = "TranshipGoodsValue";
            // @Recorder appears only in the insert set; the update command built by
            // AddParameter_Update receives no such parameter.
            parameter.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            parameter["@Recorder"].SourceColumn = "Recorder";
        }
        #endregion
        #region 更新参数
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection parameter = commandUpdate.Parameters;
            parameter.Add(new SqlParameter("@RowID", DbType.Decimal));
            parameter["@RowID"].SourceColumn = "RowID";
            parameter.Add(new SqlParameter("@FatherRowID", DbType.Decimal));
            parameter["@FatherRowID"].SourceColumn = "FatherRowID";
            parameter.Add(new SqlParameter("@TrafficInstructionsCode", DbType.AnsiString));
            parameter["@TrafficInstructionsCode"].SourceColumn = "TrafficInstructionsCode";
            parameter.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            parameter["@DispatchingCode"].SourceColumn = "DispatchingCode";
            parameter.Add(new SqlParameter("@OrderDetailsRowID", DbType.Decimal));
            parameter["@OrderDetailsRowID"].SourceColumn = "OrderDetailsRowID";
            parameter.Add(new SqlParameter("@Plate", DbType.Decimal));
            parameter["@Plate"].SourceColumn = "Plate";
            parameter.Add(new SqlParameter("@Carton", DbType.Decimal));
            parameter["@Carton"].SourceColumn = "Carton";
            parameter.Add(new SqlParameter("@Piece", DbType.Decimal));
            parameter["@Piece"].SourceColumn = "Piece";
            parameter.Add(new SqlParameter("@Volume", DbType.Decimal));
            parameter["@Volume"].SourceColumn = "Volume";
            parameter.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            parameter["@NetWeight"].SourceColumn = "NetWeight";
            parameter.Add(new SqlParameter("@GrossWeight", DbType.Decimal));
            parameter["@GrossWeight"].SourceColumn = "GrossWeight";
            parameter.Add(new SqlParameter("@VolumeOfTimber", DbType.Decimal));
            parameter["@VolumeOfTimber"].SourceColumn = "VolumeOfTimber";
            parameter.Add(new SqlParameter("@ExpensesWeight", DbType.Decimal));
            parameter["@ExpensesWeight"].SourceColumn = "ExpensesWeight";
            parameter.Add(new SqlParameter("@GoodsValue", DbType.Decimal));
            parameter["@GoodsValue"].SourceColumn = "GoodsValue";
            parameter.Add(new SqlParameter("@TranshipPlate", DbType.Decimal));
            parameter["@TranshipPlate"].SourceColumn = "TranshipPlate";
            parameter.Add(new SqlParameter("@TranshipCarton", DbType.Decimal));
            parameter["@TranshipCarton"].SourceColumn = "TranshipCarton";
            parameter.Add(new SqlParameter("@TranshipPiece", DbType.Decimal));
            parameter["@TranshipPiece"].SourceColumn = "TranshipPiece";
            parameter.Add(new SqlParameter("@TranshipVolume", DbType.Decimal));
            parameter["@TranshipVolume"].SourceColumn = "TranshipVolume";
            parameter.Add(new SqlParameter("@TranshipNetWeight", DbType.Decimal));
            parameter["@TranshipNetWeight"].SourceColumn = "TranshipNetWeight";
            parameter.Add(new SqlParameter("@TranshipGrossWeight", DbType.Decimal));
            parameter["@TranshipGrossWeight"].SourceColumn = "TranshipGrossWeight";
            parameter.Add(new SqlParameter("@TranshipVolumeOfTimber", DbType.Decimal));
            parameter["@TranshipVolumeOfTimber"].SourceColumn = "TranshipVolumeOfTimber";
            parameter.Add(new SqlParameter("@TranshipExpensesWeight", DbType.Decimal));
            parameter["@TranshipExpensesWeight"].SourceColumn = "TranshipExpensesWeight";
            parameter.Add(new SqlParameter("@TranshipGoodsValue", DbType.Decimal));
            parameter["@TranshipGoodsValue"].SourceColumn = "TranshipGoodsValue";

        }
        #endregion
        #region 删除参数
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            SqlParameterCollection parameter = commandDelete.Parameters;
            parameter.Add(new SqlParameter("@RowID", DbType.Decimal));
            parameter["@RowID"].SourceColumn = "RowID";
        }
        #endregion
    }
}
