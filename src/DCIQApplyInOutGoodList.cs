/*
 * Supplies the stored-procedure commands that save rows keyed by BillNum through DataAccessBase.
 * OnGeneratingCommand overrides a DataAccessBase hook: it receives an operation name and a
 * command, and fills in the procedure name, command type and parameters for that operation.
 * Parameters read their values from row columns named by SourceColumn. Both constructors keep a
 * HeaderAuthentication, and the second also forwards an autonomy flag, conflict model, connection,
 * transaction and DataTable to the base constructor.
 */
using System.Data;
using System.Data.SqlClient;
using Services.PUBLIC;
using Services.MODEL.PublicControl;
using DordaRiaServer.PublicControl;

namespace Services.DAL
{
    /// <summary>
    /// 表[DCIQApplyInOutGoodList]数据操作类
    /// </summary> 
    public class DCIQApplyInOutGoodList : DataAccessBase
    {
        #region 构造函数
        /// <summary>
        /// Set by both constructors and held for the life of the instance.
        /// </summary>
        private HeaderAuthentication mSoapHead;

        /// <summary>
		/// 构造函数
		/// </summary>
		public DCIQApplyInOutGoodList(HeaderAuthentication soapHead)
		{
            // This constructor passes nothing to the base class, so DataAccessBase starts from its
            // own parameterless constructor.
            this.mSoapHead = soapHead;
            
            #region 新增字段初始化
            
			#endregion 新增字段初始化
		}

		/// <summary>
		/// [自主型]构造函数(直接提供所有底层数据操作接口)
		/// </summary>
        public DCIQApplyInOutGoodList(bool isAutonomy, ConflictModel conflictModel, SqlConnection conn, SqlTransaction tran, DataTable dt, HeaderAuthentication soapHead)
            : base(isAutonomy, conflictModel, conn, tran, dt)
		{
            // The connection, transaction, table and conflict model go to DataAccessBase; only the
            // header is kept in this class.
            this.mSoapHead = soapHead;
            
            #region 新增字段初始化
            
			#endregion 新增字段初始化
		}

		#endregion 构造函数

        /// <summary>
        /// 生成增删改命令相关的参数,各继承类根据自己的需要进行处理
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="command"></param>
        protected override void OnGeneratingCommand(string commandType, SqlCommand command)
        {
            // commandType is matched against the exact strings "Insert", "Update" and "Delete",
            // case included. Any other value reaches default and leaves the command unchanged.
            switch (commandType)
            {
                case "Insert":
                    #region Insert
                    command.CommandText = "P_CIQApplyInOutGoodList_ADD";
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameterCollection sqlparths = command.Parameters;
                    //清单编号
                    SqlParameter sp_BillNum = new SqlParameter("@BillNum", SqlDbType.VarChar, 50);
                    // Insert alone makes BillNum an output parameter, typed VarChar with size 50
                    // because an output string needs a size. With the command's default
                    // UpdatedRowSource, an adapter copies the value the procedure returns back
                    // into the row's BillNum column.
                    sp_BillNum.Direction = ParameterDirection.Output;
                    sp_BillNum.SourceColumn = "BillNum";
                    sqlparths.Add(sp_BillNum);
					//订单编号
                    SqlParameter sp_OrderCode = new SqlParameter("@OrderCode", DbType.AnsiString);
                    // The remaining insert parameters are plain inputs, each read from the row
                    // column of the same name.
                    sp_OrderCode.SourceColumn = "OrderCode";
                    sqlparths.Add(sp_OrderCode);
					//单证类型
                    SqlParameter sp_ListType = new SqlParameter("@ListType", DbType.AnsiString);
                    sp_ListType.SourceColumn = "ListType";
                    sqlparths.Add(sp_ListType);
					//业务单号
                    SqlParameter sp_BusinessCode = new SqlParameter("@BusinessCode", DbType.AnsiString);
                    sp_BusinessCode.SourceColumn = "BusinessCode";
                    sqlparths.Add(sp_BusinessCode);
					//运单抬头
                    SqlParameter sp_ShipperName = new SqlParameter("@ShipperName", DbType.AnsiString);
                    sp_ShipperName.SourceColumn = "ShipperName";
                    sqlparths.Add(sp_ShipperName);
					//到货名称
                    SqlParameter sp_ConsigneeName = new SqlParameter("@ConsigneeName", DbType.AnsiString);
                    sp_ConsigneeName.SourceColumn = "ConsigneeName";
                    sqlparths.Add(sp_ConsigneeName);
                    break;
                    #endregion
                case "Update":
                    #region Update
                    command.CommandText = "P_CIQApplyInOutGoodList_Update";
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameterCollection sqlparthsUp = command.Parameters;
                    //清单编号
                    SqlParameter sp_Up_BillNum = new SqlParameter("@BillNum", DbType.AnsiString);
                    // Update sends BillNum as an input, so the row must already hold its number,
                    // for example one copied back by an earlier insert.
                    sp_Up_BillNum.SourceColumn = "BillNum";
                    sqlparthsUp.Add(sp_Up_BillNum);
                    //订单编号
                    SqlParameter sp_Up_OrderCode = new SqlParameter("@OrderCode", DbType.AnsiString);
                    sp_Up_OrderCode.SourceColumn = "OrderCode";
                    sqlparthsUp.Add(sp_Up_OrderCode);
                    //单证类型
                    SqlParameter sp_Up_ListType = new SqlParameter("@ListType", DbType.AnsiString);
                    sp_Up_ListType.SourceColumn = "ListType";
                    sqlparthsUp.Add(sp_Up_ListType);
                    //业务单号
                    SqlParameter sp_Up_BusinessCode = new SqlParameter("@BusinessCode", DbType.AnsiString);
                    sp_Up_BusinessCode.SourceColumn = "BusinessCode";
                    sqlparthsUp.Add(sp_Up_BusinessCode);
                    //运单抬头
                    SqlParameter sp_Up_ShipperName = new SqlParameter("@ShipperName", DbType.AnsiString);
                    sp_Up_ShipperName.SourceColumn = "ShipperName";
                    sqlparthsUp.Add(sp_Up_ShipperName);
                    //到货名称
                    SqlParameter sp_Up_ConsigneeName = new SqlParameter("@ConsigneeName", DbType.AnsiString);
                    sp_Up_ConsigneeName.SourceColumn = "ConsigneeName";
                    sqlparthsUp.Add(sp_Up_ConsigneeName);
                    break;
                    #endregion
                case "Delete":
                    #region Delete
                    // Delete identifies the row by BillNum alone; no other column is sent to the
                    // procedure.
                    command.CommandText = "P_CIQApplyInOutGoodList_Delete";
                    command.CommandType = CommandType.StoredProcedure;

                    SqlParameterCollection sqlparthsDel = command.Parameters;

                    SqlParameter sp_Bill = new SqlParameter("@BillNum", DbType.AnsiString);
                    sp_Bill.SourceColumn = "BillNum";

                    sqlparthsDel.Add(sp_Bill);

                    break;
                    #endregion
                default:
                    break;
            }
        }
    }
}
