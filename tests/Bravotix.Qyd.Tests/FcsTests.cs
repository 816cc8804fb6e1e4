/*
 * Exercises the property tax return SB016 on two buildings: F001 is taxed by price and F002 is
 * rented. Open writes the building register, the rate table unless rated is false, and the relief
 * code table, then opens for April 2024; the period starts on 2023-07-01. The form has two pages,
 * each with a price grid and a rental grid: the first page holds the tax lines and the second the
 * reliefs. The scenarios check the computed cells, how edits flow into the balances and the saved
 * total, the price rules and the default rates.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Fcs = Bravotix.Qyd.Data.Zenmetor07.RealEstate.Fcs;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 052: SB016, property tax.</summary>
    public class FcsTests
    {
        static SbxmBase Open(bool rated = true)
        {
            // F001 has an original value of 1000000, of which 200000 is rented out, and KCL 0.3,
            // so Ratio is 1 − 0.3 = 0.7; it carries one relief. F002 is taxed on a rent of 50000.
            string buildings = "<?xml version=\"1.0\" encoding=\"gb2312\"?><DJ_FCS><NSRSBM>310101000000020</NSRSBM><FCS>"
                + "<Row><FCDJXH>F001</FCDJXH><FWLX>1</FWLX><ZSXMDM>07</ZSXMDM><ZSPMDM>0101</ZSPMDM><FWZMYZ>1000000</FWZMYZ><CZFCYZJE>200000</CZFCYZJE><KCL>0.3</KCL>"
                + "<YXQSRQ>20200101</YXQSRQ><YXZZRQ></YXZZRQ><NSQXDM>41</NSQXDM><JMSXZ_DM1>08049901</JMSXZ_DM1><JMS_QSRQ1>20230101</JMS_QSRQ1><JMS_ZZRQ1>20231231</JMS_ZZRQ1><YJMSJE1>50</YJMSJE1><JMSFCYZ1>100000</JMSFCYZ1></Row>"
                + "<Row><FCDJXH>F002</FCDJXH><FWLX>2</FWLX><ZSXMDM>07</ZSXMDM><ZSPMDM>0201</ZSPMDM><SBZJSR>50000</SBZJSR><FCCZXH>R001</FCCZXH><FQZH>沪房地(2020)001</FQZH>"
                + "<FWJTDDZ>黄浦路1号</FWJTDDZ><CZFMC>上海租户有限公司</CZFMC><NSQXDM>41</NSQXDM></Row></FCS></DJ_FCS>";
            string rates = "<?xml version=\"1.0\" encoding=\"gb2312\"?><DM_SB_ZSPM><Row><ZSXMDM>07</ZSXMDM><ZSPMDM>0101</ZSPMDM><SL>0.012</SL></Row><Row><ZSXMDM>07</ZSXMDM><ZSPMDM>0201</ZSPMDM><SL>0.12</SL></Row></DM_SB_ZSPM>";
            string codes = "<?xml version=\"1.0\" encoding=\"gb2312\"?><DM1_SB_JMXZFLB><Row><SRZLDM>08</SRZLDM><JMXZDM>08049901</JMXZDM><JMXZMC>其他房产税减免</JMXZMC></Row></DM1_SB_JMXZFLB>";
            // With rated false the rate file is left out; DefaultRates shows that the form then
            // uses the same 0.012 and 0.12.
            string account = rated
                ? LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_FCS_20240401.xml", buildings, "DM1_SB_ZSPM.xml", rates, "DM1_SB_JMXZFLB.xml", codes)
                : LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_FCS_20240401.xml", buildings, "DM1_SB_JMXZFLB.xml", codes);
            return LocalTaxScenario.Open("1", "SB016", account, new DateTime(2024, 4, 1), FolderType.ToSend);
        }

        /// <summary>The grids: 0 price-based, 1 rented, 2 price-based reliefs, 3 rented reliefs.</summary>
        static GridView View(SbxmBase form, int i)
        {
            // i / 2 picks the page and i % 2 the grid, so i = 3 gives page 1's viewRental.
            UserControlSBXMBase page = LocalTaxScenario.FindAll<UserControlSBXMBase>(form)[i / 2];
            return LocalTaxScenario.Field<GridView>(page, i % 2 == 0 ? "viewPrice" : "viewRental");
        }

        static object Cell(GridView view, int row, string field)
        {
            return view.GetRowCellValue(row, view.Columns[field]);
        }

        [Fact]
        public void PropertyTaxIsCalculatedSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(FcsTests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open();
            GridView price = View(form, 0), rental = View(form, 1), relief = View(form, 2);
            Assert.Equal(new DateTime(2023, 7, 1), form.SSQS);
            Assert.Equal(0.7m, Cell(price, 0, "Ratio"));
            // (1000000 − 200000) × 0.7 × 0.012 = 6720 for a year, and half of that, 3360, for this
            // period.
            Assert.Equal(3360m, Cell(price, 0, "TaxDue"));
            Assert.Equal(300m, Cell(relief, 0, "Deduction"));
            // BalanceDue is TaxDue less the relief: 3360 − 300 = 3060.
            Assert.Equal(3060m, Cell(price, 0, "BalanceDue"));
            Assert.Equal(6000m, Cell(rental, 0, "TaxDue"));
            rental.SetRowCellValue(0, rental.Columns["PriorPayment"], 1000m);
            relief.SetRowCellValue(0, relief.Columns["Deduction"], 200m);
            // 50000 × 0.12 = 6000, less the prior payment of 1000, gives 5000.
            Assert.Equal(5000m, Cell(rental, 0, "BalanceDue"));
            // Editing the relief grid updates the price row: 3360 − 200 = 3160.
            Assert.Equal(3160m, Cell(price, 0, "BalanceDue"));

            LocalTaxScenario.Click(form, "保存");
            // 8160 is 3160 + 5000, the two balances added.
            Assert.Contains("申报表保存成功！\r\n税额：8,160.00元", LocalTaxScenario.Messages);
            Fcs saved = (Fcs)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_SB016_SB016_202404.xml"), typeof(Fcs));
            Assert.Equal("8160.00", saved.Head.SE);
            Assert.Equal("上海租户有限公司", saved.Body.RentalBaseRows[0].Tenant);
            // A relief row points at its building row through ParentID.
            Assert.Equal(saved.Body.PriceBaseRows[0].InternalID, saved.Body.PriceBaseDeductionRows[0].ParentID);
            Assert.Equal("8160.00", form.GetSbxmAbstract().SE);
            // The outbox row names the tax as the return does (the assessment names none here).
            Assert.Equal("房产税", new Bravotix.Qyd.Manager.DataTableToSendList().AddToSendRow(LocalTaxScenario.Nsrsbh, form)["SBSZ"]);

            SbxmBase again = Open();
            Assert.Equal(1000m, Cell(View(again, 1), 0, "PriorPayment"));
            // After reload the relief also shows in the price grid's own Deduction column.
            Assert.Equal(200m, Cell(View(again, 0), 0, "Deduction"));
            Assert.Equal(3160m, Cell(View(again, 0), 0, "BalanceDue"));
        }

        [Fact]
        public void TheRentedShareIsNotTaxedByPriceAndAPeriodEndingBeforeItBeginsIsRefused()
        {
            ProgramFolder.Run(typeof(FcsTests), nameof(PriceRules));
        }

        public static void PriceRules(string[] args)
        {
            SbxmBase form = Open();
            GridView price = View(form, 0);
            // With Ratio 1: 800000 × 0.012 ÷ 2 = 4800.
            price.SetRowCellValue(0, price.Columns["Ratio"], 1m);
            Assert.Equal(4800m, Cell(price, 0, "TaxDue"));
            // A rented value equal to the original value leaves nothing taxed by price, so nothing
            // is due.
            price.SetRowCellValue(0, price.Columns["RentalPrice"], 1000000m);
            Assert.Equal(0m, Cell(price, 0, "TaxDue"));
            Assert.Equal(0m, Cell(price, 0, "BalanceDue"));
            // A rented value above the original value does not push the tax below zero.
            price.SetRowCellValue(0, price.Columns["RentalPrice"], 1200000m);
            Assert.Equal(0m, Cell(price, 0, "TaxDue"));
            // An end date before 2023-07-01, the period start, blocks the save.
            price.SetRowCellValue(0, price.Columns["EndDate"], new DateTime(2023, 6, 30));
            LocalTaxScenario.Click(form, "保存");
            Assert.Equal("从价计征第1行所属期止不能早于所属期起！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }

        [Fact]
        public void WithoutTheTaxCodeFileTheFormOpensWithTheDefaultRates()
        {
            ProgramFolder.Run(typeof(FcsTests), nameof(DefaultRates));
        }

        public static void DefaultRates(string[] args)
        {
            SbxmBase form = Open(false);
            Assert.Equal(0.012m, Cell(View(form, 0), 0, "Rate"));
            Assert.Equal(0.12m, Cell(View(form, 1), 0, "Rate"));
            Assert.Equal(3360m, Cell(View(form, 0), 0, "TaxDue"));
        }
    }
}
