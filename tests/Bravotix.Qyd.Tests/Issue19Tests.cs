using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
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

    public class Issue19Tests
    {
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
            ProgramFolder.Run(typeof(Issue19Tests), nameof(FuelStationRowDialog));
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
            ProgramFolder.Run(typeof(Issue19Tests), nameof(TaxRows));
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
    }
}
