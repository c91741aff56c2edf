/*
 * Builds the Insert, Update and Delete commands that save fee rows of a DataTable through stored
 * procedures. When the base class asks for a command of a given type, OnGeneratingCommand names
 * the procedure, marks the command as a stored-procedure call and adds parameters. Each
 * parameter's SourceColumn ties it to a column of the table. Insert and Update send the same fee
 * columns, Update also sends RowID, and Delete sends RowID alone. The header given to either
 * constructor is kept in a field.
 */
using Services.MODEL.PublicControl;
using DordaRiaServer.PublicControl;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Services.DAL
{
    /// <summary>
    /// Derives from DataAccessBase and fills in its protected OnGeneratingCommand hook with the
    /// fee-specific procedure names and parameters.
    /// </summary>
    public class DCIQApplyFee : DataAccessBase
    {
        /// <summary>
        /// Authentication header from the caller, set by both constructors and held for the
        /// object's lifetime.
        /// </summary>
        HeaderAuthentication mSoapHead;

        /// <summary>
        /// Uses the base class's parameterless constructor, so no connection, transaction, table or
        /// conflict model is supplied on this path.
        /// </summary>
        public DCIQApplyFee(HeaderAuthentication soapHead)
        {
            mSoapHead = soapHead;
        }

        /// <summary>
        /// Hands the autonomy flag, conflict model, connection, transaction and table straight to
        /// DataAccessBase, then keeps the header.
        /// </summary>
        public DCIQApplyFee(bool isAutonomy, ConflictModel conflictModel, SqlConnection conn, SqlTransaction tran, DataTable dt, HeaderAuthentication soapHead)
            : base(isAutonomy, conflictModel, conn, tran, dt)
        {
            mSoapHead = soapHead;
        }

        protected override void OnGeneratingCommand(string commandType, SqlCommand command)
        {
            // Matching is exact and case-sensitive: any other value, such as "insert" or "Select",
            // falls through every case and leaves the command without text or parameters.
            switch (commandType)
            {
                case "Insert":
                    command.CommandText = "P_CIQApplyFee_ADD";
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    // SqlClient matches stored-procedure parameters by name, so each name here
                    // must match the procedure's own. SourceColumn names the DataTable column
                    // whose value, for the row being saved, fills the parameter when a data
                    // adapter runs the command.
                    command.Parameters.Add(new SqlParameter("@VirtualApplyCode", DbType.AnsiString));
                    command.Parameters["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
                    command.Parameters.Add(new SqlParameter("@CIQFeeName", DbType.AnsiString));
                    command.Parameters["@CIQFeeName"].SourceColumn = "CIQFeeName";
                    // For example, a row with CIQPrice 12.50 and SubjectCode 3 sends 12.50 to
                    // @CIQPrice and 3 to @SubjectCode; a DBNull cell is sent as SQL NULL.
                    command.Parameters.Add(new SqlParameter("@CIQPrice", DbType.Decimal));
                    command.Parameters["@CIQPrice"].SourceColumn = "CIQPrice";
                    command.Parameters.Add(new SqlParameter("@Currency_Type_Name", DbType.AnsiString));
                    command.Parameters["@Currency_Type_Name"].SourceColumn = "Currency_Type_Name";
                    command.Parameters.Add(new SqlParameter("@Remark", DbType.AnsiString));
                    command.Parameters["@Remark"].SourceColumn = "Remark";
                    command.Parameters.Add(new SqlParameter("@CheckState", DbType.StringFixedLength));
                    command.Parameters["@CheckState"].SourceColumn = "CheckState";
                    command.Parameters.Add(new SqlParameter("@Auditor", DbType.AnsiString));
                    command.Parameters["@Auditor"].SourceColumn = "Auditor";
                    command.Parameters.Add(new SqlParameter("@SubjectCode", DbType.Decimal));
                    command.Parameters["@SubjectCode"].SourceColumn = "SubjectCode";
                    break;

                case "Update":
                    command.CommandText = "P_CIQApplyFee_Update";
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    // RowID is the one column Update sends that Insert does not, because Insert
                    // passes no RowID at all.
                    command.Parameters.Add(new SqlParameter("@RowID", DbType.Decimal));
                    command.Parameters["@RowID"].SourceColumn = "RowID";
                    command.Parameters.Add(new SqlParameter("@VirtualApplyCode", DbType.AnsiString));
                    command.Parameters["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
                    command.Parameters.Add(new SqlParameter("@CIQFeeName", DbType.AnsiString));
                    command.Parameters["@CIQFeeName"].SourceColumn = "CIQFeeName";
                    command.Parameters.Add(new SqlParameter("@CIQPrice", DbType.Decimal));
                    command.Parameters["@CIQPrice"].SourceColumn = "CIQPrice";
                    command.Parameters.Add(new SqlParameter("@Currency_Type_Name", DbType.AnsiString));
                    command.Parameters["@Currency_Type_Name"].SourceColumn = "Currency_Type_Name";
                    command.Parameters.Add(new SqlParameter("@Remark", DbType.AnsiString));
                    command.Parameters["@Remark"].SourceColumn = "Remark";
                    command.Parameters.Add(new SqlParameter("@CheckState", DbType.StringFixedLength));
                    command.Parameters["@CheckState"].SourceColumn = "CheckState";
                    command.Parameters.Add(new SqlParameter("@Auditor", DbType.AnsiString));
                    command.Parameters["@Auditor"].SourceColumn = "Auditor";
                    command.Parameters.Add(new SqlParameter("@SubjectCode", DbType.Decimal));
                    command.Parameters["@SubjectCode"].SourceColumn = "SubjectCode";
                    break;
                    

                case "Delete":

                    // Only RowID is bound, so none of the other fee columns of the row are passed
                    // to the delete procedure.
                    command.CommandText = "P_CIQApplyFee_Delete";
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.Add(new SqlParameter("@RowID", DbType.Decimal));
                    command.Parameters["@RowID"].SourceColumn = "RowID";
                    break;
            }
        }
    }
}
