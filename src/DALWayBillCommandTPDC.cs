/*
 * Creates a bill header row and stamps its new code on each waybill-command row it covers, all in
 * one transaction. UpdateWayBillCommandTPDC fetches a sequence number and forms the code. It then
 * inserts the header from T_ShortTransShipMain through a second instance of this class bound to
 * the transaction. Next it runs a stored procedure for each row of V_T_WayBillCommand_TP to write
 * the code back. AddCommandParam supplies the parameters for the insert command, each bound to a
 * DataTable column by SourceColumn.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.DAL;

namespace Services.DAL
{
	/// <summary>
	/// DAL 
	/// </summary>
	public class DALWayBillCommandTPDC:CommonClass
	{
		public DALWayBillCommandTPDC()
		{
		}

		/// <summary>
		/// Used for the transactional instance: the three values go to the base constructor and are
		/// also assigned to the inherited fields.
		/// </summary>
		public DALWayBillCommandTPDC(bool IsAutonomy, SqlTransaction trans, SqlConnection conn):base(IsAutonomy,trans,conn)
		{
			this.IsAutonomy = IsAutonomy;
			this.trans = trans;
			this.conn = conn ;
		}

		/// <summary>
		/// Picks the parameter builder by operation; any other enum value leaves the command
		/// without parameters.
		/// </summary>
		public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
		{
			switch(optType)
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
				default:
					break;
			}
		}

		/// <summary>
		/// 提派业务之生成提派单并回写运单委托的提派单号
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		public string  UpdateWayBillCommandTPDC(DataSet ds)
		{           

			SqlTransaction sqlTransaction=null;
			SqlConnection sqlConnection = null;

			string sBillCode = "";
			try
			{
				sqlConnection = new SqlConnection(SQLHelper.SQLConnectionString);

				bool bResult = false;
				// 开启连接
				if ( sqlConnection.State == ConnectionState.Open ) { }
				else
				{
					sqlConnection.Open();
				}

				// 开启事务
				sqlTransaction = sqlConnection.BeginTransaction() ;

				using ( sqlTransaction )
				{
					// The writes below go through this DAL on the transaction opened above.
					DALWayBillCommandTPDC tranDAL = new DALWayBillCommandTPDC(false, sqlTransaction, sqlConnection);
					string DocName = "ST";
					DALp_getSysDocNO udDalp_getSysDocNO=new DALp_getSysDocNO();
					// The number comes from SelectNo for the document kind "ST"; that helper is
					// constructed without this transaction or connection.
					decimal dSheetcDeslitmentsNO=udDalp_getSysDocNO.SelectNo(DocName);//[p_getSysDocNO]方法
					sBillCode = dSheetcDeslitmentsNO.ToString();
					// Pads to at least six digits and prefixes TP: 42 becomes "000042" and then
					// "TP000042", while 1234567 is not cut and gives "TP1234567".
					sBillCode=sBillCode.PadLeft(6,'0');
					sBillCode="TP"+sBillCode;
					
					///操作判断
					if(sBillCode=="") throw new Exception("保存失败，未取得提派单号。");

					// The header table must have at least one row; only row 0 receives the code,
					// though the whole table is passed to the insert.
					ds.Tables["T_ShortTransShipMain"].Rows[0]["BillCode"] = sBillCode;
					ds.Tables["T_ShortTransShipMain"].Rows[0].AcceptChanges();
					// AcceptChanges followed by SetAdded forces RowState to Added whatever it was
					// before, so the insert command applies to this row.
					ds.Tables["T_ShortTransShipMain"].Rows[0].SetAdded();
					bResult = tranDAL.UpdateWayBillCommandTPDC_ADD(ds.Tables["T_ShortTransShipMain"]);
					if(!bResult)
					{
						sBillCode = "";
						throw new Exception("新增提派单失败！");
					}                   
                    // Each row's ID and the new code go to P_WayBillCommandTP_BillCode_Update on
                    // the transactional DAL; the rows in the caller's DataSet also get the code.
                    foreach (DataRow dr in ds.Tables["V_T_WayBillCommand_TP"].Rows)
                    {
                        dr["BillCode"] = sBillCode;
                        dr.AcceptChanges();
                        dr.SetAdded();

                        SqlCommand command = new SqlCommand("EXEC dbo.P_WayBillCommandTP_BillCode_Update @ID = @ID,@BillCode = @BillCode ");
                        command.Parameters.AddWithValue("@ID", dr["ID"]);
                        command.Parameters.AddWithValue("@BillCode", dr["BillCode"]);

                        int iResult = tranDAL.DALL.ExecuteNonQuery(command);
                        // A count below 1 is treated as no waybill command updated and aborts the
                        // whole save, including the header insert.
                        if (iResult < 1)
                        {
                            sBillCode = "";
                            sqlTransaction.Rollback();
                            throw new Exception("保存失败。");
                        }

                    }
					sqlTransaction.Commit();
				}
			}          
			catch(Exception ex)
			{
				// A committed or rolled-back SqlTransaction has a null Connection, so this check
				// only rolls back a transaction that is still open.
				if ( sqlTransaction != null && sqlTransaction.Connection != null )
				{
					sqlTransaction.Rollback();
				}
				throw ex ;
			}
			finally
			{
				// The connection is still null if its constructor threw, hence the null check.
				if ( sqlConnection != null && sqlConnection.State != ConnectionState.Closed )
				{
					sqlConnection.Close();
				}
			}

			return sBillCode;
		}

		/// <summary>
		/// 新增提派单主表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public bool UpdateWayBillCommandTPDC_ADD(DataTable dt)
		{
			// Only an insert command is given, so header rows are written by
			// P_WayBillCommandTPDC_ADD; the caller treats a false result as failure.
			return DALL.DBAdapterUpdate(dt,
				//新增
				InitSqlSPCommand("P_WayBillCommandTPDC_ADD",SqlCommandOptEnum.Insert),
				//修改
				null,
				//删除
				null
				);
		}


		/// <summary>
		/// 新增参数
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Insert(SqlCommand command)
		{
			// Binds twelve procedure parameters to same-named columns of the header row, BillCode
			// included; the two date parameters are DateTime and all others AnsiString.
			SqlParameterCollection objSPCollection = command.Parameters;
			objSPCollection.Add(new SqlParameter("@BillCode", DbType.AnsiString));
			objSPCollection["@BillCode"].SourceColumn = "BillCode";
			objSPCollection.Add(new SqlParameter("@DC_DingCheFangShi", DbType.AnsiString));
			objSPCollection["@DC_DingCheFangShi"].SourceColumn = "DC_DingCheFangShi";
			objSPCollection.Add(new SqlParameter("@DC_KindName", DbType.AnsiString));
			objSPCollection["@DC_KindName"].SourceColumn = "DC_KindName";
			objSPCollection.Add(new SqlParameter("@DC_Model", DbType.AnsiString));
			objSPCollection["@DC_Model"].SourceColumn = "DC_Model";
			objSPCollection.Add(new SqlParameter("@DC_IsGoFreeway", DbType.AnsiString));
			objSPCollection["@DC_IsGoFreeway"].SourceColumn = "DC_IsGoFreeway";
			objSPCollection.Add(new SqlParameter("@DC_ComputeVehicleDate", DbType.DateTime));
			objSPCollection["@DC_ComputeVehicleDate"].SourceColumn = "DC_ComputeVehicleDate";
			objSPCollection.Add(new SqlParameter("@DC_ComputeFinishDate", DbType.DateTime));
			objSPCollection["@DC_ComputeFinishDate"].SourceColumn = "DC_ComputeFinishDate";
			objSPCollection.Add(new SqlParameter("@DC_Remark", DbType.AnsiString));
			objSPCollection["@DC_Remark"].SourceColumn = "DC_Remark";
			objSPCollection.Add(new SqlParameter("@DC_Recorder", DbType.AnsiString));
			objSPCollection["@DC_Recorder"].SourceColumn = "DC_Recorder";
			objSPCollection.Add(new SqlParameter("@DC_StartPlaceName", DbType.AnsiString));
			objSPCollection["@DC_StartPlaceName"].SourceColumn = "DC_StartPlaceName";
			objSPCollection.Add(new SqlParameter("@DC_TransferPlaceName", DbType.AnsiString));
			objSPCollection["@DC_TransferPlaceName"].SourceColumn = "DC_TransferPlaceName";
			objSPCollection.Add(new SqlParameter("@DC_EndPlaceName", DbType.AnsiString));
			objSPCollection["@DC_EndPlaceName"].SourceColumn = "DC_EndPlaceName";
		}

		/// <summary>
		/// 修改参数
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Update(SqlCommand command)
		{
			// Adds no parameters; this class builds no update command.
			SqlParameterCollection objSPCollection = command.Parameters;
		}

		/// <summary>
		/// 删除参数
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Delete(SqlCommand command)
		{
			// The delete set identifies the row by BillCode alone.
			SqlParameterCollection objSPCollection = command.Parameters;
			objSPCollection.Add(new SqlParameter("@BillCode", DbType.AnsiString));
			objSPCollection["@BillCode"].SourceColumn = "BillCode";
		}

	}
}
