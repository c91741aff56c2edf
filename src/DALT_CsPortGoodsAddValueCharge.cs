/*
 * Writes value-added charge rows to the database through stored procedures and reads payment
 * details by ID. The class inherits from CommonClass and can take a caller's connection and
 * transaction, so its commands join work already in progress, as the bill service does. The save
 * methods build insert, update or delete commands with InitSqlSPCommand and pass them with the
 * DataTable to DALL.DBAdapterUpdate. AddCommandParam fills each command's parameters by operation
 * type. Every parameter is tied by SourceColumn to the column of the same name, and the insert's
 * WaybSeq parameter is an output, so the generated key can reach the row.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// 客户增值收费与额外收费明细DAL.
    /// </summary>
    public class DALT_CsPortGoodsAddValueCharge : CommonClass
  {
         public DALT_CsPortGoodsAddValueCharge()
            : base()
        {
        }

        /// <summary>
        /// Stores the shared transaction and connection again on the inherited fields after the
        /// base constructor receives them. The bill service passes false for IsAutonomy together
        /// with its open transaction and connection.
        /// </summary>
        public DALT_CsPortGoodsAddValueCharge(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }
        /// <summary>
        ///修改T_CsPortGoodsAddValueCharge
        /// </summary>
        /// <param name="dt">需要修改的DataTable</param>
        /// <returns>是否成功</returns>
        public bool UpdateT_CsPortGoodsAddValueCharge(DataTable dt)
        {
            // Sends the table with all three commands, so added, modified and deleted rows can
            // each be saved in one call. The insert procedure is the same one
            // AddT_CsPortGoodsAddValueCharge uses. Returns whatever DBAdapterUpdate returns.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_CsPortGoodsAddValueCharge_ADD_zentadex", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_CsPortGoodsAddValueCharge_Update", SqlCommandOptEnum.Update), InitSqlSPCommand("P_CsPortGoodsAddValueCharge_Delete", SqlCommandOptEnum.Delete));
        }



        /// <summary>
        /// 新增客户增值收费
        /// </summary>
        /// <param name="dt">需要新增的DataTable</param>
        /// <returns>新增记录的WaybSeq，失败则返回空字符串</returns>
        public string AddT_CsPortGoodsAddValueCharge(DataTable dt)
        {
            string msg = "";
            // Only an insert command is given; the update and delete commands are null.
            if (DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_CsPortGoodsAddValueCharge_ADD_zentadex", SqlCommandOptEnum.Insert), null, null))
            {
                // Reads the key from the first row, so the new charge is expected to be that row;
                // the bill service calls this only when the table holds exactly one row. The value
                // is the one the @WaybSeq output parameter maps to this column.
                msg = dt.Rows[0]["WaybSeq"].ToString();
            }
            return msg;
        }

        #region 支持方法
        /// <summary>
        /// 执行SP前配置相应参数
        /// </summary>
        /// <param name="objSqlCommand">SqlCommand对象</param>
        /// <param name="optType">SQL操作类型</param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Insert, Update and Delete each get their own parameter list; any other operation
            // type adds no parameters.
            switch (optType)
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
        #endregion
        #region 查询付款明细
        /// <summary>
        /// Returns a new DataSet holding the merged result as the table T_attemperPayMoneyDetails,
        /// limited to rows for the given ID whose Price is greater than zero.
        /// </summary>
        public DataSet SelectPayMoneyDetailsALL(string id)
        {
            DataSet ds = new DataSet();
            // A null id becomes an empty string, and each single quote is doubled so it stays
            // inside the literal: an id of A'B is sent as 'A''B'.
            string sqlstr = "select * from T_attemperPayMoneyDetails where ID='" + (id ?? "").Replace("'", "''") + "'and Price>0";
            ds.Merge(DALL.ExecuteDataSet(sqlstr, "T_attemperPayMoneyDetails"));
            return ds;
        }
        #endregion

        #region 方法体
        /// <summary>
        /// 加载执行插入SqlComand对象
        /// </summary>
        /// <param name="sqlComandInsert">待加载的SQLCommand对象</param>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            // Each parameter name must match a parameter of the stored procedure the command runs.
            SqlParameterCollection pc = sqlComandInsert.Parameters;

            // The key is an output: the insert procedure supplies it. Because SourceColumn is
            // WaybSeq, the value can be copied back into the inserted row, where
            // AddT_CsPortGoodsAddValueCharge and the bill service read it.
            pc.Add(new SqlParameter("@WaybSeq", SqlDbType.Int, 50));

            pc["@WaybSeq"].Direction = ParameterDirection.Output;
            pc["@WaybSeq"].SourceColumn = "WaybSeq";
            // From here on, each field is an input taken from the column of the same name.
            // AddParameter_Update sends the same columns, so adding a column means changing both
            // lists and both procedures.
            pc.Add(new SqlParameter("@WayBMainCode", DbType.AnsiString));
            pc["@WayBMainCode"].SourceColumn = "WayBMainCode";
            pc.Add(new SqlParameter("@WayBCode", DbType.AnsiString));
            pc["@WayBCode"].SourceColumn = "WayBCode";
            pc.Add(new SqlParameter("@WayBOrder", DbType.AnsiString));
            pc["@WayBOrder"].SourceColumn = "WayBOrder";
            pc.Add(new SqlParameter("@FreeCode", DbType.AnsiString));
            pc["@FreeCode"].SourceColumn = "FreeCode";
            pc.Add(new SqlParameter("@FreeName", DbType.AnsiString));
            pc["@FreeName"].SourceColumn = "FreeName";
            pc.Add(new SqlParameter("@CostCode", DbType.Decimal));
            pc["@CostCode"].SourceColumn = "CostCode";
            pc.Add(new SqlParameter("@CostName", DbType.AnsiString));
            pc["@CostName"].SourceColumn = "CostName";
            pc.Add(new SqlParameter("@ActiveDate", DbType.DateTime));
            pc["@ActiveDate"].SourceColumn = "ActiveDate";
            pc.Add(new SqlParameter("@HappenPlaceName", DbType.AnsiString));
            pc["@HappenPlaceName"].SourceColumn = "HappenPlaceName";
            pc.Add(new SqlParameter("@beginCityCode", DbType.AnsiString));
            pc["@beginCityCode"].SourceColumn = "beginCityCode";
            pc.Add(new SqlParameter("@beginCity", DbType.AnsiString));
            pc["@beginCity"].SourceColumn = "beginCity";
            pc.Add(new SqlParameter("@StartAreaCode", DbType.AnsiString));
            pc["@StartAreaCode"].SourceColumn = "StartAreaCode";
            pc.Add(new SqlParameter("@StartPlaceName", DbType.AnsiString));
            pc["@StartPlaceName"].SourceColumn = "StartPlaceName";
            pc.Add(new SqlParameter("@endcityCode", DbType.AnsiString));
            pc["@endcityCode"].SourceColumn = "endcityCode";
            pc.Add(new SqlParameter("@endcity", DbType.AnsiString));
            pc["@endcity"].SourceColumn = "endcity";
            pc.Add(new SqlParameter("@EndAreaCode", DbType.AnsiString));
            pc["@EndAreaCode"].SourceColumn = "EndAreaCode";
            pc.Add(new SqlParameter("@EndPlaceName", DbType.AnsiString));
            pc["@EndPlaceName"].SourceColumn = "EndPlaceName";
            pc.Add(new SqlParameter("@Unit", DbType.AnsiString));
            pc["@Unit"].SourceColumn = "Unit";
            pc.Add(new SqlParameter("@FreePrice", DbType.Decimal));
            pc["@FreePrice"].SourceColumn = "FreePrice";
            pc.Add(new SqlParameter("@Count", DbType.Decimal));
            pc["@Count"].SourceColumn = "Count";
            pc.Add(new SqlParameter("@Days", DbType.Decimal));
            pc["@Days"].SourceColumn = "Days";
            pc.Add(new SqlParameter("@FreeMoney", DbType.Decimal));
            pc["@FreeMoney"].SourceColumn = "FreeMoney";
            pc.Add(new SqlParameter("@FreeCurrency", DbType.AnsiString));
            pc["@FreeCurrency"].SourceColumn = "FreeCurrency";
            pc.Add(new SqlParameter("@CostPrice", DbType.Decimal));
            pc["@CostPrice"].SourceColumn = "CostPrice";
            pc.Add(new SqlParameter("@CostCurrency", DbType.AnsiString));
            pc["@CostCurrency"].SourceColumn = "CostCurrency";
            pc.Add(new SqlParameter("@PriceType", DbType.AnsiString));
            pc["@PriceType"].SourceColumn = "PriceType";
            pc.Add(new SqlParameter("@ItmDay", DbType.AnsiString));
            pc["@ItmDay"].SourceColumn = "ItmDay";
            pc.Add(new SqlParameter("@ItmBY", DbType.AnsiString));
            pc["@ItmBY"].SourceColumn = "ItmBY";
            pc.Add(new SqlParameter("@IsCost", DbType.AnsiString));
            pc["@IsCost"].SourceColumn = "IsCost";
            pc.Add(new SqlParameter("@BalanceCustCode", DbType.AnsiString));
            pc["@BalanceCustCode"].SourceColumn = "BalanceCustCode";
            pc.Add(new SqlParameter("@BalanceCustName", DbType.AnsiString));
            pc["@BalanceCustName"].SourceColumn = "BalanceCustName";
            pc.Add(new SqlParameter("@FreeRemk", DbType.AnsiString));
            pc["@FreeRemk"].SourceColumn = "FreeRemk";
            pc.Add(new SqlParameter("@CostRemk", DbType.AnsiString));
            pc["@CostRemk"].SourceColumn = "CostRemk";
            pc.Add(new SqlParameter("@Source", DbType.AnsiString));
            pc["@Source"].SourceColumn = "Source";
            pc.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            pc["@Recorder"].SourceColumn = "Recorder";
            // RecordDate and Recorder come from the row like every other field, so the caller sets
            // them before saving.
            pc.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            pc["@RecordDate"].SourceColumn = "RecordDate";
            pc.Add(new SqlParameter("@Opt_Company_Code", DbType.AnsiString));
            pc["@Opt_Company_Code"].SourceColumn = "Opt_Company_Code";
            pc.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            pc["@BillCode"].SourceColumn = "BillCode";
            pc.Add(new SqlParameter("@MinPrice", DbType.Decimal));
            pc["@MinPrice"].SourceColumn = "MinPrice";
            pc.Add(new SqlParameter("@AddPrice", DbType.Decimal));
            pc["@AddPrice"].SourceColumn = "AddPrice";
        }
        /// <summary>
        /// 加载执行修改SqlComand对象
        /// </summary>
        /// <param name="sqlCommandUpdate">待加载的SQLCommand对象</param>
        public void AddParameter_Update(SqlCommand sqlCommandUpdate)
        {
            SqlParameterCollection pc = sqlCommandUpdate.Parameters;
            // WaybSeq carries the row's existing key to the update procedure. Here it is a plain
            // input, unlike in the insert, where the procedure returns it.
            pc.Add(new SqlParameter("@WayBMainCode", DbType.AnsiString));
            pc["@WayBMainCode"].SourceColumn = "WayBMainCode";
            pc.Add(new SqlParameter("@WaybSeq", DbType.Int64));
            pc["@WaybSeq"].SourceColumn = "WaybSeq";
            pc.Add(new SqlParameter("@WayBCode", DbType.AnsiString));
            pc["@WayBCode"].SourceColumn = "WayBCode";
            pc.Add(new SqlParameter("@WayBOrder", DbType.AnsiString));
            pc["@WayBOrder"].SourceColumn = "WayBOrder";
            pc.Add(new SqlParameter("@FreeCode", DbType.AnsiString));
            pc["@FreeCode"].SourceColumn = "FreeCode";
            pc.Add(new SqlParameter("@FreeName", DbType.AnsiString));
            pc["@FreeName"].SourceColumn = "FreeName";
            pc.Add(new SqlParameter("@CostCode", DbType.Decimal));
            pc["@CostCode"].SourceColumn = "CostCode";
            pc.Add(new SqlParameter("@CostName", DbType.AnsiString));
            pc["@CostName"].SourceColumn = "CostName";
            pc.Add(new SqlParameter("@ActiveDate", DbType.DateTime));
            pc["@ActiveDate"].SourceColumn = "ActiveDate";
            pc.Add(new SqlParameter("@HappenPlaceName", DbType.AnsiString));
            pc["@HappenPlaceName"].SourceColumn = "HappenPlaceName";
            pc.Add(new SqlParameter("@beginCityCode", DbType.AnsiString));
            pc["@beginCityCode"].SourceColumn = "beginCityCode";
            pc.Add(new SqlParameter("@beginCity", DbType.AnsiString));
            pc["@beginCity"].SourceColumn = "beginCity";
            pc.Add(new SqlParameter("@StartAreaCode", DbType.AnsiString));
            pc["@StartAreaCode"].SourceColumn = "StartAreaCode";
            pc.Add(new SqlParameter("@StartPlaceName", DbType.AnsiString));
            pc["@StartPlaceName"].SourceColumn = "StartPlaceName";
            pc.Add(new SqlParameter("@endcityCode", DbType.AnsiString));
            pc["@endcityCode"].SourceColumn = "endcityCode";
            pc.Add(new SqlParameter("@endcity", DbType.AnsiString));
            pc["@endcity"].SourceColumn = "endcity";
            pc.Add(new SqlParameter("@EndAreaCode", DbType.AnsiString));
            pc["@EndAreaCode"].SourceColumn = "EndAreaCode";
            pc.Add(new SqlParameter("@EndPlaceName", DbType.AnsiString));
            pc["@EndPlaceName"].SourceColumn = "EndPlaceName";
            pc.Add(new SqlParameter("@Unit", DbType.AnsiString));
            pc["@Unit"].SourceColumn = "Unit";
            pc.Add(new SqlParameter("@FreePrice", DbType.Decimal));
            pc["@FreePrice"].SourceColumn = "FreePrice";
            pc.Add(new SqlParameter("@Count", DbType.Decimal));
            pc["@Count"].SourceColumn = "Count";
            pc.Add(new SqlParameter("@Days", DbType.Decimal));
            pc["@Days"].SourceColumn = "Days";
            pc.Add(new SqlParameter("@FreeMoney", DbType.Decimal));
            pc["@FreeMoney"].SourceColumn = "FreeMoney";
            pc.Add(new SqlParameter("@FreeCurrency", DbType.AnsiString));
            pc["@FreeCurrency"].SourceColumn = "FreeCurrency";
            pc.Add(new SqlParameter("@CostPrice", DbType.Decimal));
            pc["@CostPrice"].SourceColumn = "CostPrice";
            pc.Add(new SqlParameter("@CostCurrency", DbType.AnsiString));
            pc["@CostCurrency"].SourceColumn = "CostCurrency";
            pc.Add(new SqlParameter("@PriceType", DbType.AnsiString));
            pc["@PriceType"].SourceColumn = "PriceType";
            pc.Add(new SqlParameter("@ItmDay", DbType.AnsiString));
            pc["@ItmDay"].SourceColumn = "ItmDay";
            pc.Add(new SqlParameter("@ItmBY", DbType.AnsiString));
            pc["@ItmBY"].SourceColumn = "ItmBY";
            pc.Add(new SqlParameter("@IsCost", DbType.AnsiString));
            pc["@IsCost"].SourceColumn = "IsCost";
            pc.Add(new SqlParameter("@BalanceCustCode", DbType.AnsiString));
            pc["@BalanceCustCode"].SourceColumn = "BalanceCustCode";
            pc.Add(new SqlParameter("@BalanceCustName", DbType.AnsiString));
            pc["@BalanceCustName"].SourceColumn = "BalanceCustName";
            pc.Add(new SqlParameter("@FreeRemk", DbType.AnsiString));
            pc["@FreeRemk"].SourceColumn = "FreeRemk";
            pc.Add(new SqlParameter("@CostRemk", DbType.AnsiString));
            pc["@CostRemk"].SourceColumn = "CostRemk";
            pc.Add(new SqlParameter("@Source", DbType.AnsiString));
            pc["@Source"].SourceColumn = "Source";
            pc.Add(new SqlParameter("@Recorder", DbType.AnsiString));
            pc["@Recorder"].SourceColumn = "Recorder";
            pc.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            pc["@RecordDate"].SourceColumn = "RecordDate";
            pc.Add(new SqlParameter("@Opt_Company_Code", DbType.AnsiString));
            pc["@Opt_Company_Code"].SourceColumn = "Opt_Company_Code";
            pc.Add(new SqlParameter("@BillCode", DbType.AnsiString));
            pc["@BillCode"].SourceColumn = "BillCode";
            pc.Add(new SqlParameter("@MinPrice", DbType.Decimal));
            pc["@MinPrice"].SourceColumn = "MinPrice";
            // Every field of the row is sent, whether it changed or not.
            pc.Add(new SqlParameter("@AddPrice", DbType.Decimal));
            pc["@AddPrice"].SourceColumn = "AddPrice";
            
        }
        /// <summary>
        /// 加载执行删除SqlComand对象
        /// </summary>
        /// <param name="command">待加载的SQLCommand对象</param>
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection pc = command.Parameters;
            // The delete procedure receives only the row's WaybSeq; no other column is sent.
            pc.Add(new SqlParameter("@WaybSeq", DbType.Guid));
            pc["@WaybSeq"].SourceColumn = "WaybSeq";
          
        }
        #endregion
    }
}
