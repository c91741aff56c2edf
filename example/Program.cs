/*
 * Each step creates its own data-access object, and the print after saving re-queries with the
 * same parameter rather than reading the edited in-memory row.
 */
using System;
using System.Data;
using Services.DAL;
using Services.PUBLIC;

namespace Example
{
    /// <summary>
    /// Saves a system-config row, reads it back and takes a document number.
    /// </summary>
    class Program
    {
        static void Main()
        {
            SelectPaginationParameter parameter = new SelectPaginationParameter();
            parameter.StrSqlSelectCondition = " and KeyID='EXAMPLE'";
            DALCIQBillSelect select = new DALCIQBillSelect();

            DataSet ds = select.SelectSysConfig(parameter);
            DataTable config = ds.Tables["V_sysConfigAtom"];
            // An empty result gives a new Detached row, which the next step adds so its RowState
            // becomes Added; an existing row becomes Modified once its fields are set.
            DataRow row = config.Rows.Count > 0 ? config.Rows[0] : config.NewRow();
            if (row.RowState == DataRowState.Detached)
                config.Rows.Add(row);
            row["KeyID"] = "EXAMPLE";
            row["CIQServiceAddress"] = "http://ciq.example/service";
            row["Recorder"] = "example";
            row["RecordDate"] = DateTime.Now;
            new BSystemConfig().UpdateSysConfig(ds);

            DataRow saved = select.SelectSysConfig(parameter).Tables["V_sysConfigAtom"].Rows[0];
            Console.WriteLine("saved: KeyID={0} CIQServiceAddress={1} Recorder={2} RecordDate={3}",
                saved["KeyID"], saved["CIQServiceAddress"], saved["Recorder"], saved["RecordDate"]);
            Console.WriteLine("document number CB: {0}", new DALp_getSysDocNO().SelectNo("CB"));
        }
    }
}
