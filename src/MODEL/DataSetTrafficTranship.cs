/*
 * Builds a DataSet for transshipment registration with three tables: a vehicle table with no
 * columns, a tranship table with its columns declared, and a details table that gets only
 * FatherRowID. A relation ties each detail row to a tranship row through FatherRowID and
 * TranshipRowID. The tranship table numbers its own rows through TranshipRowID, and its other
 * columns are a plain int, a DateTime and a set of strings.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：二程转运登记（转运单与其货物明细，明细 FatherRowID 关联转运单 TranshipRowID）
    /// </summary>
    public class DataSetTrafficTranship : DataSet
    {
        public DataSetTrafficTranship()
        {
            DataSetName = "DataSetTrafficTranship";
            Tables.Add("V_Attemper_PlantVehicleMain");
            DataTable tranship = Tables.Add("V_traffic_Tranship");
            DataTable details = Tables.Add("V_traffic_TranshipDetails");
            // Columns.Add returns the column it creates, so the relation is built from the two new
            // columns in one step. The final false skips the unique and foreign-key constraints,
            // so repeated TranshipRowID values and details with no parent row are not rejected.
            // With AutoIncrement left at seed 0 and step 1, the first three tranship rows get 0, 1
            // and 2.
            Relations.Add("V_traffic_Tranship_V_traffic_TranshipDetails",
                tranship.Columns.Add("TranshipRowID", typeof(int)), details.Columns.Add("FatherRowID", typeof(int)), false);
            // 转运单行号自动编号，明细的 FatherRowID 取自它；其余列由 BTrafficContractVehicleManage 逐行写入
            tranship.Columns["TranshipRowID"].AutoIncrement = true;
            tranship.Columns.Add("RowID", typeof(int));
            tranship.Columns.Add("ArrivedTime", typeof(System.DateTime));
            // Every name here becomes a string column. A name repeating TranshipRowID, RowID,
            // ArrivedTime or another name in the list would throw DuplicateNameException.
            foreach (string name in new string[] { "TranshipDispatchingCode", "OperationType", "ApplyUnit", "PickupAddress",
                "TakeAddress", "RegisterMan", "CustomServiceRemark", "AttemperRemark", "SpecialRequest", "StartPlaceName",
                "TransferPlaceName", "EndPlaceName", "HarborCode", "InternalCode", "TrafficCompanyName", "FirstCarNumber",
                "Trans_Model", "RegTrans_Model", "FirstDriver", "FirstDriverTEL", "SecondTrafficCompanyName", "SecondCarNumber",
                "SecondCarNumber_Land", "SecondTrans_Model", "RegSecondTrans_Model", "SecondDriver", "SecondDriverTEL", "CarryInfo" })
                tranship.Columns.Add(name, typeof(string));
        }

        public DataTable V_Attemper_PlantVehicleMain
        {
            get { return Tables["V_Attemper_PlantVehicleMain"]; }
        }

        public DataTable V_traffic_Tranship
        {
            get { return Tables["V_traffic_Tranship"]; }
        }

        public DataTable V_traffic_TranshipDetails
        {
            get { return Tables["V_traffic_TranshipDetails"]; }
        }
    }
}
