/*
 * Covers the SB004 business tax return and its deduction list inside BusinessTaxTests. OpenSB004
 * writes the month's items, opens the form and loads its data before its controls. The helpers
 * then reach the page's private cell arrays and methods by reflection. Scenarios write into a
 * folder passed as their argument, so the calling fact can read the saved XML once the run has
 * ended. The exemption-limit and relief checks call UserControlYys' static methods directly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.Yys;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>090 SB004, 营业税纳税申报表, with its 减除项目明细表.</summary>
    public partial class BusinessTaxTests
    {
        /// <summary>
        /// Return month; the form's period begins the month before, which SB004Scenario checks
        /// first.
        /// </summary>
        private static readonly DateTime YysMonth = new DateTime(2016, 4, 1);

        /// <summary>The business tax items of the month's returns (SB004: 4x 5x 8x 9x, SB018: 3x) and a VAT item.</summary>
        private static void WriteYysSzpm(string dir)
        {
            // Each array holds the tax code, item code, name and rate, in that order.
            WriteSzpm(dir, new string[] { "02", "5010", "服务业", "0.05" }, new string[] { "02", "5020", "租赁业", "0.05" },
                new string[] { "02", "3200", "金融业", "0.05" }, new string[] { "02", "3300", "保险业", "0.05" },
                new string[] { "02", "3111", "一般贷款", "0.05" }, new string[] { "01", "0101", "货物", "0.17" });
        }

        private static SbxmBase OpenSB004(string dir)
        {
            // The items are written on every call, so a second call on the same dir reopens the
            // form with the return saved in ToSend.
            WriteYysSzpm(dir);
            SbxmBase form = OpenForm(dir, "1", "SB004", YysMonth);
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            return form;
        }

        /// <summary>Chooses the item of a row of the main table and types its amounts (C, E, J).</summary>
        private static void EnterYysRow(Control page, int row, string zspmdm, decimal yye, decimal mse, decimal yijdys)
        {
            // SetItem chooses the row's item. Calculate runs after each row, so the derived cells
            // are current before the next row or assertion.
            Call(page, "SetItem", row, zspmdm);
            ((EditBox[])Field(page, "cellC"))[row].Value = yye;
            ((EditBox[])Field(page, "cellE"))[row].Value = mse;
            ((EditBox[])Field(page, "cellJ"))[row].Value = yijdys;
            Call(page, "Calculate");
        }

        /// <summary>Adds a voucher row to the deduction list (JCMX) of the form.</summary>
        private static void EnterDeduction(Control grid, string zspmdm, decimal kjje, decimal bqjcje)
        {
            GridView view = (GridView)Find<GridControl>(grid).MainView;
            // The DevExpress stand-in adds no row to an empty grid that shows its new-item row.
            view.OptionsView.ShowNewItemRow = false;
            // The values go to FocusedRowHandle, which is the new row, and UpdateCurrentRow
            // commits it so the form's calculation sees it.
            view.AddNewRow();
            view.SetRowCellValue(view.FocusedRowHandle, view.Columns["ZSPMDM"], zspmdm);
            view.SetRowCellValue(view.FocusedRowHandle, view.Columns["JCPZHM"], "00012345");
            view.SetRowCellValue(view.FocusedRowHandle, view.Columns["JCPZKJJE"], kjje);
            view.SetRowCellValue(view.FocusedRowHandle, view.Columns["BQJCJE"], bqjcje);
            view.UpdateCurrentRow();
        }

        /// <summary>
        /// Cells are private arrays named cell plus the column letter, indexed by row from 0.
        /// </summary>
        private static decimal Cell(Control page, string column, int row)
        {
            return ((EditBox[])Field(page, "cell" + column))[row].Value;
        }

        public static void SB004Scenario(string[] args)
        {
            string dir = args[0];
            SbxmBase form = OpenSB004(dir);
            Control page = (Control)Field(form, "controlYys");
            Assert.Equal(new DateTime(2016, 3, 1), form.SSQS);

            // Row 0 is services at 100000 with nothing exempt and 1000 already paid. Row 1 is
            // leasing at 50000 with 10000 exempt. The 20000 deduction goes to item 5010.
            EnterYysRow(page, 0, "5010", 100000m, 0m, 1000m);
            EnterYysRow(page, 1, "5020", 50000m, 10000m, 0m);
            EnterDeduction(UserControlJCMXGridSB004.Instance, "5010", 25000m, 20000m);

            // 应税营业额 = 营业额 − 减除额（明细表）− 免税额；应缴 = 应税营业额 × 税率；未缴 = 应缴 − 已缴
            Assert.Equal(20000m, Cell(page, "D", 0));
            // Row 0 gives F = 100000 − 20000 − 0 = 80000, then H = 80000 × 0.05 = 4000, then L =
            // 4000 − 1000 = 3000.
            Assert.Equal(80000m, Cell(page, "F", 0));
            Assert.Equal(4000m, Cell(page, "H", 0));
            Assert.Equal(3000m, Cell(page, "L", 0));
            // Row 1 gives 50000 − 10000 = 40000 and so 2000 unpaid. The total L10 is 3000 + 2000 =
            // 5000.
            Assert.Equal(40000m, Cell(page, "F", 1));
            Assert.Equal(5000m, ((EditBox)Field(page, "cellL10")).Value);
            Assert.False((bool)page.GetType().GetProperty("MZ").GetValue(page, null));

            int saves = 0;
            // Counts OnSave events, so the test can show that one save raises exactly one event.
            form.OnSave += delegate { saves++; };
            // Every message box is answered OK and its text collected in boxes.All.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Assert.True((bool)Call(form, "Save"), boxes.All);
                // The message reports the total unpaid 5000 with a thousands separator.
                Assert.Equal("申报表保存成功！\r\n税额：5,000.00元", boxes.All);
            }
            Assert.Equal(1, saves);

            SbxmBase again = OpenSB004(dir);
            Control back = (Control)Field(again, "controlYys");
            Assert.Equal("服务业", ((TextBox[])Field(back, "cellB"))[0].Text);
            // The rate comes back as a percentage, 5 for 0.05.
            Assert.Equal(0.05m * 100, Cell(back, "G", 0));
            Assert.Equal(20000m, Cell(back, "D", 0));
            Assert.Equal(2000m, Cell(back, "L", 1));
            // The reloaded deduction records are read through the shared Instance of the list.
            Assert.True((bool)Call(UserControlJCMXGridSB004.Instance, "ExistRecords"));
            // 导入申报表文件（XML）：the figures of the file, recalculated, count as a change
            ((EditBox[])Field(back, "cellC"))[0].Value = 1m;
            Call(back, "LoadZenmetorFile", Bravotix.Qyd.Util.StaticLib.DeSerialize(Path.Combine(dir, "ToSend", "SB1_310101000000116_SB004_SB004_201604.xml"),
                typeof(Bravotix.Qyd.Data.Zenmetor.Yys.BusinessTaxReturnData)), true);
            Assert.Equal(100000m, Cell(back, "C", 0));
            // Modified is true after the import, even though the figures equal the saved ones.
            Assert.True((bool)back.GetType().GetProperty("Modified").GetValue(back, null));
            SbxmAbstract abstr = again.GetSbxmAbstract();
            Assert.Equal("5000.00", abstr.SE);
            // YYE is the turnover of both rows, 100000 + 50000.
            Assert.Equal("150000.00", abstr.YYE);
            Assert.Equal("20160301", abstr.SSQS);
        }

        [Fact]
        public void SB004IsFilledWithItsDeductionListCalculatedSavedAndLoadedBack()
        {
            // A short random suffix keeps runs apart. The folder is passed to the scenario and
            // read here after it ends.
            string dir = Path.Combine(Path.GetTempPath(), "qyd16-sb004-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            ProgramFolder.Run(typeof(BusinessTaxTests), nameof(SB004Scenario), dir);
            XmlDocument saved = new XmlDocument();
            saved.Load(Path.Combine(dir, "ToSend", "SB1_310101000000116_SB004_SB004_201604.xml"));
            Assert.Equal("5000.00", saved.SelectSingleNode("/Yys/Head/SE").InnerText);
            // There are two main rows, and the deduction list's FB004 row holds the 20000 as
            // JCDKJE.
            Assert.Equal(2, saved.SelectNodes("/Yys/Body/DataRows/Row").Count);
            Assert.Equal("20000", saved.SelectSingleNode("/Yys/Body/Datajcmx/DataRows/FB004Row/JCDKJE").InnerText);
        }

        public static void SB004ChecksScenario(string[] args)
        {
            SbxmBase form = OpenSB004(args[0]);
            Control page = (Control)Field(form, "controlYys");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // With no deduction list entered, the save stops at the first check.
                Assert.False((bool)Call(form, "Save"));
                Assert.Equal("请填写《营业税营业额减除项目明细表》！", boxes.All);
                boxes.Texts.Clear();

                // A deduction is entered but no item is chosen on the main table, so the next
                // check asks for an item even for a zero return.
                EnterDeduction(UserControlJCMXGridSB004.Instance, "5010", 100m, 100m);
                Assert.False((bool)Call(form, "Save"));
                Assert.Equal("如需零申报，请选择一个征收项目后再保存。", boxes.All);
                boxes.Texts.Clear();

                // 明细表从Excel导入：System.Data.OleDb has no Jet provider here
                Call(UserControlJCMXGridSB004.Instance, "ImportExcel", Path.Combine(args[0], "明细.xls"));
                Assert.StartsWith("导入失败：", boxes.All);
            }
            // None of the attempts wrote a file to ToSend.
            Assert.Empty(Directory.GetFiles(Path.Combine(args[0], "ToSend")));
        }

        [Fact]
        public void SB004AsksForTheDeductionListAndAnItemBeforeSaving()
        {
            string dir = Path.Combine(Path.GetTempPath(), "qyd16-sb004c-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            ProgramFolder.Run(typeof(BusinessTaxTests), nameof(SB004ChecksScenario), dir);
        }

        [Fact]
        public void SmallBusinessExemptionFollowsTheMonthlyLimitOfItsPeriod()
        {
            // The limit depends on the period. Before the first limit even 10000 is not exempt;
            // later a month allows 20000, then 30000, and a three-month period 3 × 30000 = 90000.
            // An amount equal to the limit is exempt, and anything above it is not.
            Assert.False(UserControlYys.IsSmallBusinessExempt(10000m, new DateTime(2013, 7, 1), new DateTime(2013, 7, 31)));
            Assert.True(UserControlYys.IsSmallBusinessExempt(20000m, new DateTime(2014, 9, 1), new DateTime(2014, 9, 30)));
            Assert.False(UserControlYys.IsSmallBusinessExempt(20000.01m, new DateTime(2014, 9, 1), new DateTime(2014, 9, 30)));
            Assert.True(UserControlYys.IsSmallBusinessExempt(30000m, new DateTime(2014, 10, 1), new DateTime(2014, 10, 31)));
            Assert.True(UserControlYys.IsSmallBusinessExempt(90000m, new DateTime(2015, 1, 1), new DateTime(2015, 3, 31)));
            Assert.False(UserControlYys.IsSmallBusinessExempt(90001m, new DateTime(2015, 1, 1), new DateTime(2015, 3, 31)));
        }

        [Fact]
        public void ApprovedReliefLowersARowsUnpaidTax()
        {
            // Three kinds of relief, one field each: the fixed amount SYE, the share PZFD and the
            // rate cut PZJMSL, all held as strings.
            WS_YHJHPJRow fixedAmount = new WS_YHJHPJRow();
            fixedAmount.SYE = "200";
            WS_YHJHPJRow ratio = new WS_YHJHPJRow();
            ratio.PZFD = "0.3";
            WS_YHJHPJRow rate = new WS_YHJHPJRow();
            rate.PZJMSL = "0.02";
            // 未缴 500：定额减 200；比例减 30%；减征 2 个百分点（已缴 100）
            Assert.Equal(300m, UserControlYys.GetOneRowSeAfterJM(fixedAmount, 10000m, 0.05m, 0m, 500m));
            // Relief is capped at the unpaid tax, so 150 − 200 gives 0 rather than a negative
            // amount.
            Assert.Equal(0m, UserControlYys.GetOneRowSeAfterJM(fixedAmount, 10000m, 0.05m, 0m, 150m));
            // Ratio: 30% of the tax due 10000 × 0.05 = 500 is 150, and 400 − 150 = 250.
            Assert.Equal(250m, UserControlYys.GetOneRowSeAfterJM(ratio, 10000m, 0.05m, 100m, 400m));
            // Rate cut: 10000 × 0.02 = 200 off, and 400 − 200 = 200.
            Assert.Equal(200m, UserControlYys.GetOneRowSeAfterJM(rate, 10000m, 0.05m, 100m, 400m));
            // A negative unpaid amount gives 0.
            Assert.Equal(0m, UserControlYys.GetOneRowSeAfterJM(ratio, 10000m, 0.05m, 0m, -20m));

            WS_YHJHPJ yhjhpj = new WS_YHJHPJ();
            fixedAmount.TaxItemCode = "02";
            fixedAmount.TaxCategoryCode = "5010";
            fixedAmount.SSRQS = "201601";
            fixedAmount.SSRQZ = "201612";
            yhjhpj.YHJHPJ = new WS_YHJHPJRow[] { fixedAmount };
            // A row matches on its item code and on a period that lies within SSRQS to SSRQZ,
            // written yyyyMM. Another item, or a month before the start, gives null.
            Assert.Same(fixedAmount, UserControlYys.GetYhjhpjRow(yhjhpj, "5010", new DateTime(2016, 3, 1), new DateTime(2016, 3, 31)));
            Assert.Null(UserControlYys.GetYhjhpjRow(yhjhpj, "5020", new DateTime(2016, 3, 1), new DateTime(2016, 3, 31)));
            Assert.Null(UserControlYys.GetYhjhpjRow(yhjhpj, "5010", new DateTime(2015, 12, 1), new DateTime(2015, 12, 31)));
        }
    }
}
