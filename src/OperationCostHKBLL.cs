/*
 * Saves one bill's main rows and charge rows in a single transaction on a connection it opens and
 * closes itself. When the DataSet's extended properties hold the IsUpdateOperate key, the bill's
 * stored charge rows are deleted first. Then the main and charge tables go to two data-access
 * objects built on the same transaction and connection, and the whole set is committed.
 */
namespace Services.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using DBUtility;

    public class OperationCostHKBLL
    {
        #region 孛营熏-保存成本
        /// <summary>
        /// Returns true only after Commit; every failure is rethrown, so a call that returns never
        /// returns false.
        /// </summary>
        public Boolean UpdateOpetateCostHKWithTransaction(DataSet ds)
        {
            Boolean flag = false;

            SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString);
            if (conn.State != ConnectionState.Open) conn.Open();

            SqlTransaction trans = null;
            trans = conn.BeginTransaction();
            try
            {
                using (SqlTransaction _trans = trans)
                {
                    // An empty main table throws here, before any write, and the catch rolls back
                    // and rethrows.
                    string BillCode = ds.Tables["T_OperateCostMain_HK"].Rows[0]["BillCode"].ToString();
                    string HappenSiteCode = ds.Tables["T_OperateCostMain_HK"].Rows[0]["HappenSiteCode"].ToString();
                    DateTime HappenTime = Convert.ToDateTime(ds.Tables["T_OperateCostMain_HK"].Rows[0]["HappenTime"].ToString());


                    SqlCommand commandA = new SqlCommand();
                    commandA.CommandType = CommandType.Text;
                    commandA.Connection = trans.Connection;
                    commandA.Transaction = trans;

                    // Only the key's presence is tested, not its value, so the delete runs even
                    // when the property is set to false.
                    if (ds.ExtendedProperties.Contains("IsUpdateOperate"))
                    {
                        commandA.CommandText = @" DELETE T_OperateCostCharge_HK WHERE [BillCode] = @BillCode";
                        commandA.Parameters.AddWithValue("@BillCode", BillCode);
                        commandA.ExecuteNonQuery();
                    }


                    OperationCostHKDAL OpCostBLL = new OperationCostHKDAL(false, trans, conn);
                    OperateCostChargeHKDAL OpCostChargeBLL = new OperateCostChargeHKDAL(false, trans, conn);


                    // The main table is written before the charge table, both under the
                    // transaction that already holds the delete.
                    OpCostBLL.UpdateT_OperateCostMain(ds.Tables["T_OperateCostMain_HK"]);


                    OpCostChargeBLL.UpdateT_OperateCostCharge(ds.Tables["T_OperateCostCharge_HK"]);


                    trans.Commit();
                    flag = true;
                }
            }
            catch (Exception e)
            {
                // By now the using block has disposed the transaction, which rolls it back and
                // sets Connection to null, so this check skips a second Rollback.
                if (trans.Connection != null) trans.Rollback();
                throw e;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return flag;
        }
        #endregion
    }
}
