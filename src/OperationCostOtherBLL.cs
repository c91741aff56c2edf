/*
 * Saves one bill's order, main and charge tables in one transaction on its own connection, then
 * runs two calculation procedures for the bill inside that transaction before committing. With the
 * IsUpdateOperate key present in the DataSet's extended properties, the bill's stored order and
 * charge rows are deleted first. One text command, commandA, carries the delete batch and later
 * the procedure batch, so its parameters accumulate across both uses.
 */
namespace Services.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using DBUtility;

    public class OperationCostOtherBLL
    {
        #region 孛营熏-保存成本
        public Boolean UpdateOpetateCostWithTransaction(DataSet ds)
        {
            Boolean flag = false;

            SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString);
            if (conn.State != ConnectionState.Open) conn.Open();

            SqlTransaction trans = null;
            trans = conn.BeginTransaction();
            try
            {
                using (SqlTransaction _trans = trans)
                {
                    // The first main row supplies the bill code, site code and day; an empty main
                    // table throws here, before any write.
                    string BillCode = ds.Tables["T_OperateCostMain"].Rows[0]["BillCode"].ToString();
                    string HappenSiteCode = ds.Tables["T_OperateCostMain"].Rows[0]["HappenSiteCode"].ToString();
                    DateTime HappenTime = Convert.ToDateTime(ds.Tables["T_OperateCostMain"].Rows[0]["HappenTime"].ToString());


                    SqlCommand commandA = new SqlCommand();
                    commandA.CommandType = CommandType.Text;
                    commandA.Connection = trans.Connection;
                    commandA.Transaction = trans;
                    // Added before the branch because the same @BillCode serves both the delete
                    // batch and the procedure calls at the end.
                    commandA.Parameters.AddWithValue("@BillCode", BillCode);

                    if (ds.ExtendedProperties.Contains("IsUpdateOperate"))
                    {
                        commandA.CommandText = @" DELETE T_OperateCostOrder_Other WHERE [BillCode]=@BillCode 
                                                           DELETE T_OperateCostCharge_Other WHERE [BillCode] = @BillCode";
                        commandA.ExecuteNonQuery();
                    }


                    OperateCostOrderOther OpOrderBLL = new OperateCostOrderOther(false, trans, conn);
                    OperationCostOtherDAL OpCostBLL = new OperationCostOtherDAL(false, trans, conn);
                    OperateCostChargeOtherDAL OpCostChargeBLL = new OperateCostChargeOtherDAL(false, trans, conn);


                    // Order rows, then the main table, then the charges; the calculation
                    // procedures run only after all three writes.
                    OpOrderBLL.UpdateT_OperateCostOrder(ds.Tables["T_OperateCostOrder"]);


                    OpCostBLL.UpdateT_OperateCostMain(ds.Tables["T_OperateCostMain"]);


                    OpCostChargeBLL.UpdateT_OperateCostCharge(ds.Tables["T_OperateCostCharge"]);


                    // The procedures see this transaction's uncommitted writes; the second also
                    // gets the site code, the day and the fixed option string UPDATE.
                    commandA.CommandText = @"EXEC [P_OperateCostOtherPayAbleInfo_Calc] @BillCode = @BillCode
EXEC [P_OperateCostOtherRecAbleInfo_Calc]  @Billcode = @BillCode, @HappenSiteCode = @HappenSiteCode, @HappenTime = @HappenTime,@Optstr='UPDATE' ";
                    commandA.Parameters.AddWithValue("@HappenSiteCode", HappenSiteCode);
                    // Passed as a yyyy-MM-dd string, so the time of day read from the main row is
                    // dropped.
                    commandA.Parameters.AddWithValue("@HappenTime", HappenTime.ToString("yyyy-MM-dd"));
                    commandA.ExecuteNonQuery();

                    trans.Commit();
                    flag = true;
                }
            }
            catch (Exception e)
            {
                // The using block has already disposed the transaction, rolling it back and
                // nulling Connection, so Rollback is skipped here.
                if (trans.Connection != null) trans.Rollback();
                throw e;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return flag;
        }
        #endregion
    }
}
