/*
 * Tests SB074, the quarterly return for the fund on waste electrical and electronic products. The
 * account's DJ_SZPM record gives two items with amounts 13 and 12, which become the two grid rows.
 * Quantities are typed into the grid, amounts into the total boxes, and the derived amounts are
 * checked, saved, read back from the outbox file and reloaded. Another scenario checks that a
 * month outside the quarter's first is refused and that a surplus is carried forward.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Declarations.WasteFund;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 081: SB074, the waste electrical and electronic products fund.</summary>
    public class SB074Tests
    {
        static SbxmBase Open(DateTime sbny)
        {
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_SZPM_20240401.xml",
                LocalTaxScenario.Szpm("67", "0100", "电视机", "13", "30", "67", "0200", "电冰箱", "12", "30"));
            return LocalTaxScenario.Open("1", "SB074", account, sbny, FolderType.ToSend);
        }

        static GridView View(SbxmBase form)
        {
            return LocalTaxScenario.Field<GridView>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "gridView");
        }

        /// <summary>
        /// The index picks one of the total boxes in this order: payable, deduction, prepaid,
        /// brought forward, due and carried forward.
        /// </summary>
        static EditBox Sum(SbxmBase form, int i)
        {
            return LocalTaxScenario.Field<EditBox>(LocalTaxScenario.Find<UserControlSBXMBase>(form), new[] { "editPayable", "editDeduction", "editPrepaid", "editBroughtForward", "editDue", "editCarried" }[i]);
        }

        [Fact]
        public void FundIsCalculatedSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(SB074Tests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open(new DateTime(2024, 4, 1));
            Assert.Equal(string.Empty, form.GetLoadError());
            GridView view = View(form);
            Assert.Equal(2, view.DataRowCount);
            view.SetRowCellValue(0, view.Columns["BQXSSL"], 1000m);
            view.SetRowCellValue(0, view.Columns["CKMZXSSL"], 100m);
            view.SetRowCellValue(0, view.Columns["GNGJSL"], 50m);
            view.SetRowCellValue(1, view.Columns["BQXSSL"], 200m);
            LocalTaxScenario.Type(Sum(form, 2), "1000");
            // Row 0 fits (1000 − 100) × 13 = 11700 payable, on the 900 taxable units that are
            // saved below. It also fits 50 × 13 = 650 deductible.
            Assert.Equal(11700m, view.GetRowCellValue(0, view.Columns["BQYZJE"]));
            Assert.Equal(650m, view.GetRowCellValue(0, view.Columns["BQKCJE"]));
            // Total payable is 11700 + 200 × 12 = 14100, and due is 14100 − 650 − 1000 prepaid =
            // 12450.
            Assert.Equal(14100m, Sum(form, 0).Value);
            Assert.Equal(12450m, Sum(form, 4).Value);

            LocalTaxScenario.Click(form, "保存");
            Assert.Contains("申报表保存成功！\r\n税额：12,450.00元", LocalTaxScenario.Messages);
            ReturnDocument saved = (ReturnDocument)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_SB074_SB074_202404.xml"), typeof(ReturnDocument));
            Assert.Equal("12450.00", saved.Head.TaxAmount);
            // An April filing covers the quarter starting 1 January.
            Assert.Equal("20240101", saved.Head.PeriodStart);
            Assert.Equal("900", saved.SalesDetails[0].TaxableSalesQuantity);

            SbxmBase again = Open(new DateTime(2024, 4, 1));
            GridView view2 = View(again);
            Assert.Equal(100m, view2.GetRowCellValue(0, view2.Columns["CKMZXSSL"]));
            Assert.Equal(1000m, Sum(again, 2).Value);
            Assert.Equal(12450m, Sum(again, 4).Value);
        }

        [Fact]
        public void AQuarterlyReturnIsRefusedOutsideTheQuartersFirstMonthAndACreditIsCarriedForward()
        {
            ProgramFolder.Run(typeof(SB074Tests), nameof(QuarterAndCredit));
        }

        public static void QuarterAndCredit(string[] args)
        {
            // May is not the first month of a quarter, so loading is refused.
            Assert.Equal("该表为季度申报，本月不能填写！", Open(new DateTime(2024, 5, 1)).GetLoadError());
            SbxmBase form = Open(new DateTime(2024, 4, 1));
            GridView view = View(form);
            view.SetRowCellValue(1, view.Columns["BQXSSL"], 100m);
            LocalTaxScenario.Type(Sum(form, 3), "2000");
            // 100 × 12 = 1200 payable against 2000 brought forward leaves nothing due and 800 to
            // carry forward.
            Assert.Equal(0m, Sum(form, 4).Value);
            Assert.Equal(800m, Sum(form, 5).Value);
        }
    }
}
