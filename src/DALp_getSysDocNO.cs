/*
 * Wraps the p_getSysDocNO stored procedure. SelectNo calls it directly to get a number for a
 * document type. Updatep_getSysDocNO uses the same procedure for all three adapter commands, but
 * only the insert command gets parameters.
 */
#region 1.命名空间

using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.Entity;
#endregion

namespace Services.DAL
{
    public class DALp_getSysDocNO : CommonClass
    {
        public DALp_getSysDocNO()
        {
        }

        /// <summary>
        /// Passes the flag, transaction and connection to the base constructor and also assigns the
        /// same values to the instance fields.
        /// </summary>
        public DALp_getSysDocNO(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        #region 重载AddCommandParam
        /// <summary>
        /// Only Insert gets parameters; Update and Delete commands are left with none.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)//会调用基本类的公共方法
        {
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    AddParameter_Insert(objSqlCommand);
                    break;
                case DBUtility.SqlCommandOptEnum.Update:
                    break;
                case DBUtility.SqlCommandOptEnum.Delete:
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        ///更新p_getSysDocNOAdapter;
        /// </summary>
        public bool Updatep_getSysDocNO(DataTable dstype)
        {
            return DALL.DBAdapterUpdate(dstype, InitSqlSPCommand("p_getSysDocNO", SqlCommandOptEnum.Insert),
                            InitSqlSPCommand("p_getSysDocNO", SqlCommandOptEnum.Update),
                            InitSqlSPCommand("p_getSysDocNO", SqlCommandOptEnum.Delete));
        }

        public decimal SelectNo(string type)
        {
            decimal nummaxno = new decimal(0.00);
            SqlCommand command = new SqlCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "p_getSysDocNO";
            SqlParameterCollection parameterscollect = command.Parameters;
            parameterscollect.AddWithValue("@DocType", type);
            parameterscollect.AddWithValue("@numMaxNO", 1);
            parameterscollect["@numMaxNO"].Direction = ParameterDirection.Output;
            string str = DALL.ExecuteNonQuery(command, "@numMaxNO");
            nummaxno = Convert.ToDecimal(str);
            return nummaxno;
        }

        #region 添加参数
        public void AddParameter_Insert(SqlCommand commandInsert)
        {
            SqlParameterCollection ParameterCollect = commandInsert.Parameters;

            ParameterCollect.Add(new SqlParameter("@DocType", DbType.String));
            ParameterCollect["@DocType"].SourceColumn = "DocType";
            ParameterCollect.Add(new SqlParameter("@MaxNo", DbType.String));
            ParameterCollect["@MaxNo"].Direction = ParameterDirection.Output;
            ParameterCollect.Add(new SqlParameter("@Remk", DbType.String));
            ParameterCollect["@Remk"].SourceColumn = "Remk";
        } 
        #endregion
    }
}
