/*
 * Drives the FB306 report, part of BusinessTaxTests, in a scratch folder passed as args[0].
 * OpenFB306 writes three tax items, opens the form for July 2016, and loads its data and then its
 * controls. EnterFB306Item adds service rows to the SFBH grid by item code, and FB306View reaches
 * a grid through its gridControl name. FB306Scenario checks the computed columns and the total
 * row, saves, and reopens to read the rows back; FB306ChecksScenario checks two refusals. Each
 * [Fact] uses its own temp folder and inspects the outbox afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>035 FB306, 营业税改征增值税试点企业税负变化申报表.</summary>
    public partial class BusinessTaxTests
    {
        private static readonly DateTime FB306Month = new DateTime(2016, 7, 1);

        private static SbxmBase OpenFB306(string dir)
        {
            // The fourth strings, 0.06 for 0601 and 0.11 for 0602, are the multipliers behind the
            // 6000 and 2200 the scenario expects.
            WriteSzpm(dir, new string[] { "01", "0601", "信息技术服务", "0.06" }, new string[] { "01", "0602", "交通运输服务", "0.11" },
                new string[] { "02", "5010", "服务业", "0.05" });
            SbxmBase form = OpenForm(dir, "1", "FB306", FB306Month);
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            return form;
        }

        /// <summary>Enters one service item row of the first table: the item, then column values.</summary>
        private static void EnterFB306Item(GridView view, string zspmdm, params object[] values)
        {
            view.AddNewRow();
            view.SetRowCellValue(view.FocusedRowHandle, view.Columns["ZSPMDM"], zspmdm);
            // The loop searches from handle 0 for the row that holds the code instead of trusting
            // FocusedRowHandle, and the remaining columns are set on that row.
            int h = 0;
            while (view.GetRowCellValue(h, view.Columns["ZSPMDM"]) as string != zspmdm)
                h++;
            // values alternate a column name and its value, so the loop steps by two.
            for (int i = 0; i < values.Length; i += 2)
                view.SetRowCellValue(h, view.Columns[(string)values[i]], values[i + 1]);
        }

        private static GridView FB306View(SbxmBase form, string name)
        {
            return (GridView)Find<GridControl>(form, "gridControl" + name).MainView;
        }

        public static void FB306Scenario(string[] args)
        {
            string dir = args[0];
            SbxmBase form = OpenFB306(dir);
            Control page = Find<Control>(form, "UserControlYGZQYSFSBB");
            GridView view = FB306View(form, "SFBH");
            // Row 0601: VAT due is 100000 × 0.06 = 6000, business tax is 100000 × 0.05 = 5000, and
            // the change is 4000 − 5000 = −1000.
            EnterFB306Item(view, "0601", "DQBHSXSE", 100000m, "LJBHSXSE", 300000m, "DQZZSSJJNSE", 4000m, "LJZZSSJJNSE", 12000m,
                "DQYNSR", 100000m, "LJYNSR", 300000m, "SYSL", 0.05m);
            // Row 0602: VAT due is 20000 × 0.11 = 2200, business tax is 20000 × 0.03 = 600, and
            // the change is 2200 − 600 = 1600.
            EnterFB306Item(view, "0602", "DQBHSXSE", 20000m, "LJBHSXSE", 20000m, "DQZZSSJJNSE", 2200m, "LJZZSSJJNSE", 2200m,
                "DQYNSR", 20000m, "LJYNSR", 20000m, "SYSL", 0.03m);
            GridView gdzc = FB306View(form, "GDZC");
            // The DevExpress stand-in cannot add a row to an empty grid that shows its new-item row
            // under Mono's DataGridView (ArgumentOutOfRangeException): the row is added without it.
            gdzc.OptionsView.ShowNewItemRow = false;
            gdzc.AddNewRow();
            gdzc.SetRowCellValue(gdzc.FocusedRowHandle, gdzc.Columns["XM"], "新购进设备");
            gdzc.SetRowCellValue(gdzc.FocusedRowHandle, gdzc.Columns["BNDQ"], 50000m);

            // 增值税应纳税额 = 销售额 × 税率；税负变化额 = 增值税实缴 − 营业税应纳；合计行在最后
            Assert.Equal(3, (int)page.GetType().GetProperty("RowCount").GetValue(page, null));
            // The three totals are 6000 + 2200 = 8200, 5000 + 600 = 5600 and −1000 + 1600 = 600,
            // and RowCount 3 is the two items plus the total row.
            Assert.Equal(6000m + 2200m, Call(page, "GetTotal", "DQZZSYNSE"));
            Assert.Equal(5000m + 600m, Call(page, "GetTotal", "DQYNSE"));
            Assert.Equal(4000m - 5000m + 2200m - 600m, Call(page, "GetTotal", "DQQYSFBHE"));
            Assert.Equal("合计", view.GetRowCellValue(view.DataRowCount - 1, view.Columns["ZSPMMC"]));

            int saves = 0;
            // Counts OnSave events, so the test can check that one successful save raises exactly
            // one.
            form.OnSave += delegate { saves++; };
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // boxes.All is passed as the failure text, so a refused save reports the messages
                // that were shown.
                Assert.True((bool)Call(form, "Save"), boxes.All);
                Assert.Contains("申报表保存成功", boxes.All);
            }
            Assert.Equal(1, saves);
            // The last entry of the form's data file list must exist on disk after the save.
            string[] list = form.GetDataFileList();
            Assert.True(File.Exists(list[list.Length - 1]));

            SbxmBase again = OpenFB306(dir);
            GridView back = FB306View(again, "SFBH");
            Assert.Equal(3, back.DataRowCount);
            Assert.Equal("信息技术服务", back.GetRowCellValue(0, back.Columns["ZSPMMC"]));
            Assert.Equal(6000m, back.GetRowCellValue(0, back.Columns["DQZZSYNSE"]));
            Assert.Equal(300000m, back.GetRowCellValue(0, back.Columns["LJBHSXSE"]));
            // Row 2 is the total row, reloaded as −1000 + 1600 = 600.
            Assert.Equal(-1000m + 1600m, back.GetRowCellValue(2, back.Columns["DQQYSFBHE"]));
            Assert.Equal("新购进设备", FB306View(again, "GDZC").GetRowCellValue(0, FB306View(again, "GDZC").Columns["XM"]));
            SbxmAbstract abstr = again.GetSbxmAbstract();
            // The reopened form's abstract names three table codes for this one report.
            Assert.Equal("FB306,FB307,FB308", abstr.Sbbdm);
        }

        [Fact]
        public void FB306IsFilledCalculatedSavedAndLoadedBack()
        {
            // A short random suffix gives each run its own folder, which ProgramFolder.Run passes
            // on as args[0].
            string dir = Path.Combine(Path.GetTempPath(), "qyd16-fb306-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            ProgramFolder.Run(typeof(BusinessTaxTests), nameof(FB306Scenario), dir);
            // The file is named for 201607, the month of FB306Month.
            string[] files = Directory.GetFiles(Path.Combine(dir, "ToSend"), "SB1_310101000000116_FB306_FB306_201607.xml");
            Assert.Single(files);
            Assert.Contains("<Qysfbhjsqk>", File.ReadAllText(files[0]));
        }

        public static void FB306ChecksScenario(string[] args)
        {
            SbxmBase form = OpenFB306(args[0]);
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // 未选择应税服务项目不能保存
                Assert.False((bool)Call(form, "Save"));
                Assert.Contains("请先选择应税服务项目再保存！", boxes.All);

                // 累计数不能小于当期数
                EnterFB306Item(FB306View(form, "SFBH"), "0601", "DQBHSXSE", 100000m, "LJBHSXSE", 90000m);
                Assert.False((bool)Call(form, "Save"));
                Assert.Contains("第1行“信息技术服务”的累计数不能小于当期数", boxes.All);
            }
            // Neither refused save writes an SB1_ file.
            Assert.Empty(Directory.GetFiles(Path.Combine(args[0], "ToSend"), "SB1_*"));
        }

        [Fact]
        public void FB306RefusesAReportWithoutItemsAndACumulativeBelowThePeriod()
        {
            string dir = Path.Combine(Path.GetTempPath(), "qyd16-fb306c-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            ProgramFolder.Run(typeof(BusinessTaxTests), nameof(FB306ChecksScenario), dir);
        }
    }
}
