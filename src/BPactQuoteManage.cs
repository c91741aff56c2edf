/*
 * Fetches all quote-related tables for one quote in a single stored-procedure call and returns
 * them in the typed DataSetPactQuoteInfo. The caller's selection list supplies the quote type and
 * row id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.Entity;
using Services.MODEL;

namespace Services.DAL
{
    public class BPactQuoteManage
    {
        public DataSetPactQuoteInfo SelectPactQuote(InputSelectParameter parameter)
        {
            DataSetPactQuoteInfo pactQuoteInfo = new DataSetPactQuoteInfo();
            try
            {
                DataSet ds = new DataSet();
                SqlCommand commandPactQuote = new SqlCommand();

                commandPactQuote.CommandText = "P_SelectPactQuoteCount_Info";
                commandPactQuote.CommandType = CommandType.StoredProcedure;
                commandPactQuote.Parameters.Add("@QuoteType", DbType.AnsiString);
                // Entry 0 of the selection list is the quote type and entry 1 the row id, so the
                // list needs at least two entries.
                commandPactQuote.Parameters["@QuoteType"].Value = parameter.ListSqlSelectCondition[0];
                commandPactQuote.Parameters.Add("@RowID", DbType.Decimal);
                // Convert.ToDecimal turns "12" into 12 but throws on non-numeric text such as
                // "12a".
                commandPactQuote.Parameters["@RowID"].Value = Convert.ToDecimal(parameter.ListSqlSelectCondition[1]);

                string[] tableNames = { "V_pactQuoteDispatchingDetailsAll", "V_pactQuoteDispatchingDetailsScrap", "V_pactQuoteTrafficAll", "V_pactQuoteTrafficDetailsScrap", "V_pactQuoteWarehouseFull", "V_pactQuoteWarehouseScrap","V_pactWarehouseService","T_pactQuote"};
                SQLHelper sqlHelper = new SQLHelper();
                ds = sqlHelper.SelectDataSet(commandPactQuote, tableNames);

                // Merge copies tables into the typed set by matching table names, so the names in
                // tableNames must agree with its tables.
                pactQuoteInfo.Merge(ds);
                return pactQuoteInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
