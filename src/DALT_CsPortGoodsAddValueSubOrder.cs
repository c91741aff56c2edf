/*
 * Saves sub-order rows that belong to a value-added charge, using an insert and a delete stored
 * procedure. Like the charge DAL, it can join a caller's connection and transaction, and
 * AddCommandParam fills each command's parameters by operation type. No update command is passed
 * to DALL.DBAdapterUpdate, so saves rely on inserts and deletes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace Services.DAL
{
    /// <summary>
    ///子单 
    /// </summary>
    public class DALT_CsPortGoodsAddValueSubOrder : CommonClass
    {
        public DALT_CsPortGoodsAddValueSubOrder()
            : base()
        {
        }

        /// <summary>
        /// The bill service passes its open connection and transaction here, so sub-order writes
        /// commit or roll back together with the charge.
        /// </summary>
        public DALT_CsPortGoodsAddValueSubOrder(bool IsAutonomy, SqlTransaction trans, SqlConnection conn)
            : base(IsAutonomy, trans, conn)
        {
            this.IsAutonomy = IsAutonomy;
            this.trans = trans;
            this.conn = conn;
        }
        #region 支持方法
        /// <summary>
        /// 执行SP前配置相应参数
        /// </summary>
        /// <param name="objSqlCommand">SqlCommand对象</param>
        /// <param name="optType">SQL操作类型</param>
        public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case SqlCommandOptEnum.Insert:
                    this.AddParameter_Insert(objSqlCommand);

                    break;
                case SqlCommandOptEnum.Update:
                    this.AddParameter_Update(objSqlCommand);

                    break;
                case SqlCommandOptEnum.Delete:
                    this.AddParameter_Delete(objSqlCommand);

                    break;
            }
        }
        #endregion

        #region [保存子单]
        /// <summary>
        /// 修改子单
        /// </summary>
        /// <param name="dt">需要保存的子单DataTable</param>
        /// <returns>是否成功</returns>
        public bool UpdateT_CsPortGoodsAddValueSubOrder(DataTable dt)
        {
            // Passes null for the update command. Added rows are inserted with WaybSeq and the
            // WayB columns, and deleted rows are removed by RowID.
            return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("p_T_CsPortGoodsAddValueSubOrder_add", SqlCommandOptEnum.Insert), null, InitSqlSPCommand("p_T_CsPortGoodsAddValueSubOrder_delete", SqlCommandOptEnum.Delete));
        }
        #endregion

        #region 方法内部使用
        /// <summary>
        /// 加载执行插入SqlComand对象
        /// </summary>
        /// <param name="sqlComandInsert">待加载的SQLCommand对象</param>
        public void AddParameter_Insert(SqlCommand sqlComandInsert)
        {
            SqlParameterCollection pc = sqlComandInsert.Parameters;
            // WaybSeq links the row to its parent charge; the bill service sets it on added rows
            // before this save runs.
            pc.Add(new SqlParameter("@WaybSeq", DbType.Int32));
            pc["@WaybSeq"].SourceColumn = "WaybSeq";
            pc.Add(new SqlParameter("@WayB_Code", DbType.AnsiString));
            pc["@WayB_Code"].SourceColumn = "WayB_Code";
            pc.Add(new SqlParameter("@WayB_SubCode", DbType.AnsiString));
            pc["@WayB_SubCode"].SourceColumn = "WayB_SubCode";
            pc.Add(new SqlParameter("@WayB_ChildCode", DbType.Int32));
            pc["@WayB_ChildCode"].SourceColumn = "WayB_ChildCode";
            pc.Add(new SqlParameter("@WayB_OrderCode", DbType.AnsiString));
            pc["@WayB_OrderCode"].SourceColumn = "WayB_OrderCode";
    
        }
        /// <summary>
        /// 加载执行修改SqlComand对象
        /// </summary>
        /// <param name="sqlCommandUpdate">待加载的SQLCommand对象</param>
        public void AddParameter_Update(SqlCommand sqlCommandUpdate)
        {
            // Adds no parameters, which matches the null update command in
            // UpdateT_CsPortGoodsAddValueSubOrder.
            SqlParameterCollection pc = sqlCommandUpdate.Parameters;
        }
        /// <summary>
        /// 加载执行删除SqlComand对象
        /// </summary>
        /// <param name="command">待加载的SQLCommand对象</param>
        public void AddParameter_Delete(SqlCommand command)
        {
            SqlParameterCollection pc = command.Parameters;
            // Deletion is keyed on RowID alone, not on WaybSeq.
            pc.Add(new SqlParameter("@RowID", DbType.Guid));
            pc["@RowID"].SourceColumn = "RowID";
        }

        #endregion


    }
 }
