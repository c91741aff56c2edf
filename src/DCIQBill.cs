/*
 * Saves a bill state table by passing it to DALL.DBAdapterUpdate together with three
 * stored-procedure commands: P_CIQBillState_ADD, P_CIQBillState_Update and P_CIQBillState_Delete.
 * AddCommandParam picks the parameter set for each operation type. Every parameter is tied to a
 * column of the same name through SourceColumn, so its value is read from each row as that row is
 * written. An instance built with a transaction and connection shares them with its caller, which
 * is how BCIQBill.UpdateState uses it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using DBUtility;

namespace Services.DAL
{
	/// <summary>
	/// 入库提货单主表数据访问类。
	/// </summary>
	public class DCIQBill : CommonClass
	{
	#region 构造函数

		/// <summary>
		/// The parameterless constructor sets no flag, transaction or connection here.
		/// </summary>
		public DCIQBill()
		{
		}
		/// <summary>
		/// Passes the flag, transaction and connection to the base constructor and stores them in
		/// the inherited fields as well. BCIQBill passes false together with an open transaction.
		/// </summary>
		public DCIQBill(bool IsAutonomy,SqlTransaction trans,SqlConnection conn):base( IsAutonomy, trans, conn)
		{
			this.IsAutonomy = IsAutonomy;
			this.trans = trans;
			this.conn = conn;
		}
	#endregion

	#region 辅助函数

		//增加查询参数
		public override  void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
		{
			// Only Insert, Update and Delete are handled, and any other value leaves the command
			// without parameters.
			switch (optType)
			{
				case SqlCommandOptEnum.Insert :
					AddParameter_Insert(objSqlCommand);
					break;
				case SqlCommandOptEnum.Update :
					AddParameter_Update(objSqlCommand);
					break;
				case SqlCommandOptEnum.Delete:
					AddParameter_Delete(objSqlCommand);
					break;
			}
		}

	#endregion


		/// <summary>
	    /// 更新数据
	    /// </summary>
		public bool UpdateData(DataTable dt)
		{
			// The result is whatever DALL.DBAdapterUpdate returns. BCIQBill.UpdateState treats
			// false as a failure and rolls back the whole transaction.
			return DALL.DBAdapterUpdate(dt,
				this.InitSqlSPCommand("P_CIQBillState_ADD", SqlCommandOptEnum.Insert),
				this.InitSqlSPCommand("P_CIQBillState_Update", SqlCommandOptEnum.Update),
				this.InitSqlSPCommand("P_CIQBillState_Delete", SqlCommandOptEnum.Delete));
		}

		#region 增加操作参数
		/// <summary>
		/// Binds fifteen parameters, one for each column of a state row, so the procedure receives
		/// the full row, key included.
		/// </summary>
		public void AddParameter_Insert(SqlCommand commandInsert)
		{
			SqlParameterCollection objParameterCollection = commandInsert.Parameters;
      			//关键字
			objParameterCollection.Add(new SqlParameter("@KeyID",DbType.String));
			objParameterCollection["@KeyID"].SourceColumn="KeyID";
      			//关键字,入库提货单KeyID
			objParameterCollection.Add(new SqlParameter("@BillKeyID",DbType.String));
			objParameterCollection["@BillKeyID"].SourceColumn="BillKeyID";
      			//状态标识
			objParameterCollection.Add(new SqlParameter("@StateCode",DbType.String));
			objParameterCollection["@StateCode"].SourceColumn="StateCode";
      			//在质保库进行货物状态操作后形成的状态标识的中文名称
			objParameterCollection.Add(new SqlParameter("@StateName",DbType.String));
			objParameterCollection["@StateName"].SourceColumn="StateName";
      			//货物备案号码
			objParameterCollection.Add(new SqlParameter("@Description",DbType.String));
			objParameterCollection["@Description"].SourceColumn="Description";
      			//商检处理方式。值：11取消出库12报关送检
			objParameterCollection.Add(new SqlParameter("@ServiceHandle",DbType.String));
			objParameterCollection["@ServiceHandle"].SourceColumn="ServiceHandle";
      			//商检处理方式。值：11取消出库12报关送检
			objParameterCollection.Add(new SqlParameter("@OperateType",DbType.String));
			objParameterCollection["@OperateType"].SourceColumn="OperateType";
      			//查询日期
			objParameterCollection.Add(new SqlParameter("@SearchDate",DbType.DateTime));
			objParameterCollection["@SearchDate"].SourceColumn="SearchDate";
			//送出日期
			objParameterCollection.Add(new SqlParameter("@SendDate",DbType.DateTime));
			objParameterCollection["@SendDate"].SourceColumn="SendDate";
      			//记录人
			objParameterCollection.Add(new SqlParameter("@Recorder",DbType.String));
			objParameterCollection["@Recorder"].SourceColumn="Recorder";
      			//记录日期
			objParameterCollection.Add(new SqlParameter("@RecordDate",DbType.DateTime));
			objParameterCollection["@RecordDate"].SourceColumn="RecordDate";
      			//修改人
			objParameterCollection.Add(new SqlParameter("@Modifier",DbType.String));
			objParameterCollection["@Modifier"].SourceColumn="Modifier";
      			//修改日期
			objParameterCollection.Add(new SqlParameter("@ModifyDate",DbType.DateTime));
			objParameterCollection["@ModifyDate"].SourceColumn="ModifyDate";
      			//货物存放仓库代码
			objParameterCollection.Add(new SqlParameter("@OwnerWarehouse",DbType.String));
			objParameterCollection["@OwnerWarehouse"].SourceColumn="OwnerWarehouse";
      			//接收报送的公司
			objParameterCollection.Add(new SqlParameter("@OwnerCompanyCode",DbType.String));
			objParameterCollection["@OwnerCompanyCode"].SourceColumn="OwnerCompanyCode";
		}



		//增加更新参数
		public  void AddParameter_Update(SqlCommand commandUpdate)
		{
			// Uses the same fifteen parameters and columns as the insert set, so an update resends
			// every field of the row and not just the changed ones.
			SqlParameterCollection objParameterCollection = commandUpdate.Parameters;
      			//关键字
			objParameterCollection.Add(new SqlParameter("@KeyID",DbType.String));
			objParameterCollection["@KeyID"].SourceColumn="KeyID";
      			//关键字,入库提货单KeyID
			objParameterCollection.Add(new SqlParameter("@BillKeyID",DbType.String));
			objParameterCollection["@BillKeyID"].SourceColumn="BillKeyID";
      			//状态标识
			objParameterCollection.Add(new SqlParameter("@StateCode",DbType.String));
			objParameterCollection["@StateCode"].SourceColumn="StateCode";
      			//在质保库进行货物状态操作后形成的状态标识的中文名称
			objParameterCollection.Add(new SqlParameter("@StateName",DbType.String));
			objParameterCollection["@StateName"].SourceColumn="StateName";
      			//货物备案号码
			objParameterCollection.Add(new SqlParameter("@Description",DbType.String));
			objParameterCollection["@Description"].SourceColumn="Description";
      			//商检处理方式。值：11取消出库12报关送检
			objParameterCollection.Add(new SqlParameter("@ServiceHandle",DbType.String));
			objParameterCollection["@ServiceHandle"].SourceColumn="ServiceHandle";
      			//商检处理方式。值：11取消出库12报关送检
			objParameterCollection.Add(new SqlParameter("@OperateType",DbType.String));
			objParameterCollection["@OperateType"].SourceColumn="OperateType";
      			//查询日期
			objParameterCollection.Add(new SqlParameter("@SearchDate",DbType.DateTime));
			objParameterCollection["@SearchDate"].SourceColumn="SearchDate";
			//送出日期
			objParameterCollection.Add(new SqlParameter("@SendDate",DbType.DateTime));
			objParameterCollection["@SendDate"].SourceColumn="SendDate";
      			//记录人
			objParameterCollection.Add(new SqlParameter("@Recorder",DbType.String));
			objParameterCollection["@Recorder"].SourceColumn="Recorder";
      			//记录日期
			objParameterCollection.Add(new SqlParameter("@RecordDate",DbType.DateTime));
			objParameterCollection["@RecordDate"].SourceColumn="RecordDate";
      			//修改人
			objParameterCollection.Add(new SqlParameter("@Modifier",DbType.String));
			objParameterCollection["@Modifier"].SourceColumn="Modifier";
      			//修改日期
			objParameterCollection.Add(new SqlParameter("@ModifyDate",DbType.DateTime));
			objParameterCollection["@ModifyDate"].SourceColumn="ModifyDate";
      			//货物存放仓库代码
			objParameterCollection.Add(new SqlParameter("@OwnerWarehouse",DbType.String));
			objParameterCollection["@OwnerWarehouse"].SourceColumn="OwnerWarehouse";
      			//接收报送的公司
			objParameterCollection.Add(new SqlParameter("@OwnerCompanyCode",DbType.String));
			objParameterCollection["@OwnerCompanyCode"].SourceColumn="OwnerCompanyCode";
		}



		//增加删除参数
		public  void AddParameter_Delete(SqlCommand commandDelete)
		{
			// A row to delete is identified by its KeyID alone, so no other column needs a value.
			SqlParameterCollection objParameterCollection = commandDelete.Parameters;
			objParameterCollection.Add(new SqlParameter("@KeyID",DbType.String));
			objParameterCollection["@KeyID"].SourceColumn="KeyID";
		}
	#endregion
	
	}
}
