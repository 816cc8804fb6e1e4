/*
 * Runs the statement forms that have balance sheet and income statement pages through entry,
 * calculation, checks, import, saving and reopening. Each scenario is run by ProgramFolder.Run. It
 * reaches private page controls with Field and Box, reads and calls members by reflection with Get
 * and Invoke, and checks messages with Said. Values typed on the pages are worked into their total
 * rows when the form is saved or the import is applied, and a reopened form shows the stored
 * figures. Some scenarios first write an earlier return under Account/Sent so that the opening
 * balances come from it. The checks sort findings into ErrorList, which blocks the save, and
 * WarnList, which needs confirmation.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The statement forms with a tree of pages (balance sheet, income statement) that check
    /// before they save: 046 FB791 and the forms built like it (047, 048, 012-014, 036, 037, 039).
    /// </summary>
    public partial class StatementTests
    {
        [Fact]
        public void FB791CalculatesChecksSavesAndLoadsBack()
        {
            // Runs with no arguments. Everything is asserted inside the scenario.
            ProgramFolder.Run(typeof(StatementTests), nameof(FB791Scenario));
        }

        public static void FB791Scenario(string[] args)
        {
            SbxmBase form = Open("1", "FB791");
            Control zcfzb = (Control)Field(form, "zenmetorZcfzb");
            // Asset rows 1, 4 and 5 and liability rows 46 and 81 are chosen so that both totals
            // come to 1450 and the balance check passes.
            Box(zcfzb, "cellQms1").Value = 1000m;
            Box(zcfzb, "cellQms4").Value = 500m;
            Box(zcfzb, "cellQms5").Value = 50m;
            Box(zcfzb, "cellQms46").Value = 450m;
            Box(zcfzb, "cellQms81").Value = 1000m;
            DataTable syb = (DataTable)Get(Field(form, "zenmetorSyb"), "Table");
            // The income statement is a DataTable with row number, item name and two amounts.
            syb.Rows.Add("1", "营业收入", 100m, 300m);
            syb.Rows.Add("18", "利润总额", 20m, 60m);
            // The value has already been set in code, and IsModified marks it as a user's
            // unfinished entry.
            Box(zcfzb, "cellQms81").IsModified = true;              // as typed
            form.Show();
            // Validating takes in the pending cell before the save, as leaving the cell would.
            form.ValidateChildren();                                // left for the tool bar's 保存
            Assert.True((bool)Invoke(form, "SaveZenmetor"));
            // Said checks that the success message was shown.
            Assert.True(Said("报表保存成功"));
            form.ValidateChildren();                                // Mono's closing: nothing left to save
            // After a save, Modified is cleared, so closing would not ask to save again.
            Assert.False((bool)Get(zcfzb, "Modified"));

            SbxmBase again = Open("1", "FB791");
            zcfzb = (Control)Field(again, "zenmetorZcfzb");
            // 500 − 50 = 450.
            Assert.Equal(450m, Box(zcfzb, "cellQms6").Value);      // 6 = 4 - 5
            // 1000 + 450 from row 6 gives 1450. Rows 4 and 5 are left out because row 6 already
            // holds them.
            Assert.Equal(1450m, Box(zcfzb, "cellQms21").Value);    // 1..20 without 4 and 5
            Assert.Equal(1450m, Box(zcfzb, "cellQms45").Value);
            // 450 from row 46 plus 1000 from row 81 gives 1450, equal to row 45.
            Assert.Equal(1450m, Box(zcfzb, "cellQms90").Value);    // 80 + 87
            // LRZE is 60, the second amount of row 18, not 20.
            Assert.Equal(60m, Get(Field(again, "zenmetorSyb"), "LRZE"));
            CloseAll();
        }

        [Fact]
        public void FB791RefusesToSaveAnUnbalancedSheetAndWarnsOfANegativeAsset()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB791CheckScenario));
        }

        public static void FB791CheckScenario(string[] args)
        {
            SbxmBase form = Open("1", "FB791");
            Control zcfzb = (Control)Field(form, "zenmetorZcfzb");
            // Row 1 alone makes assets 100 against zero liabilities, and row 2 is negative.
            Box(zcfzb, "cellQms1").Value = 100m;
            Box(zcfzb, "cellQms2").Value = -5m;
            // SaveZenmetor returns false, and the message tells the user to fix the errors first.
            Assert.False((bool)Invoke(form, "SaveZenmetor"));
            Assert.True(Said("审核结果中存在错误信息，请修改后再保存。"));
            // The unbalanced sheet lands in ErrorList, which blocks the save.
            Assert.Contains("第45行“资产总计”的期末数应与第90行“负债及所有者权益(或股东权益)总计”的期末数相等", ((ArrayList)Get(form, "ErrorList")).ToArray());
            Assert.Contains("第2行流动资产类各项科目应非负数", ((ArrayList)Get(form, "WarnList")).ToArray());
            // The refused save leaves no file behind.
            Assert.False(File.Exists(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000021_FB791_FB791_202403.xml")));
            CloseAll();
        }

        [Fact]
        public void StatementImportReadsATextFileIntoTheBalanceSheet()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(ImportScenario));
        }

        public static void ImportScenario(string[] args)
        {
            // The import reads lines of row number, closing balance and opening balance, written
            // in GB2312.
            string file = Path.Combine(Application.StartupPath, "zcfzb.txt");
            File.WriteAllText(file, "1,1200,1000\r\n46,200,150\r\n81,1000,850\r\n", Encoding.GetEncoding("gb2312"));
            Form import = new Bravotix.Qyd.Sbxm.KjbbXqyNew.FormCwbbImport("ZCFZB");
            ((TextBox)import.Controls.Find("txtFilePath", true)[0]).Text = file;
            // The click handler is called directly and collects the file's lines unchanged into
            // arrData.
            Invoke(import, "btnImport_Click", null, null);
            ArrayList lines = (ArrayList)Get(import, "arrData");
            Assert.Equal(new object[] { "1,1200,1000", "46,200,150", "81,1000,850" }, lines.ToArray());

            SbxmBase form = Open("1", "FB791");
            // The imported lines are handed to the form's private dataList, the way the dialog's
            // result reaches it.
            form.GetType().GetField("dataList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, lines);
            // SetValue with ZCFZB fills the balance sheet's closing and opening columns from
            // dataList by row number.
            Invoke(form, "SetValue", "ZCFZB");
            Control zcfzb = (Control)Field(form, "zenmetorZcfzb");
            Assert.Equal(1200m, Box(zcfzb, "cellQms1").Value);    // 行次,期末余额,年初余额 as the dialog says
            Assert.Equal(1000m, Box(zcfzb, "cellNcs1").Value);
            // Row 1's 1200 is the only asset, so the total is 1200.
            Assert.Equal(1200m, Box(zcfzb, "cellQms45").Value);   // calculated after the import
            // 200 from row 46 plus 1000 from row 81 gives 1200, so the imported sheet balances.
            Assert.Equal(1200m, Box(zcfzb, "cellQms90").Value);
            CloseAll();
        }
    
        [Fact]
        public void FB801TakesLastMonthsOpeningBalancesTotalsAndSaves()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB801Scenario));
        }

        public static void FB801Scenario(string[] args)
        {
            // 上月（2024年1月所属期，2月申报）已发送的报表
            Bravotix.Qyd.Sbxm07.FB801.Kjbb last = new Bravotix.Qyd.Sbxm07.FB801.Kjbb();
            last.Head = new Bravotix.Qyd.Sbxm07.FB801.Head();
            last.Head.SSQZ = "20240131";
            last.Body = new Bravotix.Qyd.Sbxm07.FB801.Body();
            last.Body.ZCFZB = new Bravotix.Qyd.Sbxm07.FB801.ZcfzbBody();
            // Holds 135 rows, one for each balance sheet row, with array index = row number − 1.
            last.Body.ZCFZB.ZcfzbRow = new Bravotix.Qyd.Sbxm07.FB801.ZcfzbRow[135];
            for (int i = 0; i < 135; i++)
            {
                last.Body.ZCFZB.ZcfzbRow[i] = new Bravotix.Qyd.Sbxm07.FB801.ZcfzbRow();
                // Index 0 and 67 are rows 1 and 68, each starting at 500.00 so that the asset and
                // liability opening totals agree.
                last.Body.ZCFZB.ZcfzbRow[i].NCS = i == 0 || i == 67 ? "500.00" : "0.00";     // as the form writes them
                last.Body.ZCFZB.ZcfzbRow[i].NMS = "0.00";
            }
            // Sent returns are looked up in the folder named after account "1".
            string sent = Path.Combine(Application.StartupPath, "Account", "Sent", "1");
            Directory.CreateDirectory(sent);
            // Serializes last as XML under the name of the return filed for the previous month.
            Bravotix.Qyd.Util.StaticLib.Serial(last, Path.Combine(sent, "SB1_310101000000021_FB801_FB801_202402.xml"));

            SbxmBase form = Open("1", "FB801");
            Control zcfzb = (Control)Field(form, "zenmetorZcfzb");
            // The opening balance is taken from last month's NCS.
            Assert.Equal(500m, Box(zcfzb, "cellNcs1").Value);       // 年初数 from last month
            Assert.True(LocalTaxScenario.Find<DateTimePicker>(zcfzb).Enabled);  // the period is chosen while filling in
            Box(zcfzb, "cellQms1").Value = 800m;
            Box(zcfzb, "cellQms2").Value = 200m;
            Box(zcfzb, "cellQms68").Value = 300m;
            Box(zcfzb, "cellQms114").Value = 700m;
            Box(zcfzb, "cellQms114").IsModified = true;             // as typed, not yet taken in
            form.Show();
            form.ValidateChildren();                                // as Mono's closing does
            // The typed value is taken in by validation and still counts as an unsaved change.
            Assert.True((bool)Get(zcfzb, "Modified"));
            Assert.True((bool)Invoke(form, "SaveZenmetor"));
            form.ValidateChildren();                                // closing after the save: nothing left to save
            // Validation after the save finds nothing left to save.
            Assert.False((bool)Get(zcfzb, "Modified"));

            SbxmBase again = Open("1", "FB801");
            zcfzb = (Control)Field(again, "zenmetorZcfzb");
            // 800 + 200 from rows 1 and 2.
            Assert.Equal(1000m, Box(zcfzb, "cellQms31").Value);     // 1..30
            Assert.Equal(1000m, Box(zcfzb, "cellQms67").Value);
            Assert.Equal(300m, Box(zcfzb, "cellQms113").Value);     // 100 + 109 + 110..112
            // 300 + 700 = 1000, which equals row 67, so the sheet balances.
            Assert.Equal(1000m, Box(zcfzb, "cellQms135").Value);    // 113 + 121
            // The opening total is row 68's 500 carried from last month.
            Assert.Equal(500m, Box(zcfzb, "cellNcs135").Value);

            Box(zcfzb, "cellQms118").Value = 10m;
            Box(zcfzb, "cellQms119").Value = 20m;
            // 118 is set below 119, which the check reports as a warning. 114 is lowered by the 10
            // given to 118.
            Box(zcfzb, "cellQms114").Value = 690m;
            Assert.False((bool)Invoke(again, "SaveZenmetor"));
            Assert.True(Said("审核结果中存在提示信息，请检查并确认是否继续保存？"));
            // The prompt needs confirmation, and the finding is in WarnList, not ErrorList.
            Assert.Contains("第118行盈余公积应大于第119行公益金", ((ArrayList)Get(again, "WarnList")).ToArray());
            CloseAll();
        }

        [Fact]
        public void FB811TotalsItsLinesAroundTheFiftyDashLines()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB811Scenario));
        }

        public static void FB811Scenario(string[] args)
        {
            SbxmBase form = Open("1", "FB811");
            Control zcfzb = (Control)Field(form, "zenmetorZcfzb");
            Box(zcfzb, "cellQms1").Value = 600m;
            Box(zcfzb, "cellQms4").Value = 300m;
            Box(zcfzb, "cellQms6").Value = 100m;
            // 50_2 is a dash line between numbered rows and is kept as entered.
            Box(zcfzb, "cellQms50_2").Value = 77m;
            Box(zcfzb, "cellQms51").Value = 250m;
            Box(zcfzb, "cellQms55").Value = 40m;
            Box(zcfzb, "cellQms91").Value = 550m;
            DataTable syb = (DataTable)Get(Field(form, "zenmetorSyb"), "Table");
            syb.Rows.Add("1", "电信业务收入", 900m, 2700m);
            syb.Rows.Add("2", "电信业务成本", 600m, 1800m);
            Assert.True((bool)Invoke(form, "SaveZenmetor"));

            SbxmBase again = Open("1", "FB811");
            zcfzb = (Control)Field(again, "zenmetorZcfzb");
            // 300 − 100.
            Assert.Equal(200m, Box(zcfzb, "cellQms7").Value);       // 4 - 6
            Assert.Equal(800m, Box(zcfzb, "cellQms20").Value);
            // The dash line comes back unchanged after reopening.
            Assert.Equal(77m, Box(zcfzb, "cellQms50_2").Value);
            // Only 51 holds a value in that range, and 55 is left out of this subtotal.
            Assert.Equal(250m, Box(zcfzb, "cellQms70").Value);      // 51..69 without 55 and 56
            // The same 800 as row 20.
            Assert.Equal(800m, Box(zcfzb, "cellQms100").Value);     // 90 + 96 (with 55)
            Assert.Equal(2, ((DataTable)Get(Field(again, "zenmetorSyb"), "Table")).Rows.Count);
            CloseAll();
        }
    
        [Fact]
        public void FB691WorksOutTheSecuritiesProfitAndKeepsTheBalanceSheetWrittenBesideIt()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB691Scenario));
        }

        public static void FB691Scenario(string[] args)
        {
            SbxmBase form = Open("1", "FB691");
            Control zcfzb = (Control)Field(form, "zenmetorZcfzb");
            Control lrb = (Control)Field(form, "zenmetorSyb");
            Box(zcfzb, "cellNcs1").Value = 9000m;
            Box(zcfzb, "cellQms45").Value = 9500m;
            Box(lrb, "cellBqje2").Value = 400m;
            // Rows 3 and 4 fall under row 2, so row 1 takes only row 2's 400.
            Box(lrb, "cellBqje3").Value = 150m;     // 其中, not added to row 1
            Box(lrb, "cellBqje4").Value = 100m;     // 其中, not added to row 1
            Box(lrb, "cellBqje13").Value = 300m;
            Box(lrb, "cellBqje18").Value = 10m;
            Box(lrb, "cellBqje19").Value = 5m;
            Box(lrb, "cellBqje21").Value = 50m;
            Assert.True((bool)Invoke(form, "SaveZenmetor"));

            SbxmBase again = Open("1", "FB691");
            lrb = (Control)Field(again, "zenmetorSyb");
            // Only row 2's 400, not 400 + 150 + 100.
            Assert.Equal(400m, Box(lrb, "cellBqje1").Value);
            // 400 − 300, where row 12 takes the 300 entered in row 13.
            Assert.Equal(100m, Box(lrb, "cellBqje17").Value);    // 1 - 12
            // 100 + 10 − 5.
            Assert.Equal(105m, Box(lrb, "cellBqje20").Value);    // 17 + 18 - 19
            // 105 − 50.
            Assert.Equal(55m, Box(lrb, "cellBqje22").Value);    // 20 - 21
            zcfzb = (Control)Field(again, "zenmetorZcfzb");
            Assert.Equal(9000m, Box(zcfzb, "cellNcs1").Value);
            // The balance sheet values saved with the profit pages are loaded back unchanged.
            Assert.Equal(9500m, Box(zcfzb, "cellQms45").Value);
            CloseAll();
        }
    
        [Fact]
        public void FB701IsFiledInTheMonthAfterAQuarterAndImportsItsLines()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB701Scenario));
        }

        public static void FB701Scenario(string[] args)
        {
            // Opened at its default date, which is not a filing month, the quarterly form reports
            // a load error instead of opening.
            Assert.Equal("该表为季度申报，本月不能填写！", Open("1", "FB701").GetLoadError());

            // April, the month after a quarter, is a filing month, so no load error is given.
            SbxmBase form = Open("1", "FB701", new System.DateTime(2024, 4, 10));
            Assert.Equal("", form.GetLoadError());
            // The same lines the statement import would give, handed to the private dataList.
            form.GetType().GetField("dataList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, new ArrayList(new string[] { "1,1200,1000", "2,300,250" }));
            Invoke(form, "SetValue", "ZCFZB");       // 行次, 期末, 年初 as the statement import gives them
            DataTable syb = (DataTable)Get(Field(form, "zenmetorSyb"), "Table");
            syb.Rows.Add("1", "利息净收入", 90m, 260m);
            syb.Rows.Add("2", "营业利润", 40m, 110m);
            Assert.True((bool)Invoke(form, "SaveZenmetor"));
            Assert.True(Said("报表保存成功"));

            SbxmBase again = Open("1", "FB701", new System.DateTime(2024, 4, 10));
            // GetRows returns each balance sheet row as an array of strings.
            string[][] rows = (string[][])Invoke(Field(again, "zenmetorZcfzb"), "GetRows");
            // The row number, an empty name, then the closing balance and the opening balance.
            Assert.Equal(new string[] { "1", "", "1200", "1000" }, rows[0]);      // 期末数, 年初数
            Assert.Equal(2, ((DataTable)Get(Field(again, "zenmetorSyb"), "Table")).Rows.Count);
            // The period is the quarter that ended before the April filing month, from its first
            // day to its last.
            Assert.Equal("20240101", again.GetSbxmAbstract().SSQS);
            Assert.Equal("20240331", again.GetSbxmAbstract().SSQZ);
            CloseAll();
        }

        [Fact]
        public void FB701TakesItsOpeningBalancesFromLastQuartersFiledReturn()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB701LastQuarterScenario));
        }

        public static void FB701LastQuarterScenario(string[] args)
        {
            // 第一季度的报表，4月（本季度的第一个月）已发送
            string sent = Path.Combine(Application.StartupPath, "Account", "Sent", "2024041");
            Directory.CreateDirectory(sent);
            // A minimal saved return whose first row has 800 as NCS and 950 as NMS.
            File.WriteAllText(Path.Combine(sent, "SB1_310101000000021_FB701_FB701_202404.xml"), "<Kjbb><Head><SSQZ>20240331</SSQZ></Head>"
                + "<Body><ZCFZB><ZcfzbRow><XMMC>cash</XMMC><HC>1</HC><NCS>800</NCS><NMS>950</NMS></ZcfzbRow></ZCFZB></Body></Kjbb>");

            // The July filing covers the quarter after the one saved in April.
            SbxmBase form = Open("1", "FB701", new System.DateTime(2024, 7, 10));    // the second quarter's return
            string[][] rows = (string[][])Invoke(Field(form, "zenmetorZcfzb"), "GetRows");
            // The opening balance is the earlier return's NCS of 800, not its NMS of 950.
            Assert.Equal("800", rows[0][3]);                                          // 年初数 from last quarter
            CloseAll();
        }
    }
}
