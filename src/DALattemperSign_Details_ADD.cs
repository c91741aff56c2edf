/*
 * Maps the SignNo and CustBillType columns of a DataTable to stored-procedure parameters so a data
 * adapter can insert, update or delete detail rows, and also deletes by sign number directly.
 * AddCommandParam picks one of three parameter builders by operation type.
 * updateP_attemperSign_Details names one procedure per operation and pairs it with the matching
 * type. The second constructor carries an outside connection, transaction and flag to the base
 * class.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DBUtility;
using Services.PUBLIC;
using Services.MODEL;


namespace Services.DAL
{
    public class DALattemperSign_Details_ADD : CommonClass
    {
        /// <summary>
        ///需要根据实际情况重载默认构造函数
        /// </summary>
        public DALattemperSign_Details_ADD() { }

        /// <summary>
        /// Passes the flag, transaction and connection to the base constructor and stores the same
        /// three values in the inherited fields.
        /// </summary>
        public DALattemperSign_Details_ADD(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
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
            // Operation types other than the three listed add no parameters to the command.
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

        /// <summary>
        /// 按指派单编号删除指派单明细
        /// </summary>
        /// <param name="rowID">指派单编号</param>
        /// <returns>-1表示失败,0表示没有记录被影响,1表示只有一条记录被影响</returns>
        public int DeleteattemperSign_Details(string rowID)
        {

            // Builds a command with no connection of its own and hands it to the inherited
            // DBUpdate. AddWithValue infers the type of @SignNo from the string argument, unlike
            // the adapter path below, where the type is set explicitly.
            SqlCommand objSqlCommand = new SqlCommand();
            //设置存储过程
            objSqlCommand.CommandText = "P_attemperSign_Details_Delete";
            objSqlCommand.CommandType = CommandType.StoredProcedure;
            objSqlCommand.Parameters.AddWithValue("@SignNo", rowID);

            //调用公共方法执行
            return DBUpdate(objSqlCommand);
        }

        public bool updateP_attemperSign_Details(DataTable dt)
        {
            // Each operation type given with a procedure name matches the AddCommandParam case
            // that builds its parameters. The three commands go to the adapter update as its
            // insert, update and delete commands, in that order.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_attemperSign_Details_ADD", SqlCommandOptEnum.Insert), InitSqlSPCommand("P_attemperSign_Details_Update", SqlCommandOptEnum.Update), InitSqlSPCommand("P_attemperSign_Details_Delete", SqlCommandOptEnum.Delete));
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

            // SourceColumn binds each parameter to the DataTable column of the same name, so the
            // adapter reads SignNo and CustBillType from each row being saved, and the DataTable
            // needs both columns.
            pcoll.Add(new SqlParameter("@SignNo", System.Data.DbType.AnsiString));
            pcoll["@SignNo"].SourceColumn = "SignNo";
            pcoll.Add(new SqlParameter("@CustBillType", System.Data.DbType.AnsiString));
            pcoll["@CustBillType"].SourceColumn = "CustBillType";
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

            // Update binds the same two columns as insert, with the same types.
            pcoll.Add(new SqlParameter("@SignNo", System.Data.DbType.AnsiString));
            pcoll["@SignNo"].SourceColumn = "SignNo";
            pcoll.Add(new SqlParameter("@CustBillType", System.Data.DbType.AnsiString));
            pcoll["@CustBillType"].SourceColumn = "CustBillType";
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
            SqlParameterCollection pcoll = command.Parameters;

            // Delete binds SignNo alone, typed as DbType.Decimal rather than the AnsiString used
            // for insert and update, so the column value must convert to a number.
            pcoll.Add(new SqlParameter("@SignNo", System.Data.DbType.Decimal));
            pcoll["@SignNo"].SourceColumn = "SignNo";

        }
    }

}
