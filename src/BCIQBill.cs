/*
 * Reads and saves bills and their related rows in SQL Server, working on DataSets whose tables are
 * named after views such as V_CIQBillAtom, V_CIQBillListAtom and V_CIQBillDetailListAtom.
 * SelectCIQBillDetail loads bills first, then their list rows, then their detail rows, and each
 * step is keyed by the IDs the step before collected. Each update method opens its own connection
 * from SQLHelper.SQLConnectionString and closes it in finally. UpdateState and UpdateCIQBill hand
 * one transaction to every DAL object they create, while the other update methods run a single
 * stored procedure or adapter with no transaction. Errors set the result flag to false and are
 * then rethrown to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;


namespace Services.DAL
{
	/// <summary>
	/// 入库提货单业务逻辑类。
	/// </summary>
	public class BCIQBill
	{
		#region 查询入库提货单相关信息
		/// <summary>
		/// strCondition is appended as it is after "where 1=1", so it must be empty or begin with a
		/// connective such as " and KeyID='X'". The rows are stored in a table named V_CIQBillAtom
		/// even though the query reads V_CIQBill.
		/// </summary>
		public DataSet SelectCIQBillDetail(string strCondition)
		{
			// Both key lists start as "''" so that the IN clauses built below always have at least
			// one entry.
			string strBillKeyID="''";
			string strBillListKeyID="''";
			DataSet ds=new DataSet();
			try
			{				
				DordaRiaServer.PublicControl.DataAccessBase dat=new DordaRiaServer.PublicControl.DataAccessBase();
				SqlCommand sqlCommand=new SqlCommand();
				string strSql="";
				strSql=" select * from V_CIQBill where 1=1 " + strCondition;
				sqlCommand.CommandText=strSql;
				sqlCommand.CommandType=CommandType.Text;
				ds.Merge(dat.SelectDataSet(sqlCommand,new string[]{"V_CIQBillAtom"}));
				// The list and detail queries run only when at least one bill is found; with zero
				// bills the returned DataSet holds V_CIQBillAtom alone.
				if(ds.Tables["V_CIQBillAtom"].Rows.Count>0)
				{
					foreach(DataRow drBill in ds.Tables["V_CIQBillAtom"].Rows)
					{
						// Builds the IN list by appending each key with its quotes doubled. For
						// bills K1 and O'B the string becomes "'','K1','O''B'", and a null key
						// adds another ''.
						strBillKeyID=strBillKeyID+",'" + (drBill["KeyID"]==DBNull.Value?"":drBill["KeyID"].ToString().Replace("'","''"))+"'";	
					}
					// The same command object is reused, and list rows are matched on BillKeyID
					// against the collected bill keys.
					sqlCommand.CommandText="select * from V_CIQBillListAtom where BillKeyID in (" + strBillKeyID + ")";
					sqlCommand.CommandType=CommandType.Text;
					ds.Merge(dat.SelectDataSet(sqlCommand,new string[]{"V_CIQBillListAtom"}));
					foreach(DataRow drList in ds.Tables["V_CIQBillListAtom"].Rows)
					{
						// Collects the list-row keys in the same way, so that detail rows can be
						// fetched by BillListKeyID.
						strBillListKeyID=strBillListKeyID+",'" + (drList["KeyID"]==DBNull.Value?"":drList["KeyID"].ToString().Replace("'","''"))+"'";	
					}
					sqlCommand.CommandText="select * from V_CIQBillDetailListAtom where BillListKeyID in (" + strBillListKeyID + ")";
					sqlCommand.CommandType=CommandType.Text;
					ds.Merge(dat.SelectDataSet(sqlCommand,new string[]{"V_CIQBillDetailListAtom"}));
				}
			}
			catch(Exception exp)
			{
				// Any error reaches the caller, so a partly filled DataSet is never returned.
				throw exp;
			}
			return ds;
		}
		#endregion
		#region 仅更新提货单状态
		/// <summary>
		/// Saves only the V_CIQBillStateAtom table through DCIQBill in one transaction. A false
		/// result from UpdateData is turned into an exception, so the method either returns true or
		/// throws.
		/// </summary>
		public bool UpdateState(DataSet dsCIQBill)
		{
			//开启事务支持
			SqlTransaction dbTransaction = null;
			SqlConnection dbConnection=null;
			bool bResult = true;
			try
			{
				//创建数据库连接
				dbConnection = new SqlConnection(SQLHelper.SQLConnectionString);
				//如果没有打开
				if(dbConnection.State != ConnectionState.Open)
				{
					dbConnection.Open();
				}
				//开启事务支持
				dbTransaction = dbConnection.BeginTransaction();
				// The using block disposes the transaction when it ends. After Commit the
				// transaction's Connection is null, and the catch block checks that before it
				// tries to roll back.
				using(dbTransaction)
				{
					//主业务
					DCIQBill dCIQBill=new DCIQBill(false, dbTransaction, dbConnection);
					//更新CIQBillState数据
					bResult = dCIQBill.UpdateData(dsCIQBill.Tables["V_CIQBillStateAtom"]);				
					//判断是否成功,同时判断是否影响了0行
					if(!bResult)
					{
						// Raising here sends control to the catch block, which rolls the
						// transaction back and passes the error on.
						throw(new Exception("EX0_HT0021:更新操作失败！"));
					}
					dbTransaction.Commit();

				}
			}
			catch(Exception ex)
			{
				//事务回滚
				if((dbTransaction!=null) && (dbTransaction.Connection!=null))
				{
					dbTransaction.Rollback();
				}
				bResult = false;
				throw (ex);
			}
			finally
			{
				//关闭连接
				if(dbConnection.State != ConnectionState.Closed)
				{
					dbConnection.Close();
				}
			}
			return bResult;
		}
		#endregion
		#region 取消提货单
		/// <summary>
		/// Runs P_CIQDelivery_EditState for the DeliveryNo in the first row of the first table and
		/// ignores any other rows, with no transaction. It returns true only when the procedure
		/// reports at least one affected row; if row counts are suppressed, ExecuteNonQuery returns
		/// -1 and the result is false.
		/// </summary>
		public bool UpdateCIQDelState(DataSet ds)
		{
			SqlConnection dbConnection=null;
			bool bResult = true;
			try
			{
				//创建数据库连接
				dbConnection = new SqlConnection(SQLHelper.SQLConnectionString);
				//如果没有打开
				if(dbConnection.State != ConnectionState.Open)
				{
					dbConnection.Open();
				}
				SqlCommand cmd=new SqlCommand();
				cmd.CommandText="P_CIQDelivery_EditState";
				cmd.Connection=dbConnection;
				cmd.CommandType=CommandType.StoredProcedure;
				cmd.Parameters.Add(new SqlParameter("@DeliveryNo",DbType.AnsiString));
				cmd.Parameters["@DeliveryNo"].Value=ds.Tables[0].Rows[0]["DeliveryNo"].ToString();	
				bResult=cmd.ExecuteNonQuery()>0;
			}
			catch(Exception ex)
			{
				bResult = false;
				throw (ex);
			}
			finally
			{
				//关闭连接
				if(dbConnection.State != ConnectionState.Closed)
				{
					dbConnection.Close();
				}
			}
			return bResult;
		}
		#endregion 
		
		#region 货物出库通知
		/// <summary>
		/// Runs P_CIQDelivery_Notice with KeyID, IsNotice and StandbyField1 from the first row of
		/// the first table, each passed as a string. A DBNull column becomes an empty string
		/// through ToString. The method returns true only when some row was affected.
		/// </summary>
		public bool UpdateDeliveryState(DataSet ds)
		{
			SqlConnection dbConnection=null;
			bool bResult = true;
			try
			{
				//创建数据库连接
				dbConnection = new SqlConnection(SQLHelper.SQLConnectionString);
				//如果没有打开
				if(dbConnection.State != ConnectionState.Open)
				{
					dbConnection.Open();
				}
				SqlCommand cmd=new SqlCommand();
				cmd.CommandText="P_CIQDelivery_Notice";
				cmd.Connection=dbConnection;
				cmd.CommandType=CommandType.StoredProcedure;
				cmd.Parameters.Add(new SqlParameter("@KeyID",DbType.AnsiString));
				cmd.Parameters["@KeyID"].Value=ds.Tables[0].Rows[0]["KeyID"].ToString();	
				cmd.Parameters.Add(new SqlParameter("@IsNotice",DbType.AnsiString));
				cmd.Parameters["@IsNotice"].Value=ds.Tables[0].Rows[0]["IsNotice"].ToString();	
				cmd.Parameters.Add(new SqlParameter("@StandbyField1",DbType.AnsiString));
				cmd.Parameters["@StandbyField1"].Value=ds.Tables[0].Rows[0]["StandbyField1"].ToString();	
				bResult=cmd.ExecuteNonQuery()>0;
			}
			catch(Exception ex)
			{
				bResult = false;
				throw (ex);
			}
			finally
			{
				//关闭连接
				if(dbConnection.State != ConnectionState.Closed)
				{
					dbConnection.Close();
				}
			}
			return bResult;

		}
		#endregion
		#region 送报关送检
		/// <summary>
		/// Runs P_CIQCollateBindDeclare_Edit with KeyID and IsSend from the first row of the first
		/// table, and returns true only when the procedure affects at least one row.
		/// </summary>
		public bool UpdateApplyBindState(DataSet ds)
		{
			SqlConnection dbConnection=null;
			bool bResult = true;
			try
			{
				//创建数据库连接
				dbConnection = new SqlConnection(SQLHelper.SQLConnectionString);
				//如果没有打开
				if(dbConnection.State != ConnectionState.Open)
				{
					dbConnection.Open();
				}
				SqlCommand cmd=new SqlCommand();
				cmd.Connection=dbConnection;
				cmd.CommandText="P_CIQCollateBindDeclare_Edit";
				cmd.CommandType=CommandType.StoredProcedure;
				cmd.Parameters.Add(new SqlParameter("@KeyID",DbType.AnsiString));
				cmd.Parameters["@KeyID"].Value=ds.Tables[0].Rows[0]["KeyID"].ToString();	
				cmd.Parameters.Add(new SqlParameter("@IsSend",DbType.AnsiString));
				cmd.Parameters["@IsSend"].Value=ds.Tables[0].Rows[0]["IsSend"].ToString();	
				bResult=cmd.ExecuteNonQuery()>0;
			}
			catch(Exception ex)
			{
				bResult = false;
				throw (ex);
			}
			finally
			{
				//关闭连接
				if(dbConnection.State != ConnectionState.Closed)
				{
					dbConnection.Close();
				}
			}
			return bResult;
		}
		#endregion
		#region 报关送检审核
		/// <summary>
		/// Runs P_CIQCollateBindDeclare_Check with KeyID and IsAuditing from the first row of the
		/// first table, and returns true only when some row was affected.
		/// </summary>
		public bool UpdateBindAuditState(DataSet ds)
		{
			SqlConnection dbConnection=null;
			bool bResult = true;
			try
			{
				//创建数据库连接
				dbConnection = new SqlConnection(SQLHelper.SQLConnectionString);
				//如果没有打开
				if(dbConnection.State != ConnectionState.Open)
				{
					dbConnection.Open();
				}
				SqlCommand cmd=new SqlCommand();
				cmd.CommandText="P_CIQCollateBindDeclare_Check";
				cmd.Connection=dbConnection;
				cmd.CommandType=CommandType.StoredProcedure;
				cmd.Parameters.Add(new SqlParameter("@KeyID",DbType.AnsiString));
				cmd.Parameters["@KeyID"].Value=ds.Tables[0].Rows[0]["KeyID"].ToString();	
				cmd.Parameters.Add(new SqlParameter("@IsAuditing",DbType.AnsiString));
				cmd.Parameters["@IsAuditing"].Value=ds.Tables[0].Rows[0]["IsAuditing"].ToString();	
				bResult=cmd.ExecuteNonQuery()>0;
			}
			catch(Exception ex)
			{
				bResult = false;
				throw (ex);
			}
			finally
			{
				//关闭连接
				if(dbConnection.State != ConnectionState.Closed)
				{
					dbConnection.Close();
				}
			}
			return bResult;

		}
		#endregion

		
		
		#region 更新提货单状态
		/// <summary>
		/// Sends each modified row of V_CIQBillListAtom through P_CIQBillList_Edit, filling KeyID,
		/// IsBindInBill and CollateBindNum from that row by SourceColumn. Only an update command is
		/// set, so the adapter throws for any added or deleted row. The method returns true unless
		/// an exception is raised, however many rows changed.
		/// </summary>
		public bool UpdateCIQBillDel(DataSet ds)
		{
			SqlConnection dbConnection=null;
			bool bResult = true;
			try
			{
				//创建数据库连接
				dbConnection = new SqlConnection(SQLHelper.SQLConnectionString);
				//如果没有打开
				if(dbConnection.State != ConnectionState.Open)
				{
					dbConnection.Open();
				}
				SqlCommand cmd=new SqlCommand();
				cmd.Connection=dbConnection;
				cmd.CommandText="P_CIQBillList_Edit";
				cmd.CommandType=CommandType.StoredProcedure;
				cmd.Parameters.Add("@KeyID",DbType.AnsiString);
				cmd.Parameters["@KeyID"].SourceColumn="KeyID";
				cmd.Parameters.Add("@IsBindInBill",DbType.AnsiString);
				cmd.Parameters["@IsBindInBill"].SourceColumn="IsBindInBill";
				cmd.Parameters.Add("@CollateBindNum",DbType.Decimal);
				cmd.Parameters["@CollateBindNum"].SourceColumn="CollateBindNum";
				SqlDataAdapter da=new SqlDataAdapter();
				da.UpdateCommand=cmd;
				da.Update(ds.Tables["V_CIQBillListAtom"]);
			}
			catch(Exception ex)
			{
				bResult = false;
				throw (ex);
			}
			finally
			{
				//关闭连接
				if(dbConnection.State != ConnectionState.Closed)
				{
					dbConnection.Close();
				}
			}
			return bResult;
		}
		#endregion


		#region 保存CIQBill的报关状态
		/// <summary>
		/// Saves the bill tables and the delivery table in one transaction, and the order of writes
		/// depends on the state of the first delivery row.
		/// </summary>
		public bool UpdateCIQBill(DataSet dsCIQBill)
		{
			//开启事务支持
			SqlTransaction dbTransaction = null;
			SqlConnection dbConnection=null;
			bool bResult = true;

			try
			{
				//创建数据库连接
				dbConnection = new SqlConnection(SQLHelper.SQLConnectionString);
				//如果没有打开
				if(dbConnection.State != ConnectionState.Open)
				{
					dbConnection.Open();
				}
				//开启事务支持
				dbTransaction = dbConnection.BeginTransaction();
				using(dbTransaction)
				{
					//删除出库通知单
					if(dsCIQBill.Tables["V_CIQDeliveryAtom"].Rows.Count!=0 && dsCIQBill.Tables["V_CIQDeliveryAtom"].Rows[0].RowState==DataRowState.Deleted)//判断出库单是否存在并且标记为删除
					{
						// RejectChanges restores the deleted row's original values and Delete
						// marks it deleted again, so the row is still Deleted. The Added check
						// below therefore fails and the else branch handles it.
						dsCIQBill.Tables["V_CIQDeliveryAtom"].Rows[0].RejectChanges();
						dsCIQBill.Tables["V_CIQDeliveryAtom"].Rows[0].Delete();
					}
					// For a new delivery row, the delivery is written first. Service info, head,
					// list and detail follow in that order, and only if the delivery save
					// succeeded.
					if(dsCIQBill.Tables["V_CIQDeliveryAtom"].Rows.Count!=0 && dsCIQBill.Tables["V_CIQDeliveryAtom"].Rows[0].RowState==DataRowState.Added)//判断出库单是否存在并且为新增
					{
						//凝聚对象
						DCIQDelivery dCIQDelivery = new DCIQDelivery(false, dbTransaction, dbConnection);
						//判断是否修改成功
						if(dCIQDelivery.UpdateData(dsCIQBill.Tables["V_CIQDeliveryAtom"]))
						{
							//更新数据
							DCIQServiceInfo  dCIQSreviceInfo =new DCIQServiceInfo(false, dbTransaction, dbConnection);
							dCIQSreviceInfo.UpdateData(dsCIQBill.Tables["V_CIQServiceInfoAtom"]);

							DCIQBillHead dCIQBillHead =new DCIQBillHead(false, dbTransaction, dbConnection);
							dCIQBillHead.UpdateData(dsCIQBill.Tables["V_CIQBillAtom"]);
							
							DCIQBillList dCIQBillList =new DCIQBillList(false, dbTransaction, dbConnection);
							dCIQBillList.UpdateData(dsCIQBill.Tables["V_CIQBillListAtom"]);

							DCIQBillDetailList dCIQBillDetailList =new DCIQBillDetailList(false,dbTransaction,dbConnection);
							dCIQBillDetailList.UpdateData(dsCIQBill.Tables["V_CIQBillDetailListAtom"]);
							
							dbTransaction.Commit();
						}
						else
						{
							// A failed delivery save rolls back all work and returns false without
							// throwing.
							dbTransaction.Rollback();
							bResult=false;
						}
					}
					else//判断是否有出库单
					{
						// This branch runs when there is no delivery row or when the first one is
						// unchanged, modified or deleted. Detail, list and head are written first,
						// and the delivery table last.
						DataSet dsAdd=CreatDsAdd(dsCIQBill);//Add数据集
						DataSet dsModify=CreatDsModify(dsCIQBill);//Modify数据集
						//更新数据
						DCIQBillDetailList dCIQBillDetailList =new DCIQBillDetailList(false,dbTransaction,dbConnection);
						dCIQBillDetailList.UpdateData(dsCIQBill.Tables["V_CIQBillDetailListAtom"]);
						
						DCIQBillList dCIQBillList =new DCIQBillList(false, dbTransaction, dbConnection);
						dCIQBillList.UpdateData(dsCIQBill.Tables["V_CIQBillListAtom"]);

						DCIQBillHead dCIQBillHead =new DCIQBillHead(false, dbTransaction, dbConnection);
						dCIQBillHead.UpdateData(dsCIQBill.Tables["V_CIQBillAtom"]);
				
						DCIQServiceInfo  dCIQSreviceInfo =new DCIQServiceInfo(false, dbTransaction, dbConnection);
						dCIQSreviceInfo.UpdateData(dsCIQBill.Tables["V_CIQServiceInfoAtom"]);
						
						DCIQBillHead dCIQBillHead1 =new DCIQBillHead(false, dbTransaction, dbConnection);
						dCIQBillHead1.UpdateData(dsCIQBill.Tables["V_CIQBillAtom"]);
						
						DCIQBillList dCIQBillList1 =new DCIQBillList(false, dbTransaction, dbConnection);
						dCIQBillList1.UpdateData(dsCIQBill.Tables["V_CIQBillListAtom"]);
						
						dCIQBillDetailList =new DCIQBillDetailList(false,dbTransaction,dbConnection);
						dCIQBillDetailList.UpdateData(dsCIQBill.Tables["V_CIQBillDetailListAtom"]);

						DCIQDelivery dCIQDelivery=new DCIQDelivery(false,dbTransaction,dbConnection);
						dCIQDelivery.UpdateData(dsCIQBill.Tables["V_CIQDeliveryAtom"]);
						dbTransaction.Commit();
						bResult=true;
					}
				}
			}
			catch(Exception ex)
			{
				//事务回滚
				if((dbTransaction!=null) && (dbTransaction.Connection!=null))
				{
					dbTransaction.Rollback();
				}
				bResult = false;
				throw (ex);
			}
			finally
			{
				//关闭连接
				if(dbConnection.State != ConnectionState.Closed)
				{
					dbConnection.Close();
				}
			}
			return bResult;
		}
		#endregion

		#region CreatDsAdd
		/// <summary>
		/// Copies only the Added rows of the three bill tables into a new DataSet. The "1=1" filter
		/// matches every row, so the DataViewRowState argument alone decides which rows are taken.
		/// </summary>
		public DataSet CreatDsAdd(DataSet dsCIQBill)
		{
			System.Data.DataRow[] drBillAtomAdd=null;
			System.Data.DataRow[] drBillListAtomAdd=null;
			System.Data.DataRow[] drBillDetailListAtomAdd=null;
			
			DataSet dsResule=new DataSet();
			drBillAtomAdd=dsCIQBill.Tables["V_CIQBillAtom"].Select("1=1","",DataViewRowState.Added);
			drBillListAtomAdd=dsCIQBill.Tables["V_CIQBillListAtom"].Select("1=1","",DataViewRowState.Added);
			drBillDetailListAtomAdd=dsCIQBill.Tables["V_CIQBillDetailListAtom"].Select("1=1","",DataViewRowState.Added);

			// Merging an empty row array creates no table, so a missing table below means the
			// source had no rows of that kind.
			dsResule.Merge(drBillAtomAdd);
			dsResule.Merge(drBillListAtomAdd);
			dsResule.Merge(drBillDetailListAtomAdd);

			if(dsResule.Tables["V_CIQBillAtom"]==null)
			{
				// Merging the whole source table and then clearing it leaves an empty table with
				// the same schema. For example, two new bills and no new list or detail rows give
				// V_CIQBillAtom with 2 rows and empty list and detail tables, so all three names
				// can always be indexed.
				dsResule.Merge(dsCIQBill.Tables["V_CIQBillAtom"]);
				dsResule.Tables["V_CIQBillAtom"].Clear();
			}
			if(dsResule.Tables["V_CIQBillListAtom"]==null)
			{
				dsResule.Merge(dsCIQBill.Tables["V_CIQBillListAtom"]);
				dsResule.Tables["V_CIQBillListAtom"].Clear();
			}
			if(dsResule.Tables["V_CIQBillDetailListAtom"]==null)
			{
				dsResule.Merge(dsCIQBill.Tables["V_CIQBillDetailListAtom"]);
				dsResule.Tables["V_CIQBillDetailListAtom"].Clear();
			}
			return dsResule;
		}
		#endregion
		#region CreatDsModify
		/// <summary>
		/// Works like CreatDsAdd but picks rows that were edited or marked for removal, and leaves
		/// out added and unchanged rows.
		/// </summary>
		public DataSet CreatDsModify(DataSet dsCIQBill)
		{
			System.Data.DataRow[] drBillAtomAdd=null;
			System.Data.DataRow[] drBillListAtomAdd=null;
			System.Data.DataRow[] drBillDetailListAtomAdd=null;

			DataSet dsResule=new DataSet();
			// ModifiedCurrent takes the current values of edited rows, and Deleted takes rows
			// marked for deletion.
			drBillAtomAdd=dsCIQBill.Tables["V_CIQBillAtom"].Select("1=1","",DataViewRowState.ModifiedCurrent|DataViewRowState.Deleted);
			drBillListAtomAdd=dsCIQBill.Tables["V_CIQBillListAtom"].Select("1=1","",DataViewRowState.ModifiedCurrent|DataViewRowState.Deleted);
			drBillDetailListAtomAdd=dsCIQBill.Tables["V_CIQBillDetailListAtom"].Select("1=1","",DataViewRowState.ModifiedCurrent|DataViewRowState.Deleted);

			dsResule.Merge(drBillAtomAdd);
			dsResule.Merge(drBillListAtomAdd);
			dsResule.Merge(drBillDetailListAtomAdd);

			// The same empty-table fallback as in CreatDsAdd applies, so the result always holds
			// all three tables.
			if(dsResule.Tables["V_CIQBillAtom"]==null)
			{
				dsResule.Merge(dsCIQBill.Tables["V_CIQBillAtom"]);
				dsResule.Tables["V_CIQBillAtom"].Clear();
			}
			if(dsResule.Tables["V_CIQBillListAtom"]==null)
			{
				dsResule.Merge(dsCIQBill.Tables["V_CIQBillListAtom"]);
				dsResule.Tables["V_CIQBillListAtom"].Clear();
			}
			if(dsResule.Tables["V_CIQBillDetailListAtom"]==null)
			{
				dsResule.Merge(dsCIQBill.Tables["V_CIQBillDetailListAtom"]);
				dsResule.Tables["V_CIQBillDetailListAtom"].Clear();
			}
			return dsResule;
		}
		#endregion
		
        
	}
}
