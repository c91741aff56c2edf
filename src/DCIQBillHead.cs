/*
 * Saves the rows of a bill-header DataTable through three stored procedures in one adapter call.
 * UpdateData builds insert, update and delete commands for P_CIQBill_ADD, P_CIQBill_Update and
 * P_CIQBill_Delete through the inherited InitSqlSPCommand, each tagged with an operation kind, and
 * passes them with the table to DALL.DBAdapterUpdate. The override AddCommandParam routes each
 * operation kind to one of the three AddParameter_ methods. Those methods bind every parameter to
 * a table column through SourceColumn, so the adapter fills in values row by row. The second
 * constructor carries a flag, a transaction and a connection, which the base class also receives.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;

namespace Services.DAL
{
	/// <summary>
	/// Data access for one header table, built on CommonClass; it supplies only the command
	/// parameters, while command creation and execution come from the base class and DALL.
	/// </summary>
	public class DCIQBillHead : CommonClass
	{
		/// <summary>
		/// Parameterless form: passes nothing to the base, so no flag, transaction or connection is
		/// set here.
		/// </summary>
		public DCIQBillHead():base()
		{}

		/// <summary>
		/// Use this form when the save must run on a given connection and transaction; the three
		/// values go to the base constructor first and are then assigned again on this instance.
		/// </summary>
		public DCIQBillHead(bool IsAutonomy,System.Data.SqlClient.SqlTransaction trans,System.Data.SqlClient.SqlConnection conn):base(IsAutonomy, trans,conn)
		{
			// These assignments repeat what the base call received, so the instance holds the same
			// flag, transaction and connection after either step.
			this.IsAutonomy=IsAutonomy;
			this.trans=trans;
			this.conn=conn;
		}

		#region 基础方法

		/// <summary>
		/// 给SqlCommand的参数附值
		/// </summary>
		public override void AddCommandParam(System.Data.SqlClient.SqlCommand objSqlCommand,  SqlCommandOptEnum optType )
		{
			// Chooses the parameter set for the given operation kind, and the command receives
			// exactly that set; there is no default branch, so any other enum value leaves the
			// command with no parameters added.
			switch(optType)
			{
				// Insert gets the full column list with BillNo as an output.
				case SqlCommandOptEnum.Insert:
				{
					AddParameter_Insert(objSqlCommand) ;
					break;
				}
				// Update gets the same columns as insert plus RowID, and sends BillNo as an
				// ordinary input.
				case SqlCommandOptEnum.Update:
				{					
					AddParameter_Update(objSqlCommand) ;
					break;
				}
				// Delete binds only KeyID, so the delete procedure receives nothing else to
				// identify the row.
				case SqlCommandOptEnum.Delete :
				{				
					AddParameter_Delete(objSqlCommand) ;
					break;
				}
			}
		}  
		 
		/// <summary>
		/// 保存传入的DataTable里的数据
		/// </summary>
		/// <param name="dt">数据源</param> 
		public bool UpdateData(DataTable dt)
		{
			// The three commands are built before the adapter call, in argument order, with the
			// same operation kinds that AddCommandParam switches on. The result is whatever
			// DALL.DBAdapterUpdate returns. With a data adapter, only rows whose state is Added,
			// Modified or Deleted reach these commands, so an unchanged table sends no calls.
			return DALL.DBAdapterUpdate(dt,
				this.InitSqlSPCommand("P_CIQBill_ADD",SqlCommandOptEnum.Insert),
				this.InitSqlSPCommand("P_CIQBill_Update",SqlCommandOptEnum.Update),
				this.InitSqlSPCommand("P_CIQBill_Delete",SqlCommandOptEnum.Delete)
				) ;
		}
		/// <summary>
		/// Binds each insert parameter to the DataTable column of the same name through
		/// SourceColumn, so the adapter reads the value from each added row. If a column is renamed
		/// in the table, its SourceColumn here must change with it, or the adapter cannot map it.
		/// </summary>
		public void AddParameter_Insert(SqlCommand commandInsert)
		{
			// KeyID is sent on insert and is also the only key used by the delete command, so each
			// row must carry it before saving.
			commandInsert.Parameters.Add("@KeyID",System.Data.DbType.String);
		    commandInsert.Parameters["@KeyID"].SourceColumn="KeyID";
		    commandInsert.Parameters.Add("@DeliveryKeyID",System.Data.DbType.String);
		    commandInsert.Parameters["@DeliveryKeyID"].SourceColumn="DeliveryKeyID";
		    // BillNo is the one parameter given a SQL Server type and a size of 50 instead of a
		    // DbType.
		    commandInsert.Parameters.Add("@BillNo",System.Data.SqlDbType.VarChar,50);
		    // As an output parameter, BillNo is not passed in from the row; the procedure sets it.
		    // Through SourceColumn, the adapter can then write the returned value back into the
		    // row's BillNo column. For example, a new row added with an empty BillNo can hold the
		    // procedure's number after UpdateData.
		    commandInsert.Parameters["@BillNo"].Direction=System.Data.ParameterDirection.Output;
		    commandInsert.Parameters["@BillNo"].SourceColumn="BillNo";
		    commandInsert.Parameters.Add("@WareHouseCode",System.Data.DbType.String);
		    commandInsert.Parameters["@WareHouseCode"].SourceColumn="WareHouseCode";
		    commandInsert.Parameters.Add("@EmsNo",System.Data.DbType.String);
		    commandInsert.Parameters["@EmsNo"].SourceColumn="EmsNo";
		    commandInsert.Parameters.Add("@BillType",System.Data.DbType.String);
		    commandInsert.Parameters["@BillType"].SourceColumn="BillType";
		    commandInsert.Parameters.Add("@CustomsCode",System.Data.DbType.String);
		    commandInsert.Parameters["@CustomsCode"].SourceColumn="CustomsCode";
		    commandInsert.Parameters.Add("@ValidDate",System.Data.DbType.DateTime);
		    commandInsert.Parameters["@ValidDate"].SourceColumn="ValidDate";
		    commandInsert.Parameters.Add("@IOFlag",System.Data.DbType.String);
		    commandInsert.Parameters["@IOFlag"].SourceColumn="IOFlag";
		    commandInsert.Parameters.Add("@OrderCode",System.Data.DbType.String);
		    commandInsert.Parameters["@OrderCode"].SourceColumn="OrderCode";
		    commandInsert.Parameters.Add("@PlanNo",System.Data.DbType.String);
		    commandInsert.Parameters["@PlanNo"].SourceColumn="PlanNo";
		    // PackCount, GrossWeight, NetWeight and ItemsCount are the numeric columns in this
		    // list; the rest are text or dates.
		    commandInsert.Parameters.Add("@PackCount",System.Data.DbType.Decimal);
		    commandInsert.Parameters["@PackCount"].SourceColumn="PackCount";
		    commandInsert.Parameters.Add("@WrapTypeCode",System.Data.DbType.String);
		    commandInsert.Parameters["@WrapTypeCode"].SourceColumn="WrapTypeCode";
		    commandInsert.Parameters.Add("@WrapType",System.Data.DbType.String);
		    commandInsert.Parameters["@WrapType"].SourceColumn="WrapType";
		    commandInsert.Parameters.Add("@SupplierCd",System.Data.DbType.String);
		    commandInsert.Parameters["@SupplierCd"].SourceColumn="SupplierCd";
		    commandInsert.Parameters.Add("@SupplierName",System.Data.DbType.String);
		    commandInsert.Parameters["@SupplierName"].SourceColumn="SupplierName";
		    commandInsert.Parameters.Add("@CorrOwnerCode",System.Data.DbType.String);
		    commandInsert.Parameters["@CorrOwnerCode"].SourceColumn="CorrOwnerCode";
		    commandInsert.Parameters.Add("@CorrOwneName",System.Data.DbType.String);
		    commandInsert.Parameters["@CorrOwneName"].SourceColumn="CorrOwneName";
		    commandInsert.Parameters.Add("@GrossWeight",System.Data.DbType.Decimal);
		    commandInsert.Parameters["@GrossWeight"].SourceColumn="GrossWeight";
		    commandInsert.Parameters.Add("@NetWeight",System.Data.DbType.Decimal);
		    commandInsert.Parameters["@NetWeight"].SourceColumn="NetWeight";
		    commandInsert.Parameters.Add("@ManualNo",System.Data.DbType.String);
		    commandInsert.Parameters["@ManualNo"].SourceColumn="ManualNo";
		    commandInsert.Parameters.Add("@ItemsCount",System.Data.DbType.Decimal);
		    commandInsert.Parameters["@ItemsCount"].SourceColumn="ItemsCount";
		    commandInsert.Parameters.Add("@IEPort",System.Data.DbType.String);
		    commandInsert.Parameters["@IEPort"].SourceColumn="IEPort";
		    commandInsert.Parameters.Add("@OutName",System.Data.DbType.String);
		    commandInsert.Parameters["@OutName"].SourceColumn="OutName";
		    commandInsert.Parameters.Add("@InName",System.Data.DbType.String);
		    commandInsert.Parameters["@InName"].SourceColumn="InName";
		    commandInsert.Parameters.Add("@Recorder",System.Data.DbType.String);
		    commandInsert.Parameters["@Recorder"].SourceColumn="Recorder";
		    commandInsert.Parameters.Add("@RecordDate",System.Data.DbType.DateTime);
		    commandInsert.Parameters["@RecordDate"].SourceColumn="RecordDate";
		    commandInsert.Parameters.Add("@Modifier",System.Data.DbType.String);
		    commandInsert.Parameters["@Modifier"].SourceColumn="Modifier";
		    commandInsert.Parameters.Add("@ModifyDate",System.Data.DbType.DateTime);
		    commandInsert.Parameters["@ModifyDate"].SourceColumn="ModifyDate";
		    commandInsert.Parameters.Add("@OwnerWarehouse",System.Data.DbType.String);
		    commandInsert.Parameters["@OwnerWarehouse"].SourceColumn="OwnerWarehouse";
		    commandInsert.Parameters.Add("@OwnerCompanyCode",System.Data.DbType.String);
		    commandInsert.Parameters["@OwnerCompanyCode"].SourceColumn="OwnerCompanyCode";
		    // Six spare columns, StandbyField1 to StandbyField6, are passed through unchanged on
		    // insert and again on update.
		    commandInsert.Parameters.Add("@StandbyField1",System.Data.DbType.String);
		    commandInsert.Parameters["@StandbyField1"].SourceColumn="StandbyField1";
		    commandInsert.Parameters.Add("@StandbyField2",System.Data.DbType.String);
		    commandInsert.Parameters["@StandbyField2"].SourceColumn="StandbyField2";
		    commandInsert.Parameters.Add("@StandbyField3",System.Data.DbType.String);
		    commandInsert.Parameters["@StandbyField3"].SourceColumn="StandbyField3";
		    commandInsert.Parameters.Add("@StandbyField4",System.Data.DbType.String);
		    commandInsert.Parameters["@StandbyField4"].SourceColumn="StandbyField4";
		    commandInsert.Parameters.Add("@StandbyField5",System.Data.DbType.String);
		    commandInsert.Parameters["@StandbyField5"].SourceColumn="StandbyField5";
		    commandInsert.Parameters.Add("@StandbyField6",System.Data.DbType.String);
		    commandInsert.Parameters["@StandbyField6"].SourceColumn="StandbyField6";
		}
		/// <summary>
		/// Mirrors the insert list column for column, with RowID added in front and BillNo as plain
		/// input. A column added to one list usually needs the same line in the other, since both
		/// procedures receive the full row.
		/// </summary>
		public void AddParameter_Update(SqlCommand commandUpdate)
		{
			// RowID appears only here. On insert the row may not have it yet, while the update
			// procedure receives it next to KeyID.
			commandUpdate.Parameters.Add("@RowID",System.Data.DbType.Decimal);
		    commandUpdate.Parameters["@RowID"].SourceColumn="RowID";
		    commandUpdate.Parameters.Add("@KeyID",System.Data.DbType.String);
		    commandUpdate.Parameters["@KeyID"].SourceColumn="KeyID";
		    commandUpdate.Parameters.Add("@DeliveryKeyID",System.Data.DbType.String);
		    commandUpdate.Parameters["@DeliveryKeyID"].SourceColumn="DeliveryKeyID";
		    // Unlike insert, BillNo is sent in from the row here, so an edited value reaches the
		    // procedure, and no returned number is written back.
		    commandUpdate.Parameters.Add("@BillNo",System.Data.DbType.String);
		    commandUpdate.Parameters["@BillNo"].SourceColumn="BillNo";
		    commandUpdate.Parameters.Add("@WareHouseCode",System.Data.DbType.String);
		    commandUpdate.Parameters["@WareHouseCode"].SourceColumn="WareHouseCode";
		    commandUpdate.Parameters.Add("@EmsNo",System.Data.DbType.String);
		    commandUpdate.Parameters["@EmsNo"].SourceColumn="EmsNo";
		    commandUpdate.Parameters.Add("@BillType",System.Data.DbType.String);
		    commandUpdate.Parameters["@BillType"].SourceColumn="BillType";
		    commandUpdate.Parameters.Add("@CustomsCode",System.Data.DbType.String);
		    commandUpdate.Parameters["@CustomsCode"].SourceColumn="CustomsCode";
		    commandUpdate.Parameters.Add("@ValidDate",System.Data.DbType.DateTime);
		    commandUpdate.Parameters["@ValidDate"].SourceColumn="ValidDate";
		    commandUpdate.Parameters.Add("@IOFlag",System.Data.DbType.String);
		    commandUpdate.Parameters["@IOFlag"].SourceColumn="IOFlag";
		    commandUpdate.Parameters.Add("@OrderCode",System.Data.DbType.String);
		    commandUpdate.Parameters["@OrderCode"].SourceColumn="OrderCode";
		    commandUpdate.Parameters.Add("@PlanNo",System.Data.DbType.String);
		    commandUpdate.Parameters["@PlanNo"].SourceColumn="PlanNo";
		    commandUpdate.Parameters.Add("@PackCount",System.Data.DbType.Decimal);
		    commandUpdate.Parameters["@PackCount"].SourceColumn="PackCount";
		    commandUpdate.Parameters.Add("@WrapTypeCode",System.Data.DbType.String);
		    commandUpdate.Parameters["@WrapTypeCode"].SourceColumn="WrapTypeCode";
		    commandUpdate.Parameters.Add("@WrapType",System.Data.DbType.String);
		    commandUpdate.Parameters["@WrapType"].SourceColumn="WrapType";
		    commandUpdate.Parameters.Add("@SupplierCd",System.Data.DbType.String);
		    commandUpdate.Parameters["@SupplierCd"].SourceColumn="SupplierCd";
		    commandUpdate.Parameters.Add("@SupplierName",System.Data.DbType.String);
		    commandUpdate.Parameters["@SupplierName"].SourceColumn="SupplierName";
		    commandUpdate.Parameters.Add("@CorrOwnerCode",System.Data.DbType.String);
		    commandUpdate.Parameters["@CorrOwnerCode"].SourceColumn="CorrOwnerCode";
		    commandUpdate.Parameters.Add("@CorrOwneName",System.Data.DbType.String);
		    commandUpdate.Parameters["@CorrOwneName"].SourceColumn="CorrOwneName";
		    commandUpdate.Parameters.Add("@GrossWeight",System.Data.DbType.Decimal);
		    commandUpdate.Parameters["@GrossWeight"].SourceColumn="GrossWeight";
		    commandUpdate.Parameters.Add("@NetWeight",System.Data.DbType.Decimal);
		    commandUpdate.Parameters["@NetWeight"].SourceColumn="NetWeight";
		    commandUpdate.Parameters.Add("@ManualNo",System.Data.DbType.String);
		    commandUpdate.Parameters["@ManualNo"].SourceColumn="ManualNo";
		    commandUpdate.Parameters.Add("@ItemsCount",System.Data.DbType.Decimal);
		    commandUpdate.Parameters["@ItemsCount"].SourceColumn="ItemsCount";
		    commandUpdate.Parameters.Add("@IEPort",System.Data.DbType.String);
		    commandUpdate.Parameters["@IEPort"].SourceColumn="IEPort";
		    commandUpdate.Parameters.Add("@OutName",System.Data.DbType.String);
		    commandUpdate.Parameters["@OutName"].SourceColumn="OutName";
		    commandUpdate.Parameters.Add("@InName",System.Data.DbType.String);
		    commandUpdate.Parameters["@InName"].SourceColumn="InName";
		    commandUpdate.Parameters.Add("@Recorder",System.Data.DbType.String);
		    commandUpdate.Parameters["@Recorder"].SourceColumn="Recorder";
		    commandUpdate.Parameters.Add("@RecordDate",System.Data.DbType.DateTime);
		    commandUpdate.Parameters["@RecordDate"].SourceColumn="RecordDate";
		    commandUpdate.Parameters.Add("@Modifier",System.Data.DbType.String);
		    commandUpdate.Parameters["@Modifier"].SourceColumn="Modifier";
		    commandUpdate.Parameters.Add("@ModifyDate",System.Data.DbType.DateTime);
		    commandUpdate.Parameters["@ModifyDate"].SourceColumn="ModifyDate";
		    commandUpdate.Parameters.Add("@OwnerWarehouse",System.Data.DbType.String);
		    commandUpdate.Parameters["@OwnerWarehouse"].SourceColumn="OwnerWarehouse";
		    commandUpdate.Parameters.Add("@OwnerCompanyCode",System.Data.DbType.String);
		    commandUpdate.Parameters["@OwnerCompanyCode"].SourceColumn="OwnerCompanyCode";
		    commandUpdate.Parameters.Add("@StandbyField1",System.Data.DbType.String);
		    commandUpdate.Parameters["@StandbyField1"].SourceColumn="StandbyField1";
		    commandUpdate.Parameters.Add("@StandbyField2",System.Data.DbType.String);
		    commandUpdate.Parameters["@StandbyField2"].SourceColumn="StandbyField2";
		    commandUpdate.Parameters.Add("@StandbyField3",System.Data.DbType.String);
		    commandUpdate.Parameters["@StandbyField3"].SourceColumn="StandbyField3";
		    commandUpdate.Parameters.Add("@StandbyField4",System.Data.DbType.String);
		    commandUpdate.Parameters["@StandbyField4"].SourceColumn="StandbyField4";
		    commandUpdate.Parameters.Add("@StandbyField5",System.Data.DbType.String);
		    commandUpdate.Parameters["@StandbyField5"].SourceColumn="StandbyField5";
		    commandUpdate.Parameters.Add("@StandbyField6",System.Data.DbType.String);
		    commandUpdate.Parameters["@StandbyField6"].SourceColumn="StandbyField6";
		}
		/// <summary>
		/// The delete command receives one parameter, the row's KeyID, and no other column values.
		/// </summary>
		public void AddParameter_Delete(SqlCommand commandDelete)
		{
		 		    // KeyID maps to the same column name as in insert and update, so the three
		 		    // procedures agree on which value names a header row.
		 		    commandDelete.Parameters.Add("@KeyID",System.Data.DbType.String);
		    commandDelete.Parameters["@KeyID"].SourceColumn="KeyID";
		}

		#endregion

	}
}
