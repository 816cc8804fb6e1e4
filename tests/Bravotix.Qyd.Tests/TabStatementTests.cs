/*
 * Exercises the tabbed statement forms of the 07 catalog, each through a static scenario passed to
 * ProgramFolder.Run. A scenario opens a form, fills balance sheet boxes by control name or adds
 * rows to a page's table or grid, and saves through the form's Save method. It then opens a second
 * form for the same code and checks that the typed values, the worked-out totals and the outbox
 * abstract come back. Controls and members are named as strings, so renaming one on a form breaks
 * these tests at run time, not at compile time.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>The tabbed statement forms of the 07 catalog (041 FB731, 042 FB741, 043 FB751, 044 FB761 ...).</summary>
    public partial class StatementTests
    {
        private static EditBox Box(Control form, string name)
        {
            // Searches nested child controls as well. A missing name throws on [0], and a control
            // of another type fails the cast.
            return (EditBox)form.Controls.Find(name, true)[0];
        }

        /// <summary>Types a row into a statement page's grid: 行次, 项目, then the amounts (null: left as it is).</summary>
        private static void TypeRow(GridView view, params object[] values)
        {
            // Each value goes to the column at the same position, so values[2] lands in the third
            // column. A null skips its cell and leaves it to the page. UpdateCurrentRow commits
            // the row, and the tests then read the cells the page has worked out.
            view.AddNewRow();
            int row = view.FocusedRowHandle;
            for (int i = 0; i < values.Length; i++)
                if (values[i] != null)
                    view.SetRowCellValue(row, view.Columns[i], values[i]);
            view.UpdateCurrentRow();
        }

        [Fact]
        public void FB751SumsItsBalanceSheetSavesFourStatementsAndLoadsThemBack()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB751Scenario));
        }

        public static void FB751Scenario(string[] args)
        {
            SbxmBase form = Open("1", "FB751");
            Box(form, "editBoxQMYE1").Value = 100m;
            Box(form, "editBoxQMYE2").Value = 50m;
            Box(form, "editBoxQMYE30").Value = 80m;
            Box(form, "editBoxQMYE33").Value = 10m;
            Box(form, "editBoxNCYE17").Value = 300m;
            Box(form, "editBoxBQJE0").Value = 500m;
            // 所有者权益合计 is worked out: 库存股 taken off, the rest added
            GridView equity = LocalTaxScenario.Field<GridView>(Find(form, "UserControlSYZQYBDB"), "gridView");
            TypeRow(equity, "1", "上年年末余额", 1000m, 0m, 0m, 100m, 50m);
            // Column 7, left null, is the total the page fills. It is saved as 1170 = 1000 + 0 −
            // 30 + 120 + 80, so the fifth cell is taken off. The 900 typed into column 8 is kept
            // as typed.
            TypeRow(equity, "2", "本年年末余额", 1000m, 0m, 30m, 120m, 80m, null, 900m);
            // The first row is combined the same way: 1000 + 0 − 0 + 100 + 50 = 1150.
            Assert.Equal(1150m, equity.GetRowCellValue(0, equity.Columns["JE5"]));
            Assert.Equal(900m, equity.GetRowCellValue(1, equity.Columns["JE11"]));
            Invoke(form, "Save");
            Assert.True(Said("保存成功"));
            // These statements carry no tax, so the abstract's SE is 0.
            Assert.Equal("0", form.GetSbxmAbstract().SE);                // the outbox row's abstract of the saved return

            SbxmBase again = Open("1", "FB751");
            Assert.False(Box(again, "editBoxQMYE1").ReadOnly);          // a saved return in the outbox stays editable
            Assert.Equal(150m, Box(again, "editBoxQMYE16").Value);     // 16 = 1..15
            Assert.Equal(70m, Box(again, "editBoxQMYE37").Value);      // 37 = 30..36 less row 33 (a deduction)
            Assert.Equal(300m, Box(again, "editBoxNCYE29").Value);     // 29 = 17..28
            // The two row 38 boxes together hold 370, which is the 300 of row 29 plus the 70 of
            // row 37.
            Assert.Equal(370m, Box(again, "editBoxNCYE38").Value + Box(again, "editBoxQMYE38").Value);
            Assert.Equal(500m, Box(again, "editBoxBQJE0").Value);
            string[][] rows = (string[][])Invoke(Find(again, "UserControlSYZQYBDB"), "GetRows");
            Assert.Equal("本年年末余额", rows[1][1]);
            // Column 7 of the second row was typed as null, and it comes back as the worked-out
            // 1170.
            Assert.Equal("1170", rows[1][7]);
            CloseAll();
        }
    
        [Fact]
        public void FB731SavesItsBalanceSheetAndIncomeDistributionRowsAndLoadsThemBack()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB731Scenario));
        }

        public static void FB731Scenario(string[] args)
        {
            SbxmBase form = Open("1", "FB731");
            // Rows go straight into the pages' DataTables instead of through the grids, as 行次, 项目
            // and then the amounts.
            DataTable zcfzb = (DataTable)Get(Find(form, "UserControlZCFZB"), "Table");
            DataTable syfpb = (DataTable)Get(Find(form, "UserControlSYFPB"), "Table");
            zcfzb.Rows.Add("1", "货币资金", 5000m, 6200m);
            zcfzb.Rows.Add("32", "资产总计", 5000m, 6200m);
            syfpb.Rows.Add("1", "经营收入", 3000m);
            syfpb.Rows.Add("2", "经营支出", 1800m);
            Invoke(form, "Save");
            Assert.True(Said("保存成功"));
            Assert.Equal("0", form.GetSbxmAbstract().SE);         // the outbox row is made from the saved return

            SbxmBase again = Open("1", "FB731");
            string[][] rows = (string[][])Invoke(Find(again, "UserControlZCFZB"), "GetRows");
            Assert.Equal(new string[] { "32", "资产总计", "5000", "6200" }, rows[1]);
            // GetAmount finds the row by its 项目 and reads the amount at the given index, 0 here.
            Assert.Equal(1800m, Invoke(Find(again, "UserControlSYFPB"), "GetAmount", "经营支出", 0));
            // One save covers several statement codes, which the abstract's Sbbdm lists separated
            // by commas.
            Assert.Equal("FB731,FB732,FB733", again.GetSbxmAbstract().Sbbdm);
            CloseAll();
        }
    
        [Theory]
        [InlineData("FB731")]
        [InlineData("FB751")]
        public void TabStatementGivesTheOutboxThePeriodItSavesAfterAnotherMonthIsPicked(string code)
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(PickedPeriodScenario), code);
        }

        public static void PickedPeriodScenario(string[] args)
        {
            // The form opens on February 2024. Picking a January date in the balance sheet page's
            // DateTimePicker moves the saved period to the whole of January, so the abstract must
            // follow the picked month and not the opening one.
            SbxmBase form = Open("1", args[0]);                     // February 2024 at first
            LocalTaxScenario.Find<DateTimePicker>(Find(form, "UserControlZCFZB")).Value = new System.DateTime(2024, 1, 10);
            Invoke(form, "Save");
            Assert.True(Said("保存成功"));
            Assert.Equal("20240101", form.GetSbxmAbstract().SSQS);  // January, as the saved head
            Assert.Equal("20240131", form.GetSbxmAbstract().SSQZ);
            CloseAll();
        }

        [Fact]
        public void FB761HostsItsBalanceSheetBesideTheSurplusStatementAndLoadsBoth()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB761Scenario));
        }

        public static void FB761Scenario(string[] args)
        {
            SbxmBase form = Open("1", "FB761");
            DataTable zcfzb = (DataTable)Get(Find(form, "UserControlZCFZB"), "Table");
            zcfzb.Rows.Add("1", "货币资金", 800m, 950m);
            zcfzb.Rows.Add("2", "应收款", 20m, 35m);
            Box(form, "editBoxJE1").Value = 12000m;
            Box(form, "editBoxJE15").Value = 2100m;
            Invoke(form, "Save");
            Assert.True(Said("保存成功"));

            SbxmBase again = Open("1", "FB761");
            // Only the two rows typed into the balance sheet come back.
            Assert.Equal(2, ((string[][])Invoke(Find(again, "UserControlZCFZB"), "GetRows")).Length);
            Assert.Equal(12000m, Box(again, "editBoxJE1").Value);
            // The surplus page exposes the 2100 typed into editBoxJE15 as its LRZE.
            Assert.Equal(2100m, Get(Find(again, "UserControlYYFPB"), "LRZE"));
            Assert.Equal("FB761,FB762", again.GetSbxmAbstract().Sbbdm);
            CloseAll();
        }
    
        [Fact]
        public void FB741TotalsItsBalanceSheetAndKeepsItsActivityRows()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB741Scenario));
        }

        public static void FB741Scenario(string[] args)
        {
            SbxmBase form = Open("1", "FB741");
            Box(form, "editBoxQMS1").Value = 100m;
            Box(form, "editBoxQMS2").Value = 20m;
            Box(form, "editBoxQMS31").Value = 500m;
            Box(form, "editBoxQMS32").Value = 100m;
            Box(form, "editBoxQMS62").Value = 70m;
            Box(form, "editBoxQMS101").Value = 450m;
            // each 合计 is worked out from 非限定性 and 限定性
            GridView activity = LocalTaxScenario.Field<GridView>(Find(form, "UserControlYWHDB"), "gridView");
            // The null column is the 合计 the page fills: 300 + 50 = 350 for the first row, and the
            // later pair gives 900 + 150 = 1050, read back at amount index 5.
            TypeRow(activity, "1", "捐赠收入", 300m, 50m, null, 900m, 150m);
            TypeRow(activity, "2", "会费收入", 40m, 0m, null, 120m, 0m);
            Assert.Equal(350m, activity.GetRowCellValue(0, activity.Columns["JE2"]));
            Invoke(form, "Save");
            Assert.True(Said("保存成功"));

            SbxmBase again = Open("1", "FB741");
            Assert.Equal(120m, Box(again, "editBoxQMS20").Value);   // 流动资产合计
            Assert.Equal(400m, Box(again, "editBoxQMS33").Value);   // 31 less 32
            Assert.Equal(520m, Box(again, "editBoxQMS60").Value);   // 资产总计 20+30+40+41+51
            Assert.Equal(520m, Box(again, "editBoxQMS120").Value);  // 负债和净资产总计 100+110
            Assert.Equal(1050m, Invoke(Find(again, "UserControlYWHDB"), "GetAmount", "捐赠收入", 5));
            CloseAll();
        }
    
        [Fact]
        public void FB601SavesItsBalanceSheetAndTheIncomeStatementOfItsData()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB601Scenario));
        }

        public static void FB601Scenario(string[] args)
        {
            SbxmBase form = Open("1", "FB601");
            var tabs = (Crownwood.Magic.Controls.TabControl)form.Controls.Find("tabControl1", true)[0];
            Assert.NotEqual("", tabs.TabPages[0].Title);                // the balance sheet's tab takes its page's title
            Box(form, "cellNcs1").Value = 1200m;
            Box(form, "cellNms103").Value = 3400m;
            Box(form, "cellNcs45").Value = 45m;
            Box(form, "cellNcs46").Value = 46m;
            Box(form, "cellBys1").Value = 56m;
            Box(form, "cellBnljs69").Value = 789m;
            Invoke(form, "Save");
            Assert.True(Said("保存成功"));

            SbxmBase again = Open("1", "FB601");
            Assert.Equal(1200m, Box(again, "cellNcs1").Value);
            Assert.Equal(3400m, Box(again, "cellNms103").Value);
            Assert.Equal(46m, Box(again, "cellNcs46").Value);         // row 46's 年初数 from its own box, not row 45's
            Assert.Equal(56m, Box(again, "cellBys1").Value);
            Assert.Equal(789m, Box(again, "cellBnljs69").Value);
            // Nothing here picks a period, so the reloaded abstract ends on 29 February, the last
            // day of the month the form opened on.
            Assert.Equal("20240229", again.GetSbxmAbstract().SSQZ);
            CloseAll();
        }
    
        [Fact]
        public void FB611MapsImportedLinesChecksTheTotalsAndSaves()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB611Scenario));
        }

        public static void FB611Scenario(string[] args)
        {
            SbxmBase form = Open("1", "FB611");
            object zcfzb = Field(form, "userControlZcfzb");
            Invoke(zcfzb, "SetCellValue", "40", 100m, 200m);     // printed line 40 is the page's 34th
            Invoke(zcfzb, "SetCellValue", "90", 100m, 150m);
            Assert.Equal(200m, Box(form, "cellQm34").Value);
            Invoke(form, "Save");
            Assert.True(Said("校验错误！第40行“资产总计”的期末数应与第90行“负债及所有者权益总计”的期末数相等。"));
            Assert.False(File.Exists(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000021_FB611_FB611_202403.xml")));

            Invoke(zcfzb, "SetCellValue", "90", 100m, 200m);
            Box(form, "cellBys29").Value = 15m;
            Invoke(form, "Save");
            Assert.True(Said("保存成功"));

            SbxmBase again = Open("1", "FB611");
            Assert.Equal(200m, Box(again, "cellQm63").Value);
            Assert.Equal(15m, Box(again, "cellBys29").Value);
            CloseAll();
        }
    }
}
