/*
 * Drives the SB013 withholding return through its form and FormLR row dialog, once per version
 * string ("1" and "0"). Each theory hands its version to ProgramFolder.Run, which calls the
 * matching static scenario with the version as args[0]. Every scenario builds a ScenarioAccount,
 * seeds it with assessment and code-table XML through Assess, and opens the form in the ToSend
 * folder. It then sets a.Dialog before each 增加 or 修改 click, saves, and checks the totals, the
 * saved file and the reopened grid. The last test seeds an assessment for item 04 only and expects
 * the form to refuse loading.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Sbxm.Dkdj;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Parts 027 and 008: SB013, the withholding return, its rows entered through FormLR.</summary>
    public class DkdjTests
    {
        const string Name = "上海市代扣代缴税费申报表";
        static readonly DateTime Sbny = new DateTime(2008, 3, 1);

        /// <summary>
        /// Seeds the account with an assessment of item 02 for #0001, two named taxpayers, and two
        /// sub-items of item 02 at rates 0.03 and 0.05. The sub-item table's file name starts with
        /// "DM" for version "0" and "DM1" otherwise, so each version reads its own table.
        /// </summary>
        static void Assess(ScenarioAccount a, string version)
        {
            a.Hd("DJ_SDSZPM_1.xml", "<DJ_SDSZPM><SDSZPM><Row><LSNSRDM>#0001</LSNSRDM><ZSXMDM>02</ZSXMDM></Row></SDSZPM></DJ_SDSZPM>");
            a.Hd("SB_LSZS_1.xml", "<SB_LSZS><LSZS><Row><LSNSRDM>#0001</LSNSRDM><LSNSRMC>张三</LSNSRMC></Row>"
                + "<Row><LSNSRDM>#0002</LSNSRDM><LSNSRMC>李四</LSNSRMC></Row></LSZS></SB_LSZS>");
            a.Hd("DM_SB_ZSXM_1.xml", "<DM_SB_ZSXM><Row><ZSXMDM>02</ZSXMDM><ZSXMMC>营业税</ZSXMMC></Row></DM_SB_ZSXM>");
            // Sub-item order matters: index 0 is the 3% item and index 1 is the 5% item, which the
            // dialogs select by position.
            a.Hd((version == "0" ? "DM" : "DM1") + "_SB_ZSPM_1.xml", "<DM_SB_ZSPM><Row><ZSXMDM>02</ZSXMDM><ZSPMDM>0201</ZSPMDM><ZSPMMC>建筑业</ZSPMMC><SL>0.03</SL></Row>"
                + "<Row><ZSXMDM>02</ZSXMDM><ZSPMDM>0501</ZSPMDM><ZSPMMC>娱乐业</ZSPMMC><SL>0.05</SL></Row></DM_SB_ZSPM>");
        }

        /// <summary>The row dialog: a taxpayer, the first item (建筑业 3%), an amount and a relief.</summary>
        static Action<Form> Row(int taxpayer, decimal amount, decimal relief)
        {
            // The returned handler casts the form it is given to FormLR, so it only works for the
            // row dialog.
            return f =>
            {
                FormLR lr = (FormLR)f;
                lr.comboBoxNSR.SelectedIndex = taxpayer;
                lr.comboBoxZSXM.SelectedIndex = 0;
                lr.comboBoxZSPM.SelectedIndex = 0;
                lr.textBoxJSJE.Value = amount;
                lr.textBoxJMSE.Value = relief;
                // The OK click is what commits the row; the values set above only stage it.
                ScenarioAccount.Find<Button>(lr, "buttonOK").PerformClick();
            };
        }

        [Theory]
        [InlineData("1")]
        [InlineData("0")]
        public void RowsAddedSavedAndReopened(string version) => ProgramFolder.Run(GetType(), nameof(FillScenario), version);

        public static void FillScenario(string[] args)
        {
            string version = args[0];
            ScenarioAccount a = new ScenarioAccount("acct");
            Assess(a, version);
            // The period month is 2008-03, which reappears as 200803 in the saved file name and as
            // a period start of 20080201.
            SbxmBase form = a.Open(version, "SB013", Name, Sbny, FolderType.ToSend);
            Assert.Equal("", form.GetLoadError());
            form.Show();
            // Each handler is assigned before its 增加 click, so every click fills a row with
            // different values.
            a.Dialog = Row(0, 10000, 0);
            ScenarioAccount.Click(form, "增加");
            a.Dialog = Row(1, 20000, 100);
            ScenarioAccount.Click(form, "增加");
            ScenarioAccount.Click(form, "保存");
            Assert.Equal(1, a.Saves);
            Assert.StartsWith("申报表保存成功！", (string)Assert.Single(a.Messages));
            // Worked total: 10000 × 0.03 = 300, plus 20000 × 0.03 − 100 = 500, gives 800.
            Assert.Equal(800m, decimal.Parse(form.GetSbxmAbstract().SE));
            Assert.Equal("20080201", form.GetSbxmAbstract().SSQS);
            string file = Assert.Single(form.GetDataFileList());
            // The file name is built from the version, the account code, SB013 twice and the
            // period month, so each version saves to its own file.
            Assert.Equal("SB" + version + "_310000000000001_SB013_SB013_200803.xml", Path.GetFileName(file));
            System.Xml.XmlDocument saved = new System.Xml.XmlDocument();
            saved.Load(file);
            Assert.Contains("<LSNSRMC>李四</LSNSRMC>", saved.OuterXml);
            // Exactly one output row is expected from the whole return, even though it holds two
            // grid rows.
            Assert.Single(form.GenerateSBKZRows(Directory.CreateDirectory("out").FullName));
            form.Close();

            SbxmBase again = a.Open(version, "SB013", Name, Sbny, FolderType.ToSend);
            again.Show();
            DataGrid grid = ScenarioAccount.Find<DataGrid>(again, "dataGrid1");
            // The grid's rows are read from the DataSet table named by DataMember, so edits
            // through the form show up in this table.
            System.Data.DataTable rows = ((System.Data.DataSet)grid.DataSource).Tables[grid.DataMember];
            Assert.Equal(2, rows.Rows.Count);
            // Row index 1 is the 20000 entry: 600 − 100 relief = 500.
            Assert.Equal(500m, rows.Rows[1]["YSYE"]);
            // SLSE holds the rate as a percentage, so the 0.03 rate of item 0201 reads as 3.
            Assert.Equal(3m, rows.Rows[1]["SLSE"]);
            Assert.Equal(800m, decimal.Parse(again.GetSbxmAbstract().SE));
            // the rows are drawn in the table style's colour (black in the work folder), not the grid's own
            System.Drawing.Rectangle first = grid.GetCellBounds(0, 0);
            using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                // Scans only the first cell's rectangle and keeps the lowest green value; a black
                // glyph brings it near 0, while a light-coloured draw stays above 100.
                int darkest = 255;
                for (int x = first.Left; x < first.Right; x++)
                    for (int y = first.Top; y < first.Bottom; y++)
                        darkest = Math.Min(darkest, shot.GetPixel(x, y).G);
                Assert.True(darkest < 100, "row 1 is drawn in " + darkest);
            }

            // 删除 before any row is clicked
            a.Answer = DialogResult.Yes;
            // The Yes answer is set up in advance so that any confirmation would be accepted, yet
            // with no row selected the form only warns and the table keeps both rows.
            ScenarioAccount.Click(again, "删除");
            Assert.Equal("请先选择要删除的数据！", a.Messages[a.Messages.Count - 1]);
            Assert.Equal(2, rows.Rows.Count);
        }

        [Theory]
        [InlineData("1")]
        [InlineData("0")]
        public void ARowChangedToAnItemOfAnotherRateIsSavedWithThatRateAndDrawnAtOnce(string version) => ProgramFolder.Run(GetType(), nameof(ModifyScenario), version);

        public static void ModifyScenario(string[] args)
        {
            string version = args[0];
            ScenarioAccount a = new ScenarioAccount("acct");
            Assess(a, version);
            SbxmBase form = a.Open(version, "SB013", Name, Sbny, FolderType.ToSend);
            form.Show();
            a.Dialog = Row(0, 10000, 0);
            ScenarioAccount.Click(form, "增加");
            // the row clicked, then 修改 to 娱乐业 (5%)
            DataGrid rows = ScenarioAccount.Find<DataGrid>(form, "dataGrid1");
            System.Drawing.Rectangle cell = rows.GetCellBounds(0, 0);
            // Raising OnMouseUp inside the first cell selects that row, which 修改 needs.
            LocalTaxScenario.Raise(rows, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
            System.Data.DataTable table = ((System.Data.DataSet)rows.DataSource).Tables[rows.DataMember];
            bool changed = false, redrawn = false;                  // the screen shows the changed row anew only where the grid is invalidated after the change
            table.ColumnChanged += delegate { changed = true; };
            // redrawn turns true only for an invalidation that comes after a column change and
            // covers the first cell, so an earlier repaint does not count.
            rows.Invalidated += delegate(object sender, InvalidateEventArgs e) { redrawn |= changed && e.InvalidRect.Contains(cell); };
            // The dialog keeps the taxpayer and amount already loaded from the row and only
            // switches to sub-item index 1.
            a.Dialog = f =>                                         // only the item changed: the tax is worked out again
            {
                ((FormLR)f).comboBoxZSPM.SelectedIndex = 1;
                ScenarioAccount.Find<Button>(f, "buttonOK").PerformClick();
            };
            ScenarioAccount.Click(form, "修改");
            Assert.True(redrawn, "the changed row is not drawn again");
            ScenarioAccount.Click(form, "保存");
            // The file is read as gb2312 text, and the saved row must now carry the 5% rate.
            Assert.Contains("<SL>0.05</SL>", File.ReadAllText(Assert.Single(form.GetDataFileList()), System.Text.Encoding.GetEncoding("gb2312")));
            form.Close();

            SbxmBase again = a.Open(version, "SB013", Name, Sbny, FolderType.ToSend);
            again.Show();
            DataGrid grid = ScenarioAccount.Find<DataGrid>(again, "dataGrid1");
            System.Data.DataRow row = ((System.Data.DataSet)grid.DataSource).Tables[grid.DataMember].Rows[0];
            // 10000 × 0.05 = 500 tax, with the rate stored as 5.
            Assert.Equal(5m, row["SLSE"]);
            Assert.Equal(500m, row["YSYE"]);
        }

        [Theory]
        [InlineData("1")]
        [InlineData("0")]
        public void AMinusSignTypedFirstIntoTheAmountGivesNoTaxYet(string version) => ProgramFolder.Run(GetType(), nameof(MinusFirstScenario), version);

        public static void MinusFirstScenario(string[] args)
        {
            string version = args[0];
            ScenarioAccount a = new ScenarioAccount("acct");
            Assess(a, version);
            SbxmBase form = a.Open(version, "SB013", Name, Sbny, FolderType.ToSend);
            form.Show();
            a.Dialog = f =>
            {
                FormLR lr = (FormLR)f;
                lr.comboBoxNSR.SelectedIndex = 0;
                lr.comboBoxZSXM.SelectedIndex = 0;
                lr.comboBoxZSPM.SelectedIndex = 0;
                // A lone minus sign is not yet a number, so the computed tax must stay at 0 rather
                // than fail.
                lr.textBoxJSJE.Text = "-";                          // the first key typed, then taken back
                Assert.Equal(0m, lr.textBoxYZSE.Value);
                lr.textBoxJSJE.Text = "";
                // Row's handler is reused inline to finish the entry as a normal 10000 row at 3%.
                Row(0, 10000, 0)(lr);
            };
            ScenarioAccount.Click(form, "增加");
            ScenarioAccount.Click(form, "保存");
            // Only the final entry counts: 10000 × 0.03 = 300.
            Assert.Equal(300m, decimal.Parse(form.GetSbxmAbstract().SE));
        }

        [Theory]
        [InlineData("1")]
        [InlineData("0")]
        public void AnEntryStagingNoTaxpayerAddsNoBlankRowAndTheSavedReturnOpensAgain(string version) => ProgramFolder.Run(GetType(), nameof(NoTaxpayerStagedScenario), version);

        public static void NoTaxpayerStagedScenario(string[] args)
        {
            string version = args[0];
            ScenarioAccount a = new ScenarioAccount("acct");
            Assess(a, version);
            // Replaces the taxpayer list so that the second entry, #0003, has an empty name.
            a.Hd("SB_LSZS_1.xml", "<SB_LSZS><LSZS><Row><LSNSRDM>#0001</LSNSRDM><LSNSRMC>张三</LSNSRMC></Row>"
                + "<Row><LSNSRDM>#0003</LSNSRDM><LSNSRMC></LSNSRMC></Row></LSZS></SB_LSZS>");
            SbxmBase form = a.Open(version, "SB013", Name, Sbny, FolderType.ToSend);
            form.Show();
            a.Dialog = Row(0, 10000, 0);
            ScenarioAccount.Click(form, "增加");
            a.Dialog = Row(1, 20000, 0);                            // a taxpayer listed without a name stages no taxpayer
            ScenarioAccount.Click(form, "增加");
            ScenarioAccount.Click(form, "保存");
            form.Close();

            SbxmBase again = a.Open(version, "SB013", Name, Sbny, FolderType.ToSend);   // a blank row saved with empty amounts threw here
            DataGrid grid = ScenarioAccount.Find<DataGrid>(again, "dataGrid1");
            System.Data.DataTable rows = ((System.Data.DataSet)grid.DataSource).Tables[grid.DataMember];
            // Only the 张三 row survives, with 10000 × 0.03 = 300; the nameless entry adds nothing.
            Assert.Equal(300m, rows.Rows[0]["YSYE"]);
            Assert.Equal(1, rows.Rows.Count);
        }

        [Fact]
        public void WithoutAssessedItemsItCannotBeFilled() => ProgramFolder.Run(GetType(), nameof(NoAssessmentScenario));

        public static void NoAssessmentScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            // Only item 04 is assessed and no code tables are written, so nothing matches what the
            // form can fill.
            a.Hd("DJ_SDSZPM_1.xml", "<DJ_SDSZPM><SDSZPM><Row><LSNSRDM>#0001</LSNSRDM><ZSXMDM>04</ZSXMDM></Row></SDSZPM></DJ_SDSZPM>");
            SbxmBase form = a.Open("1", "SB013", Name, Sbny, FolderType.ToSend);
            Assert.Equal("本期该申报表无核定信息，不能填写！", form.GetLoadError());
        }
    }
}
