/*
 * Checks the SB023 land value-added tax return in its version 1 and version 0 forms. Open builds a
 * data folder whose assessment names either land value-added tax or an unrelated item, then opens
 * the return for April 2024 into the outbox folder. Fill types income, land cost, development cost
 * and the amount already paid. The page then works out the deduction total, the gain ratio, the
 * rate and quick deduction, the tax and the balance due. The scenarios cover a save and reload,
 * the rate bands, and the refusals for a missing assessment or a missing project name, including
 * on closing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Parts 087 (SB012/SB023, version 1) and 018 (its old twin, version 0): land value-added tax.</summary>
    public class TdzzsTests
    {
        static SbxmBase Open(string version, bool assessed)
        {
            // Only the land value-added tax assessment lets the return be filled. The other one
            // makes GetLoadError report that there is no assessment.
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_SZPM_20240401.xml",
                assessed ? LocalTaxScenario.Szpm("15", "0000", "土地增值税", "", "06") : LocalTaxScenario.Szpm("09", "0101", "购销合同", "0.0003", "06"));
            return LocalTaxScenario.Open(version, "SB023", account, new DateTime(2024, 4, 1), FolderType.ToSend);
        }

        static EditBox Box(SbxmBase form, string field)
        {
            // Edit boxes are named editBox followed by the field code and are searched for
            // anywhere inside the page.
            return (EditBox)LocalTaxScenario.Find<UserControlSBXMBase>(form).Controls.Find("editBox" + field, true)[0];
        }

        static TextBox ProjectName(SbxmBase form)
        {
            return LocalTaxScenario.Field<TextBox>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "textXMMC");
        }

        static void Fill(SbxmBase form, string income, string land, string cost, string paid)
        {
            // The values are entered as text, in the order income, land, cost, paid.
            LocalTaxScenario.Type(Box(form, "HBSR"), income);
            LocalTaxScenario.Type(Box(form, "SYQSFJE"), land);
            LocalTaxScenario.Type(Box(form, "QQGCF"), cost);
            LocalTaxScenario.Type(Box(form, "BQYJE"), paid);
        }

        [Theory]
        [InlineData("1", "SB1_310101000000020_SB023_SB023_202404.xml")]
        [InlineData("0", "SB0_310101000000020_SB023_SB023_202404.xml")]
        public void LandTaxIsCalculatedSavedAndLoadedBack(string version, string file)
        {
            ProgramFolder.Run(typeof(TdzzsTests), nameof(FillSaveReload), version, file);
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open(args[0], true);
            Assert.Equal(string.Empty, form.GetLoadError());
            LocalTaxScenario.Type(ProjectName(form), "示例花园一期");
            Fill(form, "10000000", "3000000", "2000000", "500000");
            // 3000000 + 2000000 = 5000000.
            Assert.Equal(5000000m, Box(form, "KCHJ").Value);
            // The gain (10000000 − 5000000) over 5000000 is exactly 100 percent, and that still
            // takes the 40 rate.
            Assert.Equal(100m, Box(form, "BL").Value);
            Assert.Equal(40m, Box(form, "SL").Value);
            // 1750000 equals 5000000 × 40% less 5000000 × 5%. Less the 500000 already paid, the
            // balance is 1250000.
            Assert.Equal(1750000m, Box(form, "BQYNE").Value);
            Assert.Equal(1250000m, Box(form, "YBTSE").Value);

            LocalTaxScenario.Click(form, "保存");
            Assert.Contains("申报表保存成功！\r\n税额：1,250,000.00元", LocalTaxScenario.Messages);
            Assert.True(File.Exists(Path.Combine(form.NsrEnvironment.ToSendDirectory, args[1])));
            Assert.Equal("1250000.00", form.GetSbxmAbstract().SE);
            Assert.Equal("20240301", form.GetSbxmAbstract().SSQS);
            // a cell validated again after the save (the save's message box, closing) leaves the return unmodified
            LocalTaxScenario.Run(() => LocalTaxScenario.Raise(Box(form, "BQYJE"), "OnValidated", EventArgs.Empty));
            Assert.False(LocalTaxScenario.Field<bool>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "Modified"));

            SbxmBase again = Open(args[0], true);
            Assert.Equal("示例花园一期", ProjectName(again).Text);
            Assert.Equal(3000000m, Box(again, "SYQSFJE").Value);
            Assert.Equal(1250000m, Box(again, "YBTSE").Value);
        }

        [Fact]
        public void HigherRatiosTakeHigherRatesAndAProjectNeedsItsNameAndAnAssessment()
        {
            ProgramFolder.Run(typeof(TdzzsTests), nameof(RatesAndChecks));
        }

        public static void RatesAndChecks(string[] args)
        {
            // Without a land value-added tax assessment the form's load error is this message.
            Assert.Equal("本月该申报表无核定信息，不能填写！", Open("1", false).GetLoadError());
            SbxmBase form = Open("1", true);
            Fill(form, "7000000", "1000000", "1000000", "0");
            // A gain of 5000000 over deductions of 2000000 is 250 percent, which takes the 60 rate
            // and the 35 quick deduction: 3000000 − 700000 = 2300000.
            Assert.Equal(250m, Box(form, "BL").Value);
            Assert.Equal(60m, Box(form, "SL").Value);
            Assert.Equal(35m, Box(form, "SSKCS").Value);
            Assert.Equal(2300000m, Box(form, "BQYNE").Value);
            LocalTaxScenario.Click(form, "保存");
            // The project name was never typed, so the save stops at this check and writes
            // nothing.
            Assert.Equal("项目名称不能为空！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }

        [Theory]
        [InlineData("1")]
        [InlineData("0")]
        public void AProjectWithoutItsNameIsNotSavedAndStaysOpenWhenSaveIsChosenOnClosing(string version)
        {
            ProgramFolder.Run(typeof(TdzzsTests), nameof(CloseUnnamed), version);
        }

        public static void CloseUnnamed(string[] args)
        {
            SbxmBase form = Open(args[0], true);
            Fill(form, "7000000", "1000000", "1000000", "0");
            int saves = 0;
            // Counts OnSave raisings, so the test can show the refused save is never reported.
            form.OnSave += delegate { saves++; };
            // Answering Yes to the close prompt chooses to save, and the missing name then refuses
            // that save. The close is cancelled, and the form stays shown and undisposed.
            LocalTaxScenario.Answer = DialogResult.Yes;
            LocalTaxScenario.Run(form.Close);
            Assert.Contains("申报表已被修改，要保存吗？", LocalTaxScenario.Messages);
            Assert.Equal("项目名称不能为空！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Equal(0, saves);
            Assert.True(form.Visible && !form.IsDisposed);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }
    }
}
