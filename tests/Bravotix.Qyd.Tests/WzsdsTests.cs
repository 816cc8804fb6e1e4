/*
 * Fills the SB007 return through ScenarioAccount in a program folder per run, in both form
 * versions passed as the first argument, then saves it and reopens it to check what the saved file
 * brings back. Assess writes the two assessment files that the form reads its item rates and their
 * flags from. A return opened with the flag table missing is locked with a message. The last test
 * builds the UserControlWzsds page without its form to trace the tax arithmetic.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.Wzsds;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Parts 088 and 019: SB007, the foreign-invested enterprise's income tax return.</summary>
    public class WzsdsTests
    {
        const string Name = "外资企业和外国企业常驻代表机构纳税申报表";
        /// <summary>
        /// Return month; the period the form shows is the quarter before it, as the reopen check of
        /// the period label confirms.
        /// </summary>
        static readonly DateTime Sbny = new DateTime(2007, 4, 1);

        /// <summary>
        /// Writes tax 05 with item 0501 at 0.3 and item 0502 at 0.03, flagged 1 and 2. The 0502
        /// rate is the one that comes back in DFSL after reopening.
        /// </summary>
        static void Assess(ScenarioAccount a)
        {
            a.Hd("DJ_SZPM_1.xml", "<DJ_SZPM><SZPM><Row><ZSXMDM>05</ZSXMDM><ZSPMDM>0501</ZSPMDM><SL>0.3</SL><JSSBNY /></Row>"
                + "<Row><ZSXMDM>05</ZSXMDM><ZSPMDM>0502</ZSPMDM><SL>0.03</SL><JSSBNY /></Row></SZPM></DJ_SZPM>");
            a.Hd("DM1_SB_WZDQBZ_1.xml", "<DM_SB_WZDQBZ><Row><ZSXMDM>05</ZSXMDM><ZSPMDM>0501</ZSPMDM><DQBZ>1</DQBZ></Row>"
                + "<Row><ZSXMDM>05</ZSXMDM><ZSPMDM>0502</ZSPMDM><DQBZ>2</DQBZ></Row></DM_SB_WZDQBZ>");
        }

        /// <summary>
        /// Argument "1" opens the current form and "0" its older twin. The saved file name starts
        /// with SB followed by this value.
        /// </summary>
        [Fact]
        public void FilledSavedAndReopened() => ProgramFolder.Run(GetType(), nameof(FillScenario), "1");

        [Fact]
        public void OldTwinFilledSavedAndReopened() => ProgramFolder.Run(GetType(), nameof(FillScenario), "0");

        public static void FillScenario(string[] args)
        {
            string version = args[0];
            ScenarioAccount a = new ScenarioAccount("acct");
            Assess(a);
            SbxmBase form = a.Open(version, "SB007", Name, Sbny, FolderType.ToSend);
            form.Show();
            ScenarioAccount.Find<EditBox>(form, "XSYYTZ").Value = 800000;
            ScenarioAccount.Find<EditBox>(form, "LRTZ").Value = 100000;
            ScenarioAccount.Find<EditBox>(form, "YJQY").Value = 5000;
            // Profit 100000 at 0.3 gives SJQYSE 30000, and less the 5000 prepaid it gives LJYJQYSE
            // 25000. The abstract's SE of 28000.00 matches 25000 plus 100000 × 0.03 at the local
            // rate.
            ScenarioAccount.Click(form, "保存");
            Assert.Equal(1, a.Saves);
            Assert.Equal(30000m, ScenarioAccount.Find<EditBox>(form, "SJQYSE").Value);
            Assert.Equal(25000m, ScenarioAccount.Find<EditBox>(form, "LJYJQYSE").Value);
            Assert.Equal("28000.00", form.GetSbxmAbstract().SE);
            // SSQS in the abstract is the first day of the quarter, written yyyyMMdd.
            Assert.Equal("20070101", form.GetSbxmAbstract().SSQS);
            string[] files = form.GetDataFileList();
            Assert.Single(files);
            // The name is SB, the version, the taxpayer number, SB007 twice, and the return month
            // as yyyyMM.
            Assert.StartsWith("SB" + version + "_310000000000001_SB007_SB007_200704", Path.GetFileName(files[0]));
            // Output folder for GenerateSBKZRows, relative to the scenario's working directory.
            string outDir = Directory.CreateDirectory("out").FullName;
            form.Close();

            // The same month and folder as before, so the reopened form loads the saved file.
            SbxmBase again = a.Open(version, "SB007", Name, Sbny, FolderType.ToSend);
            Assert.Equal(Path.GetFileName(files[0]), again.GenerateSBKZRows(outDir)[0].FILENAME);    // as the send writes it, the form not shown
            again.Show();
            Assert.Equal("税款所属期：2007年1月1日 至 2007年3月31日", PeriodText(again));
            Assert.Equal(100000m, ScenarioAccount.Find<EditBox>(again, "LRTZ").Value);
            Assert.Equal(0.03m, ScenarioAccount.Find<EditBox>(again, "DFSL").Value);
            Assert.Equal("上海测试有限公司", ScenarioAccount.Find<System.Windows.Forms.TextBox>(again, "NSRNM").Text);
            // None of the steps above showed a message.
            Assert.Empty(a.Messages);
            again.Close();
        }

        [Theory]
        [InlineData("0")]
        [InlineData("1")]
        public void DeletingAnotherMonthsReturnKeepsThisMonthsInTheOutbox(string version) => ProgramFolder.Run(GetType(), nameof(DeleteScenario), version);

        public static void DeleteScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            Assess(a);
            // Saves this month's return first, so there is a file for the later month's delete to
            // leave alone.
            SbxmBase form = a.Open(args[0], "SB007", Name, Sbny, FolderType.ToSend);
            form.Show();
            ScenarioAccount.Find<EditBox>(form, "LRTZ").Value = 100000;
            ScenarioAccount.Click(form, "保存");
            string file = Path.GetFileName(Assert.Single(form.GetDataFileList()));
            form.Close();

            // 删除 of the July row in the outbox: UserControlToSendList.Delete asks that month's form to delete its file.
            Assert.True(a.Open(args[0], "SB007", Name, Sbny.AddMonths(3), FolderType.ToSend).DeleteToSendSbxm());
            // The assertion is that the file still exists: deleting the later month's return must
            // not touch it. The message names the file.
            Assert.True(File.Exists(Path.Combine(a.Dir, "ToSend", file)), file + " deleted");
        }

        /// <summary>
        /// Depth-first search of the control tree for the first Label whose text starts with the
        /// period caption. Controls that do not match are searched into, and null comes back when
        /// nothing matches.
        /// </summary>
        static string PeriodText(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                string text = c is System.Windows.Forms.Label && c.Text.StartsWith("税款所属期") ? c.Text : PeriodText(c);
                if (text != null)
                    return text;
            }
            return null;
        }

        [Fact]
        public void WithoutAssessmentItCannotBeFilled() => ProgramFolder.Run(GetType(), nameof(NoAssessmentScenario));

        public static void NoAssessmentScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            // Only the rates file, with item 0501 alone, is written and the flag table is left
            // out; the form then reports that the month has no assessment.
            a.Hd("DJ_SZPM_1.xml", "<DJ_SZPM><SZPM><Row><ZSXMDM>05</ZSXMDM><ZSPMDM>0501</ZSPMDM><SL>0.3</SL></Row></SZPM></DJ_SZPM>");
            SbxmBase form = a.Open("1", "SB007", Name, Sbny, FolderType.ToSend);
            form.Show();
            Assert.Equal("本月该申报表无核定信息，不能填写。", Assert.Single(a.Messages));
            // The container of the boxes is disabled, so nothing can be typed.
            Assert.False(ScenarioAccount.Find<EditBox>(form, "LRTZ").Parent.Enabled);
        }

        [Fact]
        public void TaxableIncomeTakesTheAssessedFigureFirstAndTheActualRateWhenGiven()
        {
            // Without a form, the page needs its environment, taxpayer and both rates as strings
            // set, then ZenmetorInit and SetSsq called, before any box is filled.
            UserControlWzsds page = new UserControlWzsds();
            // A temporary account folder with a random name, so runs share no files.
            page.curEnv = new ScenarioAccount(Path.Combine(Path.GetTempPath(), "qyd18-" + Guid.NewGuid().ToString("N"))).Env("SB007", Name, Sbny, FolderType.ToSend);
            page.basicInfo = ScenarioAccount.Taxpayer();
            page.Zspm_SL = "0.3";
            page.Zspm_DF_SL = "0.03";
            page.ZenmetorInit();
            page.SetSsq();
            ScenarioAccount.Find<EditBox>(page, "LRTZ").Value = 100000;
            ScenarioAccount.Find<EditBox>(page, "HDSDE").Value = 40000;
            ScenarioAccount.Find<EditBox>(page, "QYSJZSL").Value = 0.15m;
            // Saving recalculates. The assessed income 40000 takes the place of the profit 100000
            // as YNSSDE, so the tax due is 40000 × 0.3 = 12000. The actual rate 0.15 gives 6000
            // payable and 6000 relief. The local tax is 40000 × 0.03 = 1200, with no relief.
            page.Save(page.curEnv.DataDirectory);
            Assert.Equal(40000m, ScenarioAccount.Find<EditBox>(page, "YNSSDE").Value);
            Assert.Equal(12000m, ScenarioAccount.Find<EditBox>(page, "YNQYSE").Value);
            Assert.Equal(6000m, ScenarioAccount.Find<EditBox>(page, "SJQYSE").Value);
            Assert.Equal(6000m, ScenarioAccount.Find<EditBox>(page, "JMQYSE").Value);
            Assert.Equal(1200m, ScenarioAccount.Find<EditBox>(page, "SJDFSE").Value);
            Assert.Equal(0m, ScenarioAccount.Find<EditBox>(page, "JMDFSE").Value);
        }
    }
}
