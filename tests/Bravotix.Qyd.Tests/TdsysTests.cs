/*
 * Checks the SB017 urban land use tax return against a data folder built by Open, which holds a
 * register of two parcels and a relief code table and is filed in April 2024. The first grid page
 * lists each parcel's months, tax due, prior payment and balance. The second page holds relief
 * rows, and their deduction feeds back into the first page. One scenario fills, saves to the
 * outbox and reloads. The other shortens a parcel's period and has a period that ends before it
 * begins refused.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.LandUse;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 086: SB017, urban land use tax.</summary>
    public class TdsysTests
    {
        static SbxmBase Open()
        {
            // T001 has an area of 1000 at 30 and a relief entry of its own. T002 has an area of
            // 500 at 24 and begins only in October 2023, so it is taxed for fewer months.
            string parcels = "<?xml version=\"1.0\" encoding=\"gb2312\"?><DJ_TDSYS><NSRNM>00012345</NSRNM><TDSYS>"
                + "<Row><TDDJXH>T001</TDDJXH><ZDDH>黄浦1-1</ZDDH><TDMJ>1000</TDMJ><YXQSRQ>20200101</YXQSRQ><YXZZRQ></YXZZRQ><ZSXMDM>14</ZSXMDM><ZSPMDM>0101</ZSPMDM><ZSPMDM_MC>一级土地</ZSPMDM_MC><DWSE>30</DWSE><NSQXDM>41</NSQXDM>"
                + "<ZBJMXZDM1>10129901</ZBJMXZDM1><JMHD_QSRQ1>20230101</JMHD_QSRQ1><JMHD_ZZRQ1>20231231</JMHD_ZZRQ1><JMSTDMJ1>200</JMSTDMJ1><YJMS_JE1>100</YJMS_JE1></Row>"
                + "<Row><TDDJXH>T002</TDDJXH><ZDDH>黄浦2-2</ZDDH><TDMJ>500</TDMJ><YXQSRQ>20231001</YXQSRQ><YXZZRQ></YXZZRQ><ZSXMDM>14</ZSXMDM><ZSPMDM>0102</ZSPMDM><ZSPMDM_MC>二级土地</ZSPMDM_MC><DWSE>24</DWSE><NSQXDM>41</NSQXDM></Row>"
                + "</TDSYS></DJ_TDSYS>";
            string codes = "<?xml version=\"1.0\" encoding=\"gb2312\"?><DM1_SB_JMXZFLB><Row><SRZLDM>10</SRZLDM><JMXZDM>10129901</JMXZDM><JMXZMC>其他城镇土地使用税减免</JMXZMC></Row></DM1_SB_JMXZFLB>";
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_TDSYS_20240401.xml", parcels, "DM1_SB_JMXZFLB.xml", codes);
            return LocalTaxScenario.Open("1", "SB017", account, new DateTime(2024, 4, 1), FolderType.FJX);
        }

        static GridView View(SbxmBase form, int page)
        {
            // Page 0 is the land grid and page 1 the relief grid, each reached through its page's
            // non-public gridView field.
            return LocalTaxScenario.Field<GridView>(LocalTaxScenario.FindAll<UserControlSBXMBase>(form)[page], "gridView");
        }

        static object Cell(GridView view, int row, string field)
        {
            return view.GetRowCellValue(row, view.Columns[field]);
        }

        [Fact]
        public void LandTaxIsCalculatedByMonthsSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(TdsysTests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open();
            GridView land = View(form, 0), relief = View(form, 1);
            // The return covers the half year that begins in July 2023.
            Assert.Equal(new DateTime(2023, 7, 1), form.SSQS);
            // 1000 × 30 for six of twelve months gives 15000.
            Assert.Equal(15000m, Cell(land, 0, "TaxDue"));
            Assert.Equal(600m, Cell(land, 0, "Deduction"));
            Assert.Equal(3, Cell(land, 1, "Monthes"));
            // T002 runs from October: 500 × 24 × 3 / 12 = 3000.
            Assert.Equal(3000m, Cell(land, 1, "TaxDue"));
            land.SetRowCellValue(1, land.Columns["PriorPayment"], 1000m);
            relief.SetRowCellValue(0, relief.Columns["Deduction"], 300m);
            // The 300 typed into the relief row replaces the 600 worked out for row 0, so row 0
            // owes 15000 − 300 = 14700. Row 1 owes 3000 less its 1000 prior payment, which is
            // 2000.
            Assert.Equal(14700m, Cell(land, 0, "BalanceDue"));
            Assert.Equal(2000m, Cell(land, 1, "BalanceDue"));

            LocalTaxScenario.Click(form, "保存");
            // The total tax is 14700 + 2000 = 16700.
            Assert.Contains("申报表保存成功！\r\n税额：16,700.00元", LocalTaxScenario.Messages);
            Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys saved = (Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys)StaticLib.DeSerialize(
                Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_SB017_SB017_202404.xml"), typeof(Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys));
            Assert.Equal("16700.00", saved.Head.SE);
            // The deserialized return holds its amounts and dates as strings.
            Assert.Equal("300", saved.Body.DeductionRows[0].Deduction);
            Assert.Equal("20231001", saved.Body.TaxRows[1].BeginDate);
            Assert.Equal("16700.00", form.GetSbxmAbstract().SE);

            SbxmBase again = Open();
            GridView land2 = View(again, 0);
            Assert.Equal(1000m, Cell(land2, 1, "PriorPayment"));
            Assert.Equal(300m, Cell(land2, 0, "Deduction"));
            Assert.Equal("二级土地", Cell(land2, 1, "LandClassName"));
        }

        [Fact]
        public void AShorterPeriodTaxesFewerMonthsAndAPeriodEndingBeforeItBeginsIsRefused()
        {
            ProgramFolder.Run(typeof(TdsysTests), nameof(PeriodRules));
        }

        public static void PeriodRules(string[] args)
        {
            SbxmBase form = Open();
            GridView land = View(form, 0);
            // Starting in December leaves one month, 500 × 24 / 12 = 1000.
            land.SetRowCellValue(1, land.Columns["BeginDate"], new DateTime(2023, 12, 1));
            Assert.Equal(1, Cell(land, 1, "Monthes"));
            Assert.Equal(1000m, Cell(land, 1, "TaxDue"));
            land.SetRowCellValue(1, land.Columns["EndDate"], new DateTime(2023, 11, 30));
            LocalTaxScenario.Click(form, "保存");
            // The message counts rows from 1, so 第2行 is grid row 1. The empty outbox shows that
            // nothing was written.
            Assert.Equal("第2行所属期止不能早于所属期起！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }
    }
}
