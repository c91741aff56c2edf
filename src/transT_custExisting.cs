/*
 * Takes a DataSet and creates a DALT_custExisting with its parameterless constructor. It passes
 * that object the DataSet's table named T_custExisting and returns the bool result it gets back.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Data.SqlClient;
namespace Services.DAL
{
  public class transT_custExisting
    {
        /// <summary>
        /// 更新事务，通过数据集getchange后的结果集，更新本地数据库中的数据，由下一层调用
        /// </summary>
        public bool transupdateT_custExisting(System.Data.DataSet dst)
        {
            try
            {
                Services.DAL.DALT_custExisting clsDALT_custExisting = new Services.DAL.DALT_custExisting();
                return clsDALT_custExisting.UpdateT_custExisting(dst.Tables["T_custExisting"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
