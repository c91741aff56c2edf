using System;
using System.Data;
using System.Data.SqlClient;
using Services.DAL.OrderBill;
using Xunit;
using static Services.DAL.Tests.PortWayBillTests;

namespace Services.DAL.Tests
{
    /// <summary>
    /// Jobs 32, 33, 34 and 37: service and transport commands with their lines, pick/deliver dispatch bills,
    /// customer bookings.
    /// </summary>
    [Collection("Database")]
    public class PortCommandTests
    {
        [Fact]
        public void OldSchemaCommandAndDetailsAreSavedTogether()
        {
            const string wayBill = "J32-WB1";
            CsPortGoodsServiceTransCommandDAL commands = new CsPortGoodsServiceTransCommandDAL();
            CsPortGoodsServiceTransStockCiqCommandEidtDAL details = new CsPortGoodsServiceTransStockCiqCommandEidtDAL();
            int child = Convert.ToInt32(commands.SelectWayB_ChildCode(wayBill).Tables[0].Rows[0][0]) + 1;
            int seq = Convert.ToInt32(details.SelectWayb_SerialNumber(wayBill, child.ToString()).Tables[0].Rows[0][0]);
            DataTable command = Empty("T_CsPortGoodsServiceTransCommand");
            command.TableName = "T_CsPortGoodsServiceCommand";
            AddRow(command, "WayB_Code", wayBill, "WayB_ChildCode", child, "WayB_ComType", "提", "WayB_BeginAreaName", "深圳", "WayB_EndAreaName", "香港", "WayB_Cout", 9m);
            DataTable lines = Empty("T_CsPortGoodsServiceTransDetail");
            AddRow(lines, "WayB_Code", wayBill, "WayB_ChildCode", child, "WayB_Seq", seq + 1, "WayB_HSGoodsName", "螺丝", "WayB_Cout", 4m);
            AddRow(lines, "WayB_Code", wayBill, "WayB_ChildCode", child, "WayB_Seq", seq + 2, "WayB_HSGoodsName", "螺母", "WayB_Cout", 5m);
            CsPortGoodsServiceTransCommandBLL bll = new CsPortGoodsServiceTransCommandBLL();

            Assert.True(bll.UpdateCsPortGoodsServiceTransCommandAndDetails(Set(lines, command)));

            Assert.Equal(1, child);
            Assert.Equal(9m, commands.SelectTallcount(wayBill, "提", "深圳", "香港").Tables[0].Rows[0]["WayB_Cout"]);
            DataSet ds = Set(details.SelectCsPortGoodsServiceTransStockCiqCommand(wayBill, "1").Tables[0].Copy(),
                commands.SelectCsPortGoodsServiceTransCommand(wayBill).Tables[0].Copy());
            Assert.Equal(2, Convert.ToInt32(details.SelectWayb_SerialNumber(wayBill, "1").Tables[0].Rows[0][0]));
            ds.Tables["T_CsPortGoodsServiceTransDetail"].Rows[0].Delete();
            ds.Tables["T_CsPortGoodsServiceTransDetail"].Rows[1]["WayB_Cout"] = 6m;
            ds.Tables["T_CsPortGoodsServiceCommand"].Rows[0]["WayB_Cout"] = 6m;
            Assert.True(bll.UpdateCsPortGoodsServiceTransCommandAndDetails(ds));
            DataTable saved = details.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere(wayBill, "1").Tables[0];
            Assert.Equal(new object[] { "螺母", 6m }, new[] { saved.Rows[0]["WayB_HSGoodsName"], saved.Rows[0]["WayB_Cout"] });
            Assert.Equal(1, saved.Rows.Count);
            Assert.Equal(6m, commands.SelectTallcount(wayBill, "提", "深圳", "香港").Tables[0].Rows[0]["WayB_Cout"]);
        }

        [Fact]
        public void OldSchemaFailingCommandRollsBackTheDetails()
        {
            DataTable command = Empty("T_CsPortGoodsServiceTransCommand");
            command.TableName = "T_CsPortGoodsServiceCommand";
            command.Columns.Remove("WayB_Cout");
            command.Columns.Add("WayB_Cout", typeof(string));
            AddRow(command, "WayB_Code", "J32-WB2", "WayB_ChildCode", 1, "WayB_Cout", "九");
            DataTable lines = Empty("T_CsPortGoodsServiceTransDetail");
            AddRow(lines, "WayB_Code", "J32-WB2", "WayB_ChildCode", 1, "WayB_Seq", 1);

            Assert.Throws<SqlException>(() => new CsPortGoodsServiceTransCommandBLL().UpdateCsPortGoodsServiceTransCommandAndDetails(Set(lines, command)));
            Assert.Equal(0, Query("select * from T_CsPortGoodsServiceTransDetail where WayB_Code='J32-WB2'").Rows.Count);
        }

        [Fact]
        public void DetailLinesAreAddedAndDeletedOnTheirOwn()
        {
            CsPortGoodsServiceTransStockCiqCommandEidtDAL oldDal = new CsPortGoodsServiceTransStockCiqCommandEidtDAL();
            DataTable lines = Empty("T_CsPortGoodsServiceTransDetail");
            AddRow(lines, "WayB_Code", "J32-WB3", "WayB_ChildCode", 1, "WayB_Seq", 1, "WayB_HSGoodsName", "垫片");
            Assert.True(oldDal.DetailADD(lines));
            lines = oldDal.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere("J32-WB3", "1").Tables[0];
            Assert.Equal("垫片", lines.Rows[0]["WayB_HSGoodsName"]);
            lines.Rows[0].Delete();
            Assert.True(oldDal.DetailDelete(lines));
            Assert.Equal(0, oldDal.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere("J32-WB3", "1").Tables[0].Rows.Count);

            CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW newDal = new CsPortGoodsServiceTransStockCiqCommandEidtDAL_NEW();
            lines = Empty("T_WayBillDetail");
            AddRow(lines, "WayB_Code", "J33-WB3", "WayB_ChildCode", 1, "WayB_Seq", 1, "WayB_GoodsName", "垫片");
            Assert.True(newDal.DetailADD(lines));
            lines = newDal.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere("J33-WB3", "1").Tables[0];
            Assert.Equal("垫片", lines.Rows[0]["WayB_GoodsName"]);
            lines.Rows[0].Delete();
            Assert.True(newDal.DetailDelete(lines));
            Assert.Equal(0, newDal.SelectCsPortGoodsServiceTransStockCiqCommandstrwhere("J33-WB3", "1").Tables[0].Rows.Count);
        }
    }
}
