/*
 * Saves a table of goods added-charge detail rows in one call. UpdateComGoodsAdditiveChargeeBill
 * builds insert, update and delete stored-procedure commands through the inherited
 * InitSqlSPCommand and passes them, with the table, to DALL.DBAdapterUpdate. The AddCommandParam
 * override sends each operation kind to one of the three AddParameter_ methods. Each of those
 * binds every procedure parameter to a DataTable column through SourceColumn, so row values come
 * from the table and are not set here. The table's column names therefore have to match the
 * SourceColumn strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// 商品管理 ->增值费登记明细 数据访问类
    /// </summary>
    public class ComGoodsAdditiveChargeDAL : CommonClass
    {
        /// <summary>
        /// Helper owned by this object. It is used only by the batch save below.
        /// </summary>
        private DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
        /// <summary>
        /// Chooses the parameter set for a command by operation kind. Any enum value not listed
        /// falls through the switch and leaves the command's parameter list untouched.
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
        /// 对师记录集开始保存
        /// </summary>
        public bool UpdateComGoodsAdditiveChargeeBill(DataTable dt)
        {
            // Each procedure name stays paired with the operation kind whose AddParameter_ set
            // fits it. Passing Update with the _ADD procedure, for example, would give that
            // procedure the update parameters. The bool comes straight from DBAdapterUpdate.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_ComGoodsAdditiveCharge_ADD", SqlCommandOptEnum.Insert),
                                            InitSqlSPCommand("P_ComGoodsAdditiveCharge_Update", SqlCommandOptEnum.Update),
                                            InitSqlSPCommand("P_ComGoodsAdditiveCharge_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// 添加参数 - 添加记录
        /// </summary>
        /// <param name="commandInsert">SqlCommand 对象</param>
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            // Unlike the update and delete sets, this one has no @Wayb_Seq. An inserted row's
            // sequence value is never passed to P_ComGoodsAdditiveCharge_ADD.
            SqlParameterCollection pc = commandInsert.Parameters;

            // Each pair of lines adds a parameter and then names the DataTable column it takes its
            // value from when a row is processed. For example, a row whose WayB_FreeMoney is 12.50
            // sends 12.50 as @WayB_FreeMoney.
            pc.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            pc["@WayB_Code"].SourceColumn = "WayB_Code";

            pc.Add(new SqlParameter("@WayB_FreeCode", DbType.AnsiString));
            pc["@WayB_FreeCode"].SourceColumn = "WayB_FreeCode";

            pc.Add(new SqlParameter("@WayB_FreeName", DbType.AnsiString));
            pc["@WayB_FreeName"].SourceColumn = "WayB_FreeName";


            pc.Add(new SqlParameter("@WayB_FreeMoney", DbType.Decimal));
            pc["@WayB_FreeMoney"].SourceColumn = "WayB_FreeMoney";

            pc.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            pc["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            pc.Add(new SqlParameter("@Wayb_Remk", DbType.String));
            pc["@Wayb_Remk"].SourceColumn = "Wayb_Remk";

            pc.Add(new SqlParameter("@WayB_Currency", DbType.String));
            pc["@WayB_Currency"].SourceColumn = "WayB_Currency";

            pc.Add(new SqlParameter("@Recorder", DbType.String));
            pc["@Recorder"].SourceColumn = "Recorder";

            // RecordDate and WayB_ActiveDate are also read from the row. Nothing here fills them
            // with the current time, so whatever the table holds is what gets sent.
            pc.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            pc["@RecordDate"].SourceColumn = "RecordDate";

            pc.Add(new SqlParameter("@WayB_ActiveDate", DbType.DateTime));
            pc["@WayB_ActiveDate"].SourceColumn = "WayB_ActiveDate";

            // The lower-case leading w in wayB_ActionPoint is used in both the parameter and the
            // column name, unlike the other WayB_ entries.
            pc.Add(new SqlParameter("@wayB_ActionPoint", DbType.AnsiString));
            pc["@wayB_ActionPoint"].SourceColumn = "wayB_ActionPoint";
        }

        /// <summary>
        /// 添加参数 - 修改记录
        /// </summary>
        /// <param name="commandUpdate">SqlCommand 对象</param>
        public void AddParameter_Update(SqlCommand commandUpdate)
        {
            // This is the insert column set with @Wayb_Seq added directly after @WayB_Code.
            SqlParameterCollection pc = commandUpdate.Parameters;


            pc.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            pc["@WayB_Code"].SourceColumn = "WayB_Code";

            // Together with @WayB_Code, this is the whole delete set. These two are the only
            // values the delete procedure receives about a row.
            pc.Add(new SqlParameter("@Wayb_Seq", DbType.Int32));
            pc["@Wayb_Seq"].SourceColumn = "Wayb_Seq";

            pc.Add(new SqlParameter("@WayB_FreeCode", DbType.AnsiString));
            pc["@WayB_FreeCode"].SourceColumn = "WayB_FreeCode";

            pc.Add(new SqlParameter("@WayB_FreeName", DbType.AnsiString));
            pc["@WayB_FreeName"].SourceColumn = "WayB_FreeName";


            pc.Add(new SqlParameter("@WayB_FreeMoney", DbType.Decimal));
            pc["@WayB_FreeMoney"].SourceColumn = "WayB_FreeMoney";

            pc.Add(new SqlParameter("@WayB_OptCompany_Code", DbType.AnsiString));
            pc["@WayB_OptCompany_Code"].SourceColumn = "WayB_OptCompany_Code";

            pc.Add(new SqlParameter("@Wayb_Remk", DbType.String));
            pc["@Wayb_Remk"].SourceColumn = "Wayb_Remk";

            pc.Add(new SqlParameter("@WayB_Currency", DbType.String));
            pc["@WayB_Currency"].SourceColumn = "WayB_Currency";

            pc.Add(new SqlParameter("@Recorder", DbType.String));
            pc["@Recorder"].SourceColumn = "Recorder";

            pc.Add(new SqlParameter("@RecordDate", DbType.DateTime));
            pc["@RecordDate"].SourceColumn = "RecordDate";

            pc.Add(new SqlParameter("@WayB_ActiveDate", DbType.DateTime));
            pc["@WayB_ActiveDate"].SourceColumn = "WayB_ActiveDate";

            pc.Add(new SqlParameter("@wayB_ActionPoint", DbType.AnsiString));
            pc["@wayB_ActionPoint"].SourceColumn = "wayB_ActionPoint";

        }

        public void AddParameter_Delete(SqlCommand commandDelete)
        {
            // Delete sends only WayB_Code and Wayb_Seq. A deleted row's charge, currency, dates
            // and remark never reach P_ComGoodsAdditiveCharge_Delete.
            SqlParameterCollection pc = commandDelete.Parameters;

            pc.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            pc["@WayB_Code"].SourceColumn = "WayB_Code";

            pc.Add(new SqlParameter("@Wayb_Seq", DbType.Int32));
            pc["@Wayb_Seq"].SourceColumn = "Wayb_Seq";

        }
    }
}
