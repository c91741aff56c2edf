/*
 * Assigns one new document code to every row of three cost-in bill tables in a DataSet and saves
 * all three tables in one SQL transaction. The code is built from a number fetched for the prefix
 * "CB". The three table writers share this method's connection and transaction, so their changes
 * commit together or roll back together.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using DBUtility;
namespace Services.DAL
{
    public class DALAffairs
    {

        #region 生成单号，并统一更新各表单号


        public bool Updatep_getSysDocNO_1(DataSet ds)
        {
            ///连接数据库
            SqlConnection Conn = new SqlConnection(DBUtility.SQLHelper.SQLConnectionString);

            ///创建事务
            SqlTransaction myTrans = null;

            ///审核单编号
            string BillCode;

            if (Conn.State != ConnectionState.Open)
            {
                Conn.Open();

            }
            myTrans = Conn.BeginTransaction();

            ///获取单据流水号
            DALp_getSysDocNO No = new DALp_getSysDocNO();

            #region 生成单号
            decimal number = No.SelectNo("CB");
            BillCode = number.ToString();
            // PadLeft widens the number to six digits but never cuts it short: a fetched 42
            // becomes "000042" and then "CB000042", while 1234567 stays as "CB1234567".
            BillCode = BillCode.PadLeft(6, '0');
            BillCode = "CB" + BillCode;
            #endregion
            try
            {
                T_OperateCostInBillOrderDAL T_OperateCostInBillOrderDAL = new T_OperateCostInBillOrderDAL(false, myTrans, Conn);
                T_OperateCostInBillExpensesDAL T_OperateCostInBillExpensesDAL = new T_OperateCostInBillExpensesDAL(false, myTrans, Conn);
                T_OperateCostInBillMainDAL T_OperateCostInBillMainDAL = new T_OperateCostInBillMainDAL(false, myTrans, Conn);

                // Every row of each table gets the same code; a table name missing from the
                // DataSet gives null here, and the NullReferenceException takes the rollback path.
                foreach (DataRow dr in ds.Tables["T_OperateCostInBillMain"].Rows)
                {
                    dr["BillCode"] = BillCode;
                }

                foreach (DataRow dr2 in ds.Tables["T_OperateCostInBillOrder"].Rows)
                {
                    dr2["BillCode"] = BillCode;
                }

                foreach (DataRow dr1 in ds.Tables["T_OperateCostInBillExpenses"].Rows)
                {
                    dr1["BillCode"] = BillCode;
                }

                //修改表
                T_OperateCostInBillOrderDAL.UpdateT_OperateCostInBillOrder(ds.Tables["T_OperateCostInBillOrder"]);
                T_OperateCostInBillExpensesDAL.UpdateOperateCostInBillExpenses(ds.Tables["T_OperateCostInBillExpenses"]);
                T_OperateCostInBillMainDAL.UpdateT_OperateCostInBillMain(ds.Tables["T_OperateCostInBillMain"]);


                // The commit comes only after all three saves, so the method either returns true
                // or throws and never returns false.
                myTrans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                throw (ex);
            }
            finally
            {
                myTrans.Dispose();
                if (Conn.State != ConnectionState.Closed)
                {
                    Conn.Close();
                }
            }

        }
        #endregion
    }
}
