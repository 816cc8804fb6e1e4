/*
 * Drives the general taxpayer's VAT form end to end. Each fact passes a public static scenario, by
 * name, to ProgramFolder.Run. Each scenario calls S.Watch, builds an account directory with
 * Account, opens FormZenmetorZzs03 through S.Open and works its pages. Private pages, grids and
 * methods are reached by reflection, and values go in through Type and Sale as a user's edits
 * would. Dialogs the form raises are answered by the handler held in S.OnDialog when they open, so
 * each handler is set before the call that opens its dialog. Saved returns are read back from the
 * to-send directory.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.Zzs;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using S = Bravotix.Qyd.Tests.VatScenario;
using ZZS = Bravotix.Qyd.Data.Zenmetor07.Zzs.ZZS;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 092: SB001, the general taxpayer's 07 VAT return (main table and schedules one and two).</summary>
    public class ZzsTests
    {
        [Fact]
        public void ReturnIsFilledCalculatedSavedAndReadBack()
        {
            // The scenario is named with nameof, so renaming the method breaks the build rather
            // than the run.
            ProgramFolder.Run(typeof(ZzsTests), nameof(ReturnScenario));
        }

        [Fact]
        public void AnAttachmentFillsItsLineOfScheduleTwoAndIsSentWithTheReturn()
        {
            ProgramFolder.Run(typeof(ZzsTests), nameof(AttachmentScenario));
        }

        [Fact]
        public void ChecksOfTheSchedulesAndOfTheTaxpayer()
        {
            ProgramFolder.Run(typeof(ZzsTests), nameof(ChecksScenario));
        }

        [Fact]
        public void AGuidedTaxpayersPendingInvoicesAreListedAndScheduleTwoTakesTheTickedOnes()
        {
            ProgramFolder.Run(typeof(ZzsTests), nameof(PendingInvoicesScenario));
        }

        [Fact]
        public void AReducedItemsTaxInScheduleOneIsLine23OfTheMainReturn()
        {
            ProgramFolder.Run(typeof(ZzsTests), nameof(ReductionScenario));
        }

        /// <summary>
        /// An item assessed with the reduction flag (SDHBZ 1) and sold in schedule one: its tax is line 23,
        /// and lines 24 and 34 and the saved SE are less by it.
        /// </summary>
        public static void ReductionScenario(string[] args)
        {
            S.Watch();
            // Account writes taxpayer type 1 and its own two items; the item list is then written
            // again below.
            NsrEnvironment env = Account(Path.Combine(Environment.CurrentDirectory, "account"), "1");
            DJ_SZPM szpm = new DJ_SZPM();
            szpm.TaxpayerId = S.Nsrsbh;
            DJ_SZPMRow reduced = Item("0102", "减税货物", "0.17");
            reduced.ReductionFlagCode = "1";
            szpm.SZPM = new DJ_SZPMRow[] { Item("0101", "货物", "0.17"), reduced };
            // The list is written under the same file name as Account's list, after it, so the
            // form loads these two items instead of Account's.
            szpm.Serial(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_DJ_SZPM_20240401.xml"));
            FormZenmetorZzs03 form = (FormZenmetorZzs03)S.Open("1", env);
            // Row 0 gives 10000 × 17% = 1700 and row 1 gives 5000 × 17% = 850, 2550 in all before
            // the reduction.
            Sale(form, 0, "ZZSFP", 10000m);
            Sale(form, 1, "ZZSFP", 5000m);
            UserControlNssbb main = Page<UserControlNssbb>(form, "zenmetorNssbb");
            // 23 = 5000 × 17%; 24 = 19 − 23 = (2550 − 500) − 850; 34 = 24 − 100.
            Assert.Equal(850m, Cell(main, "cellA23"));
            Assert.Equal(1200m, Cell(main, "cellA24"));
            Assert.Equal(1100m, Cell(main, "cellA34"));
            // Saving opens a message dialog; closing it is enough here, since only the saved file
            // is checked.
            S.OnDialog = delegate (Form f) { f.Close(); };
            Assert.True(Save(form));
            form.Close();
            // The to-send file name is SB1_, the taxpayer id, the code twice and the period
            // 202404.
            ZZS data = (ZZS)StaticLib.DeSerialize(Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_SB001_SB001_202404.xml"), typeof(ZZS));
            Assert.Equal(1100m, StaticLib.ToDecimal(data.Head.SE));
        }

        /// <summary>
        /// A guided general taxpayer (25) with pending invoices of the month before: FB006 (FPLB 20),
        /// FB007 (02) and FB008 (28) list them, each page shows its rows when shown after another,
        /// loading marks nothing modified, and schedule two's lines 2 and 9 take the invoices ticked
        /// on those pages, none at first.
        /// </summary>
        public static void PendingInvoicesScenario(string[] args)
        {
            S.Watch();
            // Type 25 makes the taxpayer guided, so the form reads the pending-invoice file
            // written next.
            NsrEnvironment env = Account(Path.Combine(Environment.CurrentDirectory, "account"), "25");
            // Four invoices of 202403 are written: two of FPLB 20 (1000 with 170 tax, 2000 with
            // 340), one of 02 and one of 28. That gives the three tables below 2, 1 and 1 rows.
            File.WriteAllText(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_SB_FDQZYFPDKS_20240401.xml"),
                "<SB_FDQZYFPDKS><SSQ>202403</SSQ><Row><FPLB>20</FPLB><FPDM>3100</FPDM><FPHM>1</FPHM><KPRQ>20240305</KPRQ><JE>1000</JE><SE>170</SE></Row>"
                + "<Row><FPLB>20</FPLB><FPDM>3100</FPDM><FPHM>2</FPHM><KPRQ>20240306</KPRQ><JE>2000</JE><SE>340</SE></Row>"
                + "<Row><FPLB>02</FPLB><FPDM>3101</FPDM><FPHM>3</FPHM><KPRQ>20240307</KPRQ><JE>500</JE><SE>35</SE></Row>"
                + "<Row><FPLB>28</FPLB><FPDM>3102</FPDM><FPHM>4</FPHM><KPRQ>20240308</KPRQ><JE>3000</JE><SE>510</SE></Row></SB_FDQZYFPDKS>");
            FormZenmetorZzs03 form = (FormZenmetorZzs03)S.Open("1", env);
            UserControlZYFPDKMX page = Page<UserControlZYFPDKMX>(form, "userControlZYFPDKMX");
            // The page keeps all three lists in one private DataSet, one table per schedule.
            System.Data.DataSet data = (System.Data.DataSet)typeof(UserControlZYFPDKMX).GetField("dataSet1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            Assert.Equal(2, data.Tables["TableFB006"].Rows.Count);                 // FB006 lists the pending invoices
            Assert.Equal(1, data.Tables["TablePB002"].Rows.Count);
            Assert.Equal(1, data.Tables["TableFB008"].Rows.Count);
            UserControlJxsemx input = Page<UserControlJxsemx>(form, "zenmetorJxsemx");
            Assert.False(input.Modified);                                          // loading is no edit
            Assert.Equal(0m, Cell(input, "cellFS2"));
            Assert.Equal(0m, Cell(input, "cellSE9"));

            TreeView tree = Page<TreeView>(form, "treeViewZenmetor");
            TreeNode found = null;
            // FB006 is selected last so its page is shown after the other two, which is when its
            // rows must still be there.
            foreach (string schedule in new string[] { "FB007运输发票待抵扣明细", "FB008机动车发票待抵扣明细", "FB006专用发票待抵扣明细" })
            {
                // found is reset for each schedule, so a missing node fails NotNull instead of
                // reusing the previous match.
                found = null;
                foreach (TreeNode node in tree.Nodes[0].Nodes)
                    if (node.Text == schedule)
                        found = node;
                Assert.NotNull(found);
                tree.SelectedNode = found;                                         // each page shown in turn, FB006 the last
            }
            DataGrid grid = (DataGrid)typeof(UserControlZYFPDKMX).GetField("dataGrid1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            // Two visible rows show the FB006 rows survived the switch between pages.
            Assert.Equal(2, grid.VisibleRowCount);
            // Row 1's unticked ink is the baseline that its drawn tick must exceed.
            int blank = TickInk(grid, 1);
            // Both rows are pressed with row 1 last, so row 1 is the current row when its tick is
            // measured.
            PressTick(grid, 0);
            PressTick(grid, 1);
            Assert.Equal("已选2份", ((Label)typeof(UserControlZYFPDKMX).GetField("labelFS1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Text);
            Assert.True(TickInk(grid, 1) > blank, "the ticked invoice last pressed shows no tick");
            ((CheckBox)typeof(UserControlZYFPDKMX).GetField("checkBoxSelectAll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Checked = true;
            Assert.Equal("已选2份", ((Label)typeof(UserControlZYFPDKMX).GetField("labelFS1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Text);
            Assert.Equal(2m, Cell(input, "cellFS2"));
            Assert.Equal(3000m, Cell(input, "cellJE2"));
            Assert.Equal(510m, Cell(input, "cellSE2"));
            Assert.Equal(0m, Cell(input, "cellSE9"));
            // Row 0's ticked ink is taken before unticking; the ink after must fall below it.
            int ticked = TickInk(grid, 0);
            bool redrawn = false;                                                  // the screen shows a cell anew only where the grid is invalidated
            // The handler is attached just before select-all is cleared, so only invalidations
            // from the clearing count, and one of them must cover cell (0, 0).
            grid.Invalidated += delegate(object sender, InvalidateEventArgs e) { redrawn |= e.InvalidRect.Contains(grid.GetCellBounds(0, 0)); };
            ((CheckBox)typeof(UserControlZYFPDKMX).GetField("checkBoxSelectAll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Checked = false;
            Assert.Equal("已选0份", ((Label)typeof(UserControlZYFPDKMX).GetField("labelFS1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Text);
            // Row 0 is not the current row, so its tick vanishing shows that rows other than the
            // current one are redrawn.
            Assert.True(redrawn && TickInk(grid, 0) < ticked, "全选 unticked: the invoice not current still shows its tick");
            form.Close();
        }

        /// <summary>
        /// A general taxpayer (registration), its VAT items of March 2024 (goods 17%, a simple-method item
        /// 6%) and the assessment of the period (上期留抵 500, 分次预缴 100).
        /// </summary>
        private static NsrEnvironment Account(string root, string zzsnslx)
        {
            // S.Account makes the directories for SB001 dated 1 April 2024; the files below carry
            // that date in their names.
            NsrEnvironment env = S.Account(root, "SB001", "增值税纳税申报表及附列资料(适用一般纳税人)", new DateTime(2024, 4, 1));
            // The zzsnslx value goes into ZZSNSLXDM, the code the form checks before it lets the
            // return be filled; ChecksScenario passes 10 and is refused.
            File.WriteAllText(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_DJ_NSRXX_20240401.xml"),
                "<DJ_NSRXX><NSRSBM>" + S.Nsrsbh + "</NSRSBM><NSRMC>" + env.Nsrmc + "</NSRMC><ZZSNSLXDM>" + zzsnslx + "</ZZSNSLXDM><ZZSNSLXDM_MC>一般纳税人</ZZSNSLXDM_MC></DJ_NSRXX>");
            File.WriteAllText(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_SB_ZZSSB_20240401.xml"),
                "<SB_ZZSSB><SSQS>20240101</SSQS><SSQZ>20241231</SSQZ><BYS><SQLDSE>500</SQLDSE><BQYJSE>100</BQYJSE></BYS><YBBNLJ /><JZJTBNLJ /></SB_ZZSSB>");
            DJ_SZPM szpm = new DJ_SZPM();
            szpm.TaxpayerId = S.Nsrsbh;
            // The goods item becomes row 0 of schedule one and the 6% item row 1, in that order.
            szpm.SZPM = new DJ_SZPMRow[] { Item("0101", "货物", "0.17"), Item("0106", "简易征收货物", "0.06") };
            szpm.Serial(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_DJ_SZPM_20240401.xml"));
            return env;
        }

        private static DJ_SZPMRow Item(string code, string name, string rate)
        {
            DJ_SZPMRow row = new DJ_SZPMRow();
            // Every item gets project code 01, and its rate is kept as a string such as "0.17".
            row.ZSXMDM = "01";
            row.ZSPMDM = code;
            row.ZSPMDM_MC = name;
            row.SL = rate;
            return row;
        }

        /// <summary>A press on a row's tick box, as the user's click gives it.</summary>
        private static void PressTick(DataGrid grid, int row)
        {
            System.Drawing.Rectangle cell = grid.GetCellBounds(row, 0);
            // The press lands in the middle of the row's column-0 cell, and the down and up events
            // together make one click.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            LocalTaxScenario.Raise(grid, "OnMouseDown", e);
            LocalTaxScenario.Raise(grid, "OnMouseUp", e);
        }

        /// <summary>The dark pixels of a row's tick box as the grid draws it (a tick adds its mark).</summary>
        private static int TickInk(DataGrid grid, int row)
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
            {
                // DrawToBitmap renders the grid as it would paint now, so the count reflects what
                // the screen would show.
                grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                return Ink(bitmap, grid.GetCellBounds(row, 0));
            }
        }

        /// <summary>The dark pixels inside a cell's border on a picture of it.</summary>
        private static int Ink(System.Drawing.Bitmap bitmap, System.Drawing.Rectangle cell)
        {
            int ink = 0;
            // The loops start one pixel in and stop one short of Right and Bottom, leaving out the
            // cell border. A 20 × 18 cell is scanned as 18 × 16 pixels.
            for (int x = cell.Left + 1; x < cell.Right - 1; x++)
                for (int y = cell.Top + 1; y < cell.Bottom - 1; y++)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.25f)
                        ink++;
            return ink;
        }

        private static T Page<T>(FormZenmetorZzs03 form, string field)
        {
            // GetField returns null for an unknown name, so a wrong field name fails with
            // NullReferenceException at GetValue.
            return (T)typeof(FormZenmetorZzs03).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Types a sale into the sales schedule's item grid.</summary>
        private static void Sale(FormZenmetorZzs03 form, int row, string field, decimal value)
        {
            UserControlXsqkmx page = Page<UserControlXsqkmx>(form, "zenmetorXsqkmx");
            GridView view = (GridView)typeof(UserControlXsqkmx).GetField("gridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            // The field argument is the column's field name, such as ZZSFP, PTFP or WKJFP, and row
            // is the item's row in the grid.
            view.SetRowCellValue(row, view.Columns[field], value);
        }

        /// <summary>Types a value into a named cell of a page and leaves it.</summary>
        private static void Type(UserControlSBXMBase page, string cell, decimal value)
        {
            // Find searches child controls recursively; an unknown cell name throws at the [0]
            // index.
            EditBox box = (EditBox)page.Controls.Find(cell, true)[0];
            box.Value = value;
            // IsModified is set before EditorValidated so the page takes the value as an edit
            // leaving the cell, which is what makes dependent cells such as cellSE11 follow.
            box.IsModified = true;
            page.EditorValidated(box, EventArgs.Empty);
        }

        private static decimal Cell(UserControlSBXMBase page, string cell)
        {
            return ((EditBox)page.Controls.Find(cell, true)[0]).Value;
        }

        private static bool Save(FormZenmetorZzs03 form)
        {
            // Save is private and takes no arguments; the scenarios assert on its bool result.
            return (bool)typeof(FormZenmetorZzs03).GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        public static void ReturnScenario(string[] args)
        {
            S.Watch();
            NsrEnvironment env = Account(Path.Combine(Environment.CurrentDirectory, "account"), "1");
            FormZenmetorZzs03 form = (FormZenmetorZzs03)S.Open("1", env);
            int saved = 0;
            // The counter shows that OnSave fires exactly once for one successful save.
            form.OnSave += delegate { saved++; };
            UserControlNssbb main = Page<UserControlNssbb>(form, "zenmetorNssbb");
            Assert.Equal(500m, Cell(main, "cellA13"));
            Assert.Equal(100m, Cell(main, "cellA28"));

            // Sales of both items (schedule one) and certified invoices (schedule two).
            Sale(form, 0, "ZZSFP", 8000m);
            Sale(form, 0, "PTFP", 2000m);
            Sale(form, 1, "WKJFP", 2000m);
            UserControlJxsemx input = Page<UserControlJxsemx>(form, "zenmetorJxsemx");
            Type(input, "cellFS2", 3m);
            Type(input, "cellJE2", 5000m);
            Type(input, "cellSE2", 850m);
            Assert.Equal(850m, Cell(input, "cellSE11"));

            // The save dialog's first control is a RichTextBox; its text is kept to check the
            // result line.
            string richMessage = null;
            S.OnDialog = delegate (Form f)
            {
                richMessage = ((RichTextBox)f.Controls[0]).Text;
                f.Close();
            };
            Assert.True(Save(form));
            Assert.Equal(1, saved);
            Assert.Contains("申报表保存成功！", richMessage);
            Assert.Contains("本期应补(退)税额：370.00元", richMessage);
            // 11 = 10000 × 17%; 17 = 850 + 500; 19 = 1700 − 1350; 21 = 2000 × 6%; 24 = 350 + 120; 34 = 470 − 100.
            Assert.Equal(1700m, Cell(main, "cellA11"));
            Assert.Equal(1350m, Cell(main, "cellA18"));
            Assert.Equal(470m, Cell(main, "cellA24"));
            Assert.Equal(370m, Cell(main, "cellA34"));
            // The preview's first page holds the return (the stand-in left a blank page before it).
            int firstPage = -1;
            // The preview form's private printing system is read by reflection, and its first page
            // is counted in bricks. More than 100 bricks means the return is drawn on that page.
            S.OnDialog = delegate (Form f)
            {
                object ps = f.GetType().GetField("printingSystem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                object page = ((IList)ps.GetType().GetProperty("Pages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ps, null))[0];
                firstPage = ((IList)page.GetType().GetField("Bricks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Count;
                f.Close();
            };
            main.PrintPreview();
            Assert.True(firstPage > 100);
            form.Close();

            string file = Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_SB001_SB001_202404.xml");
            ZZS data = (ZZS)StaticLib.DeSerialize(file, typeof(ZZS));
            Assert.Equal("20240301", data.Head.SSQS);
            Assert.Equal(370m, StaticLib.ToDecimal(data.Head.SE));
            Assert.Equal(1700m, StaticLib.ToDecimal(data.NSSBB.DataRows[0].XXSE));
            Assert.Equal(120m, StaticLib.ToDecimal(data.NSSBB.DataRows[0].JYZSYNSE));
            Assert.Equal(10000m, StaticLib.ToDecimal(data.XSMX.DataRows[0].HJ));
            // JXSEMX index 10 is schedule two's eleventh row and carries the same 850 as cellSE11.
            Assert.Equal(850m, StaticLib.ToDecimal(data.JXSEMX.DataRows[10].JXSE));

            // A fresh form from the catalog (the old catalog's row opens the same form) loads the return.
            FormZenmetorZzs03 again = (FormZenmetorZzs03)S.Open("0", env);
            Assert.Equal(370m, Cell(Page<UserControlNssbb>(again, "zenmetorNssbb"), "cellA34"));
            Assert.Equal(850m, Cell(Page<UserControlJxsemx>(again, "zenmetorJxsemx"), "cellSE2"));
            SbxmAbstract summary = again.GetSbxmAbstract();
            Assert.Equal(370m, StaticLib.ToDecimal(summary.SE));
            // Sbbdm joins the form codes with commas, SB001 first.
            Assert.StartsWith("SB001,FB011,FB012,FB013", summary.Sbbdm);
            // The first row from GenerateSBKZRows names the saved file relative to
            // ToSendDirectory.
            Assert.Equal(file, Path.Combine(env.ToSendDirectory, again.GenerateSBKZRows(env.DataDirectory)[0].FILENAME));
            again.Close();
        }

        public static void AttachmentScenario(string[] args)
        {
            S.Watch();
            NsrEnvironment env = Account(Path.Combine(Environment.CurrentDirectory, "account"), "1");
            // The list file is made in the current directory, outside the account, so its later
            // presence in DataDirectory comes from the form.
            string list = Path.Combine(Environment.CurrentDirectory, "DKZZSZYFPDKL_202403.txt");
            File.WriteAllText(list, "代开专用发票抵扣清单");
            FormZenmetorZzs03 form = (FormZenmetorZzs03)S.Open("1", env);
            Sale(form, 0, "ZZSFP", 10000m);

            // The attachment dialog: 代开专用发票抵扣清单, its file, 2 invoices of 1000.00 with 170.00 tax.
            S.OnDialog = delegate (Form f)
            {
                Field<ComboBox>(f, "comboType").SelectedItem = "PB001代开专用发票抵扣清单";
                Field<TextBox>(f, "textFile").Text = list;
                Field<NumericUpDown>(f, "numericFs").Value = 2;
                Field<TextBox>(f, "textJe").Text = "1000";
                Field<TextBox>(f, "textSe").Text = "170";
                ((Button)f.AcceptButton).PerformClick();
            };
            // AddFj is private and parameterless, so it is reached by reflection like Save.
            typeof(FormZenmetorZzs03).GetMethod("AddFj", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            TreeView tree = Page<TreeView>(form, "treeViewZenmetor");
            // Adding the attachment selects its node in the tree.
            Assert.Equal("PB001代开专用发票抵扣清单", tree.SelectedNode.Text);
            S.OnDialog = delegate (Form f) { f.Close(); };
            Assert.True(Save(form));
            UserControlJxsemx input = Page<UserControlJxsemx>(form, "zenmetorJxsemx");
            Assert.Equal(2m, Cell(input, "cellFS5"));
            Assert.Equal(170m, Cell(input, "cellSE5"));
            Assert.True(((EditBox)input.Controls.Find("cellSE5", true)[0]).ReadOnly);
            Assert.Equal(170m, Cell(Page<UserControlNssbb>(form, "zenmetorNssbb"), "cellA12"));
            form.Close();

            // A fresh form shows the attachment again, and sends its file with the return.
            FormZenmetorZzs03 again = (FormZenmetorZzs03)S.Open("1", env);
            // After reopening, the tree's second top node is the attachment group.
            Assert.Equal("附件", Page<TreeView>(again, "treeViewZenmetor").Nodes[1].Text);
            Assert.Contains("PB001", again.GetSbxmAbstract().Sbbdm);
            SBKZRow[] rows = again.GenerateSBKZRows(env.DataDirectory);
            // Row 0 is the return, and row 1 names the attachment's file without a directory.
            Assert.Equal("DKZZSZYFPDKL_202403.txt", rows[1].FILENAME);
            Assert.True(File.Exists(Path.Combine(env.DataDirectory, "DKZZSZYFPDKL_202403.txt")));
            again.Close();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void ChecksScenario(string[] args)
        {
            S.Watch();
            NsrEnvironment env = Account(Path.Combine(Environment.CurrentDirectory, "account"), "1");
            FormZenmetorZzs03 form = (FormZenmetorZzs03)S.Open("1", env);
            UserControlNssbb main = Page<UserControlNssbb>(form, "zenmetorNssbb");
            // Payments above the tax due, and a negative transfer out of input tax, are the schedules' errors.
            Type(main, "cellA29", 50m);
            Type(Page<UserControlJxsemx>(form, "zenmetorJxsemx"), "cellSE12", -10m);
            // ErrorCheck returns one message per error, each ending in a newline; the assertions
            // match whole entries.
            string[] errors = form.ErrorCheck();
            Assert.Contains("附表二第12栏“进项税额转出额”不能为负数。\n", errors);
            Assert.Contains("主表第34栏“本期应补(退)税额”为负数，请检查第28、29栏的预缴税额。\n", errors);
            form.Close();

            // A small-scale taxpayer cannot fill in this return.
            NsrEnvironment small = Account(Path.Combine(Environment.CurrentDirectory, "small"), "10");
            FormZenmetorZzs03 refused = (FormZenmetorZzs03)S.Open("1", small);
            // The refusal is a message collected in S.Messages, and the form is still returned and
            // must be closed.
            Assert.Contains("该纳税人非增值税纳税人，不能填写。", S.Messages.ToArray());
            refused.Close();
        }
    }
}
