/*
 * Runs two read-only queries: a filtered read of the area table, and a vehicle dispatch listing
 * whose place IDs are translated into area codes. Both build SQL by appending a condition from the
 * caller after where 1=1. Each returns a DataSet through one SQLHelper instance, named after the
 * result it holds.
 */
using System.Data.SqlClient;
using System.Data;

using Services.MODEL;
using DBUtility;
using Services.PUBLIC;

namespace Services.DAL
{
  public  class ConsigneeSourceAnalysis
    {


        DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
        /// <summary>
        /// 区域信息
        /// </summary>
        /// <param name="querystring"></param>
        /// <returns></returns>
        public DataSet BaseArea(string querystring)
        {
       
            // querystring is joined straight onto 1=1 with no separator, so callers pass text such
            // as ' and Area_Code=''01''', which gives where 1=1 and Area_Code='01'.
            string sql = "select * from T_baseAttem_Area  where 1=1" + querystring;

            return DALL.ExecuteDataSet(sql, "T_baseAttem_Area");

        }

        /// <summary>
        /// 车辆统计
        /// </summary>
        /// <param name="querystring"></param>
        /// <returns></returns>
        public DataSet VehicleStatistic(string querystring)
        {
            // The inner join keeps only vehicles that have a T_BI_AttemperDoubleOrSinge row, with
            // one output row per match. The six left joins (a to f) look up Area_Code by RowID for
            // the start, transfer and end places and their cities, and leave the code null when no
            // area matches. The derived table lets querystring filter on aliased names such as
            // EndPlaceCityCode, and rows come back ordered by ReturnRowID.
            string sql = "   select * from (SELECT     DispatchingCode, T_BI_AttemperVehicle.AttemperVehicleCode, AttemperType, Dingchefangshi, StartPlaceID, StartPlaceName, "+
        " StartPlaceCityID, StartPlaceCityName, StartPlaceProvinceID,  StartPlaceProvinceName, TransferPlaceID, TransferPlaceName, TransferPlaceCityID, TransferPlaceCityName, "+
      " TransferPlaceProvinceID, TransferPlaceProvinceName, EndPlaceID,   EndPlaceName, EndPlaceCityID, EndPlaceCityName,   EndPlaceProvinceID, EndPlaceProvinceName,    "+
        " AttemperComputeVehicleDate, FinishDate, PickupAddress,   TakeAddress, Plate, Carton, Piece,  GrossWeight, NetWeight, Volume,  TransportCompanyName, TransportCompanyCode, "+
     " DriverMaster, Trans_Model, FirstCarNumber,  SecondCarNumber, KindName, Driver,   T_BI_AttemperVehicle.Operation_Company_Code, Operation_Company_Name, TransFee,   ReturnRowID, "+
     " DoubleOrSinge, a.Area_Code as StartPlaceCode , b.Area_Code as TransferPlaceCode, c.Area_Code as EndPlaceCode , d.Area_Code as StartPlaceCityCode,e.Area_Code as TransferPlaceCityCode,"+
            "f.Area_Code as EndPlaceCityCode  "+
  "   FROM  T_BI_AttemperVehicle INNER JOIN  T_BI_AttemperDoubleOrSinge ON T_BI_AttemperVehicle.AttemperVehicleCode = T_BI_AttemperDoubleOrSinge.AttempervehicleCode " +
   "left join  T_baseAttem_Area a on a.RowID=T_BI_AttemperVehicle.StartPlaceID left join   T_baseAttem_Area b on b.RowID=T_BI_AttemperVehicle.TransferPlaceID " +
   "left join T_baseAttem_Area c on c.RowID= T_BI_AttemperVehicle. EndPlaceID left join  T_baseAttem_Area d on d.RowID=T_BI_AttemperVehicle.StartPlaceCityID " +
   "left join   T_baseAttem_Area e on e.RowID=T_BI_AttemperVehicle.TransferPlaceCityID left join T_baseAttem_Area f on f.RowID= T_BI_AttemperVehicle. EndPlaceCityID ) a " +
     "  where 1=1  " + querystring + " order by ReturnRowID ";


            return DALL.ExecuteDataSet(sql, "VehicleStatistic");
        }
    }
}
