/*
 * Reads and saves handover records for a transfer table through one shared SQL helper, mostly by
 * running plain select statements against views and tables. Saving goes through
 * UpdateTransfertablemanagement, which builds three stored-procedure commands and passes them with
 * a DataTable to the helper. The override AddCommandParam attaches the parameter set for each
 * command from the operation kind. Each parameter maps to a DataTable column through its
 * SourceColumn, so the table passed in must have columns with those names. The query methods
 * append a caller-supplied condition string to a fixed "where 1=1" clause and return the result as
 * a DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using DBUtility;

namespace Services.DAL
{
	public class DALTransfertablemanagement:CommonClass
	{
        #region 私有变量
        /// <summary>
        /// One helper instance per object, used by every query and by the save method, so all calls
        /// made through one object go through the same SQLHelper.
        /// </summary>
        private DBUtility.SQLHelper DALL = new SQLHelper();
		#endregion
        #region 父类函数重写
        /// <summary>
        /// Attaches parameters to a command according to its operation kind, so each stored
        /// procedure gets the parameters it needs. Any kind other than Insert, Update or Delete
        /// leaves the command without parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand,
                                       DBUtility.SqlCommandOptEnum optType)
        {
            // The three kinds used in UpdateTransfertablemanagement match the three cases below
            // one for one.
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
        #endregion

        #region  修改
        /// <summary>
        /// Saves the changes in dt by passing the table and three stored-procedure commands to the
        /// helper, in insert, update, delete order. The boolean result is whatever DBAdapterUpdate
        /// returns. Because parameter values are read from columns through SourceColumn, dt must
        /// hold the handover columns named in the three AddParameter methods.
        /// </summary>
        public bool UpdateTransfertablemanagement(DataTable dt)
        {
            // Each InitSqlSPCommand call pairs a procedure name with the operation kind whose
            // parameter set it should carry. Giving a procedure the wrong kind would give it the
            // wrong parameters.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_HandoverMain_ADD", SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_HandoverMain_Update", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_HandoverMain_Delete", SqlCommandOptEnum.Delete));
		}
		#endregion

		#region 查视图
		/// <summary>
		/// The fixed "where 1=1 " lets the caller's text be appended as-is, so strwhere must start
		/// with a connective. For example, " and DispatchingCode='A1'" gives "select * from
		/// V_WorkHandover_Copy where 1=1  and DispatchingCode='A1'". An empty or null strwhere adds
		/// nothing, so every row of the view is returned.
		/// </summary>
		public DataSet selectV_WorkHandover_Copy(string strwhere)
		{
            return DALL.ExecuteDataSet("select * from V_WorkHandover_Copy where 1=1 " + strwhere, "V_WorkHandover_Copy");
		}
        /// <summary>
        /// Same pattern as the query above, run against V_WayBill. The condition text is appended
        /// unchanged, so it must start with "and" or be empty.
        /// </summary>
        public DataSet Selectbilly(string strwhere)
        {
            return DALL.ExecuteDataSet("select * from V_WayBill where 1=1 " + strwhere, "V_WayBill");
        }
        /// <summary>
        /// Takes no condition and returns every row of T_baseTrans_RegisterVehicleType.
        /// </summary>
        public DataSet SelectbesnessType()
       { 
            return DALL.ExecuteDataSet("select * from T_baseTrans_RegisterVehicleType", "T_baseTrans_RegisterVehicleType");
       }
		/// <summary>
		/// Returns cargo detail rows from V_WorkHandover_CargoInfo_Details, filtered by the
		/// appended condition. An empty condition returns all rows.
		/// </summary>
		public DataSet SelectDetails(string strwhere)
		{
            return DALL.ExecuteDataSet("select * from V_WorkHandover_CargoInfo_Details where 1=1 " + strwhere, "V_WorkHandover_CargoInfo_Details");
		}
		/// <summary>
		/// Unlike the other queries, the argument here is a single dispatching code, not a
		/// condition fragment. The code places it inside a quoted literal itself.
		/// </summary>
		public DataSet SelectTall(string strwhere)
		{
			// A null argument becomes an empty string, so the query matches DispatchingCode=''.
			// Each single quote is doubled so the value stays inside the literal, for example A'B
			// becomes A''B. Grouping by Currency_Type_Name yields one row per currency with
			// GoodsValue summed. The max over that column only returns the group's own name.
			return DALL.ExecuteDataSet("select sum(GoodsValue)as GoodsValue,max(Currency_Type_Name)as Currency_Type_Name from V_WorkHandover_CargoInfo_Details where 1=1  and DispatchingCode='"+(strwhere ?? "").Replace("'", "''")+"' group by Currency_Type_Name ","V_WorkHandover_CargoInfo_Details");
		}
		/// <summary>
		/// Returns rows of T_HandoverMain, the table the three stored procedures save to. As with
		/// the other queries, the where text must start with a connective or be empty.
		/// </summary>
		public DataSet SeletT_HandoverMain(string where)
		{
			return DALL.ExecuteDataSet("select * from T_HandoverMain where 1=1  "+ where,"T_HandoverMain");
		}
		/// <summary>
		/// Returns child cargo rows, filtered by the appended condition text.
		/// </summary>
		public DataSet SelectT_CargoInfoChild(string strwhere)
		{
			return DALL.ExecuteDataSet("select * from T_CargoInfoChild where 1=1 "+ strwhere,"T_CargoInfoChild");
		}
		/// <summary>
		/// Returns child delivery rows, filtered by the appended condition text.
		/// </summary>
		public DataSet SelectT_DeliveryInfoChild(string strwhere)
		{
			return DALL.ExecuteDataSet("select * from T_DeliveryInfoChild where 1=1 "+ strwhere,"T_DeliveryInfoChild");
		}


        #endregion

        #region 参数定义
        /// <summary>
        /// 创建sqlparameter参数集
        /// 按存储过程参数顺序添加
        /// </summary>
        /// <param name="command"></param>
        public void AddParameter_Insert(SqlCommand command)
        {
            // All parameters go into the command's own collection, so calling this twice on one
            // command would add each name a second time.
            SqlParameterCollection coms = command.Parameters;
            // Each parameter is added and then looked up by the same name to set SourceColumn, the
            // DataTable column whose value is sent for each row. A parameter name and its column
            // name must stay in step whenever either is renamed.
            coms.Add(new SqlParameter("@RowId", DbType.String));
            coms["@RowId"].SourceColumn = "RowId";

            coms.Add(new SqlParameter("@OrderCarType", DbType.String));
            coms["@OrderCarType"].SourceColumn = "OrderCarType";

            coms.Add(new SqlParameter("@SendCarTime", DbType.DateTime));
            coms["@SendCarTime"].SourceColumn = "SendCarTime";

            coms.Add(new SqlParameter("@MakeOrderTime", DbType.DateTime));
            coms["@MakeOrderTime"].SourceColumn = "MakeOrderTime";

            coms.Add(new SqlParameter("@DeliverTime", DbType.DateTime));
            coms["@DeliverTime"].SourceColumn = "DeliverTime";

            coms.Add(new SqlParameter("@OrderCarNoSZ", DbType.String));
            coms["@OrderCarNoSZ"].SourceColumn = "OrderCarNoSZ";

            coms.Add(new SqlParameter("@CarNoSZ", DbType.String));
            coms["@CarNoSZ"].SourceColumn = "CarNoSZ";

            coms.Add(new SqlParameter("@DriverSZ", DbType.String));
            coms["@DriverSZ"].SourceColumn = "DriverSZ";

            coms.Add(new SqlParameter("@TelephoneSZ", DbType.String));
            coms["@TelephoneSZ"].SourceColumn = "TelephoneSZ";

            coms.Add(new SqlParameter("@OrderCarNoHK", DbType.String));
            coms["@OrderCarNoHK"].SourceColumn = "OrderCarNoHK";

            coms.Add(new SqlParameter("@CarNoHK", DbType.String));
            coms["@CarNoHK"].SourceColumn = "CarNoHK";

            coms.Add(new SqlParameter("@DriverHk", DbType.String));
            coms["@DriverHk"].SourceColumn = "DriverHk";

            coms.Add(new SqlParameter("@TelephoneHk", DbType.String));
            coms["@TelephoneHk"].SourceColumn = "TelephoneHk";

            coms.Add(new SqlParameter("@CargoPath", DbType.String));
            coms["@CargoPath"].SourceColumn = "CargoPath";

            coms.Add(new SqlParameter("@ManifestNo", DbType.String));
            coms["@ManifestNo"].SourceColumn = "ManifestNo";

            coms.Add(new SqlParameter("@CustomsNo", DbType.String));
            coms["@CustomsNo"].SourceColumn = "CustomsNo";

            coms.Add(new SqlParameter("@FreightType", DbType.String));
            coms["@FreightType"].SourceColumn = "FreightType";

            coms.Add(new SqlParameter("@InvoiceAndPackingList", DbType.String));
            coms["@InvoiceAndPackingList"].SourceColumn = "InvoiceAndPackingList";

            coms.Add(new SqlParameter("@TradePatterns", DbType.String));
            coms["@TradePatterns"].SourceColumn = "TradePatterns";

            coms.Add(new SqlParameter("@HKCustomsUnit", DbType.String));
            coms["@HKCustomsUnit"].SourceColumn = "HKCustomsUnit";

            coms.Add(new SqlParameter("@CustomsPaper", DbType.String));
            coms["@CustomsPaper"].SourceColumn = "CustomsPaper";

            // Paper is the only parameter in this set declared with Int32. All the others use
            // String or DateTime.
            coms.Add(new SqlParameter("@Paper", DbType.Int32));
            coms["@Paper"].SourceColumn = "Paper";

            coms.Add(new SqlParameter("@OPS", DbType.String));
            coms["@OPS"].SourceColumn = "OPS";

            coms.Add(new SqlParameter("@recorder", DbType.String));
            coms["@recorder"].SourceColumn = "recorder";

            coms.Add(new SqlParameter("@recordTime", DbType.DateTime));
            coms["@recordTime"].SourceColumn = "recordTime";

            coms.Add(new SqlParameter("@modifer", DbType.String));
            coms["@modifer"].SourceColumn = "modifer";

            coms.Add(new SqlParameter("@modifyTime", DbType.DateTime));
            coms["@modifyTime"].SourceColumn = "modifyTime";

            coms.Add(new SqlParameter("@submiter", DbType.String));
            coms["@submiter"].SourceColumn = "submiter";

             coms.Add(new SqlParameter("@submitTime", DbType.DateTime));
            coms["@submitTime"].SourceColumn = "submitTime";

            coms.Add(new SqlParameter("@OperationCompany", DbType.String));
            coms["@OperationCompany"].SourceColumn = "OperationCompany";

            coms.Add(new SqlParameter("@submitLogo", DbType.String));
            coms["@submitLogo"].SourceColumn = "submitLogo";

            // Here TonnageSZ comes before TonnageHK. The update set lists them in the opposite
            // order.
            coms.Add(new SqlParameter("@TonnageSZ", DbType.String));
            coms["@TonnageSZ"].SourceColumn = "TonnageSZ";

            coms.Add(new SqlParameter("@TonnageHK", DbType.String));
            coms["@TonnageHK"].SourceColumn = "TonnageHK";

            coms.Add(new SqlParameter("@TransType", DbType.String));
            coms["@TransType"].SourceColumn = "TransType";

            coms.Add(new SqlParameter("@PayTong", DbType.String));
            coms["@PayTong"].SourceColumn = "PayTong";

            coms.Add(new SqlParameter("@Demo1", DbType.String));
            coms["@Demo1"].SourceColumn = "Demo1";

            coms.Add(new SqlParameter("@Demo2", DbType.String));
            coms["@Demo2"].SourceColumn = "Demo2";            

            // The insert set ends with four arrival and leaving time values for both sides. The
            // update set carries only the two arrival times.
            coms.Add(new SqlParameter("@ArriveTimeSZ", DbType.String));
            coms["@ArriveTimeSZ"].SourceColumn = "ArriveTimeSZ";

            coms.Add(new SqlParameter("@ArriveTimeHK", DbType.String));
            coms["@ArriveTimeHK"].SourceColumn = "ArriveTimeHK";

             coms.Add(new SqlParameter("@LeaveTimeSZ", DbType.String));
            coms["@LeaveTimeSZ"].SourceColumn = "LeaveTimeSZ";

             coms.Add(new SqlParameter("@LeaveTimeHK", DbType.String));
            coms["@LeaveTimeHK"].SourceColumn = "LeaveTimeHK";


        }
        /// <summary>
        /// 创建sqlparameter参数集
        /// 按存储过程参数顺序添加
        /// </summary>
        /// <param name="command"></param>
        public void AddParameter_Update(SqlCommand command)
        {
                    // Builds the same column-bound parameters as the insert set for its first
                    // thirty-one entries, RowId through submitLogo. It then differs: TonnageHK
                    // precedes TonnageSZ, there are no leaving times, and it ends with IsOutExcel.
                    SqlParameterCollection coms = command.Parameters;
            coms.Add(new SqlParameter("@RowId", DbType.String));
            coms["@RowId"].SourceColumn = "RowId";

            coms.Add(new SqlParameter("@OrderCarType", DbType.String));
            coms["@OrderCarType"].SourceColumn = "OrderCarType";

            coms.Add(new SqlParameter("@SendCarTime", DbType.DateTime));
            coms["@SendCarTime"].SourceColumn = "SendCarTime";

            coms.Add(new SqlParameter("@MakeOrderTime", DbType.DateTime));
            coms["@MakeOrderTime"].SourceColumn = "MakeOrderTime";

            coms.Add(new SqlParameter("@DeliverTime", DbType.DateTime));
            coms["@DeliverTime"].SourceColumn = "DeliverTime";

            coms.Add(new SqlParameter("@OrderCarNoSZ", DbType.String));
            coms["@OrderCarNoSZ"].SourceColumn = "OrderCarNoSZ";

            coms.Add(new SqlParameter("@CarNoSZ", DbType.String));
            coms["@CarNoSZ"].SourceColumn = "CarNoSZ";

            coms.Add(new SqlParameter("@DriverSZ", DbType.String));
            coms["@DriverSZ"].SourceColumn = "DriverSZ";

            coms.Add(new SqlParameter("@TelephoneSZ", DbType.String));
            coms["@TelephoneSZ"].SourceColumn = "TelephoneSZ";

            coms.Add(new SqlParameter("@OrderCarNoHK", DbType.String));
            coms["@OrderCarNoHK"].SourceColumn = "OrderCarNoHK";

            coms.Add(new SqlParameter("@CarNoHK", DbType.String));
            coms["@CarNoHK"].SourceColumn = "CarNoHK";

            coms.Add(new SqlParameter("@DriverHk", DbType.String));
            coms["@DriverHk"].SourceColumn = "DriverHk";

            coms.Add(new SqlParameter("@TelephoneHk", DbType.String));
            coms["@TelephoneHk"].SourceColumn = "TelephoneHk";

            coms.Add(new SqlParameter("@CargoPath", DbType.String));
            coms["@CargoPath"].SourceColumn = "CargoPath";

            coms.Add(new SqlParameter("@ManifestNo", DbType.String));
            coms["@ManifestNo"].SourceColumn = "ManifestNo";

            coms.Add(new SqlParameter("@CustomsNo", DbType.String));
            coms["@CustomsNo"].SourceColumn = "CustomsNo";

            coms.Add(new SqlParameter("@FreightType", DbType.String));
            coms["@FreightType"].SourceColumn = "FreightType";

            coms.Add(new SqlParameter("@InvoiceAndPackingList", DbType.String));
            coms["@InvoiceAndPackingList"].SourceColumn = "InvoiceAndPackingList";

            coms.Add(new SqlParameter("@TradePatterns", DbType.String));
            coms["@TradePatterns"].SourceColumn = "TradePatterns";

            coms.Add(new SqlParameter("@HKCustomsUnit", DbType.String));
            coms["@HKCustomsUnit"].SourceColumn = "HKCustomsUnit";

            coms.Add(new SqlParameter("@CustomsPaper", DbType.String));
            coms["@CustomsPaper"].SourceColumn = "CustomsPaper";

            coms.Add(new SqlParameter("@Paper", DbType.Int32));
            coms["@Paper"].SourceColumn = "Paper";

            coms.Add(new SqlParameter("@OPS", DbType.String));
            coms["@OPS"].SourceColumn = "OPS";

            coms.Add(new SqlParameter("@recorder", DbType.String));
            coms["@recorder"].SourceColumn = "recorder";

            coms.Add(new SqlParameter("@recordTime", DbType.DateTime));
            coms["@recordTime"].SourceColumn = "recordTime";

            coms.Add(new SqlParameter("@modifer", DbType.String));
            coms["@modifer"].SourceColumn = "modifer";

            coms.Add(new SqlParameter("@modifyTime", DbType.DateTime));
            coms["@modifyTime"].SourceColumn = "modifyTime";

            coms.Add(new SqlParameter("@submiter", DbType.String));
            coms["@submiter"].SourceColumn = "submiter";

             coms.Add(new SqlParameter("@submitTime", DbType.DateTime));
            coms["@submitTime"].SourceColumn = "submitTime";

            coms.Add(new SqlParameter("@OperationCompany", DbType.String));
            coms["@OperationCompany"].SourceColumn = "OperationCompany";

            coms.Add(new SqlParameter("@submitLogo", DbType.String));
            coms["@submitLogo"].SourceColumn = "submitLogo";

            // The tonnage pair is listed HK first here. The insert set lists SZ first.
            coms.Add(new SqlParameter("@TonnageHK", DbType.String));
            coms["@TonnageHK"].SourceColumn = "TonnageHK";

            coms.Add(new SqlParameter("@TonnageSZ", DbType.String));
            coms["@TonnageSZ"].SourceColumn = "TonnageSZ";

            coms.Add(new SqlParameter("@TransType", DbType.String));
            coms["@TransType"].SourceColumn = "TransType";

            coms.Add(new SqlParameter("@PayTong", DbType.String));
            coms["@PayTong"].SourceColumn = "PayTong";

            coms.Add(new SqlParameter("@Demo1", DbType.String));
            coms["@Demo1"].SourceColumn = "Demo1";

            coms.Add(new SqlParameter("@Demo2", DbType.String));
            coms["@Demo2"].SourceColumn = "Demo2";


            // Only the arrival times are sent on update. LeaveTimeSZ and LeaveTimeHK appear only
            // in the insert set.
            coms.Add(new SqlParameter("@ArriveTimeSZ", DbType.String));
            coms["@ArriveTimeSZ"].SourceColumn = "ArriveTimeSZ";

            coms.Add(new SqlParameter("@ArriveTimeHK", DbType.String));
            coms["@ArriveTimeHK"].SourceColumn = "ArriveTimeHK";

             // IsOutExcel is sent only by the update command, so dt needs an IsOutExcel column
             // when it holds modified rows.
             coms.Add(new SqlParameter("@IsOutExcel", DbType.AnsiString));
             coms["@IsOutExcel"].SourceColumn = "IsOutExcel";
        }
        /// <summary>
        /// 创建sqlparameter参数集
        /// 按存储过程参数顺序添加
        /// </summary>
        /// <param name="command"></param>
        public void AddParameter_Delete(SqlCommand command)
        {
             // The delete command receives only the row key. It is written as @RowID and column
             // RowID, while the insert and update sets use RowId.
             SqlParameterCollection coms = command.Parameters;
            // This key parameter is declared with Decimal, whereas the insert and update sets
            // declare RowId with String.
            coms.Add(new SqlParameter("@RowID", DbType.Decimal));
            coms["@RowID"].SourceColumn = "RowID";
        }
        #endregion
    }
}
