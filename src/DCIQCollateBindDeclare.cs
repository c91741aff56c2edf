/*
 * Binds a CIQ collate-bind declare DataTable to three stored procedures for insert, update and
 * delete. It can share an outside connection and transaction when it is constructed with them.
 * UpdateData builds the three commands through the base class and passes them with the table to
 * DALL.DBAdapterUpdate. AddCommandParam picks, by operation type, the method that adds that
 * command's parameters. Every parameter is tied to a same-named column through SourceColumn, so a
 * data adapter can fill the procedure arguments from each row.
 */
using System;
using System.Data;

using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// IsAutonomy, trans, conn and InitSqlSPCommand come from CommonClass; this class supplies only
    /// procedure names and parameter lists.
    /// </summary>
    public class DCIQCollateBindDeclare : CommonClass
    {
		/// <summary>
		/// Leaves IsAutonomy, trans and conn as the base parameterless constructor sets them; the
		/// collate-bind save uses the three-argument form instead.
		/// </summary>
		public DCIQCollateBindDeclare(){}
		/// <summary>
		/// The collate-bind save passes false with its open transaction and connection, so declare
		/// writes commit or roll back with the other tables; the body assigns the same three values
		/// again after the base call.
		/// </summary>
		public DCIQCollateBindDeclare(bool IsAutonomy,SqlTransaction trans,SqlConnection conn):base(IsAutonomy,trans,conn)
		{
			this.IsAutonomy=IsAutonomy;
			this.trans=trans;
			this.conn=conn;
		}

		/// <summary>
		/// Insert, Update and Delete each get their own parameter builder, and any other operation
		/// type falls through the switch and adds no parameters.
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
		/// Builds one command for each procedure with the matching operation type and returns the
		/// result of DBAdapterUpdate. In the Added path of the collate-bind save, a false result
		/// rolls the whole save back.
		/// </summary>
		public bool UpdateData(DataTable dt)
		{
			return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_CIQCollateBindDeclare_ADD", SqlCommandOptEnum.Insert),
										this.InitSqlSPCommand("P_CIQCollateBindDeclare_Update", SqlCommandOptEnum.Update),
										this.InitSqlSPCommand("P_CIQCollateBindDeclare_Delete", SqlCommandOptEnum.Delete));
		}
		/// <summary>
		/// Insert covers every declare column except RowID. Each SourceColumn equals the parameter
		/// name without the @, so renaming a DataTable column means renaming it here too.
		/// </summary>
		public void AddParameter_Insert(SqlCommand commandInsert)
		{
			SqlParameterCollection objPsColl=commandInsert.Parameters;
			// KeyID is the one column bound by all three commands, and delete uses it alone.
			objPsColl.Add(new SqlParameter("@KeyID", DbType.String)); 
			objPsColl["@KeyID"].SourceColumn = "KeyID"; 
		
			objPsColl.Add(new SqlParameter("@FormKeyID", DbType.String)); 
			objPsColl["@FormKeyID"].SourceColumn = "FormKeyID"; 
		
			objPsColl.Add(new SqlParameter("@FormID", DbType.String)); 
			objPsColl["@FormID"].SourceColumn = "FormID"; 
		
			objPsColl.Add(new SqlParameter("@TradeCode", DbType.String)); 
			objPsColl["@TradeCode"].SourceColumn = "TradeCode"; 
		
			objPsColl.Add(new SqlParameter("@FormTypeCode", DbType.String)); 
			objPsColl["@FormTypeCode"].SourceColumn = "FormTypeCode"; 
		
			objPsColl.Add(new SqlParameter("@FormTypeName", DbType.String)); 
			objPsColl["@FormTypeName"].SourceColumn = "FormTypeName"; 
		
			objPsColl.Add(new SqlParameter("@CollateFormTypeCode", DbType.String)); 
			objPsColl["@CollateFormTypeCode"].SourceColumn = "CollateFormTypeCode"; 
		
			objPsColl.Add(new SqlParameter("@CollateFormTypeName", DbType.String)); 
			objPsColl["@CollateFormTypeName"].SourceColumn = "CollateFormTypeName"; 
		
			objPsColl.Add(new SqlParameter("@StateCode", DbType.String)); 
			objPsColl["@StateCode"].SourceColumn = "StateCode"; 
		
			objPsColl.Add(new SqlParameter("@StateName", DbType.String)); 
			objPsColl["@StateName"].SourceColumn = "StateName"; 
		
			objPsColl.Add(new SqlParameter("@Description", DbType.String)); 
			objPsColl["@Description"].SourceColumn = "Description"; 
		
			objPsColl.Add(new SqlParameter("@Recorder", DbType.String)); 
			objPsColl["@Recorder"].SourceColumn = "Recorder"; 
		
			// RecordDate and ModifyDate are the only date-time parameters in this set; all the
			// others are strings.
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
		
			objPsColl.Add(new SqlParameter("@WareHouseCode", DbType.String)); 
			objPsColl["@WareHouseCode"].SourceColumn = "WareHouseCode"; 
		
		}
		/// <summary>
		/// Update takes a decimal RowID first, then the same columns as insert in the same order,
		/// so rows sent for update need a RowID column.
		/// </summary>
		public void AddParameter_Update(SqlCommand commandUpdate)
		{
			SqlParameterCollection objPsColl=commandUpdate.Parameters;
			objPsColl.Add(new SqlParameter("@RowID", DbType.Decimal)); 
			objPsColl["@RowID"].SourceColumn = "RowID"; 
		
			objPsColl.Add(new SqlParameter("@KeyID", DbType.String)); 
			objPsColl["@KeyID"].SourceColumn = "KeyID"; 
		
			objPsColl.Add(new SqlParameter("@FormKeyID", DbType.String)); 
			objPsColl["@FormKeyID"].SourceColumn = "FormKeyID"; 
		
			objPsColl.Add(new SqlParameter("@FormID", DbType.String)); 
			objPsColl["@FormID"].SourceColumn = "FormID"; 
		
			objPsColl.Add(new SqlParameter("@TradeCode", DbType.String)); 
			objPsColl["@TradeCode"].SourceColumn = "TradeCode"; 
		
			objPsColl.Add(new SqlParameter("@FormTypeCode", DbType.String)); 
			objPsColl["@FormTypeCode"].SourceColumn = "FormTypeCode"; 
		
			objPsColl.Add(new SqlParameter("@FormTypeName", DbType.String)); 
			objPsColl["@FormTypeName"].SourceColumn = "FormTypeName"; 
		
			objPsColl.Add(new SqlParameter("@CollateFormTypeCode", DbType.String)); 
			objPsColl["@CollateFormTypeCode"].SourceColumn = "CollateFormTypeCode"; 
		
			objPsColl.Add(new SqlParameter("@CollateFormTypeName", DbType.String)); 
			objPsColl["@CollateFormTypeName"].SourceColumn = "CollateFormTypeName"; 
		
			objPsColl.Add(new SqlParameter("@StateCode", DbType.String)); 
			objPsColl["@StateCode"].SourceColumn = "StateCode"; 
		
			objPsColl.Add(new SqlParameter("@StateName", DbType.String)); 
			objPsColl["@StateName"].SourceColumn = "StateName"; 
		
			objPsColl.Add(new SqlParameter("@Description", DbType.String)); 
			objPsColl["@Description"].SourceColumn = "Description"; 
		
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
		
			objPsColl.Add(new SqlParameter("@WareHouseCode", DbType.String)); 
			objPsColl["@WareHouseCode"].SourceColumn = "WareHouseCode"; 
		}
		/// <summary>
		/// Delete binds only KeyID, so a deleted row needs just that column to pass its key to
		/// P_CIQCollateBindDeclare_Delete.
		/// </summary>
		public void AddParameter_Delete(SqlCommand commandDelete)
		{
			SqlParameterCollection objPsColl = commandDelete.Parameters; 
			objPsColl.Add(new SqlParameter("@KeyID", DbType.String)); 
			objPsColl["@KeyID"].SourceColumn = "KeyID"; 
		}
	}
}
