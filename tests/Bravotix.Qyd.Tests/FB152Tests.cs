/*
 * Covers FB152, the collection form for business-tax taxpayers changed over to VAT. A 营改增
 * assessment is written into the account's Hedsj folder. The form is then opened with handlers for
 * the CA password and signing, VAT items are added and saved, and a reopened form must show them
 * again. A second scenario works through Manager and Account: NeedConfirmFB152 turns true once the
 * assessment is present and stays true until a sent FB152 is recorded. ConfirmFB152 then shows the
 * form.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Sbxm07.FB152;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>030 FB152, 营业税纳税人全部改征增值税申报报告表（纳税人经营项目采集）.</summary>
    public partial class BusinessTaxTests
    {
        /// <summary>
        /// The 营改增 assessment (DJ_YGZDCHDNSRPM) of a general taxpayer: one business tax item
        /// assessed monthly and one VAT item assessed after the change (read-only in the form).
        /// </summary>
        private static void WriteYgzAssessment(string hedsj)
        {
            // The business tax row ends its assessment with HDZZRQ, while the VAT row has none.
            // The form lists the first in its business tax grid and the second as a read-only VAT
            // row.
            Directory.CreateDirectory(hedsj);
            File.WriteAllText(Path.Combine(hedsj, "310101000000116_DJ_YGZDCHDNSR_20160501.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><DJ_YGZDCHDNSR><BZ>1</BZ></DJ_YGZDCHDNSR>");
            File.WriteAllText(Path.Combine(hedsj, "310101000000116_DJ_YGZDCHDNSRPM_20160501.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><DJ_YGZDCHDNSRPM><ZZSNSRLX>01</ZZSNSRLX>"
                + "<Row><ZSXMDM>02</ZSXMDM><ZSPMDM>5010</ZSPMDM><PMMC>服务业</PMMC><NSQXDM>20</NSQXDM><SL>0.05</SL><HDZZRQ>20160430</HDZZRQ></Row>"
                + "<Row><ZSXMDM>01</ZSXMDM><ZSPMDM>0901</ZSPMDM><PMMC>贷款服务</PMMC><NSQXDM>20</NSQXDM><SL>0.06</SL><HDZZRQ></HDZZRQ></Row>"
                + "</DJ_YGZDCHDNSRPM>");
        }

        private static SbxmBase OpenFB152(string dir)
        {
            WriteYgzAssessment(Path.Combine(dir, "Hedsj"));
            SbxmBase form = OpenForm(dir, "1", "FB152", new DateTime(2016, 5, 1));
            // The sign handler returns "sign:" plus the text's length, so the saved file's SignStr
            // shows that it was called.
            form.OnGetCAPassword += delegate { return "ca"; };
            form.OnGetCASignString += delegate (string source) { return "sign:" + source.Length; };
            // Loading is done here, so the first opening and the reopening go through the same
            // steps.
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            return form;
        }

        public static void FB152Scenario(string[] args)
        {
            string dir = args[0];
            SbxmBase form = OpenFB152(dir);
            GridView yys = (GridView)Find<GridControl>(form, "gridControl1").MainView;
            GridView ygz = (GridView)Find<GridControl>(form, "gridControl2").MainView;
            Assert.Equal("服务业", yys.GetRowCellValue(0, yys.Columns["ZSPMMC"]));
            Assert.Equal("月", yys.GetRowCellValue(0, yys.Columns["NSQX"]));
            Assert.Equal(1, ygz.DataRowCount);
            // The assessed VAT row arrives marked READONLY; rows added below do not.
            Assert.Equal(true, ygz.GetRowCellValue(0, ygz.Columns["READONLY"]));

            // 增加两个品目：建筑服务选简易计税方式及其简易征收项目，保险服务只能一般计税
            Call(form, "buttonAdd_Click", null, EventArgs.Empty);
            ygz.SetRowCellValue(1, ygz.Columns["ZSPM"], "0701");
            // Item 0701 leaves the method blank for the user to choose; choosing the simple method
            // then sets the rate to 0.03.
            Assert.Equal(DBNull.Value, ygz.GetRowCellValue(1, ygz.Columns["JSFS"]));
            ygz.SetRowCellValue(1, ygz.Columns["JSFS"], "简易计税方式");
            Assert.Equal(0.03m, ygz.GetRowCellValue(1, ygz.Columns["SL"]));
            Call(form, "buttonAdd_Click", null, EventArgs.Empty);
            ygz.SetRowCellValue(2, ygz.Columns["ZSPM"], "0903");
            // Item 0903 fills in the general method by itself, with a rate of 0.06, "--" for the
            // simple collection item and a monthly period.
            Assert.Equal("一般计税方式", ygz.GetRowCellValue(2, ygz.Columns["JSFS"]));
            Assert.Equal(0.06m, ygz.GetRowCellValue(2, ygz.Columns["SL"]));
            Assert.Equal("--", ygz.GetRowCellValue(2, ygz.Columns["JYZSFS"]));
            Assert.Equal("月", ygz.GetRowCellValue(2, ygz.Columns["NSQX"]));

            int saves = 0;
            form.OnSave += delegate { saves++; };
            // MessageBoxes answers the boxes with OK and gathers their text in All.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // 一般纳税人选择简易计税方式的品目，必须选择简易征收项目
                Call(form, "buttonSave_Click", null, EventArgs.Empty);
                // The first save is refused because row 1 has the simple method but no JYZSFS, so
                // OnSave does not fire.
                Assert.Equal("“简易征收项目”栏不能为空！", boxes.All);
                Assert.Equal(0, saves);

                ygz.SetRowCellValue(1, ygz.Columns["JYZSFS"], "02");
                Call(form, "buttonSave_Click", null, EventArgs.Empty);
                Assert.Contains("申报表保存成功！", boxes.All);
            }
            Assert.Equal(1, saves);
            // A successful save also sets the form's DialogResult to OK.
            Assert.Equal(DialogResult.OK, form.DialogResult);

            SbxmBase again = OpenFB152(dir);
            GridView back = (GridView)Find<GridControl>(again, "gridControl2").MainView;
            // There are three rows: the assessed one and the two added. The display text of ZSPM
            // joins the code and the name.
            Assert.Equal(3, back.DataRowCount);
            Assert.Equal("0701 | 建筑服务", back.GetRowCellDisplayText(1, back.Columns["ZSPM"]));
            Assert.Equal("简易计税方式", back.GetRowCellValue(1, back.Columns["JSFS"]));
            Assert.Equal("02", back.GetRowCellValue(1, back.Columns["JYZSFS"]));
            Assert.Equal("一般计税方式", back.GetRowCellValue(2, back.Columns["JSFS"]));
            Assert.Equal(false, back.GetRowCellValue(2, back.Columns["READONLY"]));
        }

        [Fact]
        public void FB152ListsTheItemsTakesTheChosenVatItemsAndSavesThem()
        {
            // Each run uses its own folder in the temp directory, named with six characters of a
            // new Guid. The file is read after the scenario returns.
            string dir = Path.Combine(Path.GetTempPath(), "qyd16-fb152-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            ProgramFolder.Run(typeof(BusinessTaxTests), nameof(FB152Scenario), dir);
            string text = File.ReadAllText(Path.Combine(dir, "ToSend", "SB1_310101000000116_FB152_FB152_201605.xml"));
            // The saved file holds the assessed business tax item, the chosen simple collection
            // item and the signature.
            Assert.Contains("<ZSPM>5010</ZSPM>", text);
            Assert.Contains("<JYZSXM>02</JYZSXM>", text);
            Assert.Contains("<SignStr>sign:", text);
        }
    
        /// <summary>
        /// The main window's check at an account's selection: the rules select FB152 for a
        /// taxpayer of the 营改增 assessment, the collection form opens until FB152 is sent.
        /// </summary>
        public static void ConfirmFB152Scenario(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            manager.RootDirectory = args[0];
            // The Manager singleton is pointed at the scenario folder and given a fixed server
            // date before its groups are loaded and the account is added and made current.
            manager.RunAsProxy = false;
            manager.ServerDate = new DateTime(2016, 5, 10);
            manager.LoadGroups();
            Account account = Account.CreateNewAccount("310101000000116", "上海营改增示例有限公司");
            account.WZ = new Bravotix.Qyd.Data.XTCS.TypeWzdm { WZDM = "SH", WZMC = "上海", MainURL = "http://127.0.0.1:1" };
            manager.DefaultGroup.AddAccount(account);
            manager.CurrentAccount = account;
            Directory.CreateDirectory(account.HDSJDirectory);

            // Without the assessment files no confirmation is needed; once they are written and
            // the list is updated, it is.
            account.UpdateSbListByHd();
            Assert.False(FormFB152.NeedConfirmFB152(account));
            WriteYgzAssessment(account.HDSJDirectory);
            account.UpdateSbListByHd();
            Assert.True(FormFB152.NeedConfirmFB152(account));

            string shown = null;
            // ConfirmFB152 does not return while the form is open, so a timer polls the open forms
            // every 100 ms. It records the title and the first item, then clicks buttonSkip.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The forms are copied into an ArrayList first, because clicking skip closes a
                // form while the loop is walking through them.
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form is FormFB152)
                    {
                        GridView yys = (GridView)Find<GridControl>(form, "gridControl1").MainView;
                        shown = form.Text + ":" + yys.GetRowCellValue(0, yys.Columns["ZSPMMC"]);
                        Find<Button>(form, "buttonSkip").PerformClick();
                    }
            };
            timer.Start();
            FormFB152.ConfirmFB152(account, null, null, null, null);
            timer.Stop();
            Assert.Equal("发件箱\\2016年5月\\纳税人经营项目采集:服务业", shown);

            // A row in SBQKList for this account, FB152 and that month marks the return as sent,
            // after which no confirmation is needed.
            DataRow sent = manager.DataSetManager.DataTableSBQKList.NewRow();
            sent["Dzbszhh"] = account.Dzbszhh;
            sent["SBXMDM"] = "FB152";
            sent["SBNY"] = new DateTime(2016, 5, 1);
            sent["SBQKDM"] = "0000";
            manager.DataSetManager.DataTableSBQKList.Rows.Add(sent);
            Assert.False(FormFB152.NeedConfirmFB152(account));
        }

        [Fact]
        public void FB152IsAskedForAtAnAccountsSelectionUntilItIsSent()
        {
            ProgramFolder.Run(typeof(BusinessTaxTests), nameof(ConfirmFB152Scenario), Path.Combine(Path.GetTempPath(), "qyd16-fb152m-" + Guid.NewGuid().ToString("N").Substring(0, 6)));
        }
    }
}
