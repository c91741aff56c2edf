/*
 * Saves a waybill's additional charge rows through three stored procedures, along with the
 * parameter sets that bind each procedure to DataTable columns.
 * UpdateCsPortGoodsAdditiveChargeBill passes the insert, update and delete commands built by
 * InitSqlSPCommand to DBAdapterUpdate on the inherited DALL. AddCommandParam routes each
 * SqlCommandOptEnum value to the matching builder. The three-argument constructor lets a caller
 * hand over a connection it already opened and a transaction it already began.
 * UpdateT_trafficRegisterChargeInfo does the same with another data class.
 */
namespace Services.DAL
{
using System;

    using System.Data;
    using System.Data.SqlClient;
    using System.Data.Common;

    using DBUtility;


    public class CsPortGoodsAdditiveChargeDAL : CommonClass
    {
        public CsPortGoodsAdditiveChargeDAL()
        { }

        /// <summary>
        /// Passes the flag, transaction and connection to the base constructor and also assigns
        /// them to the inherited IsAutonomy, trans and conn members.
        /// </summary>
        public CsPortGoodsAdditiveChargeDAL(bool IsAutonomy, System.Data.SqlClient.SqlTransaction trans, System.Data.SqlClient.SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// Same dispatch as in ComGoodsServiceCommandDAL: an unlisted optType adds no parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            switch (optType)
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
            }
        }

        /// <summary>
        /// 运单附加费 保存
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateCsPortGoodsAdditiveChargeBill(DataTable dt)
        {
            // DALL is not declared in this class, so it is the inherited member. The three
            // procedure names pair with Insert, Update and Delete in that order.
            return DALL.DBAdapterUpdate(dt, this.InitSqlSPCommand("P_CsPortGoodsAdditiveCharge_ADD", SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("P_CsPortGoodsAdditiveCharge_Update", SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("P_CsPortGoodsAdditiveCharge_Delete", SqlCommandOptEnum.Delete));
        }

        #region "InitCommandParam"

        /// <summary>
        /// 添加参数集合
        /// </summary>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {


            SqlParameterCollection parameColecton = commandInsert.Parameters;

            // The insert set carries no Wayb_Seq, while Update and Delete both send it together
            // with WayB_Code. Each SourceColumn must name a column of the DataTable passed to
            // UpdateCsPortGoodsAdditiveChargeBill.
            parameColecton.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            parameColecton["@WayB_Code"].SourceColumn = "WayB_Code";

            parameColecton.Add(new SqlParameter("@WayB_FreeCode", DbType.AnsiString));
            parameColecton["@WayB_FreeCode"].SourceColumn = "WayB_FreeCode";

            parameColecton.Add(new SqlParameter("@WayB_FreeName", DbType.AnsiString));
            parameColecton["@WayB_FreeName"].SourceColumn = "WayB_FreeName";

            parameColecton.Add(new SqlParameter("@WayB_FreeMoney", DbType.Decimal));
            parameColecton["@WayB_FreeMoney"].SourceColumn = "WayB_FreeMoney";

            parameColecton.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            parameColecton["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            parameColecton.Add(new SqlParameter("@Wayb_Remk", DbType.String));
            parameColecton["@Wayb_Remk"].SourceColumn = "Wayb_Remk";

            parameColecton.Add(new SqlParameter("@WayB_Currency", DbType.String));
            parameColecton["@WayB_Currency"].SourceColumn = "WayB_Currency";

            parameColecton.Add(new SqlParameter("@Recorder", DbType.String));
            parameColecton["@Recorder"].SourceColumn = "Recorder";

            parameColecton.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            parameColecton["@RecordDate"].SourceColumn = "RecordDate";

            // WayB_ActiveDate is sent as a separate date from RecordDate, in both the insert and
            // the update set.
            parameColecton.Add(new SqlParameter("@WayB_ActiveDate", DbType.DateTime));
            parameColecton["@WayB_ActiveDate"].SourceColumn = "WayB_ActiveDate";


            parameColecton.Add(new SqlParameter("@wayB_ActionPoint", DbType.AnsiString));
            parameColecton["@wayB_ActionPoint"].SourceColumn = "wayB_ActionPoint";

        }

        /// <summary>
        /// 添加参数集合
        /// </summary>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            SqlParameterCollection parameColecton = commandUpdate.Parameters;

            parameColecton.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            parameColecton["@WayB_Code"].SourceColumn = "WayB_Code";


            // Wayb_Seq is the only parameter the update set has beyond the insert set. Together
            // with WayB_Code, it makes up the whole delete set.
            parameColecton.Add(new SqlParameter("@Wayb_Seq", DbType.Int32));
            parameColecton["@Wayb_Seq"].SourceColumn = "Wayb_Seq";

            parameColecton.Add(new SqlParameter("@WayB_FreeCode", DbType.AnsiString));
            parameColecton["@WayB_FreeCode"].SourceColumn = "WayB_FreeCode";

            parameColecton.Add(new SqlParameter("@WayB_FreeName", DbType.AnsiString));
            parameColecton["@WayB_FreeName"].SourceColumn = "WayB_FreeName";

            parameColecton.Add(new SqlParameter("@WayB_FreeMoney", DbType.Decimal));
            parameColecton["@WayB_FreeMoney"].SourceColumn = "WayB_FreeMoney";

            parameColecton.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            parameColecton["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            parameColecton.Add(new SqlParameter("@Wayb_Remk", DbType.String));
            parameColecton["@Wayb_Remk"].SourceColumn = "Wayb_Remk";

            parameColecton.Add(new SqlParameter("@WayB_Currency", DbType.String));
            parameColecton["@WayB_Currency"].SourceColumn = "WayB_Currency";

            parameColecton.Add(new SqlParameter("@Recorder", DbType.String));
            parameColecton["@Recorder"].SourceColumn = "Recorder";

            parameColecton.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            parameColecton["@RecordDate"].SourceColumn = "RecordDate";

            parameColecton.Add(new SqlParameter("@WayB_ActiveDate", DbType.DateTime));
            parameColecton["@WayB_ActiveDate"].SourceColumn = "WayB_ActiveDate";

            parameColecton.Add(new SqlParameter("@wayB_ActionPoint", DbType.AnsiString));
            parameColecton["@wayB_ActionPoint"].SourceColumn = "wayB_ActionPoint";

        }

        /// <summary>
        /// 添加参数集合
        /// </summary>
        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            // Delete passes only WayB_Code and Wayb_Seq; no other column of the deleted row is
            // sent.
            SqlParameterCollection parameColecton = commandDelete.Parameters;

            parameColecton.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            parameColecton["@WayB_Code"].SourceColumn = "WayB_Code";

            parameColecton.Add(new SqlParameter("@Wayb_Seq", DbType.Int32));
            parameColecton["@Wayb_Seq"].SourceColumn = "Wayb_Seq";
        }


        #endregion
    }
}
