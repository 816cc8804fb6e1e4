/*
 * Tests the SB014 quarterly return form, each scenario run by ProgramFolder.Run in a program
 * folder of its own. Every scenario makes an IncomeTaxAccount in an "acct" folder, sets its
 * assessment with Szpm, opens the form through Show and ends with account.Done. The texts the form
 * reports are read from account.Messages, and account.Saves counts the saves.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.Sydwsds;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 085: SB014, the public institution's quarterly return.</summary>
    public class SydwsdsTests
    {
        /// <summary>
        /// Opens version 1 of SB014 for month April 2024 with the period 1 January to 31 March
        /// 2024, loads its data and controls, shows it, and lets pending window messages run before
        /// the test reads the form.
        /// </summary>
        private static SbxmBase Show(IncomeTaxAccount account)
        {
            SbxmBase form = account.Open("1", "SB014", new DateTime(2024, 4, 1), new DateTime(2024, 1, 1), new DateTime(2024, 3, 31));
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ReturnIsFilledSavedAndOpenedAgain()
        {
            ProgramFolder.Run(typeof(SydwsdsTests), nameof(FillSaveReopen));
        }

        public static void FillSaveReopen(string[] args)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(Path.GetFullPath("acct"));
            account.Szpm("0.25", "30");
            SbxmBase form = Show(account);
            UserControlSydwsds page = IncomeTaxAccount.Find<UserControlSydwsds>(form);
            // The first argument of Szpm shows up as the page's TZ_SL rate.
            Assert.Equal(0.25M, page["TZ_SL"]);
            page["ZZ_SRZE"] = 500000; page["TZ_SRZE"] = 520000;
            page["TZ_JYKCJE"] = 120000;
            page["TZ_FTBL"] = 0.5M; page["TZ_ZCZE"] = 300000;
            page["TZ_SJYJ"] = 10000;
            Assert.True(page.SaveXml());
            // The expected 52,500 agrees with TZ_SDE 250,000 (asserted on reopening) times the
            // 0.25 rate, which is 62,500, less the 10,000 in TZ_SJYJ.
            Assert.Contains("申报表保存成功！\r\n税额：52,500.00元", account.Messages);
            Assert.Equal("52500.00", form.GetSbxmAbstract().SE);
            // SSQS comes from the period start that Show passes, 1 January 2024.
            Assert.Equal("20240101", form.GetSbxmAbstract().SSQS);

            // A second form opened for the same period reads back the saved return; it should be
            // unmodified and see exactly one data file.
            SbxmBase again = Show(account);
            page = IncomeTaxAccount.Find<UserControlSydwsds>(again);
            Assert.Equal(520000M, page["TZ_SRZE"]);
            Assert.Equal(250000M, page["TZ_SDE"]);
            Assert.Equal(52500M, page.SE);
            Assert.False(page.Modified);
            Assert.Single(again.GetDataFileList());
            account.Done();
        }

        [Fact]
        public void FormWithoutAssessmentIsShownReadOnlyAndRatioOverOneIsRefused()
        {
            ProgramFolder.Run(typeof(SydwsdsTests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(Path.GetFullPath("acct"));
            // With this assessment the form reports that the month has no assessment and cannot be
            // filled.
            account.Szpm("0.03", "30");
            SbxmBase form = Show(account);
            Assert.Contains("本月该申报表无核定信息，不能填写。", account.Messages);
            // The page stays on the form, as the next assertion checks, but is disabled, and so is
            // the save button.
            Assert.False(((UserControlSydwsds)form.GetType().GetField("sydwsds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Enabled);
            Assert.NotNull(IncomeTaxAccount.Find<UserControlSydwsds>(form));
            Assert.False(((ToolBarButton)form.GetType().GetField("toolBarSave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Enabled);
            // Ctrl+S goes straight to ProcessCmdKey, so the disabled button alone does not stop
            // the save.
            IncomeTaxAccount.Call(form, "ProcessCmdKey", new Message(), Keys.Control | Keys.S);
            Assert.Empty(Directory.GetFiles(account.ToSend));

            account.Szpm("0.25", "30");
            UserControlSydwsds page = IncomeTaxAccount.Find<UserControlSydwsds>(Show(account));
            // A sharing ratio of 1.2 is over the limit of 1.
            page["TZ_FTBL"] = 1.2M;
            Assert.False(page.SaveXml());
            Assert.Contains("分摊比例不能大于1！", account.Messages);
            Assert.Empty(Directory.GetFiles(account.ToSend));
            account.Done();
        }

        [Fact]
        public void RefusedSaveIsNotReportedAndKeepsTheFormOpen()
        {
            ProgramFolder.Run(typeof(SydwsdsTests), nameof(RefusedSave));
        }

        /// <summary>A ratio over 1, typed in: Ctrl+S and 是 on closing are refused by SaveXml, nothing is reported saved and the form stays open.</summary>
        public static void RefusedSave(string[] args)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(Path.GetFullPath("acct"));
            account.Szpm("0.25", "30");
            SbxmBase form = Show(account);
            // The value is set as typing would set it: marked modified and validated, so the form
            // counts the page as changed.
            EditBox ratio = (EditBox)IncomeTaxAccount.Find<UserControlSydwsds>(form).Controls["TZ_FTBL"];
            ratio.Value = 1.2M;
            ratio.IsModified = true;
            IncomeTaxAccount.Call(ratio, "OnValidated", EventArgs.Empty);
            IncomeTaxAccount.Call(form, "ProcessCmdKey", new Message(), Keys.Control | Keys.S);
            Assert.Contains("分摊比例不能大于1！", account.Messages);
            Assert.Equal(0, account.Saves);
            // Closing asks whether to save; the answer leads to SaveXml, which refuses, so the
            // form stays shown.
            form.Close();
            Assert.Contains("申报表已被修改，要保存吗？", account.Messages);
            Assert.Equal(0, account.Saves);
            Assert.True(form.Visible);
            account.Done();
        }
    }
}
