/*
 * Reads and writes rows of T_attemperPayMoneyDetails, and reads the related T_attemperPayMoneyMain
 * rows and dispatch vehicle rows, through one SQLHelper instance. UpdatePayMoneyDetails sends a
 * changed DataTable back in one call. It hands DBAdapterUpdate three stored-procedure commands
 * built by InitSqlSPCommand, and the AddCommandParam override fills each command with the
 * parameter set for its operation. Each parameter is bound to the DataTable column of the same
 * name. The select methods embed their argument in quoted SQL text through SqlLiteral and merge
 * the result into a new DataSet, while DeletePayMoneyDetails calls a stored procedure directly by
 * ID.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DBUtility;


namespace Services.DAL
{
    public class DALPayMoneyDetails : CommonClass
    {
        /// <summary>
        /// One helper instance that every method of this object uses for its database calls.
        /// </summary>
        SQLHelper DALL = new SQLHelper();
        #region 更新操作

        /// <summary>
        /// Passes dt with one insert, one update and one delete stored-procedure command to
        /// DBAdapterUpdate and returns its result unchanged. The Insert, Update and Delete values
        /// given to InitSqlSPCommand are the same values AddCommandParam switches on, so each
        /// procedure name must stay paired with its value.
        /// </summary>
        public bool UpdatePayMoneyDetails(DataTable dt)
        {
            return DALL.DBAdapterUpdate(dt,
                InitSqlSPCommand("P_MoneyDetails_ADD", SqlCommandOptEnum.Insert),
                InitSqlSPCommand("P_PayMoneyDetails_Update", SqlCommandOptEnum.Update),
                InitSqlSPCommand("P_PayMoneyDetails_Delete", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// Picks the parameter set by optType. A value other than Insert, Update or Delete matches
        /// no case and leaves the command's parameters untouched.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    {
                        AddParameter_Insert(objSqlCommand);
                        break;
                    }
                case SqlCommandOptEnum.Update:
                    {
                        AddParameter_Update(objSqlCommand);
                        break;
                    }
                case SqlCommandOptEnum.Delete:
                    {
                        AddParameter_Delete(objSqlCommand);
                        break;
                    }
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside one quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null argument yields an empty string, so the calling query compares
        /// the column with ''.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        public DataSet SelectPayMoneyDetailsALL(string id)
        {
            DataSet ds = new DataSet();

            //2016-04-07 不含单价为0的费用
            string sqlstr = "select * from T_attemperPayMoneyDetails where ID='" + SqlLiteral(id) + "'and Price>0";
            // Price>0 also leaves out negative prices and rows whose Price is NULL, because a
            // comparison with NULL is never true.
            ds.Merge(DALL.ExecuteDataSet(sqlstr, "T_attemperPayMoneyDetails"));
            return ds;
        }

        public DataSet SelectPayMoneyMainALL(string attemperID)
        {
            DataSet ds = new DataSet();
            // Matches main rows by AttemperVehicleCode rather than ID; e.g. attemperID A'1 is sent
            // as where AttemperVehicleCode='A''1'.
            string sqlstr = "select * from T_attemperPayMoneyMain where AttemperVehicleCode='" + SqlLiteral(attemperID) + "'";
            ds.Merge(DALL.ExecuteDataSet(sqlstr, "T_attemperPayMoneyMain"));
            return ds;
        }

        public int DeletePayMoneyDetails(string id)
        {
            SqlCommand delCmd = new SqlCommand();
            delCmd.CommandType = CommandType.StoredProcedure;
            delCmd.CommandText = "P_MoneyDetails_Delete";
            delCmd.Parameters.AddWithValue("@ID", id);
            return DALL.ExecuteNonQuery(delCmd);
        }

        public DataSet SelectAttemperInfoByID(string discodeID)
        {
            DataSet ds = new DataSet();
            // The inner joins keep only dispatch rows that have both a register row with the same
            // DispatchingCode and a vehicle-info row whose Landmass_Mark equals FirstCarNumber. If
            // either match is missing, no row comes back. The result adds Vehicle_Kind and
            // OperationType to all T_attemperVehicleMain columns.
            string sqlstr = @"select T_attemperVehicleMain.*,
T_transVehicle_Info.Vehicle_Kind,T_trafficRegisterVehicleInfo.OperationType
from T_trafficRegisterVehicleInfo
INNER JOIN T_attemperVehicleMain ON T_trafficRegisterVehicleInfo.DispatchingCode=T_attemperVehicleMain.DispatchingCode
INNER JOIN T_transVehicle_Info ON T_attemperVehicleMain.FirstCarNumber=T_transVehicle_Info.Landmass_Mark
where AttemperVehicleCode='" + SqlLiteral(discodeID) + "'";
            ds.Merge(DALL.ExecuteDataSet(sqlstr, "T_attemperVehicleMain"));
            return ds;
        }
        #endregion

        #region 数据添加操作参数

        /// <summary>
        /// Each SourceColumn names the DataTable column whose value fills the parameter for a row.
        /// The insert set has eight parameters and carries no RowID.
        /// </summary>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            sqlComandInsert.Parameters.Add(new SqlParameter("@ID", System.Data.DbType.UInt32));
            sqlComandInsert.Parameters["@ID"].SourceColumn = "ID";

            sqlComandInsert.Parameters.Add(new SqlParameter("@ExpenseType", System.Data.DbType.UInt32));
            sqlComandInsert.Parameters["@ExpenseType"].SourceColumn = "ExpenseType";

            sqlComandInsert.Parameters.Add(new SqlParameter("@SubjectCode", System.Data.DbType.UInt32));
            sqlComandInsert.Parameters["@SubjectCode"].SourceColumn = "SubjectCode";

            sqlComandInsert.Parameters.Add(new SqlParameter("@CostPriceName", System.Data.DbType.AnsiString));
            sqlComandInsert.Parameters["@CostPriceName"].SourceColumn = "CostPriceName";

            sqlComandInsert.Parameters.Add(new SqlParameter("@Price", System.Data.DbType.Decimal));
            sqlComandInsert.Parameters["@Price"].SourceColumn = "Price";

            sqlComandInsert.Parameters.Add(new SqlParameter("@PriceCurrency", System.Data.DbType.AnsiString));
            sqlComandInsert.Parameters["@PriceCurrency"].SourceColumn = "PriceCurrency";

            sqlComandInsert.Parameters.Add(new SqlParameter("@Rate", System.Data.DbType.Decimal));
            sqlComandInsert.Parameters["@Rate"].SourceColumn = "Rate";

            sqlComandInsert.Parameters.Add(new SqlParameter("@PriceRMB", System.Data.DbType.Decimal));
            sqlComandInsert.Parameters["@PriceRMB"].SourceColumn = "PriceRMB";
        }
        #endregion

        #region 数据更新操作参数

        public void AddParameter_Update(SqlCommand sqlCommandUpdate)
        {
            sqlCommandUpdate.Parameters.Add(new SqlParameter("@RowID", System.Data.DbType.UInt32));
            sqlCommandUpdate.Parameters["@RowID"].SourceColumn = "RowID";

            sqlCommandUpdate.Parameters.Add(new SqlParameter("@ID", System.Data.DbType.UInt32));
            sqlCommandUpdate.Parameters["@ID"].SourceColumn = "ID";

            sqlCommandUpdate.Parameters.Add(new SqlParameter("@ExpenseType", System.Data.DbType.UInt32));
            sqlCommandUpdate.Parameters["@ExpenseType"].SourceColumn = "ExpenseType";

            sqlCommandUpdate.Parameters.Add(new SqlParameter("@SubjectCode", System.Data.DbType.UInt32));
            sqlCommandUpdate.Parameters["@SubjectCode"].SourceColumn = "SubjectCode";

            sqlCommandUpdate.Parameters.Add(new SqlParameter("@CostPriceName", System.Data.DbType.AnsiString));
            sqlCommandUpdate.Parameters["@CostPriceName"].SourceColumn = "CostPriceName";

            sqlCommandUpdate.Parameters.Add(new SqlParameter("@Price", System.Data.DbType.Decimal));
            sqlCommandUpdate.Parameters["@Price"].SourceColumn = "Price";

            sqlCommandUpdate.Parameters.Add(new SqlParameter("@PriceCurrency", System.Data.DbType.AnsiString));
            sqlCommandUpdate.Parameters["@PriceCurrency"].SourceColumn = "PriceCurrency";

            sqlCommandUpdate.Parameters.Add(new SqlParameter("@Rate", System.Data.DbType.Decimal));
            sqlCommandUpdate.Parameters["@Rate"].SourceColumn = "Rate";

            sqlCommandUpdate.Parameters.Add(new SqlParameter("@PriceRMB", System.Data.DbType.Decimal));
            sqlCommandUpdate.Parameters["@PriceRMB"].SourceColumn = "PriceRMB";
        }
        #endregion

        #region 数据删除操作参数

        public void AddParameter_Delete(SqlCommand command)
        {
            command.Parameters.Add(new SqlParameter("@RowID", System.Data.DbType.Guid));
            command.Parameters["@RowID"].SourceColumn = "RowID";
        }
        #endregion
    }
}
