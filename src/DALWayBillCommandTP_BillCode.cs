/*
 * Writes a bill code onto existing waybill-command rows by ID through a DataTable update.
 * UpdateWayBillCommandTP_BillCode supplies only an update command, and AddCommandParam attaches
 * the ID and BillCode parameters for it. It uses the same stored procedure that
 * DALWayBillCommandTPDC executes row by row.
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
	public class DALWayBillCommandTP_BillCode:CommonClass
	{
		public DALWayBillCommandTP_BillCode()
		{
		}

		public DALWayBillCommandTP_BillCode(bool IsAutonomy, SqlTransaction trans, SqlConnection conn):base(IsAutonomy,trans,conn)
		{
			this.IsAutonomy = IsAutonomy;
			this.trans = trans;
			this.conn = conn ;
		}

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
		/// 更新数据表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public bool UpdateWayBillCommandTP_BillCode(DataTable dt)
		{
			// Only the update procedure is supplied; the result is DBAdapterUpdate's return value.
			return DALL.DBAdapterUpdate(dt,
				//新增
				null,
				//修改
				InitSqlSPCommand("P_WayBillCommandTP_BillCode_Update",SqlCommandOptEnum.Update),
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
			SqlParameterCollection objSPCollection = command.Parameters;
			// @ID is an Output parameter bound to the ID column, so a value set by the procedure
			// can flow back into the row.
			objSPCollection.Add(new SqlParameter("@ID", DbType.Int32));
			objSPCollection["@ID"].Direction = ParameterDirection.Output;
			objSPCollection["@ID"].SourceColumn = "ID";
		}

		/// <summary>
		/// 修改参数
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Update(SqlCommand command)
		{
			SqlParameterCollection objSPCollection = command.Parameters;
			// ID selects the row and BillCode carries the new value, both read from the DataTable
			// row.
			objSPCollection.Add(new SqlParameter("@ID", DbType.Int32));
			objSPCollection["@ID"].SourceColumn = "ID";
			objSPCollection.Add(new SqlParameter("@BillCode", DbType.AnsiString));
			objSPCollection["@BillCode"].SourceColumn = "BillCode";
		}

		/// <summary>
		/// 删除参数
		/// </summary>
		/// <param name="command"></param>
		public void AddParameter_Delete(SqlCommand command)
		{
			SqlParameterCollection objSPCollection = command.Parameters;
			objSPCollection.Add(new SqlParameter("@ID", DbType.Int32));
			objSPCollection["@ID"].SourceColumn = "ID";
		}

	}
}
