/*
 * Maps a DataAccessBase command request to the stored procedures that insert, update or delete
 * packing-goods detail lines, in the same pattern as DCIQApplyPackingGoodsInfo.
 * OnGeneratingCommand switches on the command kind string, sets the procedure name and
 * StoredProcedure type, and adds parameters whose SourceColumn names the DataTable column
 * supplying each value. BillNum, OrderCode and EbooksNumber are plain inputs, so they must already
 * be in each detail row when it is saved. Insert and Update share 23 columns, and Update and
 * Delete key the row by RowID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.MODEL.PublicControl;
using DordaRiaServer.PublicControl;
namespace Services.DAL
{
    /// <summary>
    /// 同步数据访问(自动生成)
    /// </summary>
    public class DCIQApplyPackingGoodsInfo_Details : DataAccessBase
    {
        /// <summary>
        /// 认证
        /// </summary>
        HeaderAuthentication mSoapHead;
        /// <summary>
        /// 同步数据访问(自动生成)
        /// </summary>
        public DCIQApplyPackingGoodsInfo_Details(HeaderAuthentication soapHead)
            : base()
        {
            // Uses the parameterless DataAccessBase constructor; the header goes into mSoapHead
            // and nothing else is set here.
            this.mSoapHead = soapHead;
        }
        /// <summary>
        /// 同步数据访问(自动生成)
        /// </summary>
        public DCIQApplyPackingGoodsInfo_Details(bool isAutonomy, ConflictModel conflictModel, SqlConnection conn, SqlTransaction tran, DataTable dt, HeaderAuthentication soapHead)
            : base(isAutonomy, conflictModel, conn, tran, dt)
        {
            // Connection, transaction, table and conflict settings go unchanged to DataAccessBase,
            // and this class adds nothing but the stored header.
            this.mSoapHead = soapHead;
        }
        /// <summary>
        /// 操作前事件
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="command"></param>
        protected override void OnGeneratingCommand(string commandType, SqlCommand command)
        {
            // Only "Insert", "Update" and "Delete" match, with case counted. For any other string
            // the command is left untouched, with no procedure text or parameters.
            switch (commandType)
            {
                case "Insert":
                    {
                        // The insert procedure gets no RowID, and the 23 parameters added below
                        // are every input it receives.
                        command.CommandText = "P_CIQApplyPackingGoodsInfo_Details_ADD";
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        System.Data.SqlClient.SqlParameterCollection paras = command.Parameters;
                        // Unlike the insert in DCIQApplyPackingGoodsInfo, BillNum here is an
                        // input, not an Output parameter. The procedure therefore sends no BillNum
                        // back through the parameters, and the row must already hold its BillNum
                        // value.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@BillNum", System.Data.DbType.AnsiString));
                        paras["@BillNum"].SourceColumn = "BillNum";
                        // ItemID, GoodsCode, GoodsName and GoodsType come from same-named row
                        // columns. SqlClient binds stored-procedure parameters by name, so their
                        // order is free, but each name must match a parameter of the procedure.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.DbType.AnsiString));
                        paras["@ItemID"].SourceColumn = "ItemID";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsCode", System.Data.DbType.AnsiString));
                        paras["@GoodsCode"].SourceColumn = "GoodsCode";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsName", System.Data.DbType.AnsiString));
                        paras["@GoodsName"].SourceColumn = "GoodsName";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsType", System.Data.DbType.AnsiString));
                        paras["@GoodsType"].SourceColumn = "GoodsType";
                        // GoodsNum, UnitPrice and TotalPrice are sent as three separate row
                        // values, and nothing here computes TotalPrice from the other two. For
                        // example, a row with GoodsNum 10 and UnitPrice 2.5 sends whatever
                        // TotalPrice it already holds, not necessarily 25.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsNum", System.Data.DbType.Decimal));
                        paras["@GoodsNum"].SourceColumn = "GoodsNum";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsUnit", System.Data.DbType.AnsiString));
                        paras["@GoodsUnit"].SourceColumn = "GoodsUnit";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@OriginCountry", System.Data.DbType.AnsiString));
                        paras["@OriginCountry"].SourceColumn = "OriginCountry";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@UnitPrice", System.Data.DbType.Decimal));
                        paras["@UnitPrice"].SourceColumn = "UnitPrice";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@TotalPrice", System.Data.DbType.Decimal));
                        paras["@TotalPrice"].SourceColumn = "TotalPrice";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@Currency_Type_Name", System.Data.DbType.AnsiString));
                        paras["@Currency_Type_Name"].SourceColumn = "Currency_Type_Name";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@Exemption", System.Data.DbType.AnsiString));
                        paras["@Exemption"].SourceColumn = "Exemption";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@Country", System.Data.DbType.AnsiString));
                        paras["@Country"].SourceColumn = "Country";
                        // Weight and carton values are passed straight from the row, with no unit
                        // conversion or check in this class.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@NetWeight", System.Data.DbType.Decimal));
                        paras["@NetWeight"].SourceColumn = "NetWeight";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GrossWeight", System.Data.DbType.Decimal));
                        paras["@GrossWeight"].SourceColumn = "GrossWeight";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@Carton", System.Data.DbType.Decimal));
                        paras["@Carton"].SourceColumn = "Carton";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@EbooksNumber", System.Data.DbType.AnsiString));
                        paras["@EbooksNumber"].SourceColumn = "EbooksNumber";
                        // GoodsNum2 and GoodsUnit2 are separate columns from GoodsNum and
                        // GoodsUnit and are passed independently; this code does not relate them.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsNum2", System.Data.DbType.Decimal));
                        paras["@GoodsNum2"].SourceColumn = "GoodsNum2";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsUnit2", System.Data.DbType.AnsiString));
                        paras["@GoodsUnit2"].SourceColumn = "GoodsUnit2";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@PackingType", System.Data.DbType.AnsiString));
                        paras["@PackingType"].SourceColumn = "PackingType";
                        // OrderDetailRowIDs is passed as a single value taken from the row, and
                        // this code does not split or check it.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@OrderDetailRowIDs", System.Data.DbType.AnsiString));
                        paras["@OrderDetailRowIDs"].SourceColumn = "OrderDetailRowIDs";
                        // RowNum is a separate column from RowID and is sent on both insert and
                        // update, while only RowID serves as the key for update and delete.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@RowNum", System.Data.DbType.Decimal));
                        paras["@RowNum"].SourceColumn = "RowNum";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@OrderCode", System.Data.DbType.AnsiString));
                        paras["@OrderCode"].SourceColumn = "OrderCode";
                    }
                    break;

                case "Update":
                    {
                        // Update sends RowID first and then the same 23 columns as the insert. A
                        // column added to one branch and not the other therefore reaches only one
                        // of the procedures.
                        command.CommandText = "P_CIQApplyPackingGoodsInfo_Details_Update";
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        System.Data.SqlClient.SqlParameterCollection paras = command.Parameters;
                        // RowID is read from the row's RowID column, so the row must already hold
                        // a RowID value, since the insert branch never sends one.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@RowID", System.Data.DbType.Decimal));
                        paras["@RowID"].SourceColumn = "RowID";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@BillNum", System.Data.DbType.AnsiString));
                        paras["@BillNum"].SourceColumn = "BillNum";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.DbType.AnsiString));
                        paras["@ItemID"].SourceColumn = "ItemID";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsCode", System.Data.DbType.AnsiString));
                        paras["@GoodsCode"].SourceColumn = "GoodsCode";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsName", System.Data.DbType.AnsiString));
                        paras["@GoodsName"].SourceColumn = "GoodsName";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsType", System.Data.DbType.AnsiString));
                        paras["@GoodsType"].SourceColumn = "GoodsType";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsNum", System.Data.DbType.Decimal));
                        paras["@GoodsNum"].SourceColumn = "GoodsNum";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsUnit", System.Data.DbType.AnsiString));
                        paras["@GoodsUnit"].SourceColumn = "GoodsUnit";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@OriginCountry", System.Data.DbType.AnsiString));
                        paras["@OriginCountry"].SourceColumn = "OriginCountry";
                        // Prices are again passed as given, and TotalPrice is not recomputed on
                        // update either.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@UnitPrice", System.Data.DbType.Decimal));
                        paras["@UnitPrice"].SourceColumn = "UnitPrice";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@TotalPrice", System.Data.DbType.Decimal));
                        paras["@TotalPrice"].SourceColumn = "TotalPrice";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@Currency_Type_Name", System.Data.DbType.AnsiString));
                        paras["@Currency_Type_Name"].SourceColumn = "Currency_Type_Name";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@Exemption", System.Data.DbType.AnsiString));
                        paras["@Exemption"].SourceColumn = "Exemption";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@Country", System.Data.DbType.AnsiString));
                        paras["@Country"].SourceColumn = "Country";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@NetWeight", System.Data.DbType.Decimal));
                        paras["@NetWeight"].SourceColumn = "NetWeight";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GrossWeight", System.Data.DbType.Decimal));
                        paras["@GrossWeight"].SourceColumn = "GrossWeight";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@Carton", System.Data.DbType.Decimal));
                        paras["@Carton"].SourceColumn = "Carton";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@EbooksNumber", System.Data.DbType.AnsiString));
                        paras["@EbooksNumber"].SourceColumn = "EbooksNumber";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsNum2", System.Data.DbType.Decimal));
                        paras["@GoodsNum2"].SourceColumn = "GoodsNum2";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@GoodsUnit2", System.Data.DbType.AnsiString));
                        paras["@GoodsUnit2"].SourceColumn = "GoodsUnit2";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@PackingType", System.Data.DbType.AnsiString));
                        paras["@PackingType"].SourceColumn = "PackingType";
                        // Every column in this list is sent whether it changed or not, and the
                        // parameters carry no original values to compare against.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@OrderDetailRowIDs", System.Data.DbType.AnsiString));
                        paras["@OrderDetailRowIDs"].SourceColumn = "OrderDetailRowIDs";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@RowNum", System.Data.DbType.Decimal));
                        paras["@RowNum"].SourceColumn = "RowNum";
                        // OrderCode is the last of the 24 update parameters.
                        // DCIQApplyPackingGoodsInfo uses the same OrderCode and EbooksNumber
                        // column names, but no value is copied between the two classes here.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@OrderCode", System.Data.DbType.AnsiString));
                        paras["@OrderCode"].SourceColumn = "OrderCode";
                    }
                    break;

                case "Delete":
                    {
                        // Delete identifies the detail line by RowID alone, whereas the delete in
                        // DCIQApplyPackingGoodsInfo uses BillNum.
                        command.CommandText = "P_CIQApplyPackingGoodsInfo_Details_Delete";
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        System.Data.SqlClient.SqlParameterCollection paras = command.Parameters;
                        // Only this one parameter is added, so the procedure receives no BillNum
                        // or other column of the row.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@RowID", System.Data.DbType.Decimal));
                        paras["@RowID"].SourceColumn = "RowID";
                    }
                    break;
            }
        }
    }
}
