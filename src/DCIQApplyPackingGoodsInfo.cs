/*
 * Maps a DataAccessBase command request to the stored procedures that insert, update or delete
 * packing-goods records. OnGeneratingCommand receives the command kind as a string and fills in
 * the procedure name, the command type and the parameters. Each parameter is tied by SourceColumn
 * to the DataTable column of the same name. Only the exact strings "Insert", "Update" and "Delete"
 * are handled, and any other value leaves the command as it came. The authentication header passed
 * to either constructor is kept in mSoapHead.
 */
using System.Data;
using System.Data.SqlClient;
using Services.MODEL.PublicControl;
using DordaRiaServer.PublicControl;
namespace Services.DAL
{
    /// <summary>
    /// 同步数据访问(自动生成)
    /// </summary>
    public class DCIQApplyPackingGoodsInfo : DataAccessBase
    {
        /// <summary>
        /// 认证
        /// </summary>
        HeaderAuthentication mSoapHead;
        /// <summary>
        /// 同步数据访问(自动生成)
        /// </summary>
        public DCIQApplyPackingGoodsInfo(HeaderAuthentication soapHead)
            : base()
        {
            // Uses the parameterless DataAccessBase constructor, and only the header is stored
            // here.
            this.mSoapHead = soapHead;
        }
        /// <summary>
        /// 同步数据访问(自动生成)
        /// </summary>
        public DCIQApplyPackingGoodsInfo(bool isAutonomy, ConflictModel conflictModel, SqlConnection conn, SqlTransaction tran, DataTable dt, HeaderAuthentication soapHead)
            : base(isAutonomy, conflictModel, conn, tran, dt)
        {
            // isAutonomy, conflictModel, conn, tran and dt are forwarded unchanged to the
            // DataAccessBase constructor, and this class only keeps the header.
            this.mSoapHead = soapHead;
        }
        /// <summary>
        /// 操作前事件
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="command"></param>
        protected override void OnGeneratingCommand(string commandType, SqlCommand command)
        {
            // Matching is exact and case-sensitive, so "insert" would fall through with no
            // procedure or parameters set.
            switch (commandType)
            {
                case "Insert":
                    {
                        command.CommandText = "P_CIQApplyPackingGoodsInfo_ADD";
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        System.Data.SqlClient.SqlParameterCollection paras = command.Parameters;
                        // BillNum is the one Output parameter here and needs its 50-character
                        // size, since SqlClient rejects a variable-length output parameter of size
                        // 0. With SourceColumn set, a data adapter can copy the value the
                        // procedure returns back into the row's BillNum column.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@BillNum", System.Data.SqlDbType.VarChar, 50));
                        paras["@BillNum"].Direction = System.Data.ParameterDirection.Output;
                        paras["@BillNum"].SourceColumn = "BillNum";
                        // The remaining parameters are inputs read from the row's same-named
                        // columns. With CommandType.StoredProcedure they bind by name, so their
                        // order does not matter, but each name must match a parameter of the
                        // procedure.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@ApplyCode", System.Data.DbType.AnsiString));
                        paras["@ApplyCode"].SourceColumn = "ApplyCode";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@OrderCode", System.Data.DbType.AnsiString));
                        paras["@OrderCode"].SourceColumn = "OrderCode";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@EbooksNumber", System.Data.DbType.AnsiString));
                        paras["@EbooksNumber"].SourceColumn = "EbooksNumber";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@BusinessCode", System.Data.DbType.AnsiString));
                        paras["@BusinessCode"].SourceColumn = "BusinessCode";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@ShipperName", System.Data.DbType.AnsiString));
                        paras["@ShipperName"].SourceColumn = "ShipperName";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@ConsigneeName", System.Data.DbType.AnsiString));
                        paras["@ConsigneeName"].SourceColumn = "ConsigneeName";
                    }
                    break;

                case "Update":
                    {
                        command.CommandText = "P_CIQApplyPackingGoodsInfo_Update";
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        System.Data.SqlClient.SqlParameterCollection paras = command.Parameters;
                        // On update, BillNum is an ordinary input, so the value must already be in
                        // the row. The same six other columns as the insert follow it.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@BillNum", System.Data.DbType.AnsiString));
                        paras["@BillNum"].SourceColumn = "BillNum";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@ApplyCode", System.Data.DbType.AnsiString));
                        paras["@ApplyCode"].SourceColumn = "ApplyCode";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@OrderCode", System.Data.DbType.AnsiString));
                        paras["@OrderCode"].SourceColumn = "OrderCode";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@EbooksNumber", System.Data.DbType.AnsiString));
                        paras["@EbooksNumber"].SourceColumn = "EbooksNumber";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@BusinessCode", System.Data.DbType.AnsiString));
                        paras["@BusinessCode"].SourceColumn = "BusinessCode";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@ShipperName", System.Data.DbType.AnsiString));
                        paras["@ShipperName"].SourceColumn = "ShipperName";
                        paras.Add(new System.Data.SqlClient.SqlParameter("@ConsigneeName", System.Data.DbType.AnsiString));
                        paras["@ConsigneeName"].SourceColumn = "ConsigneeName";
                    }
                    break;

                case "Delete":
                    {
                        command.CommandText = "P_CIQApplyPackingGoodsInfo_Delete";
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        System.Data.SqlClient.SqlParameterCollection paras = command.Parameters;
                        // Delete sends only BillNum, and no other column of the row is passed to
                        // the procedure.
                        paras.Add(new System.Data.SqlClient.SqlParameter("@BillNum", System.Data.DbType.AnsiString));
                        paras["@BillNum"].SourceColumn = "BillNum";
                    }
                    break;
            }
        }
    }
}
