/*
 * Writes edited rows of the V_CIQCustomsGoodsInfo table in a DataSet back to the database through
 * the P_CIQApplyGoodsInfo_Edit stored procedure. A data adapter gets only an update command, with
 * two parameters that take RowID and CollateBindNum from each changed row. The connection is
 * opened here and closed in finally, whether or not the update throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Services.PUBLIC;
using Services.MODEL;
using DBUtility;

namespace Services.DAL
{   
    public class BCIQCustoms
    {
        public bool UpdateCIQCustoms(DataSet ds)
        {
            SqlConnection conn = null;
            bool bret = true;
            try
            {
                conn = new SqlConnection(SQLHelper.SQLConnectionString);
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "P_CIQApplyGoodsInfo_Edit";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@RowID", DbType.Decimal);
                cmd.Parameters["@RowID"].SourceColumn = "RowID";
                cmd.Parameters.Add("@CollateBindNum", DbType.Decimal);
                cmd.Parameters["@CollateBindNum"].SourceColumn = "CollateBindNum";

                SqlDataAdapter da = new SqlDataAdapter();
                da.UpdateCommand = cmd;
                // Only rows in the Modified state run the procedure. No insert or delete command
                // is set, so a table that holds added or deleted rows makes the adapter throw.
                da.Update(ds.Tables["V_CIQCustomsGoodsInfo"]);
            }
            catch (Exception e)
            {
                bret = false;
                throw e;
            }
            finally
            {
                if (conn != null && conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            // Returns true whenever Update completes; a failure leaves as an exception, never as
            // false.
            return bret;
        }
    }   
}
