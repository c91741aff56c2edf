/*
 * Saves one operation-cost bill inside a single database transaction. It may first delete the
 * bill's rows from the two 2015 detail tables. It then writes the order, main and charge tables of
 * the DataSet through three data-access objects that share this connection and transaction. Last,
 * it runs the payable and receivable calculation procedures for the bill and commits. An exception
 * triggers a rollback attempt and is rethrown, and the finally block closes the connection.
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
	public class OperationCostBLL
	{

        /// <summary>
        /// 更新作业费用（事务）
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <returns>成功标识</returns>
        public bool UpdateOpetateCostWithTransaction( DataSet ds )
        {
            // A normal return always carries true, since bSuccess is set right after Commit and
            // every failure leaves by the rethrow.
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
                using ( trans )
                {
                    // The main table must contain at least one row; its first row supplies the
                    // bill code, site code and a HappenTime that Convert.ToDateTime can parse.
                    string sBillCode = ds.Tables[ "T_OperateCostMain" ].Rows[ 0 ][ "BillCode" ].ToString();
                    string sHappenSiteCode = ds.Tables[ "T_OperateCostMain" ].Rows[ 0 ][ "HappenSiteCode" ].ToString();
                    DateTime dHappenTime = Convert.ToDateTime( ds.Tables[ "T_OperateCostMain" ].Rows[ 0 ][ "HappenTime" ].ToString() );

                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection = trans.Connection;
                    cmd.Transaction = trans;
                    cmd.Parameters.AddWithValue( "@BillCodeValue", sBillCode );
                    // Only the key's presence counts, not its value; when present, the bill's
                    // existing order and charge rows are removed so the writes below replace them.
                    if ( ds.ExtendedProperties.Contains( "IsUpdateOperate" ) )
                    {
                        cmd.CommandText = @" DELETE T_OperateCostOrder_2015 WHERE [BillCode]=@BillCodeValue 
                                                           DELETE T_OperateCostCharge_2015 WHERE [BillCode] = @BillCodeValue";
                        cmd.ExecuteNonQuery();
                    }
                    OperateCostOrder operateCostOrderDAL = new OperateCostOrder( false, trans, conn );
                    OperationCostDAL operationCostDAL = new OperationCostDAL( false, trans, conn );
                    OperateCostChargeDAL operateCostChargeDAL = new OperateCostChargeDAL( false, trans, conn );

                    operateCostOrderDAL.UpdateT_OperateCostOrder( ds.Tables[ "T_OperateCostOrder" ] );
                    operationCostDAL.UpdateT_OperateCostMain( ds.Tables[ "T_OperateCostMain" ] );
                    operateCostChargeDAL.UpdateT_OperateCostCharge( ds.Tables[ "T_OperateCostCharge" ] );

                    cmd.Parameters.AddWithValue( "@HappenSiteCodeValue", sHappenSiteCode );
                    // Formatting as yyyy-MM-dd sends the receivable procedure the date without its
                    // time part.
                    cmd.Parameters.AddWithValue( "@HappenTimeValue", dHappenTime.ToString( "yyyy-MM-dd" ) );
                    cmd.CommandText = @"EXEC [P_OperateCostPayAbleInfo_Calc] @BillCode = @BillCodeValue
EXEC [P_OperateCostRecAbleInfo_Calc]  @Billcode = @BillCodeValue, @HappenSiteCode = @HappenSiteCodeValue, @HappenTime = @HappenTimeValue,@Optstr='UPDATE' ";

                    cmd.ExecuteNonQuery();
                    
                    trans.Commit();
                    bSuccess = true;
                }

            }
            catch ( Exception ex )
            {
                // Connection is null once a transaction has been committed or rolled back, so this
                // check avoids calling Rollback on one that has already ended.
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
