/*
 * Tests SB075, dividends paid by listed companies. Lines are added straight into the DataTable of
 * the shared UserControlKJGRSDSFB instance, so the form must be shown before AddLine runs. Saving
 * then computes each line's amounts and the total, writes one file for the period, and yields one
 * SBKZ row. A second scenario shows three refusals in order: an empty table, a ratio above 1 and a
 * missing taxpayer code. None of them saves or writes a file.
 */
using System;
using System.Data;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Sbxm07.SB075;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 082: SB075, dividends paid by listed companies.</summary>
    public class SB075Tests
    {
        const string Name = "上市公司派发股息红利申报表";
        static readonly DateTime Sbny = new DateTime(2008, 3, 1);

        static void AddLine(string nsrbm, decimal rmbje, string wbbzdm, decimal wbje, decimal whpj, decimal jsbl)
        {
            // The table belongs to the single shared instance, so after the form reopens it must
            // be read from Instance again, not reused.
            DataTable table = UserControlKJGRSDSFB.Instance.FbTable;
            DataRow row = table.NewRow();
            row["SSGSJC"] = "某股份";
            row["NSRBM"] = nsrbm;
            row["SDQJ"] = "200802";
            row["RMBJE"] = rmbje;
            row["WBBZDM"] = wbbzdm;
            row["WBJE"] = wbje;
            row["WHPJ"] = whpj;
            row["JSBL"] = jsbl;
            table.Rows.Add(row);
        }

        [Fact]
        public void FilledSavedAndReopened() => ProgramFolder.Run(GetType(), nameof(FillScenario));

        public static void FillScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            SbxmBase form = a.Open("1", "SB075", Name, Sbny, FolderType.ToSend);
            form.Show();
            // The first line is 10000 of local money at a ratio of 0.5. The second is 1000 of
            // foreign money at a rate of 7, at a ratio of 1.
            AddLine("#001", 10000, "", 0, 0, 0.5m);
            AddLine("#002", 0, "840", 1000, 7m, 1);
            ScenarioAccount.Click(form, "保存");
            Assert.Equal("申报表保存成功！\r\n税额：2400.00元", Assert.Single(a.Messages));
            Assert.Equal(1, a.Saves);
            DataTable table = UserControlKJGRSDSFB.Instance.FbTable;
            // The foreign line is worth 1000 × 7 = 7000. The withheld amounts fit 10000 × 0.5 ×
            // 0.2 = 1000 and 7000 × 0.2 = 1400, which make the 2400 total.
            Assert.Equal(7000m, table.Rows[1]["RMBHJ"]);
            Assert.Equal(1000m, table.Rows[0]["KJSDSE"]);
            Assert.Equal("50%", table.Rows[0]["JSBLMC"]);
            Assert.Equal("2400.00", form.GetSbxmAbstract().SE);
            // A March 2008 filing reports a period starting 1 February 2008.
            Assert.Equal("20080201", form.GetSbxmAbstract().SSQS);
            string file = form.GetDataFileList()[form.GetDataFileList().Length - 1];
            Assert.Equal("SB1_310000000000001_SB075_SB075_200803.xml", Path.GetFileName(file));
            Assert.True(File.Exists(file));
            Assert.Single(form.GenerateSBKZRows(Directory.CreateDirectory("out").FullName));
            form.Close();

            SbxmBase again = a.Open("1", "SB075", Name, Sbny, FolderType.ToSend);
            again.Show();
            // Table is fetched again because the reopened form refills the shared table from the
            // saved file.
            table = UserControlKJGRSDSFB.Instance.FbTable;
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("#002", table.Rows[1]["NSRBM"]);
            Assert.Equal(1400m, table.Rows[1]["KJSDSE"]);
            Assert.Equal("2400.00", again.GetSbxmAbstract().SE);
        }

        [Fact]
        public void ARatioOutOfRangeOrAMissingCodeIsRefused() => ProgramFolder.Run(GetType(), nameof(CheckScenario));

        public static void CheckScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            SbxmBase form = a.Open("1", "SB075", Name, Sbny, FolderType.ToSend);
            form.Show();
            // With no lines, this Save gives the first message in the list asserted below.
            ScenarioAccount.Click(form, "保存");
            AddLine("#001", 10000, "", 0, 0, 1.5m);
            ScenarioAccount.Click(form, "保存");
            UserControlKJGRSDSFB.Instance.FbTable.Rows[0]["JSBL"] = 1m;
            UserControlKJGRSDSFB.Instance.FbTable.Rows[0]["NSRBM"] = "";
            ScenarioAccount.Click(form, "保存");
            // Each refusal adds one message, and the line number in the text counts from 1.
            Assert.Equal(new object[] { "无可保存数据！", "第1行的计税比例应大于0且不大于1！", "第1行的纳税人编码不能为空！" }, a.Messages.ToArray());
            Assert.Equal(0, a.Saves);
            Assert.Empty(Directory.GetFiles(Path.Combine(a.Dir, "ToSend")));
        }
    }
}
