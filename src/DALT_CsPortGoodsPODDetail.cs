/*
 * Saves detail lines from a DataTable to T_CsPortGoodsPODDetail through stored procedures.
 * UpdateT_CsPortGoodsPODDetail builds an insert command and an update command and passes them,
 * with no delete command, to DALL.DBAdapterUpdate along with the table. AddCommandParam receives
 * the same SqlCommandOptEnum value that was given to InitSqlSPCommand and hands the command to the
 * parameter builder for that operation. Each parameter is bound through SourceColumn to a
 * DataTable column of the same name, so the table must have columns with exactly those names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DordaRiaServer.PublicControl;
namespace Services.DAL
{
	public class DALT_CsPortGoodsPODDetail : CommonClass
	{
		#region ======================多数据源===========================

		/// <summary>
		/// This constructor takes no transaction or connection.
		/// </summary>
		public DALT_CsPortGoodsPODDetail()
		{ }
		/// <summary>
		/// Lets this object share a transaction owned by the caller. The flag, transaction and
		/// connection go to the CommonClass constructor and are then assigned again to the
		/// inherited members.
		/// </summary>
		public DALT_CsPortGoodsPODDetail(Boolean IsAutonomy, SqlTransaction trans, SqlConnection conn)
			: base(IsAutonomy, trans, conn)
		{
			this.IsAutonomy = IsAutonomy;
			this.trans = trans;
			this.conn = conn;
		}
        #endregion

        /// <summary>
        /// 操作表 T_CsPortGoodsPODDetail  
        /// </summary>
        /// <param name="dt">要保存的数据集</param>
        /// <returns></returns>
        public bool UpdateT_CsPortGoodsPODDetail(DataTable dt)
        {
            // Null is passed as the delete command, so only inserted and modified rows have a
            // procedure here. The bool result comes straight from DBAdapterUpdate.
            return DALL.DBAdapterUpdate(dt
                , this.InitSqlSPCommand("p_T_CsPortGoodsPODDetail_add", SqlCommandOptEnum.Insert)
                , this.InitSqlSPCommand("p_T_CsPortGoodsPODDetail_update", SqlCommandOptEnum.Update)
                , null
            );
        }
        #region
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Delete falls through without adding parameters, which matches the null delete
            // command in UpdateT_CsPortGoodsPODDetail.
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Delete:
                    break;
            }
        }
        #endregion
        #region 

        /// <summary>
        /// Builds the parameters for the insert procedure. Each SourceColumn names the row column
        /// that a data adapter reads the parameter value from, row by row.
        /// </summary>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            SqlParameterCollection sqlParameterCollection = sqlComandInsert.Parameters;
            //输出参数
            sqlParameterCollection.Add(new SqlParameter("@er_out", SqlDbType.VarChar, 2000));
            // @er_out is a varchar(2000) output parameter. Its SourceColumn ties it to an er_out
            // column, where a value returned by the procedure can be written back to the row.
            sqlParameterCollection["@er_out"].Direction = ParameterDirection.Output;
            sqlParameterCollection["@er_out"].SourceColumn = "er_out";


            // Parameter names must match the procedure's declared parameters exactly, and
            // SourceColumn names must match the DataTable columns, including spellings such as
            // BooksNumeber.
            sqlParameterCollection.Add(new SqlParameter("@PODCode", DbType.AnsiString));
            sqlParameterCollection["@PODCode"].SourceColumn = "PODCode";
 
            sqlParameterCollection.Add(new SqlParameter("@Seq", DbType.Int32));
            sqlParameterCollection["@Seq"].SourceColumn = "Seq";
 
            sqlParameterCollection.Add(new SqlParameter("@HSCode", DbType.AnsiString));
            sqlParameterCollection["@HSCode"].SourceColumn = "HSCode";
 
            sqlParameterCollection.Add(new SqlParameter("@HSNo", DbType.AnsiString));
            sqlParameterCollection["@HSNo"].SourceColumn = "HSNo";
 
            sqlParameterCollection.Add(new SqlParameter("@BooksNumeber", DbType.AnsiString));
            sqlParameterCollection["@BooksNumeber"].SourceColumn = "BooksNumeber";
 
            sqlParameterCollection.Add(new SqlParameter("@GoodsName", DbType.AnsiString));
            sqlParameterCollection["@GoodsName"].SourceColumn = "GoodsName";
 
            sqlParameterCollection.Add(new SqlParameter("@MaterialsIssue", DbType.AnsiString));
            sqlParameterCollection["@MaterialsIssue"].SourceColumn = "MaterialsIssue";
 
            sqlParameterCollection.Add(new SqlParameter("@Unit", DbType.AnsiString));
            sqlParameterCollection["@Unit"].SourceColumn = "Unit";
 
            sqlParameterCollection.Add(new SqlParameter("@Count", DbType.Decimal));
            sqlParameterCollection["@Count"].SourceColumn = "Count";
 
            sqlParameterCollection.Add(new SqlParameter("@Carton", DbType.Decimal));
            sqlParameterCollection["@Carton"].SourceColumn = "Carton";
 
            sqlParameterCollection.Add(new SqlParameter("@Plate", DbType.Decimal));
            sqlParameterCollection["@Plate"].SourceColumn = "Plate";
 
            sqlParameterCollection.Add(new SqlParameter("@Weight", DbType.Decimal));
            sqlParameterCollection["@Weight"].SourceColumn = "Weight";
 
            sqlParameterCollection.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            sqlParameterCollection["@NetWeight"].SourceColumn = "NetWeight";
 
            sqlParameterCollection.Add(new SqlParameter("@Volume", DbType.Decimal));
            sqlParameterCollection["@Volume"].SourceColumn = "Volume";
 
            sqlParameterCollection.Add(new SqlParameter("@Prices", DbType.Decimal));
            sqlParameterCollection["@Prices"].SourceColumn = "Prices";
 
            sqlParameterCollection.Add(new SqlParameter("@Money", DbType.Decimal));
            sqlParameterCollection["@Money"].SourceColumn = "Money";
 
            sqlParameterCollection.Add(new SqlParameter("@Brand", DbType.AnsiString));
            sqlParameterCollection["@Brand"].SourceColumn = "Brand";
 
            // CustCode, CIQGoodsSpecs, Currency, OrgCountry and DestCountry are sent only on
            // insert. The update parameter set stops at Brand, so the update procedure does not
            // receive these five columns.
            sqlParameterCollection.Add(new SqlParameter("@CustCode", DbType.AnsiString));
            sqlParameterCollection["@CustCode"].SourceColumn = "CustCode";
 
            sqlParameterCollection.Add(new SqlParameter("@CIQGoodsSpecs", DbType.AnsiString));
            sqlParameterCollection["@CIQGoodsSpecs"].SourceColumn = "CIQGoodsSpecs";
 
            sqlParameterCollection.Add(new SqlParameter("@Currency", DbType.AnsiString));
            sqlParameterCollection["@Currency"].SourceColumn = "Currency";
 
            sqlParameterCollection.Add(new SqlParameter("@OrgCountry", DbType.AnsiString));
            sqlParameterCollection["@OrgCountry"].SourceColumn = "OrgCountry";
 
            sqlParameterCollection.Add(new SqlParameter("@DestCountry", DbType.AnsiString));
            sqlParameterCollection["@DestCountry"].SourceColumn = "DestCountry";
        }
        
        public void AddParameter_Update(SqlCommand sqlCommandUpdate)
        {
            SqlParameterCollection sqlParameterCollection = sqlCommandUpdate.Parameters;


            // SourceVersion defaults to the row's current version. If PODCode or Seq was edited in
            // the DataTable, the procedure therefore receives the new values, not the original
            // ones.
            sqlParameterCollection.Add(new SqlParameter("@PODCode", DbType.AnsiString));
            sqlParameterCollection["@PODCode"].SourceColumn = "PODCode";

            sqlParameterCollection.Add(new SqlParameter("@Seq", DbType.Int32));
            sqlParameterCollection["@Seq"].SourceColumn = "Seq";
 
            sqlParameterCollection.Add(new SqlParameter("@HSCode", DbType.AnsiString));
            sqlParameterCollection["@HSCode"].SourceColumn = "HSCode";
 
            sqlParameterCollection.Add(new SqlParameter("@HSNo", DbType.AnsiString));
            sqlParameterCollection["@HSNo"].SourceColumn = "HSNo";
 
            sqlParameterCollection.Add(new SqlParameter("@BooksNumeber", DbType.AnsiString));
            sqlParameterCollection["@BooksNumeber"].SourceColumn = "BooksNumeber";
 
            sqlParameterCollection.Add(new SqlParameter("@GoodsName", DbType.AnsiString));
            sqlParameterCollection["@GoodsName"].SourceColumn = "GoodsName";
 
            sqlParameterCollection.Add(new SqlParameter("@MaterialsIssue", DbType.AnsiString));
            sqlParameterCollection["@MaterialsIssue"].SourceColumn = "MaterialsIssue";
 
            sqlParameterCollection.Add(new SqlParameter("@Unit", DbType.AnsiString));
            sqlParameterCollection["@Unit"].SourceColumn = "Unit";
 
            sqlParameterCollection.Add(new SqlParameter("@Count", DbType.Decimal));
            sqlParameterCollection["@Count"].SourceColumn = "Count";
 
            sqlParameterCollection.Add(new SqlParameter("@Carton", DbType.Decimal));
            sqlParameterCollection["@Carton"].SourceColumn = "Carton";
 
            sqlParameterCollection.Add(new SqlParameter("@Plate", DbType.Decimal));
            sqlParameterCollection["@Plate"].SourceColumn = "Plate";
 
            sqlParameterCollection.Add(new SqlParameter("@Weight", DbType.Decimal));
            sqlParameterCollection["@Weight"].SourceColumn = "Weight";
 
            sqlParameterCollection.Add(new SqlParameter("@NetWeight", DbType.Decimal));
            sqlParameterCollection["@NetWeight"].SourceColumn = "NetWeight";
 
            sqlParameterCollection.Add(new SqlParameter("@Volume", DbType.Decimal));
            sqlParameterCollection["@Volume"].SourceColumn = "Volume";
 
            sqlParameterCollection.Add(new SqlParameter("@Prices", DbType.Decimal));
            sqlParameterCollection["@Prices"].SourceColumn = "Prices";
 
            sqlParameterCollection.Add(new SqlParameter("@Money", DbType.Decimal));
            sqlParameterCollection["@Money"].SourceColumn = "Money";
 
            sqlParameterCollection.Add(new SqlParameter("@Brand", DbType.AnsiString));
            sqlParameterCollection["@Brand"].SourceColumn = "Brand";
        }
        #endregion

    }
}
