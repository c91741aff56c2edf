using DBUtility;
using System.Data.SqlClient;

namespace Services.DAL
{
	/// <summary>
	/// Relation_MainDAL 的摘要说明。
	/// </summary>
	public class Relation_MainDAL
	{
		/// <summary>
		/// The class declares only this empty constructor, so its instances hold no state.
		/// </summary>
		public Relation_MainDAL()
		{
		
		}
	}

 }
