/*
 * Holds paging settings as a serializable bag of values: a page number and size, row totals, a
 * table name, a filter string and ordering columns. Each is exposed both as a public field and as
 * a property that reads and writes that field with no checks.
 */
using System;
using System.Data.SqlClient;

namespace Services.DAL.AttemperDAL
{
	/// <summary>
	/// p_PagerClass 的摘要说明。
	/// </summary>
	[Serializable]
	public class PageClass
	{
		#region 私有变量
		public int _pagenum;
		public int _totalnum;
		/// <summary>
		/// Paging starts at page 1 with 20 rows per page unless the caller sets other values.
		/// </summary>
		public int _PageNo = 1;
		public int _pageSize = 20;
		public string _sqlwhere;
		public string _TableName;
		public string _OrderColumns;
		#endregion

		#region 共有变量
		public int pagenum
		{
			get
			{
				return _pagenum;
			}
			set
			{
				this._pagenum=value;
			}
		}

		public int totalnum
		{
			get
			{
				return _totalnum;
			}
			set
			{
				this._totalnum=value;
			}
		}
		public string sqlwhere
		{
			get
			{
				return _sqlwhere;
			}
			set
			{
				this._sqlwhere=value;
			}
		}
		public int PageNo
		{
			get
			{
				return _PageNo;
			}
			set
			{
				this._PageNo=value;
			}
		}
		public int pageSize
		{
			get
			{
				return _pageSize;
			}
			set
			{
				this._pageSize=value;
			}
		}
		public string TableName
		{
			get
			{
				return _TableName;
			}
			set
			{
				this._TableName=value;
			}
		}
		public string OrderColumns
		{
			get
			{
				return _OrderColumns;
			}
			set
			{
				this._OrderColumns=value;
			}
		}
		#endregion
	}
}
