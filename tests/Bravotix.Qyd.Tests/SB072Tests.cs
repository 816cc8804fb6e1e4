/*
 * Tests SB072, prepaid land VAT for property developers, which has a master page of totals and a
 * detail grid of houses. Open builds an account with a DJ_NSRXX and a DJ_SZPM record and, when
 * asked, a project list. The first project in the list carries a rate of 0.02, which the master
 * page shows as a read-only 2. Houses are added to the grid, and a rate is typed into the master
 * page. The scenarios check the totals the master page derives, what is saved and reloaded, and
 * the checks on the rate and the house number. The return refuses to load at all without the
 * project list.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using SB072 = Bravotix.Qyd.Data.Zenmetor07.SB072.SB072;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 080: SB072, land VAT prepaid by property developers, with its schedule.</summary>
    public class SB072Tests
    {
        static SbxmBase Open(bool permit)
        {
            // P001 has BABZ 1 and YZL 0.02. The saved XMBH shows P001 is the project the return
            // takes.
            string projects = "<?xml version=\"1.0\" encoding=\"gb2312\"?><SB_FWDJXX>"
                + "<Row><XMBH>P001</XMBH><XMMC>Garden One</XMMC><BABZ>1</BABZ><YZL>0.02</YZL><YSBZ>1</YSBZ></Row>"
                + "<Row><XMBH>P002</XMBH><XMMC>Tower Two</XMMC><BABZ>0</BABZ><YZL>0</YZL><YSBZ>1</YSBZ></Row></SB_FWDJXX>";
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"),
                "310101000000020_DJ_NSRXX_20240401.xml", "<?xml version=\"1.0\"?><DJ_NSRXX><DJZTDM>20</DJZTDM></DJ_NSRXX>",
                "310101000000020_DJ_SZPM_20240401.xml", LocalTaxScenario.Szpm("15", "0000", "土地增值税", "", "06"));
            // Leaving out the SB_FWDJXX file is what triggers the missing presale permit error in
            // Checks.
            if (permit)
                File.WriteAllText(Path.Combine(account, "HDSJ", "1", "310101000000020_SB_FWDJXX_20240401.xml"), projects, System.Text.Encoding.GetEncoding("gb2312"));
            return LocalTaxScenario.Open("1", "SB072", account, new DateTime(2024, 4, 1), FolderType.ToSend);
        }

        static UserControlSBXMBase Master(SbxmBase form)
        {
            // The form holds two pages: the first is the master page of totals, and the second
            // holds the detail grid.
            return LocalTaxScenario.FindAll<UserControlSBXMBase>(form)[0];
        }

        static GridView Detail(SbxmBase form)
        {
            return LocalTaxScenario.Field<GridView>(LocalTaxScenario.FindAll<UserControlSBXMBase>(form)[1], "gridView");
        }

        static void AddHouse(GridView view, string fwlx, string type, string fwbh, decimal money)
        {
            view.AddNewRow();
            int row = view.FocusedRowHandle;
            view.SetRowCellValue(row, view.Columns["FWLX"], fwlx);
            view.SetRowCellValue(row, view.Columns["Type"], type);
            view.SetRowCellValue(row, view.Columns["FWBH"], fwbh);
            // A null type is passed through to the grid as it stands, which is the case
            // NonHousingWithoutType tests.
            view.SetRowCellValue(row, view.Columns["MoneyIncome"], money);
            view.UpdateCurrentRow();
        }

        static decimal Cell(SbxmBase form, int row, int column)
        {
            return Master(form).FindEdior(row, column).Value;
        }

        [Fact]
        public void PrepaidTaxIsTotalledFromTheScheduleSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(SB072Tests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open(true);
            Assert.Equal(string.Empty, form.GetLoadError());
            // The 0.02 rate from the project list is shown as the percentage 2 in row 5, column 3,
            // and cannot be edited.
            Assert.Equal(2m, Cell(form, 5, 3));
            Assert.True(Master(form).FindEdior(5, 3).ReadOnly);
            GridView view = Detail(form);
            AddHouse(view, "020", "1", "0101", 1000000m);
            AddHouse(view, "030", "2", "0201", 500000m);
            AddHouse(view, "011", "1", "0301", 200000m);
            // The grid fills in the type name for code 030 by itself.
            Assert.Equal("非住房", view.GetRowCellValue(1, view.Columns["FWLXMC"]));
            // Typing 3 sets the rate for row 5, column 5, which is the one a user enters.
            LocalTaxScenario.Type(Master(form).FindEdior(5, 5), "3");
            Assert.Equal(1000000m, Cell(form, 1, 3));
            Assert.Equal(500000m, Cell(form, 2, 5));
            Assert.Equal(200000m, Cell(form, 4, 1));
            // The row 6 tax fits 1000000 × 2% = 20000 and the row 8 tax fits 500000 × 3% = 15000.
            // Their sum, 35000, is the tax due.
            Assert.Equal(20000m, Cell(form, 6, 3));
            Assert.Equal(15000m, Cell(form, 8, 5));
            Assert.Equal(35000m, Cell(form, 8, 7));

            LocalTaxScenario.Click(form, "保存");
            Assert.Contains("保存成功！", LocalTaxScenario.Messages);
            SB072 saved = (SB072)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_SB072_SB072_202404.xml"), typeof(SB072));
            Assert.Equal("35000.00", saved.Head.SE);
            Assert.Equal("P001", saved.Body.DataHead.XMBH);
            // The typed rate is saved as text with two decimals in the third master row, and each
            // house keeps its number in the detail rows.
            Assert.Equal("3.00", saved.Body.MasterRows[2].Rate);
            Assert.Equal("0201", saved.Body.Detail.DetailRows[1].HouseID);
            Assert.Equal("35000.00", form.GetSbxmAbstract().SE);

            SbxmBase again = Open(true);
            // Reopening restores all three houses, the typed rate and the total.
            Assert.Equal(3, Detail(again).DataRowCount);
            Assert.Equal(3m, Cell(again, 5, 5));
            Assert.Equal(35000m, Cell(again, 8, 7));
        }

        [Fact]
        public void ANonHousingRowWithoutATypeIsTaxedInTheTotalRow()
        {
            ProgramFolder.Run(typeof(SB072Tests), nameof(NonHousingWithoutType));
        }

        public static void NonHousingWithoutType(string[] args)
        {
            SbxmBase form = Open(true);
            // Without a type, 500000 is left out of row 2 and appears only in total row 4. It is
            // still taxed at 3% in row 8.
            AddHouse(Detail(form), "030", null, "0201", 500000m);
            LocalTaxScenario.Type(Master(form).FindEdior(5, 5), "3");
            Assert.Equal(0m, Cell(form, 2, 5));
            Assert.Equal(500000m, Cell(form, 4, 5));
            Assert.Equal(15000m, Cell(form, 8, 5));
        }

        [Fact]
        public void RatesHouseNumbersAndThePresalePermitAreChecked()
        {
            ProgramFolder.Run(typeof(SB072Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            Assert.Equal("不具有房产税预售许可证信息，不能填写该申报表！", Open(false).GetLoadError());
            SbxmBase form = Open(true);
            AddHouse(Detail(form), "030", "2", "12", 100000m);
            // 2.3% is refused because rates must sit on steps of 0.5% between 2% and 60%. 2.5%
            // then passes, and the two-character house number "12" is refused instead.
            LocalTaxScenario.Type(Master(form).FindEdior(5, 5), "2.3");
            LocalTaxScenario.Click(form, "保存");
            Assert.Equal("非住房预征率在2%至60%之间，且以0.5%为一档！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            LocalTaxScenario.Type(Master(form).FindEdior(5, 5), "2.5");
            LocalTaxScenario.Click(form, "保存");
            Assert.Equal("请输入四位房屋编号！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            // Neither refused save may write a file.
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }
    }
}
