using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    public class ConsumptionTaxTests
    {
        /// <summary>
        /// Answers the message boxes a scenario's code shows (a WinForms timer runs inside their modal
        /// loop) and keeps their texts.
        /// </summary>
        public static class MessageBoxes
        {
            public static readonly List<string> Texts = new List<string>();
            public static DialogResult Answer = DialogResult.OK;
            private static Timer timer;

            public static void Watch()
            {
                if (timer != null)
                    return;
                timer = new Timer();
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form form in new ArrayList(Application.OpenForms))
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            Texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            form.DialogResult = Answer;
                        }
                };
                timer.Start();
            }

            /// <summary>The texts shown since the last call.</summary>
            public static string Take()
            {
                string text = string.Join("\n", Texts.ToArray());
                Texts.Clear();
                return text;
            }
        }

        /// <summary>
        /// An account folder in the scenario's program folder and a declaration form opened on it as
        /// the program's opener does (the catalog creates the form; the account gives it its
        /// environment, taxpayer and helper; LoadZenmetorData, LoadZenmetorControl, then shown).
        /// </summary>
        public static class Account
        {
            public static int Saves;

            /// <summary>The folders of an account filing in month sbny; files (name, text) go to Hedsj.</summary>
            public static NsrEnvironment Make(string sbxmdm, DateTime sbny, params string[] hedsjFiles)
            {
                NsrEnvironment env = new NsrEnvironment();
                env.AccountDirectory = Path.Combine(Application.StartupPath, "account");
                env.ToSendDirectory = Path.Combine(env.AccountDirectory, "ToSend");
                env.SentDirectory = Path.Combine(env.AccountDirectory, "Sent");
                env.DataDirectory = Path.Combine(env.AccountDirectory, "Data");
                env.HedsjDirectory = Path.Combine(env.AccountDirectory, "Hedsj");
                foreach (string dir in new string[] { env.ToSendDirectory, env.SentDirectory, env.DataDirectory, env.HedsjDirectory })
                    Directory.CreateDirectory(dir);
                for (int i = 0; i < hedsjFiles.Length; i += 2)
                    File.WriteAllText(Path.Combine(env.HedsjDirectory, hedsjFiles[i]), "<?xml version=\"1.0\" encoding=\"gb2312\"?>" + hedsjFiles[i + 1], Encoding.GetEncoding("gb2312"));
                ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow(sbxmdm);
                env.Dzbszhh = env.Nsrmc = "示例卷烟电池有限公司";
                env.SWJGDM = "131010";
                env.SBXMDM = sbxmdm;
                env.SBXMMC = row.SBXMMC;
                env.SBSZDM = row.SBSZDM;
                env.SBSZ = "消费税";
                env.SBNY = sbny;
                env.CurDate = sbny.AddDays(5);
                env.CurFolder = FolderType.ToSend;
                return env;
            }

            /// <summary>
            /// The DJ_SZPM file of the assessed items (code, name, rate, filing period code each) and the
            /// code table DM1_SB_ZSPM of the same items.
            /// </summary>
            public static string[] Assessed(string zsxmdm, params string[] codeNameRatePeriod)
            {
                StringBuilder xml = new StringBuilder("<DJ_SZPM><NSRSBM>310101000000019</NSRSBM><SZPM>");
                StringBuilder codes = new StringBuilder("<DM_SB_ZSPM>");
                for (int i = 0; i < codeNameRatePeriod.Length; i += 4)
                {
                    xml.Append("<Row><ZSXMDM>" + zsxmdm + "</ZSXMDM><ZSXMDM_MC>消费税</ZSXMDM_MC><ZSPMDM>" + codeNameRatePeriod[i] + "</ZSPMDM><ZSPMDM_MC>"
                        + codeNameRatePeriod[i + 1] + "</ZSPMDM_MC><SL>" + codeNameRatePeriod[i + 2] + "</SL><NSQXDM>" + codeNameRatePeriod[i + 3] + "</NSQXDM><KSSBNY>200001</KSSBNY><JSSBNY /></Row>");
                    codes.Append("<Row><ZSXMDM>" + zsxmdm + "</ZSXMDM><ZSPMDM>" + codeNameRatePeriod[i] + "</ZSPMDM><ZSPMMC>" + codeNameRatePeriod[i + 1] + "</ZSPMMC><SL>"
                        + codeNameRatePeriod[i + 2] + "</SL></Row>");
                }
                return new string[] { "HD_DJ_SZPM_310101000000019.xml", xml.Append("</SZPM></DJ_SZPM>").ToString(),
                    "DM1_SB_ZSPM.xml", codes.Append("</DM_SB_ZSPM>").ToString() };
            }

            /// <summary>Opens the form; one that reports a load error (GetLoadError) is returned unshown.</summary>
            public static SbxmBase Open(string version, NsrEnvironment env)
            {
                SbxmBase form = SbxmBase.GetSbxmBase(version, env.SBXMDM);
                form.NsrEnvironment = env;
                form.NsrBasicInfor = new NsrBasicInfor();
                form.NsrBasicInfor.Nsrsbh = "310101000000019";
                form.NsrBasicInfor.Nsrmc = env.Nsrmc;
                form.NsrBasicInfor.Nsrnm = "00019";
                form.Helper = ReportHelper.GetHelper(env.SBXMDM);
                form.Helper.NsrEnvironment = env;
                form.Helper.NsrBasicInfor = form.NsrBasicInfor;
                form.Helper.ReportForm = form;
                form.OnSave += delegate { Saves++; };
                form.LoadZenmetorData();
                form.LoadZenmetorControl();
                if (form.GetLoadError().Length > 0)
                    return form;
                form.Show();
                Application.DoEvents();
                return form;
            }

            /// <summary>Brings the tab holding the page to the front, as clicking its tab does.</summary>
            public static void Select(Control page)
            {
                Control tab = page;
                while (!(tab.Parent is Crownwood.Magic.Controls.TabControl) && !(tab.Parent is TabControl))
                    tab = tab.Parent;
                tab.Parent.GetType().GetProperty("SelectedTab").SetValue(tab.Parent, tab, null);
                Application.DoEvents();
            }

            /// <summary>Lets the program's timers and queued messages run for a while.</summary>
            public static void Wait(int milliseconds)
            {
                DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
                while (DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }

            /// <summary>
            /// Presses the left mouse button on a control, as the user's click does: the press is posted
            /// to the control's window and comes to it through the program's message loop.
            /// </summary>
            public static void MouseDown(Control control)
            {
                Type xplatui = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
                Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
                xplatui.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x201), (IntPtr)1, (IntPtr)0x50005 });
                Wait(500);
            }

            /// <summary>Clicks a button of the form's tool bar.</summary>
            public static void Press(Form form, string button)
            {
                ToolBarButton b = (ToolBarButton)form.GetType().GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b.Parent, new object[] { new ToolBarButtonClickEventArgs(b) });
            }

            /// <summary>A number box of a page by name (editBoxR01C03 ...), found anywhere in the page.</summary>
            public static EditBox Box(Control page, string name)
            {
                Control[] found = page.Controls.Find(name, true);
                return found.Length == 0 ? null : found[0] as EditBox;
            }

            /// <summary>Types a figure into a box and leaves it, as the user does.</summary>
            public static void Type(EditBox box, decimal value)
            {
                box.Value = value;
                MethodInfo validated = typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance);
                validated.Invoke(box, new object[] { EventArgs.Empty });
            }
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        private static void Click(object form, string button)
        {
            ((Button)Field(form, button)).PerformClick();
        }

        [Fact]
        public void FuelStationRowDialogAddsARowAndRefusesANegativeFigure()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(FuelStationRowDialog));
        }

        /// <summary>
        /// 011: the row dialog of the monthly fuel sales summary adds rows to its caller's grid
        /// (columns by position), and a negative figure is refused with its own message.
        /// </summary>
        public static void FuelStationRowDialog(string[] args)
        {
            MessageBoxes.Watch();
            DataTable table = new DataTable();
            for (int i = 0; i < 16; i++)
                table.Columns.Add("C" + i, typeof(decimal));
            Form host = new Form();
            GridControl grid = new GridControl();
            GridView view = (GridView)grid.MainView;
            grid.Dock = DockStyle.Fill;
            host.Controls.Add(grid);
            for (int i = 0; i < 16; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
                column.FieldName = "C" + i;
                column.VisibleIndex = i;
                view.Columns.Add(column);
            }
            grid.DataSource = table;
            host.Show();

            FuelStation.MonthlyOilSalesSummary.MonthlyOilSalesEntryForm form = new FuelStation.MonthlyOilSalesSummary.MonthlyOilSalesEntryForm("Input");
            form.InitData(grid, view);
            form.Show();
            form.textBoxCYSL_BY.Value = 1200;
            form.textBoxBY_ZY.Value = 30;
            form.textBoxYSXS_BY.Value = 1170;
            Click(form, "buttonOK");
            form = new FuelStation.MonthlyOilSalesSummary.MonthlyOilSalesEntryForm("Input");
            form.InitData(grid, view);
            form.Show();
            form.textBoxCYSL_BY.Value = 800;
            form.textBoxYSXS_BY.Value = 800;
            Click(form, "buttonOK");
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(1200m, table.Rows[0][0]);
            Assert.Equal(30m, table.Rows[0][2]);
            Assert.Equal(1170m, table.Rows[0][10]);
            Assert.Equal(800m, table.Rows[1][0]);

            form = new FuelStation.MonthlyOilSalesSummary.MonthlyOilSalesEntryForm("Input");
            form.InitData(grid, view);
            form.Show();
            form.textBoxLJ_DK.Text = "-5";
            Click(form, "buttonOK");
            Assert.Equal("数字不能小于零", MessageBoxes.Take());
            Assert.True(form.Visible);
        }

        /// <summary>The assessed items a tax-row control offers (code, name, rate), keyed by code.</summary>
        private static DataTable Items(params string[] codeNameRate)
        {
            DataTable table = new DataTable();
            table.Columns.Add("ZSPMDM");
            table.Columns.Add("ZSPMMC");
            table.Columns.Add("SL");
            table.PrimaryKey = new DataColumn[] { table.Columns[0] };
            for (int i = 0; i < codeNameRate.Length; i += 3)
                table.Rows.Add(codeNameRate[i], codeNameRate[i + 1], codeNameRate[i + 2]);
            return table;
        }

        [Fact]
        public void TaxRowsOfSB050AndSB051CalculateTheirTax()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(TaxRows));
        }

        /// <summary>
        /// 061: a SB050 row's tax is sales times the item's rate less the tax paid on goods bought
        /// in; 062: a SB051 row's amount is quantity times price, its tax that amount at the
        /// item's rate (4% in the coaching period). Amounts before an item is chosen are refused.
        /// </summary>
        public static void TaxRows(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment environment = new NsrEnvironment();
            environment.CurFolder = FolderType.ToSend;
            Form host = new Form();
            Bravotix.Qyd.Sbxm07.SB050.UserControlSB050Row row50 = new Bravotix.Qyd.Sbxm07.SB050.UserControlSB050Row();
            row50.NsrEnvironment = environment;
            host.Controls.Add(row50);
            host.Show();
            Bravotix.Qyd.Data.Zenmetor07.XfsBodyDataRowsRow saved = new Bravotix.Qyd.Data.Zenmetor07.XfsBodyDataRowsRow();
            saved.ZSPMDM = "0301";
            saved.XSE = "10000";
            saved.WGJGYNSE = "200";
            row50.LoadZenmetorControl(Items("0301", "化妆品", "0.3", "0801", "鞭炮焰火", "0.15"), saved);
            Assert.Equal(0.3m, row50.SL);
            Assert.Equal(2800m, row50.YJDYS);
            Assert.Equal("2800.00", row50.DataRow.YJDYS);
            Assert.Equal("化妆品", row50.DataRow.ZSPMMC);

            Bravotix.Qyd.Sbxm07.SB050.UserControlSB050Row empty50 = new Bravotix.Qyd.Sbxm07.SB050.UserControlSB050Row();
            empty50.NsrEnvironment = environment;
            empty50.Top = 30;
            host.Controls.Add(empty50);
            empty50.LoadZenmetorControl(Items("0301", "化妆品", "0.3"), null);
            Assert.Null(empty50.DataRow);
            ((Control)Field(empty50, "editBoxXSE")).Focus();
            Application.DoEvents();
            Assert.Equal("请先选择征税项目！", MessageBoxes.Take());

            Bravotix.Qyd.Sbxm07.SB051.UserControlSB051Row row51 = new Bravotix.Qyd.Sbxm07.SB051.UserControlSB051Row();
            row51.NsrEnvironment = environment;
            row51.YJLX = "10";
            row51.Top = 60;
            host.Controls.Add(row51);
            Bravotix.Qyd.Data.Zenmetor07.SB051.ZzsBodyDataRowsRow saved51 = new Bravotix.Qyd.Data.Zenmetor07.SB051.ZzsBodyDataRowsRow();
            saved51.ZSPMDM = "0101";
            saved51.SHUL = "10";
            saved51.DJ = "50";
            saved51.HWMC = "钢材";
            row51.LoadZenmetorControl(Items("0101", "货物", "0.17"), saved51);
            Assert.Equal(500m, row51.XSE);
            Assert.Equal(20m, row51.SE);
            Assert.Equal("0.04", row51.DataRow.SL);
            Assert.Equal("辅导期预缴", row51.DataRow.YJLXMC);
            row51.YJLX = "20";
            row51.Caculate();
            Assert.Equal(85m, row51.SE);
        }

        [Fact]
        public void TaxRowOfSB050WorksItsTaxOutAgainAtTheRateOfAnotherItem()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(TaxRowItemChanged));
        }

        /// <summary>
        /// 061: choosing another item in a SB050 row that holds amounts works its 应纳税额 and 未纳税额
        /// out again at the new item's rate (10000 * 0.15 - 200), and the row saved carries them.
        /// </summary>
        public static void TaxRowItemChanged(string[] args)
        {
            NsrEnvironment environment = new NsrEnvironment();
            environment.CurFolder = FolderType.ToSend;
            Form host = new Form();
            Bravotix.Qyd.Sbxm07.SB050.UserControlSB050Row row50 = new Bravotix.Qyd.Sbxm07.SB050.UserControlSB050Row();
            row50.NsrEnvironment = environment;
            host.Controls.Add(row50);
            host.Show();
            Bravotix.Qyd.Data.Zenmetor07.XfsBodyDataRowsRow saved = new Bravotix.Qyd.Data.Zenmetor07.XfsBodyDataRowsRow();
            saved.ZSPMDM = "0301";
            saved.XSE = "10000";
            saved.WGJGYNSE = "200";
            row50.LoadZenmetorControl(Items("0301", "化妆品", "0.3", "0801", "鞭炮焰火", "0.15"), saved);
            ((Bravotix.Qyd.Controls.UserControlComboEditBox)Field(row50, "editBoxZSXM")).Value = "0801";
            Assert.Equal(1300m, row50.YJDYS);
            Assert.Equal(1300m, row50.WJDYS);
            Assert.Equal("0.15 1300.00 1300.00", row50.DataRow.SL + " " + row50.DataRow.YJDYS + " " + row50.DataRow.WJDYS);
        }
    
        [Fact]
        public void FormsOfSB050AndSB051SaveTheirRowsAndLoadThemBack()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(TaxRowForms));
        }

        /// <summary>
        /// 061/062 from the catalog: one row per assessed item; a click on a box of a row whose item is
        /// not chosen asks for the item once and leaves the focus on the item box; two rows filled (an
        /// item chosen in another row is refused), saved, and a fresh form shows the same rows and tax (SB050: the
        /// rows' unpaid tax; SB051: their prepaid tax at the item's rate under 一般增值税预缴).
        /// </summary>
        public static void TaxRowForms(string[] args)
        {
            MessageBoxes.Watch();
            foreach (string code in new string[] { "SB050", "SB051" })
            {
                NsrEnvironment env = Account.Make(code, new DateTime(2026, 11, 1), Account.Assessed(code == "SB050" ? "03" : "01",
                    "0301", "化妆品", "0.3", "06", "0801", "鞭炮焰火", "0.15", "06"));
                SbxmBase form = Account.Open("1", env);
                ArrayList rows = (ArrayList)Field(form, "rows");
                Assert.Equal(2, rows.Count);
                string box = code == "SB050" ? "editBoxZSXM" : "editBoxZSPM";
                Control typed = (Control)Field(rows[0], code == "SB050" ? "editBoxXSE" : "editBoxHWMC");
                Account.MouseDown(typed);
                Assert.Equal(code == "SB050" ? "请先选择征税项目！" : "请先选择税目！", MessageBoxes.Take());
                Assert.True(((Control)Field(rows[0], box)).ContainsFocus);
                Assert.False(typed.Capture);
                ((Bravotix.Qyd.Controls.UserControlComboEditBox)Field(rows[0], box)).Value = "0301";
                ((Bravotix.Qyd.Controls.UserControlComboEditBox)Field(rows[1], box)).Value = "0301";
                Assert.Equal("该征税项目已经选择！", MessageBoxes.Take());
                ((Bravotix.Qyd.Controls.UserControlComboEditBox)Field(rows[1], box)).Value = "0801";
                string[] boxes = code == "SB050" ? new string[] { "editBoxXSE", "editBoxWGJGYNSE" } : new string[] { "editBoxNUM", "editBoxDJ" };
                Account.Type((EditBox)Field(rows[0], boxes[0]), 10000);
                Account.Type((EditBox)Field(rows[0], boxes[1]), code == "SB050" ? 200 : 2);
                Account.Type((EditBox)Field(rows[1], boxes[0]), 2000);
                Account.Type((EditBox)Field(rows[1], boxes[1]), code == "SB050" ? 0 : 1);
                if (code == "SB051")
                    ((ComboBox)Field(form, "comboBoxYJLX")).SelectedIndex = 1;
                Account.Press(form, "toolBarSave");
                decimal se = code == "SB050" ? 3100m : 6300m;
                Assert.Equal("申报表保存成功！\r\n税额：" + se.ToString("#,##0.00") + "元", MessageBoxes.Take());
                form.Close();

                form = Account.Open("1", env);
                rows = (ArrayList)Field(form, "rows");
                Assert.Equal(se, (decimal)form.GetType().GetProperty("SE").GetValue(form, null));
                Assert.Equal(se, Bravotix.Qyd.Util.StaticLib.ToDecimal(form.GetSbxmAbstract().SE));
                Assert.Equal("0801", (string)rows[1].GetType().GetProperty("ZSPMDM").GetValue(rows[1], null));
                if (code == "SB051")
                    Assert.Equal(1, ((ComboBox)Field(form, "comboBoxYJLX")).SelectedIndex);
                form.Close();
            }
        }

        [Fact]
        public void BatteryReturnSB071CalculatesChecksSavesAndLoadsBack()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(BatteryReturn));
        }

        /// <summary>
        /// 079: SB071 from the catalog with two assessed battery items, one with a reduction. The
        /// main table's tax is sales at 4%, the reductions table's total becomes the main table's
        /// 本期减（免）税额; a reductions detail that does not add up to it is refused; once it
        /// does, the return saves and a fresh form shows the same figures.
        /// </summary>
        public static void BatteryReturn(string[] args)
        {
            MessageBoxes.Watch();
            string[] files = new string[] {
                "WS_YHJHPJ_1.xml", "<WS_YHJHPJ><YHJHPJ><Row><ZSPMDM>1733</ZSPMDM><SSRQS>20240101</SSRQS><SSRQZ></SSRQZ></Row></YHJHPJ></WS_YHJHPJ>",
                "DM1_SB_ZSPM.xml", "<DM_SB_ZSPM><Row><ZSXMDM>03</ZSXMDM><ZSPMDM>1733</ZSPMDM><ZSPMMC>锂原电池</ZSPMMC></Row></DM_SB_ZSPM>",
                "DM1_SB_JMXZFLB.xml", "<DM_SB_JMXZFLB><Row><SRZLDM>02</SRZLDM><JMXZDLDM>01</JMXZDLDM><JMXZXLDM>01</JMXZXLDM><JMXZDLMC>支持其他各项事业</JMXZDLMC>"
                    + "<JMXZXLMC>电池</JMXZXLMC><JMXZDM>0002064001</JMXZDM><JMXZMC>锂原电池免征消费税</JMXZMC><FBNF/><WH/><YHTK/><YXQQ/><YXQZ/><SXSM/><JMFS/><BZ/></Row></DM_SB_JMXZFLB>" };
            List<string> hedsj = new List<string>(files);
            hedsj.AddRange(Account.Assessed("03", "1731", "无汞原电池", "0.04", "06", "1733", "锂原电池", "0.04", "06"));
            NsrEnvironment env = Account.Make("SB071", new DateTime(2024, 3, 1), hedsj.ToArray());
            SbxmBase form = Account.Open("1", env);
            UserControlSBXMBase main = Bravotix.Qyd.Sbxm07.SB071.UserControlBattery.Instance;
            UserControlSBXMBase reductions = Bravotix.Qyd.Sbxm07.SB071.UserControlJM.Instance;
            Account.Type(Account.Box(main, "editBoxR01C02"), 1000);
            Account.Type(Account.Box(main, "editBoxR01C03"), 100000);
            Account.Type(Account.Box(main, "editBoxR02C03"), 50000);
            Account.Type(Account.Box(reductions, "editBoxR01C02"), 50000);
            Assert.Equal(4000m, Account.Box(main, "editBoxR01C04").Value);
            Assert.Equal(2000m, Bravotix.Qyd.Sbxm07.SB071.UserControlBattery.Instance.Deduction);
            Assert.Equal(4000m, Bravotix.Qyd.Sbxm07.SB071.UserControlBattery.Instance.Tax);

            Account.Press(form, "toolBarSave");
            Assert.Equal("本期减（免）税额明细表中“减（免）税额”应与主表“本期减（免）税额”栏数值一致！\r\n不可保存！", MessageBoxes.Take());
            Assert.Equal(0, Account.Saves);

            DevExpress.XtraGrid.Views.Base.ColumnView detail = (DevExpress.XtraGrid.Views.Base.ColumnView)Field(Bravotix.Qyd.Sbxm07.SB071.UserControlDeduction.Instance, "bandedGridView1");
            DataTable rows = (DataTable)Field(Bravotix.Qyd.Sbxm07.SB071.UserControlDeduction.Instance, "dataTableDeduction");
            rows.Rows.Add(rows.NewRow());
            detail.SetRowCellValue(0, detail.Columns["CODE"], "1733");
            detail.SetRowCellValue(0, detail.Columns["DEDUCTIONCODE"], "0002064001");
            detail.SetRowCellValue(0, detail.Columns["PRICE"], 50000m);
            Assert.Equal("锂原电池免征消费税", detail.GetRowCellValue(0, detail.Columns["DEDUCTIONNAME"]));
            Assert.Equal(2000m, detail.GetRowCellValue(0, detail.Columns["TAX"]));
            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：4,000.00元", MessageBoxes.Take());
            Assert.Equal(1, Account.Saves);
            Assert.True(File.Exists(Path.Combine(env.ToSendDirectory, "SB1_310101000000019_SB071_SB071_202403.xml")));
            Assert.Equal("4000.00", form.GetSbxmAbstract().SE);
            form.Hide();

            form = Account.Open("1", env);
            Assert.Equal(100000m, Account.Box(main, "editBoxR01C03").Value);
            Assert.Equal(2000m, Account.Box(main, "editBoxR02C04").Value);
            Assert.Equal(4000m, Bravotix.Qyd.Sbxm07.SB071.UserControlBattery.Instance.Tax);
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(2000m, rows.Rows[0]["TAX"]);
            // the agency page the part keeps, its boxes made again at this load: level with their captions
            Control agency = Bravotix.Qyd.Sbxm07.SB071.UserControlAgency.Instance;
            Label rate = LocalTaxScenario.FindAll<Label>(agency).Find(l => l.Text == "适用税率");
            Assert.Equal(rate.Top, Account.Box(agency, "editBoxR01C01").Top);
        }

        [Fact]
        public void BatteryReturnSB071OffersReliefOnlyFromADocumentCoveringThePeriod()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(BatteryRelief));
        }

        /// <summary>
        /// 003/079: a relief row's window (SSRQS to SSRQZ) that ended before the period gives no
        /// 减免 page row; one that covers the period does.
        /// </summary>
        public static void BatteryRelief(string[] args)
        {
            List<string> hedsj = new List<string>(new string[] { "WS_YHJHPJ_1.xml", "<WS_YHJHPJ><YHJHPJ>"
                + "<Row><ZSPMDM>1733</ZSPMDM><SSRQS>20230101</SSRQS><SSRQZ>20231231</SSRQZ></Row>"
                + "<Row><ZSPMDM>1734</ZSPMDM><SSRQS>20240101</SSRQS><SSRQZ>20241231</SSRQZ></Row></YHJHPJ></WS_YHJHPJ>" });
            hedsj.AddRange(Account.Assessed("03", "1733", "锂原电池", "0.04", "06", "1734", "锂离子蓄电池", "0.04", "06"));
            SbxmBase form = Account.Open("1", Account.Make("SB071", new DateTime(2024, 3, 1), hedsj.ToArray()));
            Assert.Equal(new object[] { "1734" }, ((Bravotix.Qyd.Sbxm07.SB071.SB071Helper)form.Helper).DeductionCodeList.ToArray());
        }

        [Fact]
        public void BatteryReturnSB071ReadsTheReliefDocumentOfTheAccountOpeningIt()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(BatteryReliefOfEachAccount));
        }

        /// <summary>
        /// 006/003: SB071's helper, which the session keeps, handed by one account and then another,
        /// reads each one's own relief document (WS_YHJHPJ): the second, which has none, gets none.
        /// </summary>
        public static void BatteryReliefOfEachAccount(string[] args)
        {
            Manager.Manager manager = Manager.Manager.GetManagerInstance();
            manager.RootDirectory = Path.Combine(Application.StartupPath, "accounts");
            manager.LoadGroups();
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow("SB071");
            Manager.Account first = Manager.Account.CreateNewAccount("310101000000019", "有减免");
            manager.DefaultGroup.AddAccount(first);
            Directory.CreateDirectory(first.HDSJDirectory);
            File.WriteAllText(Path.Combine(first.HDSJDirectory, first.Dzbszhh + "_WS_YHJHPJ_20240301.xml"),
                "<WS_YHJHPJ><YHJHPJ><Row><ZSPMDM>1733</ZSPMDM><SSRQS>20240101</SSRQS><SSRQZ></SSRQZ></Row></YHJHPJ></WS_YHJHPJ>");
            Assert.NotNull(first.InitializeReportHelper(row, FolderType.ToSend).GetDeductionInfo());
            Manager.Account second = Manager.Account.CreateNewAccount("310101000000020", "无减免");
            manager.DefaultGroup.AddAccount(second);
            Directory.CreateDirectory(second.HDSJDirectory);
            Assert.Null(second.InitializeReportHelper(row, FolderType.ToSend).GetDeductionInfo());
        }

        [Fact]
        public void BatteryReturnSB071AgencyPageWorksOutTheTaxFromTheComposedPriceAtEveryOpening()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(BatteryAgency));
        }

        /// <summary>
        /// 079, 本期代收代缴税额计算表: the tax (row 7, and row 8 in the 减(免)税 column) is rate ×
        /// 同类价格 × 数量 + rate × 组成计税价格 (row 6, from 材料成本 and 加工费), whichever is typed
        /// last, also with no 同类价格. Opened again, the page holds each of its boxes once.
        /// </summary>
        public static void BatteryAgency(string[] args)
        {
            SbxmBase form = Account.Open("1", Account.Make("SB071", new DateTime(2024, 3, 1), Account.Assessed("03", "1731", "无汞原电池", "0.04", "06")));
            Control agency = Bravotix.Qyd.Sbxm07.SB071.UserControlAgency.Instance;
            Account.Type(Account.Box(agency, "editBoxR02C01"), 10);
            Account.Type(Account.Box(agency, "editBoxR03C01"), 100);
            Account.Type(Account.Box(agency, "editBoxR04C01"), 900);
            Account.Type(Account.Box(agency, "editBoxR05C01"), 60);
            Assert.Equal(80m, Account.Box(agency, "editBoxR07C01").Value);
            // no 同类产品销售价格: the composed price alone, in either column
            Account.Type(Account.Box(agency, "editBoxR03C01"), 0);
            Assert.Equal(40m, Account.Box(agency, "editBoxR07C01").Value);
            Account.Type(Account.Box(agency, "editBoxR04C02"), 900);
            Account.Type(Account.Box(agency, "editBoxR05C02"), 60);
            Assert.Equal(40m, Account.Box(agency, "editBoxR08C02").Value);

            // opened again in the same session: the boxes of the last opening are gone, none stands twice
            form.Hide();
            Account.Open("1", form.NsrEnvironment);
            for (int row = 1; row <= 8; row++)
                for (int col = 1; col <= 2; col++)
                    Assert.Single(agency.Controls.Find("editBoxR" + row.ToString("00") + "C" + col.ToString("00"), true));
        }

        [Fact]
        public void BatteryReturnSB071WithoutReliefShowsItsRowsWhenSent()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(BatterySent));
        }

        /// <summary>
        /// 079: a return saved with no 减免 schedule (no relief document), opened from 已发件, shows
        /// its item rows with their tax, and the 合计 of those rows, not the one the session's page held.
        /// </summary>
        public static void BatterySent(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB071", new DateTime(2024, 3, 1), Account.Assessed("03", "1731", "无汞原电池", "0.04", "06"));
            SbxmBase form = Account.Open("1", env);
            UserControlSBXMBase main = Bravotix.Qyd.Sbxm07.SB071.UserControlBattery.Instance;
            Account.Type(Account.Box(main, "editBoxR01C03"), 1000);
            Account.Press(form, "toolBarSave");
            Assert.Equal(1, Account.Saves);
            Account.Type(Account.Box(main, "editBoxR01C03"), 5000);     // not saved: the session's page now holds another 合计
            form.Hide();
            File.Move(Path.Combine(env.ToSendDirectory, "SB1_310101000000019_SB071_SB071_202403.xml"), Path.Combine(env.SentDirectory, "SB1_310101000000019_SB071_SB071_202403.xml"));
            env.CurFolder = FolderType.Sent;
            Account.Open("1", env);
            Assert.Equal(1000m, Account.Box(main, "editBoxR01C03")?.Value);
            Assert.Equal(40m, Account.Box(main, "editBoxR01C04").Value);
            Assert.Equal(40m, ((EditBox[])Field(main, "sums"))[4].Value);
        }

        [Fact]
        public void CoatingReturnSB070CalculatesSavesAndLoadsBack()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(CoatingReturn));
        }

        /// <summary>
        /// 078: SB070 cannot be filled without a coating item assessed; with one, the tax is the
        /// sales at its rate, the tax to pay that less the prepaid tax, the unpaid tax at the end
        /// the unpaid tax at the start plus the tax to pay less the earlier tax paid now; saved and
        /// loaded back by a fresh form, and from 已发件.
        /// </summary>
        public static void CoatingReturn(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB070", new DateTime(2024, 3, 1), Account.Assessed("03", "1731", "无汞原电池", "0.04", "06"));
            Assert.Equal("本期该申报表无核定信息，不能填写！", Account.Open("1", env).GetLoadError());

            env = Account.Make("SB070", new DateTime(2024, 3, 1), Account.Assessed("03", "1831", "涂料", "0.04", "06", "1731", "无汞原电池", "0.04", "06"));
            SbxmBase form = Account.Open("1", env);
            Control main = Bravotix.Qyd.Sbxm07.SB070.UserControlSB070.Instance;
            Account.Type(Account.Box(main, "editBoxR01C02"), 80);
            Account.Type(Account.Box(main, "editBoxR01C03"), 200000);
            EditBox[] tax = (EditBox[])Field(main, "taxBoxes");
            Account.Type(tax[5], 1000);
            Account.Type(tax[3], 500);
            Account.Type(tax[4], 500);
            Assert.Equal(8000m, Account.Box(main, "editBoxR01C04").Value);
            Assert.Equal(7000m, Bravotix.Qyd.Sbxm07.SB070.UserControlSB070.Instance.Tax);
            Assert.Equal(7000m, tax[7].Value);
            Assert.Null(Account.Box(main, "editBoxR02C03"));

            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：7,000.00元", MessageBoxes.Take());
            Assert.Equal("7000.00", form.GetSbxmAbstract().SE);
            form.Hide();
            form = Account.Open("1", env);
            Assert.Equal(200000m, Account.Box(main, "editBoxR01C03").Value);
            Assert.Equal(500m, tax[3].Value);
            Assert.Equal(7000m, Bravotix.Qyd.Sbxm07.SB070.UserControlSB070.Instance.Tax);
            Account.Type(Account.Box(main, "editBoxR01C03"), 100000);   // not saved
            form.Hide();
            // opened from 已发件: the row's tax and 合计 of the saved rows
            File.Move(Path.Combine(env.ToSendDirectory, "SB1_310101000000019_SB070_SB070_202403.xml"), Path.Combine(env.SentDirectory, "SB1_310101000000019_SB070_SB070_202403.xml"));
            env.CurFolder = FolderType.Sent;
            Account.Open("1", env);
            Assert.Equal(8000m, Account.Box(main, "editBoxR01C04").Value);
            Assert.Equal(8000m, ((EditBox[])Field(main, "sums"))[4].Value);
        }

        [Fact]
        public void CoatingReturnSB070OpensADraftWithoutItemRows()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(CoatingDraftWithoutRows));
        }

        /// <summary>
        /// 078: a draft in 待发送 that holds the return's figures but no item rows (no Datamx) opens
        /// with the assessed coating item at its assessed rate and the draft's prepaid tax.
        /// </summary>
        public static void CoatingDraftWithoutRows(string[] args)
        {
            NsrEnvironment env = Account.Make("SB070", new DateTime(2024, 3, 1), Account.Assessed("03", "1831", "涂料", "0.04", "06"));
            File.WriteAllText(Path.Combine(env.ToSendDirectory, "SB1_310101000000019_SB070_SB070_202403.xml"),
                "<?xml version=\"1.0\" encoding=\"gb2312\"?><XfsTlSB><Body><Datazb><DatazbRow><BQYJSE>1000</BQYJSE></DatazbRow></Datazb></Body></XfsTlSB>", Encoding.GetEncoding("gb2312"));
            Account.Open("1", env);
            Control main = Bravotix.Qyd.Sbxm07.SB070.UserControlSB070.Instance;
            EditBox[] tax = (EditBox[])Field(main, "taxBoxes");
            Assert.Equal(0.04m, Account.Box(main, "editBoxR01C01").Value);
            Assert.Equal(1000m, tax[5].Value);
            Account.Type(Account.Box(main, "editBoxR01C03"), 100000);
            Assert.Equal(3000m, Bravotix.Qyd.Sbxm07.SB070.UserControlSB070.Instance.Tax);
        }

        [Fact]
        public void CigaretteWholesaleReturnSB068TakesItsSalesFromTheMonthlyList()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(CigaretteWholesaleReturn));
        }

        /// <summary>
        /// 076: SB068 reminds of the monthly sales list on opening and refuses sales without it;
        /// the list imported from its XML file gives the main table's sales (its totals), taxed at
        /// 11% and per case for the item taxed by quantity; saved and loaded back.
        /// </summary>
        public static void CigaretteWholesaleReturn(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB068", new DateTime(2024, 3, 1),
                Account.Assessed("03", "2012", "卷烟批发", "0.11", "06", "2013", "卷烟批发（从量）", "250", "06"));
            SbxmBase form = Account.Open("1", env);
            Account.Wait(400);
            Assert.Equal("卷烟批发企业从所属期2012年1月1日起，需填报“卷烟批发企业月份销售明细清单”！", MessageBoxes.Take());
            Control main = Bravotix.Qyd.Sbxm07.SB068.UserControlSB068.Instance;
            Account.Type(Account.Box(main, "editBoxR01C03"), 5000);
            Account.Press(form, "toolBarSave");
            Assert.Equal("卷烟批发企业从所属期2012年1月1日起，需填报“卷烟批发企业月份销售明细清单”，不可保存！", MessageBoxes.Take());

            string file = Path.Combine(env.DataDirectory, "FB073.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"gb2312\"?><Jypf>"
                + "<JypfYfMxxx><jyphgg>中华（硬）</jyphgg><bztm>6901028075022</bztm><xsjg>200</xsjg><xssl>10</xssl><xse>100000</xse></JypfYfMxxx>"
                + "<JypfYfMxxx><jyphgg>红双喜</jyphgg><bztm>6901028118170</bztm><xsjg>80</xsjg><xssl>5</xssl><xse>20000</xse></JypfYfMxxx></Jypf>", Encoding.GetEncoding("gb2312"));
            Bravotix.Qyd.Sbxm07.SB068.UserControlYlysxfpYFXSMXB.Instance.ImportXML(file);
            Assert.Equal("导入成功！", MessageBoxes.Take());
            DataTable rows = (DataTable)Field(Bravotix.Qyd.Sbxm07.SB068.UserControlYlysxfpYFXSMXB.Instance, "dataTableXSMX");
            Assert.Equal(120000m, Account.Box(main, "editBoxR01C03").Value);
            Assert.Equal(15m, Account.Box(main, "editBoxR02C02").Value);
            Assert.Equal(13200m, Account.Box(main, "editBoxR01C04").Value);
            Assert.Equal(3750m, Account.Box(main, "editBoxR02C04").Value);
            Assert.Equal(16950m, Bravotix.Qyd.Sbxm07.SB068.UserControlSB068.Instance.SE);

            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：16,950.00元", MessageBoxes.Take());
            // the outbox row is made from the summary of the return just saved
            Assert.Equal("16950.00", form.GetSbxmAbstract().SE);
            form.Hide();
            form = Account.Open("1", env);
            Assert.Equal(15m, Account.Box(main, "editBoxR02C02").Value);
            Assert.Equal(16950m, Bravotix.Qyd.Sbxm07.SB068.UserControlSB068.Instance.SE);
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("16950.00", form.GetSbxmAbstract().SE);
            // the one main page the part keeps, taken in by each new form: its rows under its column headers
            Label header = LocalTaxScenario.FindAll<Label>(main).Find(l => l.Text == "应税消费品名称");
            Label firstRow = LocalTaxScenario.FindAll<Label>(main).Find(l => l.Text == "卷烟批发");
            Assert.True(firstRow.Top >= header.Bottom, firstRow.Bounds + " under " + header.Bounds);
            Assert.Equal(header.Left, firstRow.Left);
        }

        /// <summary>Adds a row to a page's grid table and enters its cells one by one, as typing does.</summary>
        private static void Enter(Control page, string table, string view, params object[] fieldValues)
        {
            DataTable rows = (DataTable)Field(page, table);
            DevExpress.XtraGrid.Views.Base.ColumnView grid = (DevExpress.XtraGrid.Views.Base.ColumnView)Field(page, view);
            rows.Rows.Add(rows.NewRow());
            for (int i = 0; i < fieldValues.Length; i += 2)
                grid.SetRowCellValue(rows.Rows.Count - 1, grid.Columns[(string)fieldValues[i]], fieldValues[i + 1]);
        }

        [Fact]
        public void CigaretteProductionReturnSB059ChecksItsPriceListAndSavesIt()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(CigaretteProductionReturn));
        }

        /// <summary>
        /// 068: SB059 from the catalog (its helper the joined Bravotix.Qyd.Sbxm07.SB059.SB059Helper)
        /// hosts the price, sales and yearly sales pages; a price or sales row's sales are its
        /// quantity (万支) times its price (元/条) times 50 (条 per 万支); an incomplete price row is
        /// refused with the page's own message; saved and loaded back.
        /// </summary>
        public static void CigaretteProductionReturn(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB059", new DateTime(2024, 3, 1), Account.Assessed("03", "0104", "卷烟（甲类）", "0.56", "06", "0109", "卷烟（定额）", "150", "06"));
            SbxmBase form = Account.Open("1", env);
            Assert.IsType<Bravotix.Qyd.Sbxm07.SB059.SB059Helper>(form.Helper);
            Control prices = Bravotix.Qyd.Sbxm07.SB059.UserControlYlysxfpJSJG.Instance;
            Enter(prices, "dataTableXSMX", "gridView1", "ZYPH", "中华", "XL", 10m, "JSJG", 12000m);
            Enter(prices, "dataTableXSMX", "gridView1", "ZYPH", "红双喜", "BZGG", "84mm", "XL", 5m, "JSJG", 6000m);
            DataTable rows = (DataTable)Field(prices, "dataTableXSMX");
            Assert.Equal(6000000m, rows.Rows[0]["XSE"]);
            Account.Press(form, "toolBarSave");
            Assert.Equal("各牌号规格卷烟消费税计税价格数据不完整,不能保存！", MessageBoxes.Take());
            Assert.Equal(0, Account.Saves);

            ((DevExpress.XtraGrid.Views.Base.ColumnView)Field(prices, "gridView1")).SetRowCellValue(0, ((DevExpress.XtraGrid.Views.Base.ColumnView)Field(prices, "gridView1")).Columns["BZGG"], "70mm");
            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：0.00元", MessageBoxes.Take());
            form.Hide();
            form = Account.Open("1", env);
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("70mm", rows.Rows[0]["BZGG"]);
            Assert.Equal(1500000m, StaticLibDecimal(rows.Rows[1]["XSE"]));
            Assert.Equal("SB059,FB071,FB067,FB074", form.GetSbxmAbstract().Sbbdm);
            Control sales = Bravotix.Qyd.Sbxm07.SB059.UserControlYlysxfpXSMX.Instance;
            Enter(sales, "dataTableXSMX", "gridView1", "XL", 2m, "JSJG", 100m);
            Assert.Equal(10000m, ((DataTable)Field(sales, "dataTableXSMX")).Rows[0]["XSE"]);
        }

        [Fact]
        public void CigaretteProductionReturnSB059RefusesASingleIncompletePriceRow()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(CigaretteSinglePriceRow));
        }

        /// <summary>068: a price list of one row without its 烟支包装规格 is refused as a longer one is.</summary>
        public static void CigaretteSinglePriceRow(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB059", new DateTime(2024, 3, 1), Account.Assessed("03", "0104", "卷烟（甲类）", "0.56", "06"));
            SbxmBase form = Account.Open("1", env);
            Enter(Bravotix.Qyd.Sbxm07.SB059.UserControlYlysxfpJSJG.Instance, "dataTableXSMX", "gridView1", "ZYPH", "中华", "XL", 10m, "JSJG", 12000m);
            Account.Press(form, "toolBarSave");
            Assert.Equal("各牌号规格卷烟消费税计税价格数据不完整,不能保存！", MessageBoxes.Take());
            Assert.Equal(0, Account.Saves);
        }

        [Fact]
        public void CigaretteProductionReturnSB059ChecksTheLastRowsAndNumbersThePriceRowsAfterADelete()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(CigaretteLastRowsAndDelete));
        }

        /// <summary>
        /// 068: the last row of the price list and of the sales list is checked as the others are (an
        /// incomplete one refuses the save); the price rows left after a delete are numbered 1, 2 again,
        /// and saved so.
        /// </summary>
        public static void CigaretteLastRowsAndDelete(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB059", new DateTime(2024, 3, 1), Account.Assessed("03", "0104", "卷烟（甲类）", "0.56", "06"));
            SbxmBase form = Account.Open("1", env);
            Control prices = Bravotix.Qyd.Sbxm07.SB059.UserControlYlysxfpJSJG.Instance;
            Control sales = Bravotix.Qyd.Sbxm07.SB059.UserControlYlysxfpXSMX.Instance;
            Enter(prices, "dataTableXSMX", "gridView1", "ZYPH", "中华", "BZGG", "84mm", "XL", 10m, "JSJG", 12000m);
            Enter(prices, "dataTableXSMX", "gridView1", "ZYPH", "红双喜", "BZGG", "84mm", "XL", 5m, "JSJG", 6000m);
            Enter(prices, "dataTableXSMX", "gridView1", "ZYPH", "牡丹", "XL", 4m, "JSJG", 3000m);
            Account.Press(form, "toolBarSave");
            Assert.Equal("各牌号规格卷烟消费税计税价格数据不完整,不能保存！", MessageBoxes.Take());
            DevExpress.XtraGrid.Views.Base.ColumnView priceGrid = (DevExpress.XtraGrid.Views.Base.ColumnView)Field(prices, "gridView1");
            priceGrid.SetRowCellValue(2, priceGrid.Columns["BZGG"], "70mm");
            Enter(sales, "dataTableXSMX", "gridView1", "ZYPH", "中华", "BZGG", "84mm", "CL", 12m, "XL", 10m, "JSJG", 12000m);
            Enter(sales, "dataTableXSMX", "gridView1", "ZYPH", "牡丹", "CL", 5m, "XL", 4m, "JSJG", 3000m);
            Account.Press(form, "toolBarSave");
            Assert.Equal("卷烟销售明细数据不完整,不能保存！", MessageBoxes.Take());
            Assert.Equal(0, Account.Saves);
            DevExpress.XtraGrid.Views.Base.ColumnView salesGrid = (DevExpress.XtraGrid.Views.Base.ColumnView)Field(sales, "gridView1");
            salesGrid.SetRowCellValue(1, salesGrid.Columns["BZGG"], "70mm");

            priceGrid.FocusedRowHandle = 0;
            MessageBoxes.Answer = DialogResult.Yes;
            ((Bravotix.Qyd.Sbxm07.SB059.UserControlYlysxfpJSJG)prices).Delete();
            MessageBoxes.Answer = DialogResult.OK;
            Assert.Equal("是否删除选定行？", MessageBoxes.Take());
            DataTable rows = (DataTable)Field(prices, "dataTableXSMX");
            Assert.Equal(new object[] { "红双喜", "1", "牡丹", "2" }, new object[] { rows.Rows[0]["ZYPH"], rows.Rows[0]["MXXH"], rows.Rows[1]["ZYPH"], rows.Rows[1]["MXXH"] });
            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：0.00元", MessageBoxes.Take());
            form.Hide();
            form = Account.Open("1", env);
            Assert.Equal(new object[] { "1", "2" }, new object[] { rows.Rows[0]["MXXH"], rows.Rows[1]["MXXH"] });
        }

        private static decimal StaticLibDecimal(object value)
        {
            return Bravotix.Qyd.Util.StaticLib.ToDecimal(value);
        }

        [Fact]
        public void LiquorReturnSB060TakesItsDeductionFromTheDeductionPage()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(LiquorReturn));
        }

        /// <summary>
        /// 069: SB060's main table taxes beer by quantity and spirits by sales; the deduction page
        /// gives beer's deductible tax as (opening + purchased - closing stock) times its rate and
        /// carries it to the main table; an invoice dated after the filing date is refused with the
        /// page's own message; saved and loaded back.
        /// </summary>
        public static void LiquorReturn(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB060", new DateTime(2024, 3, 1), Account.Assessed("03", "0212", "啤酒（乙类）", "220", "06", "0205", "粮食白酒", "0.2", "06"));
            SbxmBase form = Account.Open("1", env);
            Control main = Bravotix.Qyd.Sbxm07.SB060.UserControlJjjjXfs.Instance;
            Control deduction = Bravotix.Qyd.Sbxm07.SB060.UserControlJjjjXfsKce.Instance;
            Account.Type(Account.Box(main, "editBoxR01C02"), 100);
            Account.Type(Account.Box(main, "editBoxR02C03"), 100000);
            Account.Type(Account.Box(deduction, "cellB0"), 10);
            Account.Type(Account.Box(deduction, "cellB1"), 5);
            Account.Type(Account.Box(deduction, "cellB2"), 3);
            Assert.Equal(22000m, Account.Box(main, "editBoxR01C04").Value);
            Assert.Equal(20000m, Account.Box(main, "editBoxR02C04").Value);
            Assert.Equal(2640m, Account.Box(deduction, "cellB3").Value);
            Assert.Equal(39360m, Bravotix.Qyd.Sbxm07.SB060.UserControlJjjjXfs.Instance.Tax);

            Control invoices = Bravotix.Qyd.Sbxm07.SB060.UserControlZydjMx.Instance;
            Enter(invoices, "dataTablezydjmx", "gridView1", "FPHM", "00012345", "KPRQ", env.CurDate.AddDays(10));
            Assert.Equal("开票日期有误,请确认后再填！", MessageBoxes.Take());
            Assert.Equal(env.CurDate, ((DataTable)Field(invoices, "dataTablezydjmx")).Rows[0]["KPRQ"]);

            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：39,360.00元", MessageBoxes.Take());
            form.Hide();
            form = Account.Open("1", env);
            Assert.Equal(100000m, Account.Box(main, "editBoxR02C03").Value);
            Assert.Equal(2640m, Account.Box(deduction, "cellB3").Value);
            Assert.Equal(39360m, Bravotix.Qyd.Sbxm07.SB060.UserControlJjjjXfs.Instance.Tax);
            Assert.Equal("39360.00", form.GetSbxmAbstract().SE);
        }

        [Fact]
        public void RefinedOilReturnSB061UsesTheCreditCarriedIn()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(RefinedOilReturn));
        }

        /// <summary>
        /// 070: SB061 taxes oil by the litre; the credit carried in is used up to the tax due and
        /// the rest carried on; the tax to pay is the tax due less the credit used and the tax
        /// prepaid; saved and loaded back.
        /// </summary>
        public static void RefinedOilReturn(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB061", new DateTime(2024, 3, 1), Account.Assessed("03", "0827", "汽油（无铅）", "1.52", "06", "0824", "柴油", "1.2", "06"));
            SbxmBase form = Account.Open("1", env);
            Control main = Bravotix.Qyd.Sbxm07.SB061.UserControlCpyXfs.Instance;
            EditBox[] tax = (EditBox[])Field(main, "taxBoxes");
            Account.Type(Account.Box(main, "editBoxR01C02"), 10000);
            Account.Type(Account.Box(main, "editBoxR02C02"), 5000);
            Account.Type(tax[1], 30000);
            Assert.Equal(21200m, Bravotix.Qyd.Sbxm07.SB061.UserControlCpyXfs.Instance.TaxDue);
            Assert.Equal(21200m, tax[3].Value);
            Assert.Equal(8800m, tax[4].Value);
            Assert.Equal(0m, Bravotix.Qyd.Sbxm07.SB061.UserControlCpyXfs.Instance.Tax);

            Account.Type(tax[1], 5000);
            Account.Type(tax[9], 1000);
            Assert.Equal(0m, tax[4].Value);
            Assert.Equal(15200m, Bravotix.Qyd.Sbxm07.SB061.UserControlCpyXfs.Instance.Tax);
            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：15,200.00元", MessageBoxes.Take());
            form.Hide();
            form = Account.Open("1", env);
            Assert.Equal(5000m, Account.Box(main, "editBoxR02C02").Value);
            Assert.Equal(5000m, tax[1].Value);
            Assert.Equal(15200m, Bravotix.Qyd.Sbxm07.SB061.UserControlCpyXfs.Instance.Tax);
        }

        [Fact]
        public void CarReturnSB062KeepsItsYearlyProductionReport()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(CarReturn));
        }

        /// <summary>
        /// 071: SB062 hosts the yearly production and sales report, filed in January; a negative
        /// figure is refused with the page's own prompt and set to 0; saved and loaded back.
        /// </summary>
        public static void CarReturn(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB062", new DateTime(2024, 1, 1), Account.Assessed("03", "1101", "乘用车", "0.05", "06"));
            SbxmBase form = Account.Open("1", env);
            Control report = Declaration.ConsumptionTax.ProductionSales.ProductionSalesReportControl.Instance;
            Account.Type(Account.Box(report, "editBoxA0"), 1200);
            Account.Type(Account.Box(report, "editBoxA1"), 1000);
            Account.Type(Account.Box(report, "editBoxB1"), -5);
            Assert.Equal("请输入正确的数值", MessageBoxes.Take());
            Assert.Equal(0m, Account.Box(report, "editBoxB1").Value);
            Account.Type(Account.Box(report, "editBoxB1"), 300);
            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：0.00元", MessageBoxes.Take());
            form.Hide();
            form = Account.Open("1", env);
            Assert.Equal(1200m, Account.Box(report, "editBoxA0").Value);
            Assert.Equal(300m, Account.Box(report, "editBoxB1").Value);
        }

        [Fact]
        public void OtherGoodsReturnSB063TakesItsDeductionFromTheDeductionPage()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(OtherGoodsReturn));
        }

        /// <summary>
        /// 072: SB063's main table takes only the other taxable goods (cosmetics, jewellery) at
        /// their rates; the deduction page's tax paid on goods taken back (opening + received -
        /// closing) becomes the main table's deduction; an invoice dated after the filing date is
        /// refused with the voucher page's own message; saved and loaded back.
        /// </summary>
        public static void OtherGoodsReturn(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB063", new DateTime(2024, 3, 1),
                Account.Assessed("03", "0301", "化妆品", "0.3", "06", "0401", "金银首饰", "0.05", "06", "0212", "啤酒（乙类）", "220", "06"));
            SbxmBase form = Account.Open("1", env);
            Control main = Bravotix.Qyd.Sbxm07.ProductionStatus.UserControlQtysxfpXfs.Instance;
            Control deduction = Bravotix.Qyd.Sbxm07.ProductionStatus.UserControlQtysxfpXfsKce.Instance;
            Assert.Null(Account.Box(main, "editBoxR03C03"));
            Account.Type(Account.Box(main, "editBoxR01C03"), 100000);
            Account.Type(Account.Box(main, "editBoxR02C03"), 50000);
            Account.Type(Account.Box(deduction, "cellA0"), 1000);
            Account.Type(Account.Box(deduction, "cellA1"), 500);
            Account.Type(Account.Box(deduction, "cellA2"), 300);
            Assert.Equal(32500m, Bravotix.Qyd.Sbxm07.ProductionStatus.UserControlQtysxfpXfs.Instance.TaxDue);
            Assert.Equal(1200m, Account.Box(deduction, "cellH3").Value);
            Assert.Equal(31300m, Bravotix.Qyd.Sbxm07.ProductionStatus.UserControlQtysxfpXfs.Instance.Tax);

            Control vouchers = Bravotix.Qyd.Sbxm07.ProductionStatus.ConsumptionTaxVoucherDetailGrid.Instance;
            Enter(vouchers, "dataTableJCMX", "gridView1", "ZSPMDM", "0301", "PZHM", "00054321", "KPRQ", env.CurDate.AddDays(3));
            Assert.Equal("开票日期有误,请确认后再填！", MessageBoxes.Take());

            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：31,300.00元", MessageBoxes.Take());
            form.Hide();
            form = Account.Open("1", env);
            Assert.Equal(50000m, Account.Box(main, "editBoxR02C03").Value);
            Assert.Equal(1200m, Account.Box(deduction, "cellH3").Value);
            Assert.Equal(31300m, Bravotix.Qyd.Sbxm07.ProductionStatus.UserControlQtysxfpXfs.Instance.Tax);
        }
    
        [Fact]
        public void OldConsumptionTaxReturnSB003CalculatesItsRowsAndSavesThem()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(OldConsumptionTaxReturn));
        }

        /// <summary>
        /// 089: the old catalog's SB003 opens FormXfs on UserControlXfs; each assessed item gets a
        /// row; tax due is sales times the rate less the tax paid on goods bought in, tax unpaid the
        /// tax due less the tax paid; a click on an amount before an item is chosen shows the page's
        /// own prompt once and opens the item list; saved as SB0_..._SB003 and loaded back.
        /// </summary>
        public static void OldConsumptionTaxReturn(string[] args)
        {
            MessageBoxes.Watch();
            List<string> hedsj = new List<string>(Account.Assessed("03", "0301", "化妆品", "0.3", "06", "0501", "鞭炮焰火", "0.15", "06"));
            hedsj.AddRange(new string[] { "HD_DJ_SZXM_1.xml", "<DJ_SZXM><SZXM><Row><ZSXMDM>03</ZSXMDM><ZSFSDM>10</ZSFSDM></Row></SZXM></DJ_SZXM>" });
            NsrEnvironment env = Account.Make("SB003", new DateTime(2024, 3, 1), hedsj.ToArray());
            SbxmBase form = Account.Open("0", env);
            Control page = (Control)Field(form, "controlXfs");
            Assert.Equal("化妆品", ((TextBox)page.Controls.Find("cellB0", true)[0]).Text);
            Assert.Equal(30m, Account.Box(page, "cellD0").Value);
            Account.Type(Account.Box(page, "cellC0"), 100000);
            Account.Type(Account.Box(page, "cellE0"), 2000);
            Account.Type(Account.Box(page, "cellH0"), 8000);
            Account.Type(Account.Box(page, "cellC1"), 20000);
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Account.Box(page, "cellH0"), new object[] { EventArgs.Empty });
            Assert.Equal(28000m, Account.Box(page, "cellF0").Value);
            Assert.Equal(20000m, Account.Box(page, "cellJ0").Value);
            Assert.Equal(3000m, Account.Box(page, "cellF1").Value);
            Assert.Equal(23000m, Account.Box(page, "cellJ9").Value);

            Account.MouseDown(Account.Box(page, "cellC2"));
            Assert.Equal("请先选择征税项目", MessageBoxes.Take());
            Assert.True(((Control)Field(page, "comboBoxSjsr")).Focused);
            Assert.False(Account.Box(page, "cellC2").Capture);

            Account.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：23,000.00元", MessageBoxes.Take());
            Assert.True(File.Exists(Path.Combine(env.ToSendDirectory, "SB0_310101000000019_SB003_SB003_202403.xml")));
            Assert.Equal("23000.00", form.GetSbxmAbstract().SE);
            form.Hide();
            form = Account.Open("0", env);
            page = (Control)Field(form, "controlXfs");
            Assert.Equal(100000m, Account.Box(page, "cellC0").Value);
            Assert.Equal(20000m, Account.Box(page, "cellJ0").Value);
            Assert.Equal(8000m, Account.Box(page, "cellH9").Value);
        }

        [Fact]
        public void CollectedTaxRowChangedToAnItemTaxedPerUnitKeepsItsRate()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxTests), nameof(CollectedTaxRowChanged));
        }

        /// <summary>
        /// 073: a SB064 row added for an item taxed by percentage (0.3, shown as 30) and changed
        /// through 修改 to an item taxed per unit (250), nothing else typed, is saved with 250 and
        /// its tax at that rate, and reopens with them.
        /// </summary>
        public static void CollectedTaxRowChanged(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            string rows = "";
            foreach (string[] item in new string[][] { new string[] { "0101", "甲类卷烟", "0.3" }, new string[] { "0203", "啤酒", "250" } })
                rows += "<Row><LSNSRDM>#0001</LSNSRDM><ZSXMDM>03</ZSXMDM><ZSPMDM>" + item[0] + "</ZSPMDM><ZSPMDM_MC>" + item[1] + "</ZSPMDM_MC><SL>" + item[2]
                    + "</SL><SDBZDM>1</SDBZDM><KSSBNY>200001</KSSBNY><JSSBNY></JSSBNY></Row>";
            a.Hd("DJ_SDSZPM_1.xml", "<DJ_SDSZPM><SDSZPM>" + rows + "</SDSZPM></DJ_SDSZPM>");
            a.Hd("DJ_SZPM_1.xml", "<DJ_SZPM><SZPM /></DJ_SZPM>");
            a.Hd("SB_LSZS_1.xml", "<SB_LSZS><LSZS><Row><LSNSRDM>#0001</LSNSRDM><LSNSRMC>张三加工厂</LSNSRMC></Row></LSZS></SB_LSZS>");
            string name = ZenmetorSetRow.GetSbxmmc("1", "SB064");
            SbxmBase form = a.Open("1", "SB064", name, new DateTime(2024, 3, 1), FolderType.ToSend);
            form.Show();
            int chosen = 0;
            a.Dialog = f =>
            {
                Bravotix.Qyd.Sbxm07.SB064.FormLR lr = (Bravotix.Qyd.Sbxm07.SB064.FormLR)f;
                lr.comboBoxNSR.SelectedIndex = 0;
                lr.comboBoxZSPM.SelectedIndex = chosen;
                if (chosen == 0)
                {
                    lr.textBoxSTJGSL.Value = 10;
                    lr.textBoxBQDSDJSK.Value = 600;
                }
                ScenarioAccount.Find<Button>(lr, "buttonOK").PerformClick();
            };
            ScenarioAccount.Click(form, "增加");
            DataGrid grid = ScenarioAccount.Find<DataGrid>(form, "dataGrid1");
            System.Drawing.Rectangle cell = grid.GetCellBounds(0, 1);
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0) });
            chosen = 1;
            bool changed = false, redrawn = false;                  // the screen shows the changed row anew only where the grid is invalidated after the change
            ((DataSet)grid.DataSource).Tables[grid.DataMember].ColumnChanged += delegate { changed = true; };
            grid.Invalidated += delegate(object sender, InvalidateEventArgs e) { redrawn |= changed && e.InvalidRect.Contains(cell); };
            ScenarioAccount.Click(form, "修改");
            Assert.True(redrawn, "the changed row is not drawn again");
            ScenarioAccount.Click(form, "保存");
            Assert.Equal(1, a.Saves);
            Assert.Contains("<SYSL>250.00</SYSL>", File.ReadAllText(Path.Combine(a.Dir, "ToSend", "SB1_310000000000001_SB064_SB064_202403.xml"), Encoding.GetEncoding("gb2312")));
            form.Close();

            form = a.Open("1", "SB064", name, new DateTime(2024, 3, 1), FolderType.ToSend);
            form.Show();
            grid = ScenarioAccount.Find<DataGrid>(form, "dataGrid1");
            DataTable table = ((DataSet)grid.DataSource).Tables[grid.DataMember];
            Assert.Equal(250m, Convert.ToDecimal(table.Rows[0]["SYSL"]));
            Assert.Equal(2500m, Convert.ToDecimal(table.Rows[0]["BQDSDJSK"]));   // 10 at 250, worked out when only the item changed
        }
}
}
