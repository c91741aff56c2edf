/*
 * Binds the CIQ collate-bind service-info DataTable to its insert, update and delete stored
 * procedures, in the same way as the declare binding, using the connection and transaction handed
 * in by the caller. UpdateData builds the three procedure commands and passes them with the table
 * to DALL.DBAdapterUpdate, and AddCommandParam chooses the parameter builder for each operation
 * type. The service-info columns include a declare key plus certificate and signature fields, each
 * tied to its column by SourceColumn.
 */
using System;
using System.Data;

using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// Like the declare class, this takes trans, conn, IsAutonomy and InitSqlSPCommand from
    /// CommonClass and defines only procedure names and parameters.
    /// </summary>
    public class DCIQCollateBindServiceInfo : CommonClass
    {
		/// <summary>
		/// Leaves the inherited transaction and connection as the base parameterless constructor
		/// sets them; the collate-bind save uses the three-argument form.
		/// </summary>
		public DCIQCollateBindServiceInfo(){}
		/// <summary>
		/// The collate-bind save passes false with its transaction and connection, so service-info
		/// writes commit or roll back together with the declare, item and detail writes.
		/// </summary>
		public DCIQCollateBindServiceInfo(bool IsAutonomy,SqlTransaction trans,SqlConnection conn):base(IsAutonomy,trans,conn)
		{
			this.IsAutonomy=IsAutonomy;
			this.trans=trans;
			this.conn=conn;
		}

		/// <summary>
		/// Any operation type other than Insert, Update or Delete adds no parameters to the
		/// command.
		/// </summary>
		public override void AddCommandParam(System.Data.SqlClient.SqlCommand objSqlCommand, SqlCommandOptEnum optType)
		{
			switch(optType)
			{
				case SqlCommandOptEnum.Insert:
					this.AddParameter_Insert(objSqlCommand);					
					break;
				case SqlCommandOptEnum.Update:
					this.AddParameter_Update(objSqlCommand);					
					break;
				case SqlCommandOptEnum.Delete:
					this.AddParameter_Delete(objSqlCommand);					
					break;
			}		
		}
		/// <summary>
		/// In the collate-bind save, the boolean returned here does not affect the commit; only an
		/// exception does.
		/// </summary>
		public bool UpdateData(DataTable dt)
		{
			return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_CIQCollateBindServiceInfo_ADD", SqlCommandOptEnum.Insert),
										this.InitSqlSPCommand("P_CIQCollateBindServiceInfo_Update", SqlCommandOptEnum.Update),
										this.InitSqlSPCommand("P_CIQCollateBindServiceInfo_Delete", SqlCommandOptEnum.Delete));
		}
		/// <summary>
		/// Insert sends every service-info column except RowID, each filled from the column named
		/// like the parameter without its @.
		/// </summary>
		public void AddParameter_Insert(SqlCommand commandInsert)
		{
			SqlParameterCollection objPsColl=commandInsert.Parameters;
			objPsColl.Add(new SqlParameter("@KeyID", DbType.String)); 
			objPsColl["@KeyID"].SourceColumn = "KeyID"; 
		
			// The declare key is bound like any other column, so its value must already be set in
			// each row before UpdateData runs.
			objPsColl.Add(new SqlParameter("@CollateBindDeclareKeyID", DbType.String)); 
			objPsColl["@CollateBindDeclareKeyID"].SourceColumn = "CollateBindDeclareKeyID"; 
		
			objPsColl.Add(new SqlParameter("@ServiceID", DbType.String)); 
			objPsColl["@ServiceID"].SourceColumn = "ServiceID"; 
		
			objPsColl.Add(new SqlParameter("@RequestorDept", DbType.String)); 
			objPsColl["@RequestorDept"].SourceColumn = "RequestorDept"; 
		
			objPsColl.Add(new SqlParameter("@Role", DbType.String)); 
			objPsColl["@Role"].SourceColumn = "Role"; 
		
			// TimeStamp, RecordDate and ModifyDate are date-time parameters; every other insert
			// parameter is a string.
			objPsColl.Add(new SqlParameter("@TimeStamp", DbType.DateTime)); 
			objPsColl["@TimeStamp"].SourceColumn = "TimeStamp"; 
		
			objPsColl.Add(new SqlParameter("@OperationKey", DbType.String)); 
			objPsColl["@OperationKey"].SourceColumn = "OperationKey"; 
		
			objPsColl.Add(new SqlParameter("@CertificateID", DbType.String)); 
			objPsColl["@CertificateID"].SourceColumn = "CertificateID"; 
		
			objPsColl.Add(new SqlParameter("@KeySignature", DbType.String)); 
			objPsColl["@KeySignature"].SourceColumn = "KeySignature"; 
		
			objPsColl.Add(new SqlParameter("@FullSignature", DbType.String)); 
			objPsColl["@FullSignature"].SourceColumn = "FullSignature"; 
		
			objPsColl.Add(new SqlParameter("@Recorder", DbType.String)); 
			objPsColl["@Recorder"].SourceColumn = "Recorder"; 
		
			objPsColl.Add(new SqlParameter("@RecordDate", DbType.DateTime)); 
			objPsColl["@RecordDate"].SourceColumn = "RecordDate"; 
		
			objPsColl.Add(new SqlParameter("@Modifier", DbType.String)); 
			objPsColl["@Modifier"].SourceColumn = "Modifier"; 
		
			objPsColl.Add(new SqlParameter("@ModifyDate", DbType.DateTime)); 
			objPsColl["@ModifyDate"].SourceColumn = "ModifyDate"; 
		
			objPsColl.Add(new SqlParameter("@OwnerWarehouse", DbType.String)); 
			objPsColl["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse"; 
		
			objPsColl.Add(new SqlParameter("@OwnerCompanyCode", DbType.String)); 
			objPsColl["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode"; 
		
		}
		/// <summary>
		/// Update puts a decimal RowID in front of the insert columns; unlike the declare binding,
		/// neither this set nor the insert set has a WareHouseCode parameter.
		/// </summary>
		public void AddParameter_Update(SqlCommand commandUpdate)
		{
			SqlParameterCollection objPsColl=commandUpdate.Parameters;
			objPsColl.Add(new SqlParameter("@RowID", DbType.Decimal)); 
			objPsColl["@RowID"].SourceColumn = "RowID"; 
		
			objPsColl.Add(new SqlParameter("@KeyID", DbType.String)); 
			objPsColl["@KeyID"].SourceColumn = "KeyID"; 
		
			objPsColl.Add(new SqlParameter("@CollateBindDeclareKeyID", DbType.String)); 
			objPsColl["@CollateBindDeclareKeyID"].SourceColumn = "CollateBindDeclareKeyID"; 
		
			objPsColl.Add(new SqlParameter("@ServiceID", DbType.String)); 
			objPsColl["@ServiceID"].SourceColumn = "ServiceID"; 
		
			objPsColl.Add(new SqlParameter("@RequestorDept", DbType.String)); 
			objPsColl["@RequestorDept"].SourceColumn = "RequestorDept"; 
		
			objPsColl.Add(new SqlParameter("@Role", DbType.String)); 
			objPsColl["@Role"].SourceColumn = "Role"; 
		
			objPsColl.Add(new SqlParameter("@TimeStamp", DbType.DateTime)); 
			objPsColl["@TimeStamp"].SourceColumn = "TimeStamp"; 
		
			objPsColl.Add(new SqlParameter("@OperationKey", DbType.String)); 
			objPsColl["@OperationKey"].SourceColumn = "OperationKey"; 
		
			objPsColl.Add(new SqlParameter("@CertificateID", DbType.String)); 
			objPsColl["@CertificateID"].SourceColumn = "CertificateID"; 
		
			objPsColl.Add(new SqlParameter("@KeySignature", DbType.String)); 
			objPsColl["@KeySignature"].SourceColumn = "KeySignature"; 
		
			objPsColl.Add(new SqlParameter("@FullSignature", DbType.String)); 
			objPsColl["@FullSignature"].SourceColumn = "FullSignature"; 
		
			objPsColl.Add(new SqlParameter("@Recorder", DbType.String)); 
			objPsColl["@Recorder"].SourceColumn = "Recorder"; 
		
			objPsColl.Add(new SqlParameter("@RecordDate", DbType.DateTime)); 
			objPsColl["@RecordDate"].SourceColumn = "RecordDate"; 
		
			objPsColl.Add(new SqlParameter("@Modifier", DbType.String)); 
			objPsColl["@Modifier"].SourceColumn = "Modifier"; 
		
			objPsColl.Add(new SqlParameter("@ModifyDate", DbType.DateTime)); 
			objPsColl["@ModifyDate"].SourceColumn = "ModifyDate"; 
		
			objPsColl.Add(new SqlParameter("@OwnerWarehouse", DbType.String)); 
			objPsColl["@OwnerWarehouse"].SourceColumn = "OwnerWarehouse"; 
		
			objPsColl.Add(new SqlParameter("@OwnerCompanyCode", DbType.String)); 
			objPsColl["@OwnerCompanyCode"].SourceColumn = "OwnerCompanyCode"; 
		
		}
		/// <summary>
		/// Delete needs only KeyID from each row passed to P_CIQCollateBindServiceInfo_Delete.
		/// </summary>
		public void AddParameter_Delete(SqlCommand commandDelete)
		{
			SqlParameterCollection objPsColl = commandDelete.Parameters; 
			objPsColl.Add(new SqlParameter("@KeyID", DbType.String)); 
			objPsColl["@KeyID"].SourceColumn = "KeyID"; 
		}
	}
}
