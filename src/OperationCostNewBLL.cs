/*
 * Saves one operation-cost bill in a single transaction against the tables without the 2015
 * suffix. When the DataSet carries the IsUpdateOperate key, the bill's order and charge rows are
 * deleted first. The order, main and charge tables are then written by three data-access objects
 * that share this connection and transaction. Two summing procedures run for the bill before the
 * commit. Any exception is rethrown after a rollback attempt, and the finally block closes the
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace Services.DAL
{
	/// <summary>
	/// 作业费用表
	/// </summary>
	public class OperationCostNewBLL
	{

        /// <summary>
        /// 更新作业费用（事务）
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <returns>成功标识</returns>
        public bool UpdateOpetateCostWithTransaction( DataSet ds )
        {
            // Set only after Commit succeeds; because failures are rethrown, a call that returns
            // always returns true.
            bool bSuccess = false;
            SqlConnection conn = new SqlConnection( SQLHelper.SQLConnectionString );
            if ( conn.State != ConnectionState.Open )
            {
                conn.Open();
            }
            SqlTransaction trans = null;
            trans = conn.BeginTransaction();

            try
            {
                // Leaving this using block disposes the transaction, whether by reaching its end
                // or by an exception.
                using ( trans )
                {
                    // Rows[0] of T_OperateCostMain must exist; an empty table throws here, before
                    // anything is written.
                    string sBillCode = ds.Tables[ "T_OperateCostMain" ].Rows[ 0 ][ "BillCode" ].ToString();
                    string sHappenSiteCode = ds.Tables[ "T_OperateCostMain" ].Rows[ 0 ][ "HappenSiteCode" ].ToString();
                    DateTime dHappenTime = Convert.ToDateTime( ds.Tables[ "T_OperateCostMain" ].Rows[ 0 ][ "HappenTime" ].ToString() );

                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection = trans.Connection;
                    cmd.Transaction = trans;
                    cmd.Parameters.AddWithValue( "@BillCodeValue", sBillCode );
                    if ( ds.ExtendedProperties.Contains( "IsUpdateOperate" ) )
                    {
                        cmd.CommandText = @" DELETE T_OperateCostOrder WHERE [BillCode]=@BillCodeValue 
                                                           DELETE T_OperateCostCharge WHERE [BillCode] = @BillCodeValue";
                        cmd.ExecuteNonQuery();
                    }
                    OperateCostOrderNew operateCostOrderDAL = new OperateCostOrderNew( false, trans, conn );
                    OperationCostNewDAL operationCostDAL = new OperationCostNewDAL( false, trans, conn );
                    OperateCostChargeDALNew operateCostChargeDAL = new OperateCostChargeDALNew( false, trans, conn );

                    // Order rows are written before the main row and charge rows after it, all
                    // before the summing procedures run.
                    operateCostOrderDAL.UpdateT_OperateCostOrder( ds.Tables[ "T_OperateCostOrder" ] );
                    operationCostDAL.UpdateT_OperateCostMain( ds.Tables[ "T_OperateCostMain" ] );
                    operateCostChargeDAL.UpdateT_OperateCostCharge( ds.Tables[ "T_OperateCostCharge" ] );

                    cmd.Parameters.AddWithValue( "@HappenSiteCodeValue", sHappenSiteCode );
                    // The happen time is sent as the current culture's default DateTime text,
                    // which includes the time part.
                    cmd.Parameters.AddWithValue( "@HappenTimeValue", dHappenTime.ToString() );
                    cmd.CommandText = @"EXEC [P_SumOperateCostPayAbleInfo_New] @BillCode = @BillCodeValue
EXEC [P_SumOperateCostRecAbleInfo_New]  @Billcode = @BillCodeValue, @HappenSiteCode = @HappenSiteCodeValue, @HappenTime = @HappenTimeValue,@Optstr='UPDATE' ";

                    cmd.ExecuteNonQuery();
   
                    trans.Commit();
                    bSuccess = true;
                }

            }
            catch ( Exception ex )
            {
                // SqlTransaction.Connection turns null after the transaction ends, so Rollback is
                // called only on a transaction still in progress.
                if ( trans.Connection != null )
                {
                    trans.Rollback();
                }
                throw ex;
            }
            finally
            {
                if ( conn.State != ConnectionState.Closed )
                {
                    conn.Close();
                }

            }
            return bSuccess;
        }


	}
}
