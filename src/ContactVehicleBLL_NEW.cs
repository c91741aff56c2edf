/*
 * Saves a vehicle contact header and its detail rows from one DataSet inside a single SQL
 * transaction. Each public method opens its own connection, begins a transaction and gives that
 * same connection and transaction to every DAL object it creates. The header write, the optional
 * relation write and the detail write therefore commit or roll back together. The header table
 * T_trafficRegisterVehicleInfo is written first, and the dispatching code it returns is stamped
 * into the detail rows before they are written. The IsCityDisp value on the header's first row
 * chooses which detail writer runs.
 */
using System;
using System.Data;
using Services.DAL;
using System.Data.SqlClient;

namespace Services.DAL
{
    public class ContactVehicleBLL_NEW
    {
        #region 统一接口
        /// <summary>
        /// Writes header changes and then detail rows, returning nothing and rethrowing any failure
        /// after rollback. T_trafficRegisterVehicleInfo must have at least one row, because row 0
        /// is read for IsCityDisp. If V_Traffic_RegisterVehicleInfoDetails is absent, only the
        /// header is written.
        /// </summary>
        public void UpdateContactVehicle_And_Details_NEW(DataSet ds)
        {
            string result = "";

            // This method owns the connection: it is opened here and closed in finally, whether
            // the work commits or fails.
            SqlConnection objConn = new SqlConnection(DBUtility.SQLHelper.SQLConnectionString);
            if (objConn.State != ConnectionState.Open)
            {
                objConn.Open();
            }
            SqlTransaction objTran = null;
            objTran = objConn.BeginTransaction();
            try
            {
                // Disposing an uncommitted SqlTransaction rolls it back. So when an exception
                // leaves this block, the transaction is already rolled back and its Connection is
                // null by the time the catch runs.
                using (objTran)
                {
                    // All three writers share one transaction and connection, so a failure in any
                    // of them undoes the others.
                    ContactVehicleDAL_NEW bllNew = new ContactVehicleDAL_NEW(false, objTran, objConn);
                    ContactVehicleDetailsDAL bllNewDetails = new ContactVehicleDetailsDAL(false, objTran, objConn);//标准模式
                    ContactVehicleDetailsCityDAL bllNewDetailsCity = new ContactVehicleDetailsCityDAL(false, objTran, objConn);//市区提车模式
                    // The header goes first because its result, the dispatching code, is the value
                    // each detail row is given below.
                    result = bllNew.AddContactVehicle(ds.Tables["T_trafficRegisterVehicleInfo"]);
                    if (result.Length > 0)
                    {
                        if (ds.Tables["V_Traffic_RegisterVehicleInfoDetails"] != null)
                        {
                            for (int i = 0; i <= ds.Tables["V_Traffic_RegisterVehicleInfoDetails"].Rows.Count - 1; i++)
                            {
                                // Assigning a field on a row in Deleted state throws
                                // DeletedRowInaccessibleException, so those rows are skipped and
                                // keep their earlier code.
                                if (ds.Tables["V_Traffic_RegisterVehicleInfoDetails"].Rows[i].RowState == DataRowState.Deleted)
                                {
                                    continue;
                                }
                                ds.Tables["V_Traffic_RegisterVehicleInfoDetails"].Rows[i]["DispatchingCode"] = result;
                            }
                        }
                    } 
                    // Only "Y" selects the city pickup writer; any other value, such as "N" or an
                    // empty string, goes to UpdateContactVehicleDetails.
                    string IsCityDisp = ds.Tables["T_trafficRegisterVehicleInfo"].Rows[0]["IsCityDisp"] == null ? "N" : ds.Tables["T_trafficRegisterVehicleInfo"].Rows[0]["IsCityDisp"].ToString();//是否市区提车
                    if (IsCityDisp == "Y")
                    {
                        if (ds.Tables["V_Traffic_RegisterVehicleInfoDetails"] != null)
                        {
                            bllNewDetailsCity.UpdateContactVehicleDetailsCity(ds.Tables["V_Traffic_RegisterVehicleInfoDetails"]);
                        }
                    }
                    else
                    {
                        if (ds.Tables["V_Traffic_RegisterVehicleInfoDetails"] != null)
                        {
                            bllNewDetails.UpdateContactVehicleDetails(ds.Tables["V_Traffic_RegisterVehicleInfoDetails"]);
                        }
                    }


                    objTran.Commit();
                }
            }
            catch (Exception ex)
            {
                // SqlTransaction.Connection becomes null after commit or rollback, including the
                // rollback done by disposal. This guard keeps a finished transaction from being
                // rolled back again.
                if (objTran.Connection != null)
                {
                    objTran.Rollback();
                }
                throw ex;
            }
            finally
            {
                if (objConn.State != ConnectionState.Closed)
                {
                    objConn.Close();
                }
            }
        }
        /// <summary>
        /// Follows the same steps as the update method and also records a transfer header as a
        /// father/child pair. It returns the string AddContactVehicle gave for the header, reached
        /// only if the transaction committed.
        /// </summary>
        public string AddContactVehicle_And_Details_NEW(DataSet ds)
        {
            string result = "";

            SqlConnection objConn = new SqlConnection(DBUtility.SQLHelper.SQLConnectionString);
            if (objConn.State != ConnectionState.Open)
            {
                objConn.Open();
            }
            SqlTransaction objTran = null;
            objTran = objConn.BeginTransaction();
            try
            {
                using (objTran)
                {
                    ContactVehicleDAL_NEW bllNew = new ContactVehicleDAL_NEW(false, objTran, objConn);
                    ContactVehicleDetailsDAL bllNewDetails = new ContactVehicleDetailsDAL(false, objTran, objConn);//标准模式
                    ContactVehicleDetailsCityDAL bllNewDetailsCity = new ContactVehicleDetailsCityDAL(false, objTran, objConn);//市区提车模式
                    ContactVehicleRelation bllNewRelation = new ContactVehicleRelation(false, objTran, objConn);
                    //父联系单号
                    string Father_DispatchingCode = ds.Tables["T_trafficRegisterVehicleInfo"].Rows[0]["DispatchingCode"].ToString();
                    //子联系单号
                    result = bllNew.AddContactVehicle(ds.Tables["T_trafficRegisterVehicleInfo"]);
                    //区分中转单
                    string IsTranship = ds.Tables["T_trafficRegisterVehicleInfo"].Rows[0]["IsTranship"] == null ? "N" : ds.Tables["T_trafficRegisterVehicleInfo"].Rows[0]["IsTranship"].ToString();
                    // The code read before the add is the father and the code returned by the add
                    // is the child. This branch needs T_trafficRegisterRelation and
                    // V_Traffic_RegisterVehicleInfoDetails in the DataSet.
                    if (IsTranship == "Y")
                    {
                        //中转联系单，维护联系单之间的关系
                        ds.Tables["T_trafficRegisterRelation"].Clear();
                        // The table was just cleared, so this is its only row and each call writes
                        // one pair.
                        DataRow relationRow = ds.Tables["T_trafficRegisterRelation"].NewRow();
                        relationRow["FatherDispatchingCode"] = Father_DispatchingCode;
                        relationRow["DispatchingCode"] = result;
                        ds.Tables["T_trafficRegisterRelation"].Rows.Add(relationRow);

                        #region 中转联系单， 需要给详细子联系单清空主键，重新赋值，使之主从对应
                        /*  背景：
                         *  在联系单的详细信息设置了订车数量大于1，会生成多条截单信息。
                         *  如果需要中转，则会作为整体生成中转联系单，而不是一条条详细联系单生成中转联系单。
                         *  经过DAL处理后， 就可以维护好中转联系单和原始联系单之间的关系。
                         *  但是从原始联系单的具体订车信息无法找到对应的中转联系单的具体订车信息。因为，生成的具体联系单拥有相同的主键【联系1号】
                         * */
                        foreach (DataRow row in ds.Tables["V_Traffic_RegisterVehicleInfoDetails"].Rows)
                        {
                            // Copying RowID into FatherRowID ties each detail row to its own
                            // original row, which the shared contact code alone cannot do.
                            row["FatherRowID"] = row["RowID"];
                        }
                        bllNewRelation.UpdateContactVehicleRelation(ds.Tables["T_trafficRegisterRelation"]);
                        #endregion
                    }
                    if (result.Length > 0)
                    {
                        if (ds.Tables["V_Traffic_RegisterVehicleInfoDetails"] != null)
                        {
                            for (int i = 0; i <= ds.Tables["V_Traffic_RegisterVehicleInfoDetails"].Rows.Count - 1; i++)
                            {
                                // This loop stamps every row, with no RowState check.
                                ds.Tables["V_Traffic_RegisterVehicleInfoDetails"].Rows[i]["DispatchingCode"] = result;
                            }
                        }
                    }
                    string IsCityDisp = ds.Tables["T_trafficRegisterVehicleInfo"].Rows[0]["IsCityDisp"] == null ? "N" : ds.Tables["T_trafficRegisterVehicleInfo"].Rows[0]["IsCityDisp"].ToString();//是否市区提车
                    if (IsCityDisp == "Y")
                    {
                        if (ds.Tables["V_Traffic_RegisterVehicleInfoDetails"] != null)
                        {
                            bllNewDetailsCity.UpdateContactVehicleDetailsCity(ds.Tables["V_Traffic_RegisterVehicleInfoDetails"]);
                        }
                    }
                    else
                    {
                        if (ds.Tables["V_Traffic_RegisterVehicleInfoDetails"] != null)
                        {
                            bllNewDetails.UpdateContactVehicleDetails(ds.Tables["V_Traffic_RegisterVehicleInfoDetails"]);
                        }
                    }


                    objTran.Commit();
                }
            }
            catch (Exception ex)
            {
                if (objTran.Connection != null)
                {
                    objTran.Rollback();
                }
                throw ex;
            }
            finally
            {
                if (objConn.State != ConnectionState.Closed)
                {
                    objConn.Close();
                }
            }
            // A failure never reaches this line, because the exception is rethrown after rollback.
            return result;
        }
        #endregion

    }

     
}
