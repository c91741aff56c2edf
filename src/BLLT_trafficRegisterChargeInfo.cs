/*
 * Saves edits to allocated charge rows and, when a dispatch code is supplied, marks that
 * dispatch's vehicles and reruns a recalculation procedure. The connection and transaction are
 * opened here and handed to DALT_trafficRegisterChargeInfo. The same pair then runs the follow-up
 * commands, so a rollback undoes the row edits and the follow-up steps together.
 */
namespace Services.DAL
{
using System;

    using System.Data;
    using System.Data.SqlClient;
    using DBUtility;



    /// <summary>
    /// 表T_trafficRegisterChargeInfo的数据访问对象的基类
    /// </summary>
    public class BLLT_trafficRegisterChargeInfo :CommonClass
    {
		#region "更新数据"
        /// <summary>
        /// 分配费用行编辑
        /// </summary>
        /// <param name="ds">扩展属性DispatchCode用于重算费用</param>
        /// <returns></returns>
        public bool UpdateT_trafficRegisterChargeInfo(DataSet ds)
        {
            // Holds the data layer's result. Commit runs regardless of its value, and the value is
            // returned afterwards.
            Boolean shareFees = true;
            SqlConnection conn = new SqlConnection(SQLHelper.SQLConnectionString);
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction trans = null;
            trans = conn.BeginTransaction();
            try
            {
                using (SqlTransaction sqlTran = trans)
                {
                    /*分配费用行编辑*/
                    DALT_trafficRegisterChargeInfo dbTrafficreg = new DALT_trafficRegisterChargeInfo(false, trans, conn);
                    // Only the table named T_trafficRegisterChargeInfo in the DataSet is saved.
                    shareFees = dbTrafficreg.UpdateT_trafficRegisterChargeInfo(ds.Tables["T_trafficRegisterChargeInfo"]);

                    // The dispatch code arrives as a DataSet extended property; without it the
                    // rows are saved and nothing is recalculated.
                    if (ds.ExtendedProperties.Contains("DispatchCode"))
                    {
                        SqlCommand command = new SqlCommand("", conn, trans);
                        command.CommandText = "UPDATE [T_trafficRegisterVehicleInfo] SET [dayBal]='Y' WHERE [DispatchingCode]=@DispatchCode";
                        command.Parameters.AddWithValue("@DispatchCode", ds.ExtendedProperties["DispatchCode"].ToString());
                        command.CommandType = CommandType.Text;
                        command.ExecuteNonQuery();

                        /*重算存储过程*/
                        command.Parameters.Clear();
                        command.CommandText = "P_SumOftrafficAttemperVehicleBase_New";
                        command.Parameters.AddWithValue("@FatherDispatchCode", ds.ExtendedProperties["DispatchCode"].ToString());
                        command.CommandType = CommandType.StoredProcedure;
                        command.ExecuteNonQuery();
                    }
                    trans.Commit();
                }
            }
            catch (Exception ex)
            {
                // Undoes the row edits and the vehicle update together, then rethrows to the
                // caller.
                if (trans.Connection != null) trans.Rollback();
                shareFees = false;
                throw ex;
            }
            finally
            {
                if (conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return shareFees;
        }
		#endregion
    }
}
