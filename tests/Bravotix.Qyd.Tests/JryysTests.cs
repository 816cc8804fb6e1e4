/*
 * Drives the SB018 business tax return through filling, calculating, checking, saving and
 * reopening. ProgramFolder.Run runs each scenario with a fresh temp folder as args[0], and every
 * later open in that scenario reads back what earlier saves left there. OpenSB018 prepares that
 * folder, opens the form, sets up CA signing through Sign and only then loads data and controls.
 * The scenarios type values into slots of the UserControlJryys page and rows of the deduction
 * grids, answer each message box with MessageBoxes, and assert the calculated cells. The [Fact]
 * methods then read the XML files written under ToSend.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.Jryys;
using Bravotix.Qyd.Sbxm07.Yys;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>059 SB018, 金融保险业营业税纳税申报表, and the month's business tax returns together.</summary>
    public partial class BusinessTaxTests
    {
        /// <summary>Both returns of the month in one account: the business tax items of each.</summary>
        private static SbxmBase OpenSB018(string dir, bool sign)
        {
            // Runs before OpenForm so the form opened for YysMonth finds what it needs in dir.
            WriteYysSzpm(dir);
            SbxmBase form = OpenForm(dir, "1", "SB018", YysMonth);
            Sign(form, sign);
            // Data is loaded before the controls are built from it, and both come after Sign so
            // the CA settings are in place for any later save.
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            return form;
        }

        private static void Sign(SbxmBase form, bool sign)
        {
            // SaveCASign decides whether a save also signs. Only SmallBusinessScenario turns it
            // on.
            form.NsrEnvironment.SaveCASign = sign;
            // Both CA callbacks are answered in code, so signing never waits for a password
            // prompt.
            form.OnGetCAPassword += delegate { return "ca"; };
            // The signature text is "sign:" plus the source length, so a saved file shows that a
            // signature was made without any real certificate.
            form.OnGetCASignString += delegate (string source) { return "sign:" + source.Length; };
        }

        /// <summary>
        /// Addresses a cell by slot number and field name, and assigns through the cell's Value as
        /// a user's entry would.
        /// </summary>
        private static void EnterSB018(Control page, int slot, string field, decimal value)
        {
            ((UserControlJryys)page).Cell(slot, field).Value = value;
        }

        public static void SB018Scenario(string[] args)
        {
            string dir = args[0];
            SbxmBase form = OpenSB018(dir, false);
            // Field reads the form's private page member, because the scenario works on the page
            // directly rather than through the form.
            UserControlJryys page = (UserControlJryys)Field(form, "zenmetorJryys");
            // Slot 1 gets a full income of 100000 and 1000 already paid.
            EnterSB018(page, 1, "YSQBSR", 100000m);
            EnterSB018(page, 1, "YINSE", 1000m);
            // Slot 9 gets 40000 income, a 10000 deduction (YSJCXME) and 6000 exempt income
            // (MSQBSR).
            EnterSB018(page, 9, "YSQBSR", 40000m);
            EnterSB018(page, 9, "YSJCXME", 10000m);
            EnterSB018(page, 9, "MSQBSR", 6000m);
            // Works out the derived cells from the values entered so far. The deduction rows below
            // are entered afterwards, and JMSRJE is checked later without another Calculate.
            page.Calculate();
            // The deduction detail for item 3300 carries the same 10000 as slot 9's YSJCXME.
            EnterDeduction(UserControlJCMXGrid.Instance, "3300", 10000m, 10000m);
            GridView deduction = (GridView)Find<GridControl>(UserControlDeduction.Instance).MainView;
            // The new-item row is turned off, and a row is added in code and then filled as row 0,
            // the first grid row.
            deduction.OptionsView.ShowNewItemRow = false;
            deduction.AddNewRow();
            // The relief row uses item 3300, like the deduction detail, with relief code 0009.
            deduction.SetRowCellValue(0, deduction.Columns["ZSPMDM"], "3300");
            deduction.SetRowCellValue(0, deduction.Columns["JMXZDM"], "0009");
            // The relief income of 6000 matches slot 9's MSQBSR.
            deduction.SetRowCellValue(0, deduction.Columns["JMSSRJE"], 6000m);

            // 应税营业额 = 应税全部收入 − 减除项目额；应纳 = 应税营业额 × 税率；应补 = 应纳 − 已纳；合计（栏14）
            Assert.Equal(30000m, page.Cell(9, "YSYYE").Value);
            // The figures fit a 5% rate: the exempt 6000 gives 300.
            Assert.Equal(300m, page.Cell(9, "MJSE").Value);
            // 100000 at 5% is 5000, and the 1000 already paid leaves 4000.
            Assert.Equal(4000m, page.Cell(1, "YBTSE").Value);
            // The page total is slot 1's 4000 plus slot 9's 1500 (30000 at 5%).
            Assert.Equal(5500m, page.SE);
            // JMSRJE is derived from the 6000 in JMSSRJE, giving the same 300 as MJSE, without
            // another Calculate.
            Assert.Equal(300m, deduction.GetRowCellValue(0, deduction.Columns["JMSRJE"]));
            // MZ stays false, so the return is not treated as exempt.
            Assert.False(page.MZ);

            // Counts OnSave events, so the check below proves exactly one save went through.
            int saves = 0;
            form.OnSave += delegate { saves++; };
            // Every message box is answered OK, and boxes.All collects their texts.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Call(form, "Save");
                // The saved tax is shown with thousands separators and two decimals.
                Assert.Equal("申报表保存成功！\r\n税额：5,500.00元", boxes.All);
            }
            Assert.Equal(1, saves);

            // A second open of the same folder must show the saved values, not fresh ones.
            SbxmBase again = OpenSB018(dir, false);
            UserControlJryys back = (UserControlJryys)Field(again, "zenmetorJryys");
            Assert.Equal(100000m, back.Cell(1, "YSQBSR").Value);
            // YNSE is reloaded as 1500, so the 300 of exempt tax is not taken off the tax due.
            Assert.Equal(1500m, back.Cell(9, "YNSE").Value);
            Assert.Equal(5500m, back.SE);
            Assert.True((bool)Call(UserControlJCMXGrid.Instance, "ExistRecords"));
            // Reading back relief code 0009 shows the relief grid was saved and reloaded too.
            Assert.Equal("0009", ((GridView)Find<GridControl>(UserControlDeduction.Instance).MainView).GetRowCellValue(0, deduction.Columns["JMXZDM"]));
            // The abstract gives SE as text with two decimals.
            Assert.Equal("5500.00", again.GetSbxmAbstract().SE);
        }

        [Fact]
        public void SB018IsFilledWithItsSheetsCalculatedSavedAndLoadedBack()
        {
            // Six hex characters of a GUID give each run its own folder, so saved files from other
            // runs cannot be read back.
            string dir = Path.Combine(Path.GetTempPath(), "qyd16-sb018-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            // Runs the named static scenario with dir as its args[0]. The saved XML is checked
            // here after the run.
            ProgramFolder.Run(typeof(BusinessTaxTests), nameof(SB018Scenario), dir);
            XmlDocument saved = new XmlDocument();
            // The file name is made of SB1, the taxpayer number, the form code twice and the
            // period.
            saved.Load(Path.Combine(dir, "ToSend", "SB1_310101000000116_SB018_SB018_201604.xml"));
            Assert.Equal("5500.00", saved.SelectSingleNode("/Jryys/Head/SE").InnerText);
            // Slot 9's item code is written as ZSPMDM9 in the single body row.
            Assert.Equal("3300", saved.SelectSingleNode("/Jryys/Body/DataRows/Row/ZSPMDM9").InnerText);
            // The deduction detail and the relief detail are saved as their own row lists beside
            // the main rows.
            Assert.Equal("3300", saved.SelectSingleNode("/Jryys/Body/Datajcmx/DataRows/FB020Row/ZSPMDM").InnerText);
            // The derived 300 is written with two decimals.
            Assert.Equal("300.00", saved.SelectSingleNode("/Jryys/Body/Datajmsmx/DataRows/JmsmxRow/JMSRJE").InnerText);
        }

        /// <summary>
        /// A small SB004 waits in the outbox, exempt; the SB018 of the month takes the turnover
        /// over the limit, so saving it (after the question) recalculates the SB004 through its
        /// catalog class and signs it again.
        /// </summary>
        public static void SmallBusinessScenario(string[] args)
        {
            string dir = args[0];
            WriteYysSzpm(dir);
            SbxmBase sb004 = OpenForm(dir, "1", "SB004", YysMonth);
            Sign(sb004, true);
            sb004.LoadZenmetorData();
            sb004.LoadZenmetorControl();
            Control page004 = (Control)Field(sb004, "controlYys");
            // A single row of 20000 turnover for item 5010, which the page treats as exempt.
            EnterYysRow(page004, 0, "5010", 20000m, 0m, 0m);
            EnterDeduction(UserControlJCMXGridSB004.Instance, "5010", 0m, 0m);
            // MZ is read through reflection. True here means the small SB004 counts as exempt
            // before SB018 exists.
            Assert.True((bool)page004.GetType().GetProperty("MZ").GetValue(page004, null));
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                Assert.True((bool)Call(sb004, "Save"), boxes.All);

            // This open signs on save, so the SB004 recalculated during this save is signed again.
            SbxmBase sb018 = OpenSB018(dir, true);
            UserControlJryys page = (UserControlJryys)Field(sb018, "zenmetorJryys");
            // XSESum already holds SB004's 20000, taken from the saved outbox file.
            Assert.Equal(20000m, sb018.GetType().GetProperty("XSESum").GetValue(sb018, null));
            EnterSB018(page, 1, "YSQBSR", 100000m);
            page.Calculate();
            // With 100000 entered, the exemption no longer holds for the month.
            Assert.False(page.MZ);
            EnterDeduction(UserControlJCMXGrid.Instance, "3200", 0m, 0m);
            // Answering Yes accepts the question about changing the month's other return. The
            // messages then report SB004's new tax of 1000, which is 20000 at 5%.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                Call(sb018, "Save");
                Assert.Contains("您本次修改将导致同期申报的\r\n营业税纳税申报表", boxes.All);
                Assert.Contains("SB004营业税纳税申报表税额调整为：1,000.00元", boxes.All);
            }
        }

        [Fact]
        public void TheMonthsOtherBusinessTaxReturnIsRecalculatedWhenTheExemptionChanges()
        {
            string dir = Path.Combine(Path.GetTempPath(), "qyd16-mz-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            ProgramFolder.Run(typeof(BusinessTaxTests), nameof(SmallBusinessScenario), dir);
            XmlDocument sb004 = new XmlDocument();
            sb004.Load(Path.Combine(dir, "ToSend", "SB1_310101000000116_SB004_SB004_201604.xml"));
            // The saved SE must contain a decimal point. "1000.00" trims to "1000", but a bare
            // "1000" would trim to "1".
            Assert.Equal("1000", sb004.SelectSingleNode("/Yys/Head/SE").InnerText.TrimEnd('0').TrimEnd('.'));
            // XWQYJMBZ is rewritten as 0 because SB004 is no longer exempt.
            Assert.Equal("0", sb004.SelectSingleNode("/Yys/Body/DataRows/Row/XWQYJMBZ").InnerText);
            // The SB004 entry in the CA list carries a new signature from the Sign callback.
            Assert.StartsWith("sign:", sb004.SelectSingleNode("/Yys/CASign/BDList/Item[BDID='SB004']/SignStr").InnerText);
        }

        public static void SB018ChecksScenario(string[] args)
        {
            SbxmBase form = OpenSB018(args[0], false);
            // The deduction detail is filled so that the missing relief code is the only error the
            // save meets.
            EnterDeduction(UserControlJCMXGrid.Instance, "3200", 0m, 0m);
            GridView deduction = (GridView)Find<GridControl>(UserControlDeduction.Instance).MainView;
            deduction.OptionsView.ShowNewItemRow = false;
            // The relief row gets an item code but no JMXZDM, which triggers the check below.
            deduction.AddNewRow();
            deduction.SetRowCellValue(0, deduction.Columns["ZSPMDM"], "3300");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Call(form, "Save");
                // The check names the grid row, counting from 1.
                Assert.Equal("减免税明细表第1行“减免性质代码”不能为空！", boxes.All);
            }
            // A refused save writes nothing to ToSend.
            Assert.Empty(Directory.GetFiles(Path.Combine(args[0], "ToSend")));
        }

        [Fact]
        public void SB018AsksForTheReliefCodeOfEachReliefRow()
        {
            string dir = Path.Combine(Path.GetTempPath(), "qyd16-sb018c-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            ProgramFolder.Run(typeof(BusinessTaxTests), nameof(SB018ChecksScenario), dir);
        }
    }
}
