/*
 * Builds the transfer-leg report for one user. It finds the operating areas reachable through the
 * user's companies, loads matching register-log rows, adds any parent rows they point to that the
 * filter left out, and loads goods rows for every code involved. Each loaded row then becomes one
 * V_traffic_Tranship row, pairing a leg with its linked row so that addresses, remarks and both
 * carriers' vehicle details sit side by side. Goods totals are summed per code into a packed text
 * column. Goods rows are then linked back to their output rows, and the whole set is marked
 * unchanged.
 */
#region 1.命名空间

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.Entity;
using Services.MODEL;
using DordaRiaServer.SystemManage;


#endregion

namespace Services.DAL
{
    /// <summary>
    /// Holds a single query method and no state; each call builds its own command and data sets.
    /// </summary>
    public class BTrafficContractVehicleManage
    {
        #region 二程查询
        /// <summary>
        /// The caller's StrSqlSelectCondition must be empty or an SQL fragment that can follow the
        /// WHERE clause directly, because it is concatenated after "NeedTranship='N' " unchanged.
        /// </summary>
        public DataSetTrafficTranship SelectTrafficRegisterLog(InputSelectParameter parameter, string u_name)
        {
            DataSetTrafficTranship myDataSet = new DataSetTrafficTranship();//声明类型化的dataset 
            // Relations are cleared first because a table that still takes part in a relation
            // cannot be removed from a DataSet. V_Attemper_PlantVehicleMain is then dropped from
            // the returned set.
            myDataSet.Relations.Clear();
            myDataSet.Tables.Remove(myDataSet.V_Attemper_PlantVehicleMain.TableName);
            try
            {
                if (parameter == null)
                {
                    // With no parameter the typed set comes back empty, without the removed table
                    // and its relations.
                    return myDataSet;
                }
                DataSet tempDataSet;
                DordaRiaServer.PublicControl.DataAccessBase dac = new DordaRiaServer.PublicControl.DataAccessBase();

                // One command object is reused for every query below, so the @User_Name parameter
                // added for the first query stays attached to the later ones, which do not
                // reference it.
                SqlCommand mySqlCommand = new SqlCommand();

                #region 取出代中所有操作地点
                string strSQl = "";
                // Joins the user's company rights to operating areas by company code, giving every
                // AreaID reachable through a company the user holds rights for.
                strSQl = "SELECT     dbo.T_sysUserCompanyPower.User_Name, dbo.T_baseSys_OprationArea.AreaID  FROM dbo.T_baseSys_OprationArea INNER JOIN  dbo.T_sysUserCompanyPower ON dbo.T_baseSys_OprationArea.Child_Company_Code = dbo.T_sysUserCompanyPower.Company_Code WHERE (dbo.T_sysUserCompanyPower.User_Name = @User_Name)";
                mySqlCommand.CommandText = strSQl;
                mySqlCommand.Parameters.AddWithValue("@User_Name", u_name ?? "");

                DataSet TempAreaID = dac.SelectDataSet(mySqlCommand, "TempAreaID");

                // The list is seeded with -1 so the IN lists built from it are never empty. Areas
                // 3 and 7 give "-1,3,7", and a user with no areas gives just "-1".
                strSQl = "-1";
                foreach (DataRow dr in TempAreaID.Tables["TempAreaID"].Rows)
                {
                    strSQl = strSQl + "," + dr["AreaID"].ToString();
                }
                TempAreaID.Dispose();

                #endregion

                // Keeps only legs whose start, transfer or end place is one of the user's areas,
                // or whose operating company is in the user's company list. The filter is appended
                // to the caller's own parameter object, so it is still there after the call.
                parameter.StrSqlSelectCondition += " AND ((StartPlaceID in (" + strSQl + ") OR TransferPlaceID in (" + strSQl + ") OR EndPlaceID in (" + strSQl + "))  OR Operation_Company_Code in " + BFrmCompanyPower.SelectUserCompanyPowerString(u_name) + ")";
                // The first load takes only NeedTranship='N' rows, so rows with 'Y' can enter the
                // table only through the parent query further down.
                strSQl = "select * from V_Traffic_RegisterLog where NeedTranship='N' ";
                strSQl += parameter.StrSqlSelectCondition + " Order by RecordDate";
                mySqlCommand.CommandText = strSQl;
                tempDataSet = dac.SelectDataSet(mySqlCommand, "V_Traffic_RegisterLog");
                // Both code lists start with an empty string so each IN (...) stays valid when no
                // row matched. strCondition gathers parent codes the first load did not return;
                // allStrCondition gathers every loaded code plus those parents. Rows A (no
                // parent), B (parent A) and C (parent X, not loaded) give ('','X') and
                // ('','A','B','C','X').
                string strCondition = " (''";
                string allStrCondition = " (''";
                foreach (DataRow dr in tempDataSet.Tables["V_Traffic_RegisterLog"].Rows)
                {
                    allStrCondition += ",'" + dr["DispatchingCode"].ToString() + "'";
                    // A parent already present in the table is not fetched again; only absent
                    // parents are added to the lists.
                    if (!dr["FatherDispatchingCode"].Equals(DBNull.Value) && tempDataSet.Tables["V_Traffic_RegisterLog"].Select("DispatchingCode='" + dr["FatherDispatchingCode"].ToString() + "'").Length == 0)
                    {
                        allStrCondition += ",'" + dr["FatherDispatchingCode"].ToString() + "'";
                        strCondition += ",'" + dr["FatherDispatchingCode"].ToString() + "'";
                    }
                }
                strCondition += ")";
                allStrCondition += ")";
                mySqlCommand.CommandText = "select * from V_Traffic_RegisterLog where DispatchingCode in " + strCondition + " Order by RecordDate";
                // Parents are merged into the same V_Traffic_RegisterLog table so the later
                // lookups by DispatchingCode find them next to the rows that point at them.
                tempDataSet.Merge(dac.SelectDataSet(mySqlCommand, "V_Traffic_RegisterLog"));
                mySqlCommand.CommandText = "SELECT * from [V_Report_CargoDistribution_Goods_doej] where DispatchingCode in " + allStrCondition;
                // Goods rows for all codes, parents included, are loaded under the name
                // V_traffic_TranshipDetails, and the sums and final merge below look that table up
                // by this name.
                tempDataSet.Merge(dac.SelectDataSet(mySqlCommand, "V_traffic_TranshipDetails"));

                    // The filter "true" keeps all rows. Sorting by TranshipID, then
                    // TranshipDispatchingCode, then RecordDate fixes the order in which output
                    // rows are created, and so their per-type RowID numbers.
                    DataRow[] dr2 = tempDataSet.Tables["V_Traffic_RegisterLog"].Select("true", "TranshipID ASC,TranshipDispatchingCode ASC,RecordDate ASC");
                    foreach (DataRow dr in dr2)
                    {
                        DataRow myDataRow;
                        myDataRow = myDataSet.V_traffic_Tranship.NewRow();
                        // A row needing a transfer is combined with the first row (Dtemp) whose
                        // DispatchingCode equals its TranshipDispatchingCode, when such a row is
                        // loaded; otherwise it is written from its own columns only.
                        if (dr["NeedTranship"].Equals("Y"))
                        {
                            DataRow Dtemp = null;
                            if (!dr["TranshipDispatchingCode"].Equals(DBNull.Value))//如果父票号不为空
                            {
                                DataRow[] drtemp = tempDataSet.Tables["V_Traffic_RegisterLog"].Select("DispatchingCode='" + dr["TranshipDispatchingCode"].ToString() + "'");
                                if (drtemp != null && drtemp.Length > 0)
                                {
                                    Dtemp = drtemp[0];
                                }
                            }
                            myDataRow["TranshipDispatchingCode"] = dr["TranshipDispatchingCode"];
                            string _OperationType = dr["OperationType"].ToString();

                           
                            // With a linked row, the type is taken from whichever row contains
                            // "出口一体化(中港)", this row checked before the linked one, and failing
                            // that "进口一体化(中港)" in the same order; otherwise this row's own type
                            // stays.
                            if (Dtemp != null)
                            {
                                //判断操作类型
                                if (dr["OperationType"].ToString().Contains("出口一体化(中港)"))
                                {
                                    _OperationType = dr["OperationType"].ToString();
                                }
                                else if (Dtemp["OperationType"].ToString().Contains("出口一体化(中港)"))
                                {
                                    _OperationType = Dtemp["OperationType"].ToString();
                                }
                                else if (dr["OperationType"].ToString().Contains("进口一体化(中港)"))
                                {
                                    _OperationType = dr["OperationType"].ToString();
                                }
                                else if (Dtemp["OperationType"].ToString().Contains("进口一体化(中港)"))
                                {
                                    _OperationType = Dtemp["OperationType"].ToString();
                                }
                            }

                            // RowID numbers rows within each operation type: it counts output rows
                            // already added with the same type, so the third row of a type gets 3.
                            myDataRow["RowID"] = myDataSet.V_traffic_Tranship.Select("OperationType='" + _OperationType + "'").Length + 1;
                            myDataRow["OperationType"] = _OperationType;
                            myDataRow["PickupAddress"] = dr["PickupAddress"];
                            myDataRow["ApplyUnit"] = dr["ApplyUnit"];
                            // With a linked row, ApplyUnit and RegisterMan come from the linked
                            // row, while address, remark and request columns join this row's value
                            // and the linked row's with a slash, as in "A/B".
                            if (Dtemp != null)
                            {
                                myDataRow["ApplyUnit"] = Dtemp["ApplyUnit"].ToString();
                            }
                            if (Dtemp != null)
                            {
                                myDataRow["PickupAddress"] = dr["PickupAddress"].ToString() + "/" + Dtemp["PickupAddress"].ToString();
                            }
                            myDataRow["TakeAddress"] = dr["TakeAddress"];
                            if (Dtemp != null)
                            {
                                myDataRow["TakeAddress"] = dr["TakeAddress"].ToString() + "/" + Dtemp["TakeAddress"].ToString();
                            }
                            myDataRow["RegisterMan"] = dr["Recorder"];
                            if (Dtemp != null)
                            {
                                myDataRow["RegisterMan"] = Dtemp["Recorder"].ToString();
                            }
                            myDataRow["CustomServiceRemark"] = dr["Remark"];
                            if (Dtemp != null)
                            {
                                myDataRow["CustomServiceRemark"] = dr["Remark"].ToString() + "/" + Dtemp["Remark"].ToString();
                            }
                            myDataRow["AttemperRemark"] = dr["AttemperRemark"];
                            if (Dtemp != null)
                            {
                                myDataRow["AttemperRemark"] = dr["AttemperRemark"].ToString() + "/" + Dtemp["AttemperRemark"].ToString();
                            }

                            myDataRow["PickupAddress"] = dr["PickupAddress"];
                            if (Dtemp != null)
                            {
                                myDataRow["PickupAddress"] = dr["PickupAddress"].ToString() + "/" + Dtemp["PickupAddress"].ToString();
                            }

                            myDataRow["SpecialRequest"] = dr["SpecialRequest"];
                            if (Dtemp != null)
                            {
                                myDataRow["SpecialRequest"] = dr["SpecialRequest"].ToString() + "/" + Dtemp["SpecialRequest"].ToString();
                            }
                            myDataRow["StartPlaceName"] = dr["StartPlaceName"];
                            // A linked row continues the journey: this row's end place becomes the
                            // transfer place, and the end place and arrival time come from the
                            // linked row. Without one, TransferPlaceName is left unset.
                            if (Dtemp != null)
                            {
                                myDataRow["TransferPlaceName"] = dr["EndPlaceName"];
                                myDataRow["EndPlaceName"] = Dtemp["EndPlaceName"];
                                myDataRow["ArrivedTime"] = Dtemp["ComputeVehicleDate"];
                            }
                            else
                            {
                                myDataRow["EndPlaceName"] = dr["EndPlaceName"];
                                myDataRow["ArrivedTime"] = dr["ComputeVehicleDate"];
                            }

                            //出口接驳
                            if (_OperationType.Contains("出口接驳"))
                            {
                                myDataRow["HarborCode"] = ((dr[20] == null || dr[20] == DBNull.Value) ? "" : dr[20]).ToString();
                                myDataRow["InternalCode"] = (dr["DispatchingCode"] == null || dr["DispatchingCode"] == DBNull.Value)
                                    ? ""
                                    : dr["DispatchingCode"].ToString();
                            }
                            //进口接驳
                            else if (_OperationType.Equals("进口接驳"))
                            {
                                myDataRow["HarborCode"] = ((dr["DispatchingCode"] == null || dr["DispatchingCode"] == DBNull.Value) ? "" : dr["DispatchingCode"].ToString());
                                myDataRow["InternalCode"] = ((dr[20] == null || dr[20] == DBNull.Value) ? "" : dr[20]).ToString();
                            }
                            //出口一体化(中港)
                            if (_OperationType.Contains("出口一体化(中港)"))
                            {
                                myDataRow["HarborCode"] = ((dr[20] == null || dr[20] == DBNull.Value) ? "" : dr[20]).ToString();
                                myDataRow["InternalCode"] = (dr["DispatchingCode"] == null || dr["DispatchingCode"] == DBNull.Value)
                                    ? ""
                                    : dr["DispatchingCode"].ToString();
                            }
                            //进口一体化(中港)
                            else if (_OperationType.Contains("进口一体化(中港)"))
                            {
                                myDataRow["HarborCode"] = ((dr["DispatchingCode"] == null || dr["DispatchingCode"] == DBNull.Value) ? "" : dr["DispatchingCode"].ToString());
                                myDataRow["InternalCode"] = ((dr[20] == null || dr[20] == DBNull.Value) ? "" : dr[20]).ToString();
                            }
                            //出口简易中港
                            if (dr["KindName"].ToString().Contains("港") || (dr["KindName"].ToString().Contains("越南")))
                            {
                                myDataRow["SecondTrafficCompanyName"] = dr["TransportCompanyName"];
                                myDataRow["SecondCarNumber"] = dr["SecondCarNumber"];
                                myDataRow["SecondCarNumber_Land"] = dr["FirstCarNumber"];
                                myDataRow["SecondTrans_Model"] = dr["Trans_Model"];
                                myDataRow["RegSecondTrans_Model"] = dr["RegTrans_Model"];
                                myDataRow["SecondDriverTEL"] = dr["DriverTEL"];
                                myDataRow["SecondDriver"] = dr["Driver"];

                                if (Dtemp != null)
                                {
                                    myDataRow["TrafficCompanyName"] = Dtemp["TransportCompanyName"];
                                    myDataRow["FirstCarNumber"] = Dtemp["FirstCarNumber"];
                                    myDataRow["Trans_Model"] = Dtemp["Trans_Model"];
                                    myDataRow["RegTrans_Model"] = Dtemp["RegTrans_Model"];
                                    myDataRow["FirstDriver"] = Dtemp["Driver"];
                                    myDataRow["FirstDriverTEL"] = Dtemp["DriverTEL"];
                                }
                            }
                            //出口接驳
                            else
                            {
                                myDataRow["TrafficCompanyName"] = dr["TransportCompanyName"];
                                myDataRow["FirstCarNumber"] = dr["FirstCarNumber"];
                                myDataRow["Trans_Model"] = dr["Trans_Model"];
                                myDataRow["RegTrans_Model"] = dr["RegTrans_Model"];
                                myDataRow["FirstDriver"] = dr["Driver"];
                                myDataRow["FirstDriverTEL"] = dr["DriverTEL"];
                                if (Dtemp != null)
                                {
                                    myDataRow["SecondTrafficCompanyName"] = Dtemp["TransportCompanyName"];
                                    myDataRow["SecondCarNumber"] = Dtemp["SecondCarNumber"];
                                    myDataRow["SecondCarNumber_Land"] = Dtemp["FirstCarNumber"];
                                    myDataRow["SecondTrans_Model"] = Dtemp["Trans_Model"];
                                    myDataRow["RegSecondTrans_Model"] = Dtemp["RegTrans_Model"];
                                    myDataRow["SecondDriverTEL"] = Dtemp["DriverTEL"];
                                    myDataRow["SecondDriver"] = Dtemp["Driver"];
                                }
                            }
                        }
                        else
                        {
                            // A row without a transfer need is written alone, with its own
                            // DispatchingCode as TranshipDispatchingCode. A row flagged
                            // IsTranship='Y' is skipped and gets no output row.
                            if (!dr["IsTranship"].Equals("Y"))
                            {
                                myDataRow["TranshipDispatchingCode"] = dr["DispatchingCode"];
                                myDataRow["RowID"] = myDataSet.V_traffic_Tranship.Select("OperationType='" + dr["OperationType"].ToString() + "'").Length + 1;
                                myDataRow["OperationType"] = dr["OperationType"];
                                myDataRow["ApplyUnit"] = dr["ApplyUnit"];
                                myDataRow["PickupAddress"] = dr["PickupAddress"];
                                myDataRow["TakeAddress"] = dr["TakeAddress"];
                                myDataRow["RegisterMan"] = dr["Recorder"];
                                myDataRow["CustomServiceRemark"] = dr["Remark"];
                                myDataRow["AttemperRemark"] = dr["AttemperRemark"];
                                myDataRow["SpecialRequest"] = dr["SpecialRequest"];
                                myDataRow["StartPlaceName"] = dr["StartPlaceName"];
                                myDataRow["TransferPlaceName"] = dr["TransferPlaceName"];
                                myDataRow["EndPlaceName"] = dr["EndPlaceName"];
                                myDataRow["ArrivedTime"] = dr["ComputeVehicleDate"];
                                // Here only "港" in KindName selects the second-carrier columns,
                                // with the code going to HarborCode; otherwise the first-carrier
                                // columns are filled and the code goes to InternalCode.
                                if (dr["KindName"].ToString().Contains("港"))
                                {
                                    myDataRow["SecondTrafficCompanyName"] = dr["TransportCompanyName"];
                                    myDataRow["SecondCarNumber"] = dr["SecondCarNumber"];
                                    myDataRow["SecondCarNumber_Land"] = dr["FirstCarNumber"];
                                    myDataRow["SecondTrans_Model"] = dr["Trans_Model"];
                                    myDataRow["RegSecondTrans_Model"] = dr["RegTrans_Model"];
                                    myDataRow["SecondDriverTEL"] = dr["DriverTEL"];
                                    myDataRow["SecondDriver"] = dr["Driver"];
                                    myDataRow["HarborCode"] = ((dr["DispatchingCode"] == null || dr["DispatchingCode"] == DBNull.Value) ? "" : dr["DispatchingCode"].ToString());
                                }
                                else
                                {
                                    myDataRow["TrafficCompanyName"] = dr["TransportCompanyName"];
                                    myDataRow["FirstCarNumber"] = dr["FirstCarNumber"];
                                    myDataRow["Trans_Model"] = dr["Trans_Model"];
                                    myDataRow["RegTrans_Model"] = dr["RegTrans_Model"];
                                    myDataRow["FirstDriver"] = dr["Driver"];
                                    myDataRow["FirstDriverTEL"] = dr["DriverTEL"];
                                    myDataRow["InternalCode"] = (dr["DispatchingCode"] == null || dr["DispatchingCode"] == DBNull.Value)
                                        ? ""
                                        : dr["DispatchingCode"].ToString();
                                }

                            }
                            else
                            {
                                continue;
                            }
                        }

                        // If ArrivedTime is still null, this row's own ComputeVehicleDate is used.
                        if (myDataRow["ArrivedTime"].Equals(DBNull.Value))
                        {
                            myDataRow["ArrivedTime"] = dr["ComputeVehicleDate"];
                        }
                        // Compute returns DBNull when no goods row matches, which is written as 0.
                        // CarryInfo packs plates, cartons and gross weight as "P/", "C/" parts:
                        // plates 2 and 3, cartons 10 and weight 150.5 give "5P/10C/150.5". Only
                        // this row's own DispatchingCode is summed, not its linked row's.
                        object plateObj = tempDataSet.Tables["V_traffic_TranshipDetails"].Compute("sum(Plate)", "DispatchingCode='" + dr["DispatchingCode"].ToString() + "'");
                        object cartonObj = tempDataSet.Tables["V_traffic_TranshipDetails"].Compute("sum(Carton)", "DispatchingCode='" + dr["DispatchingCode"].ToString() + "'");
                        object grossweightObj = tempDataSet.Tables["V_traffic_TranshipDetails"].Compute("sum(GrossWeight)", "DispatchingCode='" + dr["DispatchingCode"].ToString() + "'");
                        myDataRow["CarryInfo"] = ((plateObj == null || plateObj == DBNull.Value) ? "0" : plateObj.ToString())
                            + "P/" + ((cartonObj == null || cartonObj == DBNull.Value) ? "0" : cartonObj.ToString())
                            + "C/" + ((grossweightObj == null || grossweightObj == DBNull.Value) ? "0" : grossweightObj.ToString());
                        myDataSet.V_traffic_Tranship.Rows.Add(myDataRow);
                    }
                    // Goods rows are copied into the typed table. Each one takes FatherRowID from
                    // the TranshipRowID of the first output row whose TranshipDispatchingCode
                    // equals its code; goods with no such row keep their FatherRowID.
                    myDataSet.V_traffic_TranshipDetails.Merge(tempDataSet.Tables["V_traffic_TranshipDetails"]);
                    foreach (DataRow dr in myDataSet.V_traffic_TranshipDetails.Rows)
                    {
                        DataRow[] drt = myDataSet.V_traffic_Tranship.Select("TranshipDispatchingCode='" + dr["DispatchingCode"] + "'");
                        if (drt.Length != 0)
                        {
                            dr["FatherRowID"] = drt[0]["TranshipRowID"];
                        }
                    }
                    // AcceptChanges marks every added row unchanged, so the returned set holds no
                    // pending inserts.
                    myDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw (ex);
            }

            return myDataSet;
        } 
        #endregion
    }
}
