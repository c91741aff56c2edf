/*
 * Saves traffic dispatch charge rows and sets the dayBal flag on dispatch vehicle rows.
 * UpdateT_trafficRegisterChargeInfo hands a DataTable to DALL.DBAdapterUpdate with insert, update
 * and delete stored-procedure commands. The AddCommandParam override chooses each command's
 * parameters by SqlCommandOptEnum, and every parameter reads its value from the DataTable column
 * named by SourceColumn. Insert and update bind the same 49 columns in the same order, while
 * delete binds only the dispatch parent code and the order code.
 * UpdateT_trafficRegisterVehicleInfoDaybal runs one parameterised UPDATE instead. The second
 * constructor takes IsAutonomy, a transaction and a connection from the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.MODEL;
using DBUtility;


using Services.PUBLIC;

namespace Services.DAL
{
    /// <summary>
    /// Uses DALL, InitSqlSPCommand and the IsAutonomy, trans and conn fields from CommonClass.
    /// Unlike DALOrderPayMoneyDetails, it declares no SQLHelper of its own.
    /// </summary>
    public class DALT_trafficRegisterChargeInfo : CommonClass
    {
        /// <summary>
        /// Leaves IsAutonomy, trans and conn at whatever CommonClass gives them by default.
        /// </summary>
        public DALT_trafficRegisterChargeInfo()
        {

        }

        /// <summary>
        /// Passes the three values to the base constructor and then assigns them again to the
        /// inherited fields, so after construction those fields hold exactly the arguments given.
        /// </summary>
        public DALT_trafficRegisterChargeInfo(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }


        #region 构建费用修改
        /// <summary>
        /// 修改
        /// </summary>
        public bool UpdateT_trafficRegisterChargeInfo(DataTable dt)
        {
            // The table must carry every column named in AddParameter_Insert and
            // AddParameter_Update. The delete command receives only FatherDispatchingCode and
            // OrderCode from each row.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_trafficRegisterChargeInfo_ADD", SqlCommandOptEnum.Insert), 
                InitSqlSPCommand("P_trafficRegisterChargeInfo_Update", SqlCommandOptEnum.Update), 
                InitSqlSPCommand("P_trafficRegisterChargeInfo_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// 修改该调度单的日结状态是否是已经日结
        /// </summary>
        /// <returns></returns>
        public bool UpdateT_trafficRegisterVehicleInfoDaybal(string dispatchCode)
        {
            //修改调车费用登记表日结状态修改默认为Y
            SqlCommand command = new SqlCommand();
            // Every row of T_trafficRegisterVehicleInfo whose DispatchingCode equals the argument
            // gets dayBal 'Y', and no other column or row is touched. The code goes in as a
            // parameter rather than being spliced into the SQL text.
            command.CommandText = "UPDATE [T_trafficRegisterVehicleInfo] SET [dayBal]='Y' WHERE [DispatchingCode]=@DispatchingCode";
            // A null dispatchCode is sent as an empty string, because SqlClient treats a parameter
            // whose Value is null as not supplied and the statement fails. With an empty string
            // the statement runs and matches only rows whose DispatchingCode is empty.
            command.Parameters.AddWithValue("@DispatchingCode", dispatchCode ?? string.Empty);
            command.CommandType = CommandType.Text;
            // Returns true when at least one row was updated. An unknown code gives 0 rows and
            // false. With two vehicle rows under one code the count is 2 and the result is true. A
            // repeat call still counts both rows, because SQL Server counts matched rows even when
            // dayBal was already 'Y'.
            return DALL.ExecuteNonQuery(command) > 0;
        }

        #endregion


        /// <summary>
        /// Any optType other than Insert, Update or Delete adds no parameters. The three helpers
        /// are private here, so this switch is their only caller.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                #region Insert
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                #endregion
                #region Update
                case SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                #endregion
                #region Delete
                case SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);
                    break;
                #endregion
            }

        }
        
        #region 删除费用
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="command"></param>
        private void AddParameter_Delete(SqlCommand command)
        {
            // Delete binds just FatherDispatchingCode and OrderCode. DispatchingCode and Seq,
            // which insert and update both send, are not passed to the delete procedure.
            SqlParameterCollection sqlPar = command.Parameters;
            #region 订舱信息 订舱编号
            sqlPar.Add(new SqlParameter("@FatherDispatchingCode", DbType.AnsiString));
            sqlPar["@FatherDispatchingCode"].SourceColumn = "FatherDispatchingCode";
            #endregion

            #region OrderCode 订单号
            sqlPar.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            sqlPar["@OrderCode"].SourceColumn = "OrderCode";
            #endregion
        }
        #endregion

        #region 更新费用
        /// <summary>
        /// 更新费用
        /// </summary>
        /// <param name="command"></param>
        private void AddParameter_Update(SqlCommand command)
        {
            // Same 49 parameters, names and order as AddParameter_Insert. A column added to one
            // list needs the matching line in the other, or the insert and update procedures
            // receive different columns for the same row.
            SqlParameterCollection sqlPar = command.Parameters;
            #region 订舱信息 订舱编号
            // Parameter name and SourceColumn are identical throughout. Renaming a DataTable
            // column changes only the SourceColumn string, while the @ name has to stay whatever
            // P_trafficRegisterChargeInfo_Update declares.
            sqlPar.Add(new SqlParameter("@FatherDispatchingCode", DbType.AnsiString));
            sqlPar["@FatherDispatchingCode"].SourceColumn = "FatherDispatchingCode";
            #endregion

            #region 订舱信息 调度编号
            sqlPar.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            sqlPar["@DispatchingCode"].SourceColumn = "DispatchingCode";
            #endregion

            #region 序号 Seq
            // Seq and ChildCode sit between the text codes here and in the insert list. Keeping
            // both lists in the same order makes a side-by-side check of the two methods line for
            // line.
            sqlPar.Add(new SqlParameter("@Seq", DbType.Int32));
            sqlPar["@Seq"].SourceColumn = "Seq";
            #endregion

            #region OrderCode 订单号
            sqlPar.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            sqlPar["@OrderCode"].SourceColumn = "OrderCode";
            #endregion

            #region BusinessCode 客户编号
            sqlPar.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            sqlPar["@BusinessCode"].SourceColumn = "BusinessCode";
            #endregion

            #region ChildCode 子单号
            sqlPar.Add(new SqlParameter("@ChildCode", DbType.Int32));
            sqlPar["@ChildCode"].SourceColumn = "ChildCode";
            #endregion

            #region Unit 单位
            sqlPar.Add(new SqlParameter("@Unit", DbType.AnsiString));
            sqlPar["@Unit"].SourceColumn = "Unit";
            #endregion

            #region CN_Trans 大陆运费
            // From CN_Trans to HK_OutStock, amounts come in CN_ and HK_ columns where both exist.
            // Each is read from its own column, and nothing here totals or converts between them.
            sqlPar.Add(new SqlParameter("@CN_Trans", DbType.Decimal));
            sqlPar["@CN_Trans"].SourceColumn = "CN_Trans";
            #endregion

            #region HK_Trans香港运费
            sqlPar.Add(new SqlParameter("@HK_Trans", DbType.Decimal));
            sqlPar["@HK_Trans"].SourceColumn = "HK_Trans";
            #endregion

            #region HK_RouterBork 过关费HK
            sqlPar.Add(new SqlParameter("@HK_RouterBork", DbType.Decimal));
            sqlPar["@HK_RouterBork"].SourceColumn = "HK_RouterBork";
            #endregion

            #region CN_HighWay路桥费GN
            sqlPar.Add(new SqlParameter("@CN_HighWay", DbType.Decimal));
            sqlPar["@CN_HighWay"].SourceColumn = "CN_HighWay";
            #endregion

            #region CN_PushTruck港区拖车费GN
            sqlPar.Add(new SqlParameter("@CN_PushTruck", DbType.Decimal));
            sqlPar["@CN_PushTruck"].SourceColumn = "CN_PushTruck";
            #endregion

            #region HK_PushDay日间拖车费HK
            sqlPar.Add(new SqlParameter("@HK_PushDay", DbType.Decimal));
            sqlPar["@HK_PushDay"].SourceColumn = "HK_PushDay";
            #endregion

            #region HK_PushNight夜间拖车费HK
            sqlPar.Add(new SqlParameter("@HK_PushNight", DbType.Decimal));
            sqlPar["@HK_PushNight"].SourceColumn = "HK_PushNight";
            #endregion

            #region CN_Wait费待时费GN
            sqlPar.Add(new SqlParameter("@CN_Wait", DbType.Decimal));
            sqlPar["@CN_Wait"].SourceColumn = "CN_Wait";
            #endregion

            #region HK_Wait待时费港HK
            sqlPar.Add(new SqlParameter("@HK_Wait", DbType.Decimal));
            sqlPar["@HK_Wait"].SourceColumn = "HK_Wait";
            #endregion

            #region CN_Safety安检费GN
            sqlPar.Add(new SqlParameter("@CN_Safety", DbType.Decimal));
            sqlPar["@CN_Safety"].SourceColumn = "CN_Safety";
            #endregion

            #region CN_MutDP盘柜费GN
            sqlPar.Add(new SqlParameter("@CN_MutDP", DbType.Decimal));
            sqlPar["@CN_MutDP"].SourceColumn = "CN_MutDP";
            #endregion

            #region HK_MutDP盘柜费港HK
            sqlPar.Add(new SqlParameter("@HK_MutDP", DbType.Decimal));
            sqlPar["@HK_MutDP"].SourceColumn = "HK_MutDP";
            #endregion

            #region HK_Bork工装费HK

            // HK_Bork, HK_Rocase, HK_InStock and HK_OutStock have no CN_ counterpart, so a
            // mainland row leaves these columns empty or zero as the caller sets them.
            sqlPar.Add(new SqlParameter("@HK_Bork", DbType.Decimal));
            sqlPar["@HK_Bork"].SourceColumn = "HK_Bork";
            #endregion

            #region HK_Rocase命仓费HK
            sqlPar.Add(new SqlParameter("@HK_Rocase", DbType.Decimal));
            sqlPar["@HK_Rocase"].SourceColumn = "HK_Rocase";
            #endregion

            #region HK_InStock入仓费HK
            sqlPar.Add(new SqlParameter("@HK_InStock", DbType.Decimal));
            sqlPar["@HK_InStock"].SourceColumn = "HK_InStock";
            #endregion

            #region HK_OutStock出仓费HK
            sqlPar.Add(new SqlParameter("@HK_OutStock", DbType.Decimal));
            sqlPar["@HK_OutStock"].SourceColumn = "HK_OutStock";
            #endregion

            #region CN_OtheChareRmk 落货GN 

            // These remark columns carry free text next to the amounts and are sent as they stand.
            // An empty cell in the DataTable reaches the procedure as DBNull.
            sqlPar.Add(new SqlParameter("@CN_OtheChareRmk", DbType.AnsiString));
            sqlPar["@CN_OtheChareRmk"].SourceColumn = "CN_OtheChareRmk";
            #endregion

            #region HK_OtheChareRmk 落货_HK

            sqlPar.Add(new SqlParameter("@HK_OtheChareRmk", DbType.AnsiString));
            sqlPar["@HK_OtheChareRmk"].SourceColumn = "HK_OtheChareRmk";
            #endregion

            #region CN_Remk大陆其它费用备注
            sqlPar.Add(new SqlParameter("@CN_Remk", DbType.AnsiString));
            sqlPar["@CN_Remk"].SourceColumn = "CN_Remk";
            #endregion

            #region HK_Remk香港其它费用备注
            sqlPar.Add(new SqlParameter("@HK_Remk", DbType.AnsiString));
            sqlPar["@HK_Remk"].SourceColumn = "HK_Remk";
            #endregion

            #region CN_PushTruckDStart港区拖车开始时间
            // Six start/end pairs follow. Nothing here checks that an end comes after its start,
            // so a row with CN_PushTruckDEnd earlier than CN_PushTruckDStart is passed through
            // unchanged.
            sqlPar.Add(new SqlParameter("@CN_PushTruckDStart", DbType.DateTime));
            sqlPar["@CN_PushTruckDStart"].SourceColumn = "CN_PushTruckDStart";
            #endregion

            #region CN_PushTruckDEnd港区拖车结束时间
            sqlPar.Add(new SqlParameter("@CN_PushTruckDEnd", DbType.DateTime));
            sqlPar["@CN_PushTruckDEnd"].SourceColumn = "CN_PushTruckDEnd";
            #endregion

            #region HK_PushDayDStart日间拖车开始时间
            sqlPar.Add(new SqlParameter("@HK_PushDayDStart", DbType.DateTime));
            sqlPar["@HK_PushDayDStart"].SourceColumn = "HK_PushDayDStart";
            #endregion

            #region HK_PushDayDEnd日间拖车结束时间
            sqlPar.Add(new SqlParameter("@HK_PushDayDEnd", DbType.DateTime));
            sqlPar["@HK_PushDayDEnd"].SourceColumn = "HK_PushDayDEnd";
            #endregion

            #region HK_PushNightDStart夜间拖车开始时间
            sqlPar.Add(new SqlParameter("@HK_PushNightDStart", DbType.DateTime));
            sqlPar["@HK_PushNightDStart"].SourceColumn = "HK_PushNightDStart";
            #endregion

            #region HK_PushNightDEnd夜间拖车结束时间
            sqlPar.Add(new SqlParameter("@HK_PushNightDEnd", DbType.DateTime));
            sqlPar["@HK_PushNightDEnd"].SourceColumn = "HK_PushNightDEnd";
            #endregion

            #region CN_WaitRemk待时费大陆备注
            // The four *Remk columns for waiting and container fees pair with CN_Wait, HK_Wait,
            // CN_MutDP and HK_MutDP above. They are separate columns, so updating an amount does
            // not clear its note.
            sqlPar.Add(new SqlParameter("@CN_WaitRemk", DbType.AnsiString));
            sqlPar["@CN_WaitRemk"].SourceColumn = "CN_WaitRemk";
            #endregion

            #region HK_WaitRemk待时费港备注
            sqlPar.Add(new SqlParameter("@HK_WaitRemk", DbType.AnsiString));
            sqlPar["@HK_WaitRemk"].SourceColumn = "HK_WaitRemk";
            #endregion

            #region CN_MutDPRemk盘柜费备注GN
            sqlPar.Add(new SqlParameter("@CN_MutDPRemk", DbType.AnsiString));
            sqlPar["@CN_MutDPRemk"].SourceColumn = "CN_MutDPRemk";
            #endregion

            #region HK_MutDPRemk盘柜费备注HK
            sqlPar.Add(new SqlParameter("@HK_MutDPRemk", DbType.AnsiString));
            sqlPar["@HK_MutDPRemk"].SourceColumn = "HK_MutDPRemk";
            #endregion

            #region CN_LoadGoods大陆装货
            // Loading and unloading amounts for mainland and Hong Kong are four independent
            // columns, and none is derived from the transport amounts.
            sqlPar.Add(new SqlParameter("@CN_LoadGoods", DbType.Decimal));
            sqlPar["@CN_LoadGoods"].SourceColumn = "CN_LoadGoods";
            #endregion

            #region CN_UnLoadGoods大陆卸货
            sqlPar.Add(new SqlParameter("@CN_UnLoadGoods", DbType.Decimal));
            sqlPar["@CN_UnLoadGoods"].SourceColumn = "CN_UnLoadGoods";
            #endregion

            #region HK_LoadGoods香港装货
            sqlPar.Add(new SqlParameter("@HK_LoadGoods", DbType.Decimal));
            sqlPar["@HK_LoadGoods"].SourceColumn = "HK_LoadGoods";
            #endregion

            #region HK_UnLoadGoods香港卸货
            sqlPar.Add(new SqlParameter("@HK_UnLoadGoods", DbType.Decimal));
            sqlPar["@HK_UnLoadGoods"].SourceColumn = "HK_UnLoadGoods";
            #endregion

            #region F_TransCharge客户自运费
            // Customer-side F_ and supplier-side S_ freight and oil surcharges are separate
            // columns. Any margin between them is not computed in this class.
            sqlPar.Add(new SqlParameter("@F_TransCharge", DbType.Decimal));
            sqlPar["@F_TransCharge"].SourceColumn = "F_TransCharge";
            #endregion

            #region F_OilAddCharge客户油价附加费
            sqlPar.Add(new SqlParameter("@F_OilAddCharge", DbType.Decimal));
            sqlPar["@F_OilAddCharge"].SourceColumn = "F_OilAddCharge";
            #endregion

            #region CN_HighWayCharge路桥费大陆
            // CN_HighWayCharge is a different column from CN_HighWay bound earlier. Both are sent,
            // and neither is filled from the other.
            sqlPar.Add(new SqlParameter("@CN_HighWayCharge", DbType.Decimal));
            sqlPar["@CN_HighWayCharge"].SourceColumn = "CN_HighWayCharge";
            #endregion

            #region S_TransCharge供应商运费
            sqlPar.Add(new SqlParameter("@S_TransCharge", DbType.Decimal));
            sqlPar["@S_TransCharge"].SourceColumn = "S_TransCharge";
            #endregion

            #region S_OilAddCharge供应商油价附加费
            sqlPar.Add(new SqlParameter("@S_OilAddCharge", DbType.Decimal));
            sqlPar["@S_OilAddCharge"].SourceColumn = "S_OilAddCharge";
            #endregion

            #region CN_ShortTrans短驳细项
            // CN_ShortTrans is a text column, so short-haul detail arrives as whatever string the
            // row holds.
            sqlPar.Add(new SqlParameter("@CN_ShortTrans", DbType.AnsiString));
            sqlPar["@CN_ShortTrans"].SourceColumn = "CN_ShortTrans";
            #endregion



            #region 简要报单费(T0020B)T00HK
            // The two manifest fee parameters close both the update and the insert lists, so the
            // tables for both commands need HK_Manifest and HK_ManifestDel.
            sqlPar.Add(new SqlParameter("@HK_Manifest", DbType.Decimal));
            sqlPar["@HK_Manifest"].SourceColumn = "HK_Manifest";
            #endregion

            #region 报单补充费(T0020C)T00HK
            sqlPar.Add(new SqlParameter("@HK_ManifestDel", DbType.Decimal));
            sqlPar["@HK_ManifestDel"].SourceColumn = "HK_ManifestDel";
            #endregion

        }
        #endregion

        #region 新增费用
        /// <summary>
        /// 新增费用
        /// </summary>
        /// <param name="command"></param>
        private void AddParameter_Insert(SqlCommand command)
        {
            // Builds the parameter list for P_trafficRegisterChargeInfo_ADD. Its names and order
            // match AddParameter_Update exactly, and no extra key column is bound, unlike the
            // RowID pattern in DALOrderPayMoneyDetails.
            SqlParameterCollection sqlPar = command.Parameters;
            #region 订舱信息 订舱编号
            // FatherDispatchingCode and OrderCode are also the only two columns the delete command
            // uses, so a row inserted without them cannot later be removed through the same table
            // by those values.
            sqlPar.Add(new SqlParameter("@FatherDispatchingCode", DbType.AnsiString));
            sqlPar["@FatherDispatchingCode"].SourceColumn = "FatherDispatchingCode";
            #endregion

            #region 订舱信息 调度编号
            sqlPar.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString));
            sqlPar["@DispatchingCode"].SourceColumn = "DispatchingCode";
            #endregion

            #region 序号 Seq
            // Seq is read from the row as given. Nothing here numbers rows, so the caller decides
            // each row's sequence value before the update.
            sqlPar.Add(new SqlParameter("@Seq", DbType.Int32));
            sqlPar["@Seq"].SourceColumn = "Seq";
            #endregion

            #region OrderCode 订单号
            sqlPar.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
            sqlPar["@OrderCode"].SourceColumn = "OrderCode";
            #endregion

            #region BusinessCode 客户编号
            sqlPar.Add(new SqlParameter("@BusinessCode", DbType.AnsiString));
            sqlPar["@BusinessCode"].SourceColumn = "BusinessCode";
            #endregion

            #region ChildCode 子单号
            sqlPar.Add(new SqlParameter("@ChildCode", DbType.Int32));
            sqlPar["@ChildCode"].SourceColumn = "ChildCode";
            #endregion

            #region Unit 单位
            sqlPar.Add(new SqlParameter("@Unit", DbType.AnsiString));
            sqlPar["@Unit"].SourceColumn = "Unit";
            #endregion

            #region CN_Trans 大陆运费
            // Charge amounts are bound in the same sequence as in AddParameter_Update, from
            // CN_Trans through HK_OutStock.
            sqlPar.Add(new SqlParameter("@CN_Trans", DbType.Decimal));
            sqlPar["@CN_Trans"].SourceColumn = "CN_Trans";
            #endregion

            #region HK_Trans香港运费
            sqlPar.Add(new SqlParameter("@HK_Trans", DbType.Decimal));
            sqlPar["@HK_Trans"].SourceColumn = "HK_Trans";
            #endregion

            #region HK_RouterBork 过关费HK
            sqlPar.Add(new SqlParameter("@HK_RouterBork", DbType.Decimal));
            sqlPar["@HK_RouterBork"].SourceColumn = "HK_RouterBork";
            #endregion

            #region CN_HighWay路桥费GN
            sqlPar.Add(new SqlParameter("@CN_HighWay", DbType.Decimal));
            sqlPar["@CN_HighWay"].SourceColumn = "CN_HighWay";
            #endregion

            #region CN_PushTruck港区拖车费GN
            sqlPar.Add(new SqlParameter("@CN_PushTruck", DbType.Decimal));
            sqlPar["@CN_PushTruck"].SourceColumn = "CN_PushTruck";
            #endregion

            #region HK_PushDay日间拖车费HK
            sqlPar.Add(new SqlParameter("@HK_PushDay", DbType.Decimal));
            sqlPar["@HK_PushDay"].SourceColumn = "HK_PushDay";
            #endregion

            #region HK_PushNight夜间拖车费HK
            sqlPar.Add(new SqlParameter("@HK_PushNight", DbType.Decimal));
            sqlPar["@HK_PushNight"].SourceColumn = "HK_PushNight";
            #endregion

            #region CN_Wait费待时费GN
            sqlPar.Add(new SqlParameter("@CN_Wait", DbType.Decimal));
            sqlPar["@CN_Wait"].SourceColumn = "CN_Wait";
            #endregion

            #region HK_Wait待时费港HK
            sqlPar.Add(new SqlParameter("@HK_Wait", DbType.Decimal));
            sqlPar["@HK_Wait"].SourceColumn = "HK_Wait";
            #endregion

            #region CN_Safety安检费GN
            sqlPar.Add(new SqlParameter("@CN_Safety", DbType.Decimal));
            sqlPar["@CN_Safety"].SourceColumn = "CN_Safety";
            #endregion

            #region CN_MutDP盘柜费GN
            sqlPar.Add(new SqlParameter("@CN_MutDP", DbType.Decimal));
            sqlPar["@CN_MutDP"].SourceColumn = "CN_MutDP";
            #endregion

            #region HK_MutDP盘柜费港HK
            sqlPar.Add(new SqlParameter("@HK_MutDP", DbType.Decimal));
            sqlPar["@HK_MutDP"].SourceColumn = "HK_MutDP";
            #endregion

            #region HK_Bork工装费HK

            sqlPar.Add(new SqlParameter("@HK_Bork", DbType.Decimal));
            sqlPar["@HK_Bork"].SourceColumn = "HK_Bork";
            #endregion

            #region HK_Rocase命仓费HK
            sqlPar.Add(new SqlParameter("@HK_Rocase", DbType.Decimal));
            sqlPar["@HK_Rocase"].SourceColumn = "HK_Rocase";
            #endregion

            #region HK_InStock入仓费HK
            sqlPar.Add(new SqlParameter("@HK_InStock", DbType.Decimal));
            sqlPar["@HK_InStock"].SourceColumn = "HK_InStock";
            #endregion

            #region HK_OutStock出仓费HK
            sqlPar.Add(new SqlParameter("@HK_OutStock", DbType.Decimal));
            sqlPar["@HK_OutStock"].SourceColumn = "HK_OutStock";
            #endregion

            #region CN_OtheChareRmk 落货GN 

            sqlPar.Add(new SqlParameter("@CN_OtheChareRmk", DbType.AnsiString));
            sqlPar["@CN_OtheChareRmk"].SourceColumn = "CN_OtheChareRmk";
            #endregion

            #region HK_OtheChareRmk 落货_HK

            sqlPar.Add(new SqlParameter("@HK_OtheChareRmk", DbType.AnsiString));
            sqlPar["@HK_OtheChareRmk"].SourceColumn = "HK_OtheChareRmk";
            #endregion

            #region CN_Remk大陆其它费用备注
            sqlPar.Add(new SqlParameter("@CN_Remk", DbType.AnsiString));
            sqlPar["@CN_Remk"].SourceColumn = "CN_Remk";
            #endregion

            #region HK_Remk香港其它费用备注
            sqlPar.Add(new SqlParameter("@HK_Remk", DbType.AnsiString));
            sqlPar["@HK_Remk"].SourceColumn = "HK_Remk";
            #endregion

            #region CN_PushTruckDStart港区拖车开始时间
            // Period columns for inserts follow the same start/end pairing as for updates and are
            // passed without any range check.
            sqlPar.Add(new SqlParameter("@CN_PushTruckDStart", DbType.DateTime));
            sqlPar["@CN_PushTruckDStart"].SourceColumn = "CN_PushTruckDStart";
            #endregion

            #region CN_PushTruckDEnd港区拖车结束时间
            sqlPar.Add(new SqlParameter("@CN_PushTruckDEnd", DbType.DateTime));
            sqlPar["@CN_PushTruckDEnd"].SourceColumn = "CN_PushTruckDEnd";
            #endregion

            #region HK_PushDayDStart日间拖车开始时间
            sqlPar.Add(new SqlParameter("@HK_PushDayDStart", DbType.DateTime));
            sqlPar["@HK_PushDayDStart"].SourceColumn = "HK_PushDayDStart";
            #endregion

            #region HK_PushDayDEnd日间拖车结束时间
            sqlPar.Add(new SqlParameter("@HK_PushDayDEnd", DbType.DateTime));
            sqlPar["@HK_PushDayDEnd"].SourceColumn = "HK_PushDayDEnd";
            #endregion

            #region HK_PushNightDStart夜间拖车开始时间
            sqlPar.Add(new SqlParameter("@HK_PushNightDStart", DbType.DateTime));
            sqlPar["@HK_PushNightDStart"].SourceColumn = "HK_PushNightDStart";
            #endregion

            #region HK_PushNightDEnd夜间拖车结束时间
            sqlPar.Add(new SqlParameter("@HK_PushNightDEnd", DbType.DateTime));
            sqlPar["@HK_PushNightDEnd"].SourceColumn = "HK_PushNightDEnd";
            #endregion

            #region CN_WaitRemk待时费大陆备注
            sqlPar.Add(new SqlParameter("@CN_WaitRemk", DbType.AnsiString));
            sqlPar["@CN_WaitRemk"].SourceColumn = "CN_WaitRemk";
            #endregion

            #region HK_WaitRemk待时费港备注
            sqlPar.Add(new SqlParameter("@HK_WaitRemk", DbType.AnsiString));
            sqlPar["@HK_WaitRemk"].SourceColumn = "HK_WaitRemk";
            #endregion

            #region CN_MutDPRemk盘柜费备注GN
            sqlPar.Add(new SqlParameter("@CN_MutDPRemk", DbType.AnsiString));
            sqlPar["@CN_MutDPRemk"].SourceColumn = "CN_MutDPRemk";
            #endregion

            #region HK_MutDPRemk盘柜费备注HK
            sqlPar.Add(new SqlParameter("@HK_MutDPRemk", DbType.AnsiString));
            sqlPar["@HK_MutDPRemk"].SourceColumn = "HK_MutDPRemk";
            #endregion

            #region CN_LoadGoods大陆装货
            sqlPar.Add(new SqlParameter("@CN_LoadGoods", DbType.Decimal));
            sqlPar["@CN_LoadGoods"].SourceColumn = "CN_LoadGoods";
            #endregion

            #region CN_UnLoadGoods大陆卸货
            sqlPar.Add(new SqlParameter("@CN_UnLoadGoods", DbType.Decimal));
            sqlPar["@CN_UnLoadGoods"].SourceColumn = "CN_UnLoadGoods";
            #endregion

            #region HK_LoadGoods香港装货
            sqlPar.Add(new SqlParameter("@HK_LoadGoods", DbType.Decimal));
            sqlPar["@HK_LoadGoods"].SourceColumn = "HK_LoadGoods";
            #endregion

            #region HK_UnLoadGoods香港卸货
            sqlPar.Add(new SqlParameter("@HK_UnLoadGoods", DbType.Decimal));
            sqlPar["@HK_UnLoadGoods"].SourceColumn = "HK_UnLoadGoods";
            #endregion

            #region F_TransCharge客户自运费
            // Customer and supplier freight and oil surcharge columns, sent independently as in
            // the update list.
            sqlPar.Add(new SqlParameter("@F_TransCharge", DbType.Decimal));
            sqlPar["@F_TransCharge"].SourceColumn = "F_TransCharge";
            #endregion

            #region F_OilAddCharge客户油价附加费
            sqlPar.Add(new SqlParameter("@F_OilAddCharge", DbType.Decimal));
            sqlPar["@F_OilAddCharge"].SourceColumn = "F_OilAddCharge";
            #endregion

            #region CN_HighWayCharge路桥费大陆
            sqlPar.Add(new SqlParameter("@CN_HighWayCharge", DbType.Decimal));
            sqlPar["@CN_HighWayCharge"].SourceColumn = "CN_HighWayCharge";
            #endregion

            #region S_TransCharge供应商运费
            sqlPar.Add(new SqlParameter("@S_TransCharge", DbType.Decimal));
            sqlPar["@S_TransCharge"].SourceColumn = "S_TransCharge";
            #endregion

            #region S_OilAddCharge供应商油价附加费
            sqlPar.Add(new SqlParameter("@S_OilAddCharge", DbType.Decimal));
            sqlPar["@S_OilAddCharge"].SourceColumn = "S_OilAddCharge";
            #endregion

            #region CN_ShortTrans短驳细项
            sqlPar.Add(new SqlParameter("@CN_ShortTrans", DbType.AnsiString));
            sqlPar["@CN_ShortTrans"].SourceColumn = "CN_ShortTrans";
            #endregion

            #region 简要报单费(T0020B)T00HK
            // HK_Manifest and HK_ManifestDel are the last parameters added for inserts, just as
            // for updates.
            sqlPar.Add(new SqlParameter("@HK_Manifest", DbType.Decimal));
            sqlPar["@HK_Manifest"].SourceColumn = "HK_Manifest";
            #endregion

            #region 报单补充费(T0020C)T00HK
            sqlPar.Add(new SqlParameter("@HK_ManifestDel", DbType.Decimal));
            sqlPar["@HK_ManifestDel"].SourceColumn = "HK_ManifestDel";
            #endregion

        }
        #endregion

    }
}
