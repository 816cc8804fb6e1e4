/*
 * Opens SB045 through LocalTaxScenario with an assignment file built for each call, then works on
 * its four tabs: the main text boxes, two grid pages and the questionnaire. Open writes one
 * DJ_CJBBZ row per table code with a first month, so a later first month or a missing code changes
 * what the form lets be filled. Controls are reached by tab index and by private field name, and
 * rows are added through each page's own add button. Saves are checked in the deserialized ZDSYSB
 * file and again by reopening the same data folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using TabControl = Crownwood.Magic.Controls.TabControl;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 091: SB045, the key tax source report, in four tabs.</summary>
    public class ZdsyTests
    {
        /// <summary>
        /// Each code becomes a row with the given first month and an empty name and end month. The
        /// data folder sits under the working directory, so a second Open reads the earlier save.
        /// </summary>
        static SbxmBase Open(DateTime sbny, string qsbsny, params string[] bbdms)
        {
            string rows = "";
            foreach (string bbdm in bbdms)
                rows += "<Row><BBDM>" + bbdm + "</BBDM><BBMC></BBMC><QSBSNY>" + qsbsny + "</QSBSNY><ZZBSNY></ZZBSNY></Row>";
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_CJBBZ_20080401.xml",
                "<?xml version=\"1.0\" encoding=\"gb2312\"?><DJ_CJBBZ><CJBBZ>" + rows + "</CJBBZ></DJ_CJBBZ>");
            return LocalTaxScenario.Open("1", "SB045", account, sbny, FolderType.ToSend);
        }

        static UserControlSBXMBase Page(SbxmBase form, int tab)
        {
            // A tab page holds a container whose first child is the report page.
            return (UserControlSBXMBase)LocalTaxScenario.Field<TabControl>(form, "tabControl1").TabPages[tab].Controls[0].Controls[0];
        }

        static bool Visible(SbxmBase form, int tab)
        {
            // MyVisible is read as whether that table is filled in this month.
            return LocalTaxScenario.Field<TabControl>(form, "tabControl1").TabPages[tab].MyVisible;
        }

        static Control Box(SbxmBase form, string field)
        {
            // Main-table boxes are named textBox plus the field.
            return Page(form, 0).PanelContent.Controls["textBox" + field];
        }

        static GridView Grid(SbxmBase form, int tab)
        {
            return LocalTaxScenario.Field<GridView>(Page(form, tab), "view");
        }

        /// <summary>A row added through the page's button and typed in.</summary>
        static void AddRow(SbxmBase form, int tab, params object[] fieldValues)
        {
            LocalTaxScenario.Field<TabControl>(form, "tabControl1").SelectedIndex = tab;
            Application.DoEvents();
            LocalTaxScenario.Field<Button>(Page(form, tab), "buttonAdd").PerformClick();
            GridView view = Grid(form, tab);
            // fieldValues alternate column name and value, so a call needs an even count. Each
            // value goes into the focused row, which is the one just added.
            for (int i = 0; i < fieldValues.Length; i += 2)
                view.SetRowCellValue(view.FocusedRowHandle, view.Columns[(string)fieldValues[i]], fieldValues[i + 1]);
            view.UpdateCurrentRow();
        }

        static void FillBasics(SbxmBase form)
        {
            // Every listed box gets a placeholder before ZGBM gets its own value. The combo takes
            // its third entry, and ZGRS is typed through LocalTaxScenario.Type instead of being
            // set.
            foreach (string field in new[] { "ZGBM", "JTGSQK", "QYCWHSFS", "ZZSJNFS", "XFSJNFS", "YYSJNFS", "QYSDSJNFS", "QYSDSYHZC", "QYSDSGDSZSLSGX", "ZZSCKTSFS" })
                Box(form, field).Text = "无";
            Box(form, "ZGBM").Text = "市经委";
            ((ComboBox)Box(form, "SFXSZZSKDDMFWSSZC")).SelectedIndex = 2;
            LocalTaxScenario.Type(Box(form, "ZGRS"), "120");
        }

        [Fact]
        public void TheFourTablesAreFilledSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(ZdsyTests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            // Every code starts in an earlier month, so all four tables are assessed for this
            // return month.
            SbxmBase form = Open(new DateTime(2008, 7, 1), "200801", "06", "07", "08", "09");
            Assert.Equal(string.Empty, form.GetLoadError());
            Assert.True(Visible(form, 3));
            // 本期核定了工业产品表：规模以上工业企业按“是”
            Assert.Equal("是", Box(form, "GMYSGYQY").Text);
            // The period starts the month before the return month.
            Assert.Equal("20080601", Box(form, "SSRQS").Text);
            FillBasics(form);
            AddRow(form, 1, "CP_DM", "0101", "CP_MC", "钢材", "JLDW_DM", "吨", "BQCPCL", 1200m, "BQXSSR_JE", 3600000m);
            AddRow(form, 1, "CP_DM", "0102", "CP_MC", "水泥", "JLDW_DM", "吨", "BQCPCL", 500m);
            // A third row holding only a name is added, then focused and deleted, which leaves the
            // two product rows.
            AddRow(form, 1, "CP_MC", "临时");
            LocalTaxScenario.Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Grid(form, 1).FocusedRowHandle = 2;
            LocalTaxScenario.Click(form, "删除");
            Assert.Equal(2, Grid(form, 1).DataRowCount);
            AddRow(form, 2, "XXH", "1", "XMMC", "示例花园", "JZMJ", 25000m, "BNYSK", 8000000m);
            // The questionnaire answers XM1 to XM12 sit on tab 3.
            for (int i = 1; i <= 12; i++)
                Page(form, 3).PanelContent.Controls["textBoxXM" + i].Text = "答" + i;

            LocalTaxScenario.Click(form, "保存");
            Assert.Contains("申报表保存成功！", LocalTaxScenario.Messages);
            ZDSYSB saved = (ZDSYSB)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_SB045_SB045_200807.xml"), typeof(ZDSYSB));
            Assert.Equal("20080630", saved.Head.SSQZ);
            Assert.Equal("市经委", saved.Body.Datazb[0].ZGBM);
            // The headcount typed as 120 is saved with two decimals, and the 是 shown on the main
            // page is stored as 1.
            Assert.Equal("120.00", saved.Body.Datazb[0].ZGRS);
            Assert.Equal("1", saved.Body.Datazb[0].GMYSGYQY);
            Assert.Equal(2, saved.Body.DataB2.DataRows.Length);
            // Grid amounts are saved without decimals.
            Assert.Equal("3600000", saved.Body.DataB2.DataRows[0].BQXSSR_JE);
            Assert.Equal("示例花园", saved.Body.DataB4.DataRows[0].XMMC);
            Assert.Equal("答12", saved.Body.DataB5.DataRows[0].XM12);
            SbxmAbstract summary = form.GetSbxmAbstract();
            // The abstract's codes and names pair up one to one, with the questionnaire last.
            Assert.Equal("SB045,FB041,FB042,FB044,FB046", summary.Sbbdm);
            Assert.EndsWith(",重点税源企业调查问卷", summary.Sbbmc);
            Assert.Equal(summary.Sbbdm.Split(',').Length, summary.Sbbmc.Split(',').Length);

            // Reopening the same month reads the saved file.
            SbxmBase again = Open(new DateTime(2008, 7, 1), "200801", "06", "07", "08", "09");
            Assert.Equal("市经委", Box(again, "ZGBM").Text);
            Assert.Equal(2, Grid(again, 1).DataRowCount);
            Assert.Equal("水泥", Grid(again, 1).GetRowCellValue(1, Grid(again, 1).Columns["CP_MC"]));
            Assert.Equal("答1", Page(again, 3).PanelContent.Controls["textBoxXM1"].Text);
        }

        [Fact]
        public void AssignmentsQuartersAndEmptyItemsAreChecked()
        {
            ProgramFolder.Run(typeof(ZdsyTests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            // A first month later than the return month makes loading fail with the not-assessed
            // message.
            Assert.Equal("本表尚未核定，不可填写！", Open(new DateTime(2008, 7, 1), "200901", "06").GetLoadError());
            // 五月不是季末：季报的房地产项目表与问卷不填
            SbxmBase form = Open(new DateTime(2008, 6, 1), "200801", "06", "07", "08", "09");
            Assert.True(Visible(form, 1));
            Assert.False(Visible(form, 2));
            Assert.False(Visible(form, 3));
            // Saving checks the main page first and the grid rows after. Each failure adds a
            // message and writes nothing.
            LocalTaxScenario.Click(form, "保存");
            Assert.Equal("主管部门不能为空！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            FillBasics(form);
            // A row with a code and quantity but no name fails as row 1.
            AddRow(form, 1, "CP_DM", "0101", "BQCPCL", 10m);
            LocalTaxScenario.Click(form, "保存");
            Assert.Equal("第1行产品名称不能为空！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }

        [Fact]
        public void CancelInTheSavePromptKeepsTheFormOpen()
        {
            ProgramFolder.Run(typeof(ZdsyTests), nameof(CancelClosing));
        }

        public static void CancelClosing(string[] args)
        {
            SbxmBase form = Open(new DateTime(2008, 7, 1), "200801", "06");
            FillBasics(form);
            // The save prompt is answered Cancel, and Run calls Close and collects that single
            // prompt.
            LocalTaxScenario.Answer = DialogResult.Cancel;
            LocalTaxScenario.Run(form.Close);
            Assert.Equal(new[] { "申报表已被修改，要保存吗？" }, LocalTaxScenario.Messages.ToArray());
            // The form stays visible and is not disposed, and no file was written.
            Assert.True(form.Visible && !form.IsDisposed);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }
    }
}
