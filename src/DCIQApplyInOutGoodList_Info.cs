/*
 * Supplies the stored-procedure commands that save detail rows, each carrying a BillNum, through
 * DataAccessBase. The OnGeneratingCommand override takes an operation name and a command, and sets
 * the procedure name, command type and parameters for Insert, Update or Delete. Insert and update
 * bind the same 23 columns in the same order, each parameter reading the row column named by its
 * SourceColumn. Delete binds RowID alone. Both constructors keep a HeaderAuthentication, and the
 * second forwards the autonomy flag, conflict model, connection, transaction and DataTable to the
 * base constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.PUBLIC;
using Services.MODEL.PublicControl;
using DordaRiaServer.PublicControl;

namespace Services.DAL
{
    /// <summary>
    /// 表[DCIQApplyInOutGoodList_Info]数据操作类
    /// </summary> 
    public class DCIQApplyInOutGoodList_Info : DataAccessBase
    {
        #region 构造函数
        /// <summary>
        /// Held for the life of the instance and set by either constructor.
        /// </summary>
        private HeaderAuthentication mSoapHead;

        /// <summary>
		/// 构造函数
		/// </summary>
		public DCIQApplyInOutGoodList_Info(HeaderAuthentication soapHead)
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
        public DCIQApplyInOutGoodList_Info(bool isAutonomy, ConflictModel conflictModel, SqlConnection conn, SqlTransaction tran, DataTable dt, HeaderAuthentication soapHead)
            : base(isAutonomy, conflictModel, conn, tran, dt)
		{
            // The five leading arguments go unchanged to the base constructor before the header is
            // stored.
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
            // Matching uses the exact, case-sensitive string. An unknown commandType falls to
            // default and leaves the command as it came in.
            switch (commandType)
            {
                case "Insert":
                    #region Insert
                    // The procedure name and command type are set before any parameter is added.
                    // The names given in SourceColumn must match columns of the DataTable being
                    // saved.
                    command.CommandText = "P_CIQApplyInOutGoodList_Info_ADD";
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameterCollection sqlparths = command.Parameters;
                    //行号
                    SqlParameter sp_RowNum = new SqlParameter("@RowNum", DbType.Decimal);
                    // Insert sends RowNum and RowID as plain inputs, so the row must carry values
                    // for both. Unlike BillNum on the list header command, no output parameter
                    // here returns a generated value to the row.
                    sp_RowNum.SourceColumn = "RowNum";
                    sqlparths.Add(sp_RowNum);
					//序号
                    SqlParameter sp_RowID = new SqlParameter("@RowID", DbType.Decimal);
                    // RowID is also the only parameter of the delete case below.
                    sp_RowID.SourceColumn = "RowID";
                    sqlparths.Add(sp_RowID);
					//清单编号
                    SqlParameter sp_BillNum = new SqlParameter("@BillNum", DbType.AnsiString);
                    // BillNum is an input here, so a detail row needs its bill number in place
                    // before insert, for example one copied back from the header insert.
                    sp_BillNum.SourceColumn = "BillNum";
                    sqlparths.Add(sp_BillNum);
					//商品备案序号
                    SqlParameter sp_ItemID = new SqlParameter("@ItemID", DbType.AnsiString);
                    sp_ItemID.SourceColumn = "ItemID";
                    sqlparths.Add(sp_ItemID);
					//商品自编号
                    SqlParameter sp_GoodsCode = new SqlParameter("@GoodsCode", DbType.AnsiString);
                    sp_GoodsCode.SourceColumn = "GoodsCode";
                    sqlparths.Add(sp_GoodsCode);
					//商品名称
                    SqlParameter sp_GoodsName = new SqlParameter("@GoodsName", DbType.AnsiString);
                    sp_GoodsName.SourceColumn = "GoodsName";
                    sqlparths.Add(sp_GoodsName);
					//商品类型
                    SqlParameter sp_GoodsType = new SqlParameter("@GoodsType", DbType.AnsiString);
                    sp_GoodsType.SourceColumn = "GoodsType";
                    sqlparths.Add(sp_GoodsType);
					//商品数量
                    SqlParameter sp_GoodsNum = new SqlParameter("@GoodsNum", DbType.Decimal);
                    // GoodsNum, GoodsNum2 and the two unit columns are each sent as the row holds
                    // them; no quantity or unit is derived from another in this class.
                    sp_GoodsNum.SourceColumn = "GoodsNum";
                    sqlparths.Add(sp_GoodsNum);
					//商品单位
                    SqlParameter sp_GoodsUnit = new SqlParameter("@GoodsUnit", DbType.AnsiString);
                    sp_GoodsUnit.SourceColumn = "GoodsUnit";
                    sqlparths.Add(sp_GoodsUnit);
					//商品法定单位
                    SqlParameter sp_GoodsUnit2 = new SqlParameter("@GoodsUnit2", DbType.AnsiString);
                    sp_GoodsUnit2.SourceColumn = "GoodsUnit2";
                    sqlparths.Add(sp_GoodsUnit2);
					//商品第二数量
                    SqlParameter sp_GoodsNum2 = new SqlParameter("@GoodsNum2", DbType.Decimal);
                    sp_GoodsNum2.SourceColumn = "GoodsNum2";
                    sqlparths.Add(sp_GoodsNum2);
					//原产国（地区）
                    SqlParameter sp_OriginCountry = new SqlParameter("@OriginCountry", DbType.AnsiString);
                    sp_OriginCountry.SourceColumn = "OriginCountry";
                    sqlparths.Add(sp_OriginCountry);
					//单价
                    SqlParameter sp_UnitPrice = new SqlParameter("@UnitPrice", DbType.Decimal);
                    sp_UnitPrice.SourceColumn = "UnitPrice";
                    sqlparths.Add(sp_UnitPrice);
					//总价
                    SqlParameter sp_TotalPrice = new SqlParameter("@TotalPrice", DbType.Decimal);
                    // TotalPrice is sent as stored and is not computed from UnitPrice and
                    // GoodsNum. A row with GoodsNum 3, UnitPrice 2.5 and TotalPrice 8 sends 8.
                    sp_TotalPrice.SourceColumn = "TotalPrice";
                    sqlparths.Add(sp_TotalPrice);
					//币种
                    SqlParameter sp_Currency_Type_Name = new SqlParameter("@Currency_Type_Name", DbType.AnsiString);
                    // Currency_Type_Name is passed as the row's text; no lookup against a currency
                    // table happens here.
                    sp_Currency_Type_Name.SourceColumn = "Currency_Type_Name";
                    sqlparths.Add(sp_Currency_Type_Name);
					//征免方式
                    SqlParameter sp_Exemption = new SqlParameter("@Exemption", DbType.AnsiString);
                    sp_Exemption.SourceColumn = "Exemption";
                    sqlparths.Add(sp_Exemption);
					//成交国（地区）
                    SqlParameter sp_Country = new SqlParameter("@Country", DbType.AnsiString);
                    sp_Country.SourceColumn = "Country";
                    sqlparths.Add(sp_Country);
					//净重
                    SqlParameter sp_NetWeight = new SqlParameter("@NetWeight", DbType.Decimal);
                    // NetWeight and GrossWeight go through unchecked; nothing here compares one
                    // with the other.
                    sp_NetWeight.SourceColumn = "NetWeight";
                    sqlparths.Add(sp_NetWeight);
					//毛重
                    SqlParameter sp_GrossWeight = new SqlParameter("@GrossWeight", DbType.Decimal);
                    sp_GrossWeight.SourceColumn = "GrossWeight";
                    sqlparths.Add(sp_GrossWeight);
					//件数
                    SqlParameter sp_Carton = new SqlParameter("@Carton", DbType.Decimal);
                    sp_Carton.SourceColumn = "Carton";
                    sqlparths.Add(sp_Carton);
					//提运单号码
                    SqlParameter sp_EbooksNumber = new SqlParameter("@EbooksNumber", DbType.AnsiString);
                    sp_EbooksNumber.SourceColumn = "EbooksNumber";
                    sqlparths.Add(sp_EbooksNumber);
					//包装种类代码
                    SqlParameter sp_PackingType = new SqlParameter("@PackingType", DbType.AnsiString);
                    sp_PackingType.SourceColumn = "PackingType";
                    sqlparths.Add(sp_PackingType);
					//订单明细行号
                    SqlParameter sp_OrderDetailRowIDs = new SqlParameter("@OrderDetailRowIDs", DbType.AnsiString);
                    // OrderDetailRowIDs is a single column passed whole; any list it holds is not
                    // split or checked here.
                    sp_OrderDetailRowIDs.SourceColumn = "OrderDetailRowIDs";
                    sqlparths.Add(sp_OrderDetailRowIDs);
                    // A new column should be added to both the insert and update cases, because
                    // the two currently send identical parameter sets.
                    break;
                    #endregion
                case "Update":
                    #region Update
                    // Update repeats the 23 insert parameters with the same names, source columns
                    // and order, under separately named variables.
                    command.CommandText = "P_CIQApplyInOutGoodList_Info_Update";
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameterCollection sqlparthsUp = command.Parameters;
                    //行号
                    SqlParameter sp_UpRowNum = new SqlParameter("@RowNum", DbType.Decimal);
                    sp_UpRowNum.SourceColumn = "RowNum";
                    // RowNum and RowID are ordinary inputs here. Which of them finds the row to
                    // change is decided inside P_CIQApplyInOutGoodList_Info_Update.
                    sqlparthsUp.Add(sp_UpRowNum);
                    //序号
                    SqlParameter sp_UpRowID = new SqlParameter("@RowID", DbType.Decimal);
                    sp_UpRowID.SourceColumn = "RowID";
                    sqlparthsUp.Add(sp_UpRowID);
                    //清单编号
                    SqlParameter sp_UpBillNum = new SqlParameter("@BillNum", DbType.AnsiString);
                    sp_UpBillNum.SourceColumn = "BillNum";
                    // BillNum is sent on update too, so a changed value in that column reaches the
                    // procedure.
                    sqlparthsUp.Add(sp_UpBillNum);
                    //商品备案序号
                    SqlParameter sp_UpItemID = new SqlParameter("@ItemID", DbType.AnsiString);
                    sp_UpItemID.SourceColumn = "ItemID";
                    sqlparthsUp.Add(sp_UpItemID);
                    //商品自编号
                    SqlParameter sp_UpGoodsCode = new SqlParameter("@GoodsCode", DbType.AnsiString);
                    sp_UpGoodsCode.SourceColumn = "GoodsCode";
                    sqlparthsUp.Add(sp_UpGoodsCode);
                    //商品名称
                    SqlParameter sp_UpGoodsName = new SqlParameter("@GoodsName", DbType.AnsiString);
                    sp_UpGoodsName.SourceColumn = "GoodsName";
                    sqlparthsUp.Add(sp_UpGoodsName);
                    //商品类型
                    SqlParameter sp_UpGoodsType = new SqlParameter("@GoodsType", DbType.AnsiString);
                    sp_UpGoodsType.SourceColumn = "GoodsType";
                    sqlparthsUp.Add(sp_UpGoodsType);
                    //商品数量
                    SqlParameter sp_UpGoodsNum = new SqlParameter("@GoodsNum", DbType.Decimal);
                    sp_UpGoodsNum.SourceColumn = "GoodsNum";
                    sqlparthsUp.Add(sp_UpGoodsNum);
                    //商品单位
                    SqlParameter sp_UpGoodsUnit = new SqlParameter("@GoodsUnit", DbType.AnsiString);
                    sp_UpGoodsUnit.SourceColumn = "GoodsUnit";
                    sqlparthsUp.Add(sp_UpGoodsUnit);
                    //商品法定单位
                    SqlParameter sp_UpGoodsUnit2 = new SqlParameter("@GoodsUnit2", DbType.AnsiString);
                    sp_UpGoodsUnit2.SourceColumn = "GoodsUnit2";
                    sqlparthsUp.Add(sp_UpGoodsUnit2);
                    //商品第二数量
                    SqlParameter sp_UpGoodsNum2 = new SqlParameter("@GoodsNum2", DbType.Decimal);
                    sp_UpGoodsNum2.SourceColumn = "GoodsNum2";
                    sqlparthsUp.Add(sp_UpGoodsNum2);
                    //原产国（地区）
                    SqlParameter sp_UpOriginCountry = new SqlParameter("@OriginCountry", DbType.AnsiString);
                    sp_UpOriginCountry.SourceColumn = "OriginCountry";
                    sqlparthsUp.Add(sp_UpOriginCountry);
                    //单价
                    SqlParameter sp_UpUnitPrice = new SqlParameter("@UnitPrice", DbType.Decimal);
                    sp_UpUnitPrice.SourceColumn = "UnitPrice";
                    sqlparthsUp.Add(sp_UpUnitPrice);
                    //总价
                    SqlParameter sp_UpTotalPrice = new SqlParameter("@TotalPrice", DbType.Decimal);
                    sp_UpTotalPrice.SourceColumn = "TotalPrice";
                    sqlparthsUp.Add(sp_UpTotalPrice);
                    //币种
                    SqlParameter sp_UpCurrency_Type_Name = new SqlParameter("@Currency_Type_Name", DbType.AnsiString);
                    sp_UpCurrency_Type_Name.SourceColumn = "Currency_Type_Name";
                    sqlparthsUp.Add(sp_UpCurrency_Type_Name);
                    //征免方式
                    SqlParameter sp_UpExemption = new SqlParameter("@Exemption", DbType.AnsiString);
                    sp_UpExemption.SourceColumn = "Exemption";
                    sqlparthsUp.Add(sp_UpExemption);
                    //成交国（地区）
                    SqlParameter sp_UpCountry = new SqlParameter("@Country", DbType.AnsiString);
                    sp_UpCountry.SourceColumn = "Country";
                    sqlparthsUp.Add(sp_UpCountry);
                    //净重
                    SqlParameter sp_UpNetWeight = new SqlParameter("@NetWeight", DbType.Decimal);
                    sp_UpNetWeight.SourceColumn = "NetWeight";
                    sqlparthsUp.Add(sp_UpNetWeight);
                    //毛重
                    SqlParameter sp_UpGrossWeight = new SqlParameter("@GrossWeight", DbType.Decimal);
                    sp_UpGrossWeight.SourceColumn = "GrossWeight";
                    sqlparthsUp.Add(sp_UpGrossWeight);
                    //件数
                    SqlParameter sp_UpCarton = new SqlParameter("@Carton", DbType.Decimal);
                    sp_UpCarton.SourceColumn = "Carton";
                    sqlparthsUp.Add(sp_UpCarton);
                    //提运单号码
                    SqlParameter sp_UpEbooksNumber = new SqlParameter("@EbooksNumber", DbType.AnsiString);
                    sp_UpEbooksNumber.SourceColumn = "EbooksNumber";
                    sqlparthsUp.Add(sp_UpEbooksNumber);
                    //包装种类代码
                    SqlParameter sp_UpPackingType = new SqlParameter("@PackingType", DbType.AnsiString);
                    sp_UpPackingType.SourceColumn = "PackingType";
                    sqlparthsUp.Add(sp_UpPackingType);
                    //订单明细行号
                    SqlParameter sp_UpOrderDetailRowIDs = new SqlParameter("@OrderDetailRowIDs", DbType.AnsiString);
                    sp_UpOrderDetailRowIDs.SourceColumn = "OrderDetailRowIDs";
                    sqlparthsUp.Add(sp_UpOrderDetailRowIDs);
                    // Every column is sent on update, even when only one value in the row changed.
                    break;
                    #endregion
                case "Delete":
                    #region Delete
                    // Delete binds only RowID, so the row to remove is chosen by RowID alone;
                    // BillNum and RowNum are not sent.
                    command.CommandText = "P_CIQApplyInOutGoodList_Info_Delete";
                    command.CommandType = CommandType.StoredProcedure;

                    SqlParameterCollection sqlparthsDel = command.Parameters;

                    SqlParameter sp_DelRowID = new SqlParameter("@RowID", DbType.Decimal);

                    sp_DelRowID.SourceColumn = "RowID";
                    sqlparthsDel.Add(sp_DelRowID);

                    break;
                    #endregion
                // Any string other than the three handled cases leaves the command with no
                // procedure name or parameters from this class.
                default:
                    break;
            }
        }
    }
}
