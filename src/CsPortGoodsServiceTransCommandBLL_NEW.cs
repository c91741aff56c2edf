/*
 * Saves a waybill command DataSet in one SQL transaction: the detail table first, then the
 * T_WayBillCommand_TP rows when the command has no order code, and the command table last. Before
 * a TP row is written, its codes and customer fields are copied from the first command row. Its
 * address, time, person and phone come either from a T_WayBill lookup or from the command's check
 * columns. Each TP row is sent alone as a one-row copy, and every data-access object shares the
 * method's connection and transaction.
 */
using System;
using System.Data;

using System.Data.SqlClient;
using DBUtility;
using Services.DAL;
namespace Services.DAL
{
    public class CsPortGoodsServiceTransCommandBLL_NEW
    {

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool UpdateCsPortGoodsServiceTransCommandAndDetails(DataSet ds)
        {
            bool flag = true;
            SqlConnection conn = new SqlConnection(DBUtility.SQLHelper.SQLConnectionString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            SqlTransaction trans = null;
            trans = conn.BeginTransaction();
            try
            {

                // Disposing an unfinished SqlTransaction rolls it back, so an exception inside
                // this block is already rolled back when the catch runs.
                using (SqlTransaction cmdTrans = trans)
                {
                    CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW objServiceDetailDAL = new CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW(false, trans, conn);
                    DALWayBillCommand_TP objWayBillCommand_TPDAL = new DALWayBillCommand_TP(false, trans, conn);
                    CsPortGoodsServiceTransCommandDAL_NEW objServiceDeclareDAL = new CsPortGoodsServiceTransCommandDAL_NEW(false, trans, conn);
                    CommonClass com = new CommonClass();
                    objServiceDetailDAL.UpdateGoodsServiceCommands(ds.Tables["T_WayBillDetail"]);
                    String orderCode = "";
                    // The order code comes from the first command row only; a missing table, an
                    // empty table or DBNull all leave it an empty string.
                    if (ds.Tables["T_WayBillCommand"] != null && ds.Tables["T_WayBillCommand"].Rows.Count > 0)
                    {
                        orderCode = ds.Tables["T_WayBillCommand"].Rows[0]["WayB_OrderCode"] == DBNull.Value ? "" : ds.Tables["T_WayBillCommand"].Rows[0]["WayB_OrderCode"].ToString();
                    }
                    // TP rows are filled and written only when the order code is empty or
                    // whitespace. Because the loop reads Rows[0] of T_WayBillCommand, that table
                    // then needs at least one row.
                    if (String.IsNullOrEmpty(orderCode.Trim()))
                    {
                        foreach (DataRow row in ds.Tables["T_WayBillCommand_TP"].Rows)
                        {

                            row["WayB_Code"] = ds.Tables["T_WayBillCommand"].Rows[0]["WayB_Code"];
                            row["WayB_OrderCode"] = "待回写01";
                            row["WayB_ChildCode"] = ds.Tables["T_WayBillCommand"].Rows[0]["WayB_ChildCode"];
                            row["WayB_BalanceCustCode"] = ds.Tables["T_WayBillCommand"].Rows[0]["WayB_BalanceCustCode"];
                            row["WayB_BalanceCust"] = ds.Tables["T_WayBillCommand"].Rows[0]["WayB_BalanceCust"];
                            // This replaces the literal assigned above, so the row in ds ends with
                            // orderCode; only the copy made below carries the literal.
                            row["WayB_OrderCode"] = orderCode;

                            // The type value picks the source of the four contact fields: the
                            // T_WayBill lookup for the matching type, and the command row's check
                            // columns for any other.
                            if (row["TP_Type"].ToString() == "提")
                            {
                                // Each single quote in the waybill code is doubled, so A'1 becomes
                                // 'A''1' inside the T-SQL literal; TOP 1 keeps at most one row.
                                string sSql = string.Format("SELECT Top 1 WayB_ShipperPerson,WayB_ShipperTel,WayB_PickUpAddress,WayB_PickUpTime,WayB_PickUpPerson,WayB_PickUpTel FROM dbo.T_WayBill WHERE WayB_Code='{0}'", ds.Tables["T_WayBillCommand"].Rows[0]["WayB_Code"].ToString().Replace("'", "''"));
                                DataSet dsd = com.GetDataSetbysql(sSql);
                                if (dsd != null && dsd.Tables[0] != null && dsd.Tables[0].Rows.Count > 0)
                                {
                                    // DBNull becomes a single space, which IsNullOrEmpty treats as
                                    // non-empty, so the shipper person or phone is used only when
                                    // the stored pickup value is an empty string.
                                    string WayB_PickUpPerson = dsd.Tables[0].Rows[0]["WayB_PickUpPerson"] == DBNull.Value ? " " : dsd.Tables[0].Rows[0]["WayB_PickUpPerson"].ToString();
                                    string WayB_PickUpTel = dsd.Tables[0].Rows[0]["WayB_PickUpTel"] == DBNull.Value ? " " : dsd.Tables[0].Rows[0]["WayB_PickUpTel"].ToString();
                                    row["TP_Address"] = dsd.Tables[0].Rows[0]["WayB_PickUpAddress"];
                                    row["TP_Time"] = dsd.Tables[0].Rows[0]["WayB_PickUpTime"];
                                    row["TP_Person"] = string.IsNullOrEmpty(WayB_PickUpPerson) ? dsd.Tables[0].Rows[0]["WayB_ShipperPerson"] : WayB_PickUpPerson;
                                    row["TP_Tel"] = string.IsNullOrEmpty(WayB_PickUpTel) ? dsd.Tables[0].Rows[0]["WayB_ShipperTel"] : WayB_PickUpTel;
                                }
                                else
                                {
                                    // When no waybill row is found, all four fields are set to a
                                    // single space rather than left unchanged.
                                    row["TP_Address"] = " ";
                                    row["TP_Time"] = " ";
                                    row["TP_Person"] = " ";
                                    row["TP_Tel"] = " ";
                                }

                            }
                            else
                            {
                                row["TP_Address"] = ds.Tables["T_WayBillCommand"].Rows[0]["WayB_ChkAddress"];
                                row["TP_Time"] = ds.Tables["T_WayBillCommand"].Rows[0]["WayB_ChkTime"];
                                row["TP_Person"] = ds.Tables["T_WayBillCommand"].Rows[0]["Wayb_ChkPerson"];
                                row["TP_Tel"] = ds.Tables["T_WayBillCommand"].Rows[0]["WayB_ChkTel"];
                            }

                            row.EndEdit();
                            // Clone copies the columns without rows, and adding ItemArray creates
                            // a new Added row, so the DAL gets a one-row Added table whatever the
                            // original row's state.
                            DataTable dtcopy = ds.Tables["T_WayBillCommand_TP"].Clone();
                            dtcopy.Rows.Add(row.ItemArray);
                            dtcopy.Rows[0]["WayB_OrderCode"] = "待回写01";
                            objWayBillCommand_TPDAL.UpdateWayBillCommand_TP(dtcopy);

                        }
                    }
                    // The command table is written last, after the detail and TP rows, and commit
                    // follows only if none of them threw.
                    objServiceDeclareDAL.UpdateGoodsServiceCommandCs(ds.Tables["T_WayBillCommand"]);
                    trans.Commit();
                }
            }
            catch (Exception e)
            {
                // Connection is null after a commit, rollback or dispose, so this test skips
                // Rollback on a finished transaction, which would throw.
                if (trans.Connection != null)
                {
                    trans.Rollback();
                }
                flag = false;
                throw e;
            }
            finally
            {
                // Closes the connection whether the method returns or rethrows.
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return flag;
        }

    }

}
