/*
 * Saves edits to a transfer command and its detail rows as one unit. It opens a connection and
 * starts a transaction, then hands both to two DAL objects. It commits only after both table
 * updates return. Any exception rolls back and is rethrown, so true is the only value the method
 * returns. The finally block closes the connection on every path.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.DAL;

namespace Services.DAL
{
	/// <summary>
	/// BLL 
	/// </summary>
	public class CsPortGoodsServiceTransCommandBLL
	{
		/// <summary>
		/// 更新过户委托书和明细
		/// </summary>
		/// <param name="ds"></param>
		public bool UpdateCsPortGoodsServiceTransCommandAndDetails(DataSet ds)
		{
			bool bResult = true ;
			SqlConnection sqlConnection = new SqlConnection(DBUtility.SQLHelper.SQLConnectionString) ;
			
			// 开启连接
			if ( sqlConnection.State == ConnectionState.Open ) { }
			else
			{
				sqlConnection.Open();
			}
			
			// 开启事务
			SqlTransaction sqlTransaction = null ;
			sqlTransaction = sqlConnection.BeginTransaction() ;

			try
			{
				using ( sqlTransaction )
				{
					#region sql update

					// Both DALs are built with false plus the shared transaction and connection,
					// so the detail update and the command update run on this one transaction in
					// that order.
					CsPortGoodsServiceTransStockCiqCommandEidtDAL csPortGoodsServiceTransStockCiqCommandEidtDAL = new CsPortGoodsServiceTransStockCiqCommandEidtDAL(false,sqlTransaction,sqlConnection) ;
					CsPortGoodsServiceTransCommandDAL csPortGoodsServiceTransCommandDAL = new CsPortGoodsServiceTransCommandDAL(false,sqlTransaction,sqlConnection) ;

					csPortGoodsServiceTransStockCiqCommandEidtDAL.UpdateGoodsServiceCommands(ds.Tables["T_CsPortGoodsServiceTransDetail"]) ;
					csPortGoodsServiceTransCommandDAL.UpdateGoodsServiceCommandCs(ds.Tables["T_CsPortGoodsServiceCommand"]);


					#endregion
					
					// 提交
					sqlTransaction.Commit();
				}
			}
			catch(Exception ex)
			{
				if ( sqlTransaction != null && sqlTransaction.Connection != null )
				{
					sqlTransaction.Rollback();
				}
			
				bResult = false ;

				throw ex ;
			}
			finally
			{
				if ( sqlConnection.State == ConnectionState.Closed ) { }
				else
				{
					sqlConnection.Close();
				}
			}

			return bResult ;

		}
	}
}
