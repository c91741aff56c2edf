/*
 * Declares six named tables with no columns, keys or relations; each takes its columns from
 * whatever fills it, and callers reach them through Tables by name, since no properties exist.
 */
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：T_baseAttem_Area、T_transCompany_Info、T_baseTrans_Type、T_transVehicle_Kind、T_baseTrans_VehicleKind、T_transVehicle_Info
    /// </summary>
    public class DataSetBaseAttem_Area : DataSet
    {
        public DataSetBaseAttem_Area()
        {
            DataSetName = "DataSetBaseAttem_Area";
            Tables.Add("T_baseAttem_Area");
            Tables.Add("T_transCompany_Info");
            Tables.Add("T_baseTrans_Type");
            Tables.Add("T_transVehicle_Kind");
            Tables.Add("T_baseTrans_VehicleKind");
            Tables.Add("T_transVehicle_Info");
        }
    }
}
