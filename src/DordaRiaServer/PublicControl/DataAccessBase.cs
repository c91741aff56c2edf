/*
 * Lets subclasses save a DataTable by describing commands instead of running them. UpdateData asks
 * OnGeneratingCommand for an Insert, an Update and a Delete command in that order, then passes
 * them with the table to DBAdapterUpdate on the helper built by the constructor. The static
 * SelectPagination ignores any instance and always queries through a new autonomous helper.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Services.PUBLIC;

namespace DordaRiaServer.PublicControl
{
    /// <summary>
    /// 数据访问基类：子类在 OnGeneratingCommand 中为 "Insert"、"Update"、"Delete" 生成命令，
    /// UpdateData 在构造时给定的连接和事务中提交数据表
    /// </summary>
    public class DataAccessBase
    {
        private SQLHelper helper;
        /// <summary>
        /// Set only by the five-argument constructor; after the parameterless one it stays null.
        /// </summary>
        private DataTable dataTable;

        public DataAccessBase()
        {
            helper = new SQLHelper();
        }

        public DataAccessBase(bool isAutonomy, ConflictModel conflictModel, SqlConnection conn, SqlTransaction tran, DataTable dt)
        {
            helper = new SQLHelper(isAutonomy, tran, conn);
            dataTable = dt;
        }

        /// <summary>
        /// 由子类重载，为 commandType 对应的操作设置存储过程和参数
        /// </summary>
        protected virtual void OnGeneratingCommand(string commandType, SqlCommand command)
        {
        }

        private SqlCommand GenerateCommand(string commandType)
        {
            SqlCommand command = new SqlCommand();
            OnGeneratingCommand(commandType, command);
            // An override that leaves CommandText unset yields null, so rows in that state make
            // the save throw.
            return command.CommandText == "" ? null : command;
        }

        /// <summary>
        /// 提交数据表，输出参数写回行
        /// </summary>
        public bool UpdateData()
        {
            return helper.DBAdapterUpdate(dataTable, GenerateCommand("Insert"), GenerateCommand("Update"), GenerateCommand("Delete"));
        }

        public DataSet SelectDataSet(SqlCommand selectCommand, params string[] tableNames)
        {
            return helper.SelectDataSet(selectCommand, tableNames);
        }

        public static DataSet SelectPagination(SelectPaginationParameter parameter)
        {
            return new SQLHelper().SelectPagination(parameter);
        }
    }
}
