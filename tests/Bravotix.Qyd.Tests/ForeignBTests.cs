/*
 * Tests the foreign enterprise's B return for the quarterly code SB027 and the annual code SB028.
 * Each test hands ProgramFolder.Run the name of a static scenario and its string arguments. A
 * scenario builds a ScenarioAccount, writes its assessment through Hd, opens the form with Open,
 * fills EditBoxes found by name and clicks the save button. It then checks the account's save
 * count and messages, the saved file, or a form reopened for the same month and folder. The last
 * test builds the annual page itself rather than a form, so it can check the figures derived on
 * save.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Parts 020 (SB027, quarterly) and 016 (SB028, annual): the foreign enterprise's return (B).</summary>
    public class ForeignBTests
    {
        /// <summary>
        /// The three values reach the scenario as args[0], the return code; args[1], the name of
        /// the rate box, which differs between the two pages; and args[2], the expected data file
        /// name, whose 200804 suffix matches the filing month the scenario opens.
        /// </summary>
        [Theory]
        [InlineData("SB027", "HDLRL", "SB0_310000000000001_SB027_SB027_200804.xml")]
        [InlineData("SB028", "HDHDLRL", "SB0_310000000000001_SB028_SB028_200804.xml")]
        public void FilledSavedAndReopened(string code, string rate, string file)
            => ProgramFolder.Run(GetType(), nameof(FillScenario), code, rate, file);

        /// <summary>
        /// Writes two rows for item 05, at rates 0.3 and 0.03. NoAssessmentScenario writes only the
        /// first row, and the annual form then refuses to be filled. So these scenarios need both
        /// rows to get past opening.
        /// </summary>
        static void Assess(ScenarioAccount a)
        {
            a.Hd("DJ_SZPM_1.xml", "<DJ_SZPM><SZPM><Row><ZSXMDM>05</ZSXMDM><ZSPMDM>0501</ZSPMDM><SL>0.3</SL></Row>"
                + "<Row><ZSXMDM>05</ZSXMDM><ZSPMDM>0502</ZSPMDM><SL>0.03</SL></Row></SZPM></DJ_SZPM>");
        }

        public static void FillScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            Assess(a);
            // The same filing month and ToSend folder are used for both opens, which is how the
            // second Open finds the saved return.
            DateTime sbny = new DateTime(2008, 4, 1);
            SbxmBase form = a.Open("0", args[0], "外资所得税申报表（B类）", sbny, FolderType.ToSend);
            form.Show();
            // The asserted SE fits 1000000 × 0.1 = 100000, taxed at 0.3 + 0.03 to give 33000, less
            // the 10000 entered in YJQY, which leaves 23000.
            ScenarioAccount.Find<EditBox>(form, "SRZETZ").Value = 1000000;
            ScenarioAccount.Find<EditBox>(form, args[1]).Value = 0.1m;
            ScenarioAccount.Find<EditBox>(form, "YJQY").Value = 10000;
            ScenarioAccount.Click(form, "保存");
            // Saves counts the saves the account has seen, so exactly one save must have happened.
            Assert.Equal(1, a.Saves);
            Assert.Equal("23000.00", form.GetSbxmAbstract().SE);
            // The form must report exactly one data file. GenerateSBKZRows must also name that
            // same file in its first row.
            Assert.Equal(args[2], Path.GetFileName(Assert.Single(form.GetDataFileList())));
            string outDir = Directory.CreateDirectory("out").FullName;
            Assert.Equal(args[2], form.GenerateSBKZRows(outDir)[0].FILENAME);
            form.Close();

            // A fresh form for the same month reads the saved file back. The rate box shows the
            // 0.1 that was entered, and LJYJQYSE is filled in as 20000.
            SbxmBase again = a.Open("0", args[0], "外资所得税申报表（B类）", sbny, FolderType.ToSend);
            again.Show();
            Assert.Equal(0.1m, ScenarioAccount.Find<EditBox>(again, args[1]).Value);
            Assert.Equal(20000m, ScenarioAccount.Find<EditBox>(again, "LJYJQYSE").Value);
            // The account collects messages rather than showing them, so an empty list means
            // nothing was raised during the whole scenario.
            Assert.Empty(a.Messages);
        }

        [Theory]
        [InlineData("SB027", "HDLRL", "SB0_310000000000001_SB027_SB027_200804.xml")]
        [InlineData("SB028", "HDHDLRL", "SB0_310000000000001_SB028_SB028_200804.xml")]
        public void DeletingAnotherMonthsReturnKeepsThisMonthsInTheOutbox(string code, string rate, string file)
            => ProgramFolder.Run(GetType(), nameof(DeleteScenario), code, rate, file);

        /// <summary>
        /// Saves April's return, then deletes the outbox return of a different month through that
        /// month's own form. The final check requires April's file to survive under Dir/ToSend.
        /// </summary>
        public static void DeleteScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            Assess(a);
            SbxmBase form = a.Open("0", args[0], "外资所得税申报表（B类）", new DateTime(2008, 4, 1), FolderType.ToSend);
            form.Show();
            ScenarioAccount.Find<EditBox>(form, "SRZETZ").Value = 1000000;
            ScenarioAccount.Find<EditBox>(form, args[1]).Value = 0.1m;
            ScenarioAccount.Click(form, "保存");
            form.Close();

            // 删除 of the July row in the outbox: UserControlToSendList.Delete asks that month's form to delete its file.
            Assert.True(a.Open("0", args[0], "外资所得税申报表（B类）", new DateTime(2008, 7, 1), FolderType.ToSend).DeleteToSendSbxm());
            Assert.True(File.Exists(Path.Combine(a.Dir, "ToSend", args[2])), args[2] + " deleted");
        }

        [Fact]
        public void WithoutAssessmentTheAnnualReturnCannotBeFilled() => ProgramFolder.Run(GetType(), nameof(NoAssessmentScenario));

        /// <summary>
        /// Writes only the 0501 row. The annual form must then raise exactly one message refusing
        /// to be filled, and it must have no data file list at all.
        /// </summary>
        public static void NoAssessmentScenario(string[] args)
        {
            ScenarioAccount a = new ScenarioAccount("acct");
            a.Hd("DJ_SZPM_1.xml", "<DJ_SZPM><SZPM><Row><ZSXMDM>05</ZSXMDM><ZSPMDM>0501</ZSPMDM><SL>0.3</SL></Row></SZPM></DJ_SZPM>");
            SbxmBase form = a.Open("0", "SB028", "外资所得税年度申报表（B类）", new DateTime(2008, 4, 1), FolderType.ToSend);
            Assert.Equal("本月该申报表无核定信息，不能填写。", Assert.Single(a.Messages));
            Assert.Null(form.GetDataFileList());
        }

        [Fact]
        public void ExpensesAreGrossedUpAndTheActualRateGivesTheRelief()
        {
            // The page needs curEnv, basicInfo and both rates (passed as strings) before
            // ZenmetorInit and SetSsq, and it must be filled after those calls. Env points at a
            // fresh temp directory, so no earlier run can leak into this one.
            Tax.Declaration.ForeignIncomeB.UserControlNdWzsdsB page = new Tax.Declaration.ForeignIncomeB.UserControlNdWzsdsB();
            page.curEnv = new ScenarioAccount(Path.Combine(Path.GetTempPath(), "qyd18-" + Guid.NewGuid().ToString("N"))).Env("SB028", "", new DateTime(2008, 4, 1), FolderType.ToSend);
            page.basicInfo = ScenarioAccount.Taxpayer();
            page.Zspm_SL = "0.3";
            page.Zspm_DF_SL = "0.03";
            page.ZenmetorInit();
            page.SetSsq();
            ScenarioAccount.Find<EditBox>(page, "JFZCZETZ").Value = 90000;
            ScenarioAccount.Find<EditBox>(page, "JFHDLRL").Value = 0.1m;
            ScenarioAccount.Find<EditBox>(page, "QYSJZSL").Value = 0.15m;
            ScenarioAccount.Find<EditBox>(page, "YJDF").Value = 500;
            // Worked figures: 90000 / (1 − 0.1) = 100000 (HSSRE); 100000 × 0.1 = 10000 (JFYNSSDE);
            // 10000 × (0.3 − 0.15) = 1500 (JMQYSE); 10000 × 0.03 − 500 = −200 (LJYJDFSE); 1500 −
            // 200 = 1300 (LJYJSE).
            page.Save(page.curEnv.DataDirectory);
            Assert.Equal(100000m, ScenarioAccount.Find<EditBox>(page, "HSSRE").Value);
            Assert.Equal(10000m, ScenarioAccount.Find<EditBox>(page, "JFYNSSDE").Value);
            Assert.Equal(1500m, ScenarioAccount.Find<EditBox>(page, "JMQYSE").Value);
            Assert.Equal(-200m, ScenarioAccount.Find<EditBox>(page, "LJYJDFSE").Value);
            Assert.Equal(1300m, ScenarioAccount.Find<EditBox>(page, "LJYJSE").Value);
            // The annual return's period starts on the first day of the year before the filing
            // month's year.
            Assert.Equal("20070101", page.SbxmAbstract.SSQS);
        }
    }
}
