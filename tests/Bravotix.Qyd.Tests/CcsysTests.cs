/*
 * Tests the SB019 vehicle and vessel tax form: its tax figures, saving, reloading, and the rule
 * that a vehicle must have its number. Each Fact or Theory hands a public static method to
 * ProgramFolder.Run by name, which calls it with string[] args. Open writes an account with two
 * vehicles in its assessment data and opens the form on it. View reaches the form's grid through
 * LocalTaxScenario's lookup helpers. Messages shown by the form are read from
 * LocalTaxScenario.Messages.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Ccsys;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 025: SB019, vehicle and vessel tax.</summary>
    public class CcsysTests
    {
        static readonly DateTime April = new DateTime(2024, 4, 1);

        static SbxmBase Open(string version = "1")
        {
            // The first vehicle has SL 96 and ZZZDW 10; the second has SL 360 and no ZZZDW. The
            // expected tax figures below come from these values.
            string vehicles = "<?xml version=\"1.0\" encoding=\"gb2312\"?><DJ_CCSYS><NSRSBM>310101000000020</NSRSBM><CCSYS>"
                + "<Row><CJHM>1</CJHM><ZSPMDM>0201</ZSPMDM><ZSPMDM_MC>载货汽车</ZSPMDM_MC><SL>96</SL><CLZLDM_MC>货车</CLZLDM_MC><CLPH>沪A12345</CLPH><ZZZDW>10</ZZZDW><NSQXDM>40</NSQXDM></Row>"
                + "<Row><CJHM>2</CJHM><ZSPMDM>0101</ZSPMDM><ZSPMDM_MC>乘用车</ZSPMDM_MC><SL>360</SL><CLZLDM_MC>轿车</CLZLDM_MC><CLPH>沪B54321</CLPH><NSQXDM>40</NSQXDM></Row>"
                + "</CCSYS></DJ_CCSYS>";
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_CCSYS_20240401.xml", vehicles);
            // The form opens for April in the ToSend folder, with version "1" unless stated.
            return LocalTaxScenario.Open(version, "SB019", account, April, FolderType.ToSend);
        }

        static GridView View(SbxmBase form)
        {
            // The grid is the "gridView" field of the first UserControlSBXMBase found on the form.
            return LocalTaxScenario.Field<GridView>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "gridView");
        }

        [Theory]
        [InlineData("1")]
        [InlineData("0")]
        public void VehicleTaxIsCalculatedSavedAndLoadedBack(string version)
        {
            // The version is passed as args[0], so both form versions go through the same
            // scenario.
            ProgramFolder.Run(typeof(CcsysTests), nameof(FillSaveReload), version);
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open(args[0]);
            GridView view = View(form);
            // The first row is 96 × 10 = 960; the second row, with no ZZZDW, gets its SL of 360.
            Assert.Equal(960m, view.GetRowCellValue(0, view.Columns["YNSE"]));
            Assert.Equal(360m, view.GetRowCellValue(1, view.Columns["YNSE"]));
            view.SetRowCellValue(0, view.Columns["CLS"], 2m);
            // Setting CLS to 2 recalculates the row at once: 960 × 2 = 1920.
            Assert.Equal(1920m, view.GetRowCellValue(0, view.Columns["YNSE"]));

            LocalTaxScenario.Click(form, "保存");
            // The total is 1920 + 360 = 2280, shown with a thousands separator.
            Assert.Contains("申报表保存成功！\r\n税额：2,280.00元", LocalTaxScenario.Messages);
            string file = Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB" + args[0] + "_310101000000020_SB019_SB019_202404.xml");
            Ccsys saved;
            Ccsys.DeSerial(file, out saved);
            Assert.Equal("2280.00", saved.Head.SE);
            Assert.Equal("20230101", saved.Head.SSQS);
            Assert.Equal("沪B54321", saved.Body.DataRows[1].CLPH);
            Assert.Equal("2280.00", form.GetSbxmAbstract().SE);

            // The form is opened again from the saved file, so CLS 2 and its tax must come back
            // unchanged.
            SbxmBase again = Open(args[0]);
            GridView view2 = View(again);
            Assert.Equal(2m, view2.GetRowCellValue(0, view2.Columns["CLS"]));
            Assert.Equal(1920m, view2.GetRowCellValue(0, view2.Columns["YNSE"]));
        }

        [Fact]
        public void AVehicleWithoutItsNumberIsNotSaved()
        {
            ProgramFolder.Run(typeof(CcsysTests), nameof(EmptyNumber));
        }

        public static void EmptyNumber(string[] args)
        {
            SbxmBase form = Open();
            GridView view = View(form);
            view.SetRowCellValue(1, view.Columns["CLPH"], "");
            LocalTaxScenario.Click(form, "保存");
            Assert.Equal("第2行车船号码不能为空！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            // The save was refused, so no file is written.
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }

        [Fact]
        public void ClosingWithAVehicleWithoutItsNumberKeepsTheFormOpenWhenSaveIsChosen()
        {
            ProgramFolder.Run(typeof(CcsysTests), nameof(CloseWithEmptyNumber));
        }

        public static void CloseWithEmptyNumber(string[] args)
        {
            SbxmBase form = Open();
            GridView view = View(form);
            view.SetRowCellValue(1, view.Columns["CLPH"], "");
            // LocalTaxScenario answers Yes to the save prompt shown on close.
            LocalTaxScenario.Answer = DialogResult.Yes;
            LocalTaxScenario.Run(form.Close);
            Assert.Contains("报表已修改，要保存吗？", LocalTaxScenario.Messages);
            Assert.Equal("第2行车船号码不能为空！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            // The save fails on the empty number, so the close is cancelled and the form stays
            // shown.
            Assert.True(form.Visible && !form.IsDisposed);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }
    }
}
