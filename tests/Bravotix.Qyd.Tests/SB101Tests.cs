/*
 * Tests for the SB101 and SB103 VAT return forms, each run by ProgramFolder.Run calling one of the
 * static methods by name. Account writes an account with two assessed items and, if asked, a last
 * return. Open gives the form that account's helper and the March 2012 period, loads data and
 * controls, and shows it. Main and Sales read values from the return's page instances. The tests
 * type into the schedules, check the main table, save, read the file back from ToSendDirectory and
 * reopen, and also cover the checks that stop a save, the collected tax window, deleting an
 * attachment, printed row height and a combo box's value.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Sbxm07.SB101;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Xunit;
using S = Bravotix.Qyd.Tests.VatScenario;
using SB101 = Bravotix.Qyd.Data.Zenmetor07.SB101.SB101;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 083: SB101 (and SB103), the general taxpayer's VAT return with its schedules.</summary>
    public class SB101Tests
    {
        /// <summary>
        /// The return month: every file this class writes carries 20120401 and the saved file
        /// carries 201204, while Open sets the period to March 2012.
        /// </summary>
        static readonly DateTime Sbny = new DateTime(2012, 4, 1);

        /// <summary>An account with two assessed VAT items and, when lastReturn, the assessed last return (SB_ZZSSB).</summary>
        static NsrEnvironment Account(string code, bool lastReturn)
        {
            NsrEnvironment env = S.Account(Path.Combine(Environment.CurrentDirectory, "account"), code, code == "SB101" ? "增值税纳税申报表" : "有色金属行业增值税纳税申报表", Sbny);
            // Item 0101 at rate 0.17 and item 0603 at 0.06. The taxpayer number is swapped for
            // S.Nsrsbh because Open reads this file back under S.Nsrsbh's name.
            File.WriteAllText(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_DJ_SZPM_20120401.xml"), LocalTaxScenario.Szpm(
                "01", "0101", "增值税（货物）", "0.17", "06", "01", "0603", "增值税（简易征收）", "0.06", "06").Replace(LocalTaxScenario.Nsrsbh, S.Nsrsbh), System.Text.Encoding.GetEncoding("gb2312"));
            // The last return gives 500 in SQLDSE and 300000 in YBBNLJ ZSHWJLWXSE; FillSaveReload
            // sees both numbers again on the main table.
            if (lastReturn)
                File.WriteAllText(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_SB_ZZSSB_20120401.xml"), "<?xml version=\"1.0\" encoding=\"gb2312\"?><SB_ZZSSB><NSRSBM>"
                    + S.Nsrsbh + "</NSRSBM><SSQS>20120301</SSQS><SSQZ>20120331</SSQZ><BYS><SQLDSE>500</SQLDSE><FCYJSE>0</FCYJSE><NMLD2011>0</NMLD2011></BYS>"
                    + "<YBBNLJ><ZSHWJLWXSE>300000</ZSHWJLWXSE><XXSE>51000</XXSE></YBBNLJ></SB_ZZSSB>", System.Text.Encoding.GetEncoding("gb2312"));
            return env;
        }

        /// <summary>The form from the catalog, given the account, its helper and period as the account gives them.</summary>
        static FormSB101 Open(NsrEnvironment env)
        {
            SbxmBase form = SbxmBase.GetSbxmBase("1", env.SBXMDM);
            form.NsrEnvironment = env;
            form.NsrBasicInfor = new NsrBasicInfor();
            form.NsrBasicInfor.Nsrsbh = S.Nsrsbh;
            form.NsrBasicInfor.Nsrmc = env.Nsrmc;
            ReportHelper helper = ReportHelper.GetHelper(env.SBXMDM);
            helper.NsrEnvironment = env;
            helper.NsrBasicInfor = form.NsrBasicInfor;
            // Deserializes the same file Account wrote, so the two file names must match.
            helper.DJ_SZPM = (DJ_SZPM)StaticLib.DeSerialize(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_DJ_SZPM_20120401.xml"), typeof(DJ_SZPM));
            helper.SSQS = form.SSQS = new DateTime(2012, 3, 1);
            helper.SSQZ = form.SSQZ = new DateTime(2012, 3, 31);
            form.Helper = helper;
            // Data is loaded first, then the controls, then the form is shown.
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            form.Show();
            return (FormSB101)form;
        }

        static decimal Main(int row, int column)
        {
            // The cell at the given row and column of the main table page.
            return UserControlNSSBB.Instance.EditBox(row, column).Value;
        }

        static GridView Sales()
        {
            // The sales schedule grid, read from the page's private field "gridView".
            return LocalTaxScenario.Field<GridView>(UserControlXSMX.Instance, "gridView");
        }

        [Fact]
        public void ReturnIsFilledFromItsSchedulesSavedAndReadBack()
        {
            ProgramFolder.Run(typeof(SB101Tests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            S.Watch();
            NsrEnvironment env = Account("SB101", true);
            FormSB101 form = Open(env);
            Assert.Equal(string.Empty, form.GetLoadError());
            GridView sales = Sales();
            Assert.Equal(2, sales.DataRowCount);
            // Row 0 is item 0101 and row 1 is item 0603; row 1 gets JSFFDM "2" and a PTFPXSE
            // amount.
            sales.SetRowCellValue(0, sales.Columns["ZZSZYFPXSE"], 100000m);
            sales.SetRowCellValue(1, sales.Columns["JSFFDM"], "2");
            sales.SetRowCellValue(1, sales.Columns["PTFPXSE"], 20000m);
            // 100000 × 0.17 = 17000.
            Assert.Equal(17000m, sales.GetRowCellValue(0, sales.Columns["XJXXYNSE"]));
            LocalTaxScenario.Type(UserControlJXSEMX.Instance.EditBox(2, 3), "8500");
            // Row 34 is typed too: Checks shows row 2 is refused while row 34 holds nothing.
            LocalTaxScenario.Type(UserControlJXSEMX.Instance.EditBox(34, 3), "10200");
            Assert.Equal(100000m, Main(1, 1));
            // 400000 = the last return's 300000 plus this period's 100000.
            Assert.Equal(400000m, Main(1, 2));
            Assert.Equal(20000m, Main(5, 1));
            Assert.Equal(17000m, Main(11, 1));
            Assert.Equal(8500m, Main(12, 1));
            // The 500 from the last return's SQLDSE.
            Assert.Equal(500m, Main(13, 1));
            // 9000 = 8500 + 500.
            Assert.Equal(9000m, Main(18, 1));
            // 8000 = 17000 − 9000.
            Assert.Equal(8000m, Main(19, 1));
            // 1200 = 20000 × 0.06 for item 0603.
            Assert.Equal(1200m, Main(21, 1));
            // 9200 = 8000 + 1200.
            Assert.Equal(9200m, Main(34, 1));

            // The failure message joins the errors, warnings and messages so a refused save shows
            // its reason.
            Assert.True(form.Save(), string.Join("|", form.ErrorList.Cast<string>().Concat(form.WarnList.Cast<string>()).Concat(S.Messages.Cast<string>())));
            Assert.StartsWith("申报表保存成功！\r\n本期应补（退）税额：9,200.00元", S.LastMessage);
            // The file name uses the return month 201204, not the March period.
            string file = Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_SB101_SB101_201204.xml");
            SB101 saved = (SB101)StaticLib.DeSerialize(file, typeof(SB101));
            Assert.Equal("9200.00", saved.Head.SE);
            Assert.Equal("20000.00", saved.XSHZ.DataRows[1].XJXSE);
            Assert.Equal("9200.00", form.GetSbxmAbstract().SE);
            // The saved return is the last entry of the form's data file list.
            Assert.Equal(file, form.GetDataFileList()[form.GetDataFileList().Length - 1]);

            // Opening again reads the saved file, so the typed values come back.
            FormSB101 again = Open(env);
            Assert.Equal("2", Sales().GetRowCellValue(1, Sales().Columns["JSFFDM"]));
            Assert.Equal(8500m, UserControlJXSEMX.Instance.EditBox(2, 3).Value);
            Assert.Equal(9200m, Main(34, 1));
            Assert.Equal(400000m, Main(1, 2));
        }

        [Fact]
        public void TheCollectedTaxWindowListsEveryCollectedItemOfThePeriod()
        {
            ProgramFolder.Run(typeof(SB101Tests), nameof(CollectedTaxes));
        }

        /// <summary>
        /// 带征 with 17 collected items: 16 taken per item (61), then the city tax (16), taken on the
        /// total, in row 16 of the list.
        /// </summary>
        public static void CollectedTaxes(string[] args)
        {
            S.Watch();
            NsrEnvironment env = Account("SB101", true);
            // Seventeen rows for item 0101: rows 1 to 16 with DZZSXMDM 61, row 17 with 16; DZZSPM
            // is the row number padded to four digits, so every row differs.
            string rows = "";
            for (int i = 1; i <= 17; i++)
                rows += "<Row><ZSXMDM>01</ZSXMDM><ZSXMDM_MC>增值税</ZSXMDM_MC><ZSPMDM>0101</ZSPMDM><DZZSXMDM>" + (i < 17 ? "61" : "16")
                    + "</DZZSXMDM><DZZSPM>" + i.ToString("0000") + "</DZZSPM><HDSL>0.01</HDSL></Row>";
            File.WriteAllText(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_DJ_SZDZ_20120401.xml"), "<?xml version=\"1.0\" encoding=\"gb2312\"?><DJ_SZDZ><SZDZ>"
                + rows + "</SZDZ></DJ_SZDZ>", System.Text.Encoding.GetEncoding("gb2312"));
            // Maps 61 to DZLXDM 1 and 16 to DZLXDM 0.
            File.WriteAllText(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_DM1_DJ_ZSXMDZXM_20120401.xml"), "<DM_DJ_ZSXMDZXM>"
                + "<Row><ZSXMDM>01</ZSXMDM><DZZSXMDM>61</DZZSXMDM><DZLXDM>1</DZLXDM></Row>"
                + "<Row><ZSXMDM>01</ZSXMDM><DZZSXMDM>16</DZZSXMDM><DZLXDM>0</DZLXDM></Row></DM_DJ_ZSXMDZXM>");
            File.WriteAllText(Path.Combine(env.HedsjDirectory, S.Nsrsbh + "_DJ_NSRXX_20120401.xml"), "<DJ_NSRXX><NSRSBM>" + S.Nsrsbh + "</NSRSBM></DJ_NSRXX>");
            FormSB101 form = Open(env);
            LocalTaxScenario.Click(form, "带征");
            // The window is read from the form's private field "frmSzdz" after the 带征 click.
            Form window = LocalTaxScenario.Field<Form>(form, "frmSzdz");
            // All 17 rows appear, the one for 16 included.
            Assert.Equal(17, LocalTaxScenario.Field<ListView>(window, "listViewSzdz").Items.Count);
        }

        [Fact]
        public void ChecksStopTheSaveAndAMissingLastReturnStopsTheForm()
        {
            ProgramFolder.Run(typeof(SB101Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            S.Watch();
            // The SB103 account gets this load error even though Account wrote the last return
            // file.
            Assert.Equal("不存在当期的上期核定数据", Open(Account("SB103", true)).GetLoadError());
            NsrEnvironment env = Account("SB101", true);
            FormSB101 form = Open(env);
            // 1000 on the main table with nothing in the reduction schedule raises the first error
            // below.
            LocalTaxScenario.Type(UserControlNSSBB.Instance.EditBox(8, 1), "1000");
            // 300 in row 2 with nothing in row 34 raises the second error below.
            LocalTaxScenario.Type(UserControlJXSEMX.Instance.EditBox(2, 3), "300");
            Assert.False(form.Save());
            Assert.Equal("审核结果中存在错误信息，请修改后再保存。", S.LastMessage);
            Assert.Contains("增值税减免税申报明细表免税销售额合计应等于主表免税货物及劳务销售额！", form.ErrorList.Cast<string>());
            Assert.Contains("本期进项税额明细第2行“本期认证相符且本期申报抵扣”的税额不能大于第34行“本期认证相符的全部防伪税控增值税专用发票”的税额！", form.ErrorList.Cast<string>());
            // A refused save writes no file to ToSendDirectory.
            Assert.Empty(Directory.GetFiles(env.ToSendDirectory));
        }

        [Fact]
        public void DeletingTheQuarterlyCustomsListDropsItsDataAndFile()
        {
            ProgramFolder.Run(typeof(SB101Tests), nameof(DeleteQuarterlyCustoms));
        }

        /// <summary>A saved return whose customs list (PB004) is held in the quarterly field PB004JB.</summary>
        public static void DeleteQuarterlyCustoms(string[] args)
        {
            S.Watch();
            NsrEnvironment env = Account("SB101", true);
            FormSB101 form = Open(env);
            // The customs list file sits in ToSendDirectory under the period 201203.
            string list = Path.Combine(env.ToSendDirectory, "HGWSPZ201203_" + S.Nsrsbh + "_JK.XML");
            File.WriteAllText(list, "<HGWSPZ/>");
            // Sets the form's private field "fj"; PATH holds only the file name, not the full
            // path.
            LocalTaxScenario.Field<TypeFj>(form, "fj").PB004JB = new TypeFjmx { FJMC = "PB004", PATH = new string[] { Path.GetFileName(list) } };
            Assert.True(form.Save(), string.Join("|", form.ErrorList.Cast<string>().Concat(S.Messages.Cast<string>())));

            form = Open(env);
            // The reopened form reads the PB004 attachment back from the saved return.
            Assert.True(form.FjAdded("PB004"));
            form.DeleteFj("PB004");
            Assert.True(form.Save(), string.Join("|", form.ErrorList.Cast<string>().Concat(S.Messages.Cast<string>())));
            SB101 saved = (SB101)StaticLib.DeSerialize(Path.Combine(env.ToSendDirectory, "SB1_" + S.Nsrsbh + "_SB101_SB101_201204.xml"), typeof(SB101));
            Assert.Null(saved.FJ.PB004JB);
            // Saving after DeleteFj removes the list file as well as the PB004JB entry.
            Assert.False(File.Exists(list));
            // A third open no longer finds the attachment.
            Assert.False(Open(env).FjAdded("PB004"));
        }

        [Fact]
        public void AHeaderGridRowIsAsTallAsItsTextNeedsInTheGridFont()
        {
            ProgramFolder.Run(typeof(SB101Tests), nameof(HeaderGrid));
        }

        /// <summary>One row whose text fits a 300 wide column in the graphics' default font but not in the grid's 24 pt.</summary>
        public static void HeaderGrid(string[] args)
        {
            DataTable table = new DataTable();
            table.Columns.Add("MC");
            table.Rows.Add("ABCDEFGHIJKLMNOPQRST");
            GridControl grid = new GridControl();
            grid.DataSource = table;
            GridView view = (GridView)grid.MainView;
            // One 300 wide column; the text fits it in the graphics' default font but not in the
            // grid's 24 pt font.
            view.Columns.Add(new GridColumn { FieldName = "MC", VisibleIndex = 0, Width = 300 });
            view.RowHeight = 20;
            grid.Font = new Font(Control.DefaultFont.FontFamily, 24f);
            BrickGraphics graph = new PrintingSystem().Graph;
            // Pixel units, so the height returned below is in pixels.
            graph.PageUnit = GraphicsUnit.Pixel;
            Assert.Equal(1, view.DataRowCount);
            // The result must be at least 42, more than twice the 20 set as RowHeight.
            Assert.True(JCXMMXPrintLink.PrintGridControl(grid, graph, 1, 1, 0, 0) >= 2 * 21);
        }

        [Fact]
        public void APickedItemIsTheValueBeforeTheFocusLeaves()
        {
            ProgramFolder.Run(typeof(SB101Tests), nameof(PickedItem));
        }

        public static void PickedItem(string[] args)
        {
            DataTable table = new DataTable();
            table.Columns.Add("DM");
            table.Columns.Add("MC");
            // The first item has an empty value, the same as the Value set below.
            table.Rows.Add("", "删除");
            table.Rows.Add("01", "增值税");
            Form host = new Form();
            Bravotix.Qyd.Sbxm07.SB101.UserControlComboEditBox box = new Bravotix.Qyd.Sbxm07.SB101.UserControlComboEditBox();
            host.Controls.Add(box);
            host.Show();
            box.ComboBox.DisplayMember = "MC";
            box.ComboBox.ValueMember = "DM";
            box.ComboBox.DataSource = table;
            box.Value = "";
            // The empty value is accepted before any pick.
            Assert.Equal("", box.Value);
            object picked = null;
            // The handler reads Value at the moment the selection changes.
            box.SelectIndexChanged += delegate { picked = box.Value; };
            box.ComboBox.SelectedIndex = 1;
            // Value already gives "01", the DM of the picked row, inside the SelectIndexChanged
            // handler.
            Assert.Equal("01", picked);
        }
    }
}
