/*
 * Declares a CommonClass subclass with its own SQLHelper field, whose AddCommandParam adds no
 * parameters for any operation type.
 */
using Services.PUBLIC;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    public class DALAttemperSignAttempernew : CommonClass
    {


        DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();

        /// <summary>
        /// Insert and every other type reach a bare break, leaving commands without parameters.
        /// </summary>
        public override void AddCommandParam(SqlCommand objSqlCommand, DBUtility.SqlCommandOptEnum optType)
        {
            switch (optType)
            {
                case DBUtility.SqlCommandOptEnum.Insert:
                    {

                        break;

                    }
                default:
                    break;
            }
        }
    }
}
