/*
 * Saves detail lines for a consignment note from a DataTable. UpdatereportTranffic_Details_ADD
 * builds insert, update and delete stored-procedure commands through the inherited
 * InitSqlSPCommand and passes them, with the table, to DALL.DBAdapterUpdate. The AddCommandParam
 * override picks one of three AddParameter_ methods by operation kind. Each method binds procedure
 * parameters to table columns by SourceColumn. The per-line fields and the five Total fields
 * travel in the same row. RowID is left out of the insert set but is passed on update and delete.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Services.DAL
{
    /// <summary>
    /// 票面管理 -> 托运单 -> 增加面单内容 数据访问类
    /// </summary>
   public class DALreportTranffic_Details_ADD:CommonClass
    {
       /// <summary>
       /// Helper owned by this object. It is used only by the batch save below.
       /// </summary>
       private DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
       /// <summary>
       /// Sends each operation kind to its parameter method. Any enum value not listed falls
       /// through and adds nothing to the command.
       /// </summary>
       public override void AddCommandParam(SqlCommand objSqlCommand, SqlCommandOptEnum optType)
       {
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
       /// 对师记录集开始保存
       /// </summary>
       public bool UpdatereportTranffic_Details_ADD(DataTable dt)
       {
           // The _ADD, _Update and _Delete procedure names stay paired with Insert, Update and
           // Delete. Each AddParameter_ set matches only its own procedure. The bool comes
           // straight from DBAdapterUpdate.
           return DALL.DBAdapterUpdate(dt, InitSqlSPCommand("P_reportTranffic_Details_ADD", SqlCommandOptEnum.Insert),
                                           InitSqlSPCommand("P_reportTranffic_Details_Update", SqlCommandOptEnum.Update),
                                           InitSqlSPCommand("P_reportTranffic_Details_Delete", SqlCommandOptEnum.Delete));
       }

       /// <summary>
       /// 添加参数 - 添加记录
       /// </summary>
       /// <param name="commandInsert">SqlCommand 对象</param>
       public void AddParameter_Insert(SqlCommand commandInsert)
       {
           // Insert carries no RowID, so P_reportTranffic_Details_ADD never receives one from the
           // row. OrderCode is the first value sent.
           SqlParameterCollection pc = commandInsert.Parameters;

           pc.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
           pc["@OrderCode"].SourceColumn = "OrderCode";

           pc.Add(new SqlParameter("@Goods_Name", DbType.AnsiString));
           pc["@Goods_Name"].SourceColumn = "Goods_Name";

           // Weights, counts and goods values are bound exactly like the text columns. Each is
           // read from the column with the same name in the row.
           pc.Add(new SqlParameter("@NetWeight", DbType.AnsiString));
           pc["@NetWeight"].SourceColumn = "NetWeight";

           pc.Add(new SqlParameter("@GrossWeight", DbType.AnsiString));
           pc["@GrossWeight"].SourceColumn = "GrossWeight";

           pc.Add(new SqlParameter("@Carton", DbType.AnsiString));
           pc["@Carton"].SourceColumn = "Carton";

           pc.Add(new SqlParameter("@Piece", DbType.AnsiString));
           pc["@Piece"].SourceColumn = "Piece";

           pc.Add(new SqlParameter("@GoodsValue", DbType.AnsiString));
           pc["@GoodsValue"].SourceColumn = "GoodsValue";

           pc.Add(new SqlParameter("@PlateSpec", DbType.AnsiString));
           pc["@PlateSpec"].SourceColumn = "PlateSpec";

           // Both the parameter and the column use lower-case plate. It is a separate field from
           // PlateSpec and TotalPlate.
           pc.Add(new SqlParameter("@plate", DbType.AnsiString));
           pc["@plate"].SourceColumn = "plate";

           // The five Total columns are read from each row like any other field. Nothing here adds
           // up the lines, so each row sends whatever totals it holds. For example, two lines with
           // 3 and 5 cartons would each send the TotalCarton value stored in their own row.
           pc.Add(new SqlParameter("@TotalPlate", DbType.AnsiString));
           pc["@TotalPlate"].SourceColumn = "TotalPlate";

           pc.Add(new SqlParameter("@TotalPiece", DbType.AnsiString));
           pc["@TotalPiece"].SourceColumn = "TotalPiece";

           pc.Add(new SqlParameter("@TotalCarton", DbType.AnsiString));
           pc["@TotalCarton"].SourceColumn = "TotalCarton";

           pc.Add(new SqlParameter("@TotalNetWeight", DbType.AnsiString));
           pc["@TotalNetWeight"].SourceColumn = "TotalNetWeight";

           pc.Add(new SqlParameter("@TotalGrossWeight", DbType.AnsiString));
           pc["@TotalGrossWeight"].SourceColumn = "TotalGrossWeight";

           pc.Add(new SqlParameter("@TotalGoodsValue", DbType.AnsiString));
           pc["@TotalGoodsValue"].SourceColumn = "TotalGoodsValue";
       }

       /// <summary>
       /// 添加参数 - 修改记录
       /// </summary>
       /// <param name="commandUpdate">SqlCommand 对象</param>
       public void AddParameter_Update(SqlCommand commandUpdate)
       {
           // This is the insert column set with RowID placed first. The rest is in the same order
           // as the insert set.
           SqlParameterCollection pc = commandUpdate.Parameters;

           // RowID is the one column here that the insert set lacks. It is the only thing that
           // sets an update apart from an insert of the same row.
           pc.Add(new SqlParameter("@RowID", DbType.Decimal));
           pc["@RowID"].SourceColumn = "RowID";

           pc.Add(new SqlParameter("@OrderCode", DbType.AnsiString));
           pc["@OrderCode"].SourceColumn = "OrderCode";

           pc.Add(new SqlParameter("@Goods_Name", DbType.AnsiString));
           pc["@Goods_Name"].SourceColumn = "Goods_Name";

           pc.Add(new SqlParameter("@NetWeight", DbType.AnsiString));
           pc["@NetWeight"].SourceColumn = "NetWeight";

           pc.Add(new SqlParameter("@GrossWeight", DbType.AnsiString));
           pc["@GrossWeight"].SourceColumn = "GrossWeight";

           pc.Add(new SqlParameter("@Carton", DbType.AnsiString));
           pc["@Carton"].SourceColumn = "Carton";

           pc.Add(new SqlParameter("@Piece", DbType.AnsiString));
           pc["@Piece"].SourceColumn = "Piece";

           pc.Add(new SqlParameter("@GoodsValue", DbType.AnsiString));
           pc["@GoodsValue"].SourceColumn = "GoodsValue";

           pc.Add(new SqlParameter("@PlateSpec", DbType.AnsiString));
           pc["@PlateSpec"].SourceColumn = "PlateSpec";

           pc.Add(new SqlParameter("@plate", DbType.AnsiString));
           pc["@plate"].SourceColumn = "plate";

           pc.Add(new SqlParameter("@TotalPlate", DbType.AnsiString));
           pc["@TotalPlate"].SourceColumn = "TotalPlate";

           pc.Add(new SqlParameter("@TotalPiece", DbType.AnsiString));
           pc["@TotalPiece"].SourceColumn = "TotalPiece";

           pc.Add(new SqlParameter("@TotalCarton", DbType.AnsiString));
           pc["@TotalCarton"].SourceColumn = "TotalCarton";

           pc.Add(new SqlParameter("@TotalNetWeight", DbType.AnsiString));
           pc["@TotalNetWeight"].SourceColumn = "TotalNetWeight";

           pc.Add(new SqlParameter("@TotalGrossWeight", DbType.AnsiString));
           pc["@TotalGrossWeight"].SourceColumn = "TotalGrossWeight";

           pc.Add(new SqlParameter("@TotalGoodsValue", DbType.AnsiString));
           pc["@TotalGoodsValue"].SourceColumn = "TotalGoodsValue";

       }


       public void AddParameter_Delete(SqlCommand commandUpdate)
       {
           // Delete sends only RowID. None of the row's other columns reach
           // P_reportTranffic_Details_Delete.
           SqlParameterCollection pc = commandUpdate.Parameters;

           pc.Add(new SqlParameter("@RowID", DbType.AnsiString));
           pc["@RowID"].SourceColumn = "RowID";

       }


    }
}
