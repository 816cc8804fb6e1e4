/*
 * Drives the old catalog's statement forms through save, reload and check. Each test hands
 * ProgramFolder.Run the name of a static scenario method that takes string arguments. A scenario
 * opens a form with Open, reaches sheet controls and cells through Field and Box, and saves with
 * SaveZenmetor. It then opens the same form again to read back totals the form derived from the
 * typed rows, and ends with CloseAll.
 */
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>The old catalog's statement forms (version "0": 012 FB501, 013 FB521, 014 FB561).</summary>
    public partial class StatementTests
    {
        [Fact]
        public void FB521SumsTheEnterpriseBalanceSheetAndRefusesASmallerSurplusReserve()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(FB521Scenario));
        }

        public static void FB521Scenario(string[] args)
        {
            SbxmBase form = Open("0", "FB521");
            Control zcfzb = (Control)Field(form, "zenmetorZcfzb");
            Box(zcfzb, "cellQms1").Value = 1000m;
            Box(zcfzb, "cellQms24").Value = 200m;
            Box(zcfzb, "cellQms68").Value = 300m;
            Box(zcfzb, "cellQms115").Value = 1000m;
            Box(zcfzb, "cellQms116").Value = 100m;
            Control syb = (Control)Field(form, "zenmetorSyb");
            Box(syb, "cellBys1").Value = 420m;
            Box(syb, "cellBnljs1").Value = 1260m;
            // The save must succeed and must write a file named for the 202403 period into the
            // to-send folder.
            Assert.True((bool)Invoke(form, "SaveZenmetor"));
            Assert.True(File.Exists(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB0_310101000000021_FB521_FB521_202403.xml")));

            SbxmBase again = Open("0", "FB521");
            zcfzb = (Control)Field(again, "zenmetorZcfzb");
            // 1000 in cell 1 and 200 in cell 24 give 1200 here, and 1000 less 100 gives the 900 of
            // cell 117.
            Assert.Equal(1200m, Box(zcfzb, "cellQms31").Value);    // 流动资产合计
            Assert.Equal(900m, Box(zcfzb, "cellQms117").Value);    // 115 - 116
            Assert.Equal(1200m, Box(zcfzb, "cellQms135").Value);   // 114 + 122
            Assert.Equal(1260m, Box((Control)Field(again, "zenmetorSyb"), "cellBnljs1").Value);
            // dataList is a private field two base classes up, so reflection sets it to hold one
            // imported row for SetValue to read.
            again.GetType().BaseType.BaseType.GetField("dataList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(again, new ArrayList { "2,900,300" });
            Invoke(again, "SetValue", "SYB");                       // an imported line: 行次,本年累计数,本月数
            // The row "2,900,300" puts its month figure, 300, into the month cell of row 2.
            Assert.Equal(300m, Box((Control)Field(again, "zenmetorSyb"), "cellBys2").Value);

            Box(zcfzb, "cellQms119").Value = 10m;
            Box(zcfzb, "cellQms120").Value = 20m;
            // A surplus reserve of 10 in row 119 below the welfare fund of 20 in row 120 makes the
            // save fail and leaves its reason in ErrorList.
            Assert.False((bool)Invoke(again, "SaveZenmetor"));
            Assert.Contains("第119行盈余公积应大于等于第120行法定公益金", ((ArrayList)Get(again, "ErrorList")).ToArray());
            CloseAll();
        }

        [Fact]
        public void FB501DownArrowInASentBalanceSheetDoesNotHang()
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(SentFB501ArrowScenario));
        }

        /// <summary>A sent sheet has every cell read-only: Down finds no cell to go to and leaves the focus where it is.</summary>
        public static void SentFB501ArrowScenario(string[] args)
        {
            SbxmBase form = Open("0", "FB501");
            Control zcfzb = (Control)Field(form, "zenmetorZcfzb");
            Box(zcfzb, "cellQms1").Value = 700m;
            Box(zcfzb, "cellQms81").Value = 700m;     // 实收资本
            Assert.True((bool)Invoke(form, "SaveZenmetor"));
            string name = "SB0_310101000000021_FB501_FB501_202403.xml";
            // Moving the saved file into the sent folder and setting CurFolder to Sent stands for
            // reopening it from the sent box. Data and controls are then loaded again so the sheet
            // comes up as a sent one.
            File.Move(Path.Combine(form.NsrEnvironment.ToSendDirectory, name), Path.Combine(form.NsrEnvironment.SentDirectory, name));
            form.NsrEnvironment.CurFolder = FolderType.Sent;       // opened again from the sent box
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            Bravotix.Qyd.Forms.EditBox cell = Box(zcfzb, "cellQms1");
            Assert.Equal(700m, cell.Value);
            // The key press runs on a background thread so a hang shows up as Join timing out
            // after five seconds. The stuck thread then does not keep the process alive.
            Thread down = new Thread(delegate () { LocalTaxScenario.Raise(cell, "OnKeyDown", new KeyEventArgs(Keys.Down)); });
            down.IsBackground = true;
            down.Start();
            Assert.True(down.Join(5000), "Down in a sent balance sheet did not return");
            CloseAll();
        }
    
        /// <summary>资产总计、负债及所有者权益总计、所有者权益合计、实收资本、盈余公积、其中公益金 of each statement</summary>
        [Theory]
        [InlineData("FB501", "45", "90", "88", "81", "83", "84")]
        [InlineData("FB561", "50", "100", "90", "85", "87", "88")]
        public void OldStatementTotalsItsLinesAndKeepsItsSupplementaryFigures(string code, string assets, string total, string equity, string capital, string reserve, string welfare)
        {
            // The code and the six row numbers are passed as strings and reach the scenario as
            // args[0] to args[6].
            ProgramFolder.Run(typeof(StatementTests), nameof(OldStatementScenario), code, assets, total, equity, capital, reserve, welfare);
        }

        public static void OldStatementScenario(string[] args)
        {
            SbxmBase form = Open("0", args[0]);
            Control zcfzb = (Control)Field(form, "zenmetorZcfzb");
            // Cells 1, 6 and 41 hold 700, 300 and 50, which sum to the 1050 asserted as total
            // assets.
            Box(zcfzb, "cellQms1").Value = 700m;
            Box(zcfzb, "cellQms4").Value = 400m;
            Box(zcfzb, "cellQms5").Value = 100m;    // 6 = 4 - 5
            Box(zcfzb, "cellQms41").Value = 50m;
            Box(zcfzb, "cellQms" + args[4]).Value = 1045m;
            Box(zcfzb, "cellQms" + args[5]).Value = 5m;
            Box(zcfzb, "cellQms" + args[6]).Value = 5m;     // 其中：公益金, within 盈余公积
            // editBoxBczl2 is a supplementary figure outside the totals; it must come back as
            // typed, 33.
            Box(zcfzb, "editBoxBczl2").Value = 33m;
            Assert.True((bool)Invoke(form, "SaveZenmetor"));

            SbxmBase again = Open("0", args[0]);
            zcfzb = (Control)Field(again, "zenmetorZcfzb");
            Assert.Equal(300m, Box(zcfzb, "cellQms6").Value);
            Assert.Equal(1050m, Box(zcfzb, "cellQms" + args[1]).Value);
            // Capital 1045 plus reserve 5 gives the 1050 of equity, since the welfare 5 lies
            // within the reserve and is not added again. Liabilities plus equity also total 1050.
            Assert.Equal(1050m, Box(zcfzb, "cellQms" + args[3]).Value);
            Assert.Equal(1050m, Box(zcfzb, "cellQms" + args[2]).Value);
            Assert.Equal(33m, Box(zcfzb, "editBoxBczl2").Value);
            CloseAll();
        }
    }
}
