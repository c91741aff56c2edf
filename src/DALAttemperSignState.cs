using System.Data.SqlClient;
using System.Data;
using DBUtility;
using Services.PUBLIC;
using Services.MODEL;
namespace Services.DAL
{
    /// <summary>
    /// Data layer that saves business sign state through the stored procedure
    /// P_SetBusinessSignState.
    /// </summary>
    public class DALAttemperSignState : CommonClass
    {
        /// <summary>
        ///需要根据实际情况重载默认构造函数
        /// </summary>
        public DALAttemperSignState() { }

        /// <summary>
        /// Runs with the caller's transaction and connection, so its saves join that unit of work.
        /// </summary>
        public DALAttemperSignState(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {

            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;

        }

        /// <summary>
        ///重载公共参数添加方法
        ///针对存储过程为表名+后缀
        ///即表名
        ///InsertXX
        ///UpdateXX
        ///DeleteXX
        ///XX表示操作对象
        /// </summary>
        /// <param name="objSqlCommand">objSqlCommand命令对象</param>
        /// <param name="optType">操作类型</param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            // Any other operation type adds no parameters.
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Update:
                    AddParameter_Update(objSqlCommand);
                    break;
                case SqlCommandOptEnum.Delete:
                    AddParameter_Delete(objSqlCommand);
                    break;
            }
        }

        public bool updateP_SetBusinessSignState(DataTable dt)
        {
            // The same stored procedure is named for insert, update and delete. Insert and update
            // bind DispatchingCode, while AddParameter_Delete binds nothing. The table passed in
            // must have a DispatchingCode column.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_SetBusinessSignState", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_SetBusinessSignState", SqlCommandOptEnum.Update), InitSqlSPCommand("P_SetBusinessSignState", SqlCommandOptEnum.Delete));
        }

        /// <summary>
        ///插入数据类表参数
        ///存储过程添加参数
        /// </summary>
        /// <param name="command">SqlCommand objSqlCommand = new SqlCommand();</param>
        public void AddParameter_Insert(SqlCommand command)
        {
            /**存储过程参数添加规则：
             * 1.添加参数要与存储过程一致：
             * 例如：@Business_Name char(50),
             * 应该添加：command.Parameters.Add(new SqlParameter("@Business_Name", System.Data.DbType.AnsiString));
             * 对应关系为：char为DbType.AnsiString ；(50)为数据长度；
             * 2.输出参数也按照第一条参加添加；
             * 3.程序开发除了注意上述两项还应要注意参数和存储过程参数添加顺序一致就OK了！
             **/
            SqlParameterCollection pcoll = command.Parameters;

            // SourceColumn takes each row's DispatchingCode value for this parameter. Any
            // parameter added later must follow the procedure's order and type, as the rule above
            // says.
            pcoll.Add(new SqlParameter("@DispatchingCode", System.Data.DbType.AnsiString));
            pcoll["@DispatchingCode"].SourceColumn = "DispatchingCode";
        }

        /// <summary>
        /// 更新数据类表参数
        /// 存储过程添加参数
        /// </summary>
        /// <param name="command">SqlCommand objSqlCommand = new SqlCommand();</param>
        public void AddParameter_Update(SqlCommand command)
        {
            /**存储过程参数添加规则：
             * 1.添加参数要与存储过程一致：
             * 例如：@Business_Name char(50),
             * 应该添加：command.Parameters.Add(new SqlParameter("@Business_Name", System.Data.DbType.AnsiString));
             * 对应关系为：char为DbType.AnsiString ；(50)为数据长度；
             * 2.输出参数也按照第一条参加添加；
             * 3.程序开发除了注意上述两项还应要注意参数和存储过程参数添加顺序一致就OK了！
             **/
            SqlParameterCollection pcoll = command.Parameters;

            // Keep this identical to the insert parameters, since both commands call the same
            // procedure.
            pcoll.Add(new SqlParameter("@DispatchingCode", System.Data.DbType.AnsiString));
            pcoll["@DispatchingCode"].SourceColumn = "DispatchingCode";
        }
        /// <summary>
        /// 删除数据类表参数
        /// 存储过程添加参数
        /// </summary>
        /// <param name="command">SqlCommand objSqlCommand = new SqlCommand();</param>
        public void AddParameter_Delete(SqlCommand command)
        {
            /**存储过程参数添加规则：
             * 1.添加参数要与存储过程一致：
             * 例如：@Business_Name char(50),
             * 应该添加：command.Parameters.Add(new SqlParameter("@Business_Name", System.Data.DbType.AnsiString));
             * 对应关系为：char为DbType.AnsiString ；(50)为数据长度；
             * 2.输出参数也按照第一条参加添加；
             * 3.程序开发除了注意上述两项还应要注意参数和存储过程参数添加顺序一致就OK了！
             **/
        }
    }
}
