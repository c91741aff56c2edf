/*
 * Maps rows of a DataTable onto insert, update and delete stored procedures for the
 * T_attemperSignOrder table. updateP_attemperSignOrder builds one command per operation with
 * InitSqlSPCommand and hands all three, together with the table, to DALL.DBAdapterUpdate,
 * returning its result. AddCommandParam overrides the base class and picks which parameter set a
 * command of a given operation type receives. Each set binds its parameters to row columns through
 * SourceColumn.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Services.DAL
{
    /// <summary>
    /// 综合服务单 调配表T_attemperSignOrder
    /// </summary>
    public class DALT_attemperSignOrder : CommonClass
    {
        public DALT_attemperSignOrder()
        { }
        /// <summary>
        /// Takes a caller's autonomy flag, transaction and connection, forwards them to the base
        /// constructor and then assigns the same three members here as well; the parameterless
        /// constructor sets none of them.
        /// </summary>
        public DALT_attemperSignOrder(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }

        /// <summary>
        /// 单证参数拼接
        /// </summary>
        /// <param name="objSqlCommand"></param>
        /// <param name="optType"></param>
        public override void AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
            // Any operation type other than Insert, Update or Delete falls through without adding
            // parameters, so such a command keeps whatever parameters it already has.
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    {
                        AddParameter_Insert(objSqlCommand);
                        break;
                    }
                case DBUtility.SqlCommandOptEnum.Update:
                    {
                        AddParameter_Update(objSqlCommand);
                        break;
                    }
                case DBUtility.SqlCommandOptEnum.Delete:
                    {
                        AddParameter_Delete(objSqlCommand);
                        break;
                    }
            }
        }

        /// <summary>
        /// 调配表 增 删 更新
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool updateP_attemperSignOrder(DataTable dt)
        {
            // Procedure names are fixed per operation: rp_InT_ for inserts, rp_upT_ for updates
            // and rp_deT_ for deletes. dt should carry a column for every SourceColumn named in
            // the parameter methods below.
            return this.DALL.DBAdapterUpdate(dt,
                this.InitSqlSPCommand("rp_InT_attemperSignOrder", DBUtility.SqlCommandOptEnum.Insert),
                this.InitSqlSPCommand("rp_upT_attemperSignOrder", DBUtility.SqlCommandOptEnum.Update),
                this.InitSqlSPCommand("rp_deT_attemperSignOrder", DBUtility.SqlCommandOptEnum.Delete));
        }

        /// <summary>
        /// Insert and update send the same five columns in the same order. A value reaches its
        /// parameter only through SourceColumn, so renaming a DataTable column means changing the
        /// matching string here and in the update method.
        /// </summary>
        public void AddParameter_Insert(SqlCommand command)
        {
            //参数赋值
            SqlParameterCollection sp = command.Parameters;
            sp.Add(new SqlParameter("@SignNo", DbType.AnsiString)); sp["@SignNo"].SourceColumn = "SignNo";
            sp.Add(new SqlParameter("@OrderCode", DbType.AnsiString)); sp["@OrderCode"].SourceColumn = "OrderCode";
            sp.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString)); sp["@DispatchingCode"].SourceColumn = "DispatchingCode";
            sp.Add(new SqlParameter("@BusinessCode", DbType.AnsiString)); sp["@BusinessCode"].SourceColumn = "BusinessCode";
            sp.Add(new SqlParameter("@ChildCode", DbType.Int32)); sp["@ChildCode"].SourceColumn = "ChildCode";
        }
        public void AddParameter_Update(SqlCommand command)
        {
            //参数赋值
            SqlParameterCollection sp = command.Parameters;
            sp.Add(new SqlParameter("@SignNo", DbType.AnsiString)); sp["@SignNo"].SourceColumn = "SignNo";
            sp.Add(new SqlParameter("@OrderCode", DbType.AnsiString)); sp["@OrderCode"].SourceColumn = "OrderCode";
            sp.Add(new SqlParameter("@DispatchingCode", DbType.AnsiString)); sp["@DispatchingCode"].SourceColumn = "DispatchingCode";
            sp.Add(new SqlParameter("@BusinessCode", DbType.AnsiString)); sp["@BusinessCode"].SourceColumn = "BusinessCode";
            sp.Add(new SqlParameter("@ChildCode", DbType.Int32)); sp["@ChildCode"].SourceColumn = "ChildCode";

        }
        /// <summary>
        /// Delete sends only SignNo, OrderCode and ChildCode; DispatchingCode and BusinessCode are
        /// not passed to the delete procedure.
        /// </summary>
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection sp = command.Parameters;
            sp.Add(new SqlParameter("@SignNo", DbType.AnsiString)); sp["@SignNo"].SourceColumn = "SignNo";
            sp.Add(new SqlParameter("@OrderCode", DbType.AnsiString)); sp["@OrderCode"].SourceColumn = "OrderCode";
            sp.Add(new SqlParameter("@ChildCode", DbType.Int32)); sp["@ChildCode"].SourceColumn = "ChildCode";
        }

    }
}
