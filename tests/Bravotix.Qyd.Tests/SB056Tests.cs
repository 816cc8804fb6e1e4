/*
 * Fills the quarterly income tax return SB056 with its schedules, saves it, opens it again, and
 * checks what its save and its opening refuse. Account builds an IncomeTaxAccount with a 0.25 rate
 * and a registration record, and answers the asset wizard with industry 276. Open loads the return
 * for a month of 2024 against the first quarter. Schedule pages are reached through static
 * Instance properties, so values are read back from those same page objects after a reopen. Enter
 * mimics leaving a cell so that the schedules feed the main sheet. Each scenario ends with
 * account.Done.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.SB056;
using Bravotix.Qyd.Sbxm07.SB057;
using Bravotix.Qyd.Sbxm07.SB058;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 065: SB056, the A return with its schedules (income deduction, depreciation, tax deduction, preferences).</summary>
    public class SB056Tests
    {
        private static IncomeTaxAccount Account(string dir)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(dir);
            account.Szpm("0.25", "30");
            account.Hd("DJ_NSRXX", "<ZCLXDM>159</ZCLXDM>");
            // Only the asset wizard is answered; any other dialog returns untouched. Clicking
            // AcceptButton closes the wizard with industry 276.
            account.Dialog = delegate (Form dialog)
            {
                FormAssetWizard wizard = dialog as FormAssetWizard;
                if (wizard == null)
                    return;
                wizard.Industry.IndustryCode = "276";
                wizard.AcceptButton.PerformClick();
            };
            return account;
        }

        private static SbxmBase Open(IncomeTaxAccount account, int month)
        {
            // The month sets the filing date, and the other two dates bound the first quarter, so
            // month 5 falls outside it.
            SbxmBase form = account.Open("1", "SB056", new DateTime(2024, month, 1), new DateTime(2024, 1, 1), new DateTime(2024, 3, 31));
            form.LoadZenmetorData();
            return form;
        }

        /// <summary>Enters a value into a cell of a schedule the way leaving the cell does.</summary>
        private static void Enter(UserControlSBXMBase page, int row, int column, decimal value)
        {
            EditBox box = page.FindEdior(row, column);
            box.Value = value;
            // OnValidated is raised through reflection with IsModified set, as happens when an
            // edited cell loses focus.
            box.IsModified = true;
            LocalTaxScenario.Raise(box, "OnValidated", EventArgs.Empty);
        }

        [Fact]
        public void ReturnWithSchedulesIsFilledSavedAndOpenedAgain()
        {
            ProgramFolder.Run(typeof(SB056Tests), nameof(FillSaveReopen));
        }

        public static void FillSaveReopen(string[] args)
        {
            IncomeTaxAccount account = Account(Path.GetFullPath("acct"));
            SbxmBase form = Open(account, 4);
            Assert.Equal("", form.GetLoadError());
            form.LoadZenmetorControl();
            SB056Helper helper = (SB056Helper)form.Helper;
            Assert.Equal("276", helper.IndustryCode);
            // Industry 276 gives the important-industry code 2014H01, and code 405 displays as
            // 2014H05 with its name.
            Assert.Equal("2014H01", helper.ImportantIndustryCode);
            Assert.EndsWith("2014H05 仪器仪表制造业", helper.GetIndustryDisplayName("405"));
            UserControlSB056 main = IncomeTaxAccount.Find<UserControlSB056>(form);
            main["SRZE", 1] = 500000; main["SRZE", 2] = 1500000;
            main["LRZE", 1] = 100000; main["LRZE", 2] = 300000;
            main["YJSDSE", 2] = 10000;
            // Calculate runs on the typed main cells, and the schedule entries that follow update
            // the main sheet through their validation.
            main.Calculate();
            Enter(UserControlIncomeDeduction.Instance, 4, 2, 20000);
            Enter(UserControlDepreciation.Instance, 2, 5, 30000);
            Enter(UserControlDepreciation.Instance, 2, 8, 10000);
            Enter(UserControlDepreciation.Instance, 2, 6, 30000);
            Enter(UserControlDepreciation.Instance, 2, 13, 10000);
            ((ComboBox)UserControlSmall.Instance.Controls.Find("comboBoxSSHY", true)[0]).SelectedIndex = 0;
            Assert.Equal(20000M, main["MSSR", 2]);
            Assert.Equal(20000M, main["GDZCJSZJTJE", 2]);
            // Profit of 300000 less the 20000 tax-free income and the 20000 depreciation
            // adjustment leaves 260000, which at 0.25 is 65000.
            Assert.Equal(260000M, main.NetProfit);
            Assert.Equal(65000M, main["YNSDSE", 2]);
            Assert.Equal(39000M, main["XXWLQYJMSDSE", 2]);
            // 65000 less the 39000 small-enterprise reduction and the 10000 already prepaid leaves
            // 16000.
            Assert.Equal(16000M, main.SE);

            IncomeTaxAccount.Call(form, "Save");
            Assert.Equal(1, account.Saves);
            Assert.Contains("申报表保存成功！\r\n税额：16,000.00元", account.Messages);
            Assert.Equal("16000.00", form.GetSbxmAbstract().SE);
            // Mono validates every box when a form closes: a saved return stays unmodified.
            form.ValidateChildren();
            Assert.False(main.Modified);

            SbxmBase again = Open(account, 4);
            again.LoadZenmetorControl();
            Assert.Equal("276", ((SB056Helper)again.Helper).IndustryCode);
            main = IncomeTaxAccount.Find<UserControlSB056>(again);
            Assert.Equal(300000M, main["LRZE", 2]);
            Assert.Equal(16000M, main.SE);
            // The reopened schedules show the saved figures, and row 1, column 2 of the tax
            // deduction page holds the 39000 reduction.
            Assert.Equal(20000M, UserControlIncomeDeduction.Instance.Ending);
            Assert.Equal(20000M, UserControlDepreciation.Instance.AccumulatedAjust);
            Assert.Equal(39000M, UserControlTaxDeduction.Instance.FindEdior(1, 2).Value);
            Assert.Equal(0, ((ComboBox)UserControlSmall.Instance.Controls.Find("comboBoxSSHY", true)[0]).SelectedIndex);
            account.Done();
        }

        [Fact]
        public void NegativeScheduleFiguresAndMonthsOutsideTheQuarterAreRefused()
        {
            ProgramFolder.Run(typeof(SB056Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            IncomeTaxAccount account = Account(Path.GetFullPath("acct"));
            SbxmBase form = Open(account, 4);
            form.LoadZenmetorControl();
            ((ComboBox)UserControlSmall.Instance.Controls.Find("comboBoxSSHY", true)[0]).SelectedIndex = 0;
            // A negative amount in income deduction row 4 blocks the save. The message names the
            // page title and the row, and Saves stays 0.
            Enter(UserControlIncomeDeduction.Instance, 4, 2, -100);
            IncomeTaxAccount.Call(form, "Save");
            Assert.Contains(UserControlIncomeDeduction.Instance.Title + "第4行累计金额不能为负数！", account.Messages);
            Assert.Equal(0, account.Saves);
            // Month 5 lies outside the quarter, so loading reports the quarterly-filing error
            // instead of opening.
            Assert.Equal("按季申报，不在申报期！", Open(account, 5).GetLoadError());
            account.Done();
        }

        [Fact]
        public void DeductionsOfIncomeOverTheProfitLeftAreRefused()
        {
            ProgramFolder.Run(typeof(SB056Tests), nameof(DeductionsOverProfit));
        }

        /// <summary>
        /// 附表1 with a profit of 100 and 200 of tax-free income, so nothing is left for 所得减免
        /// (row 19) and 抵扣应纳税所得额 (row 31): 40 in each is refused, though they are equal.
        /// </summary>
        public static void DeductionsOverProfit(string[] args)
        {
            IncomeTaxAccount account = Account(Path.GetFullPath("acct"));
            SbxmBase form = Open(account, 4);
            form.LoadZenmetorControl();
            ((ComboBox)UserControlSmall.Instance.Controls.Find("comboBoxSSHY", true)[0]).SelectedIndex = 0;
            UserControlSB056 main = IncomeTaxAccount.Find<UserControlSB056>(form);
            main["LRZE", 2] = 100;
            Enter(UserControlIncomeDeduction.Instance, 4, 2, 200);
            // Rows 23 and 31 each get 40. With a profit of 100 and 200 of exempt income nothing is
            // left for them, so the save fails.
            Enter(UserControlIncomeDeduction.Instance, 23, 2, 40);
            Enter(UserControlIncomeDeduction.Instance, 31, 2, 40);
            IncomeTaxAccount.Call(form, "Save");
            Assert.Contains("附表1的所得减免和抵扣应纳税所得额不应超过利润总额加特定业务计算的应纳税所得额减附表1的不征税收入、免税收入、减计收入、加计扣除后的余额。", account.Messages);
            Assert.Equal(0, account.Saves);
            account.Done();
        }

        [Fact]
        public void AClickOnTheReadOnlyBranchSheetAddsNoBranch()
        {
            ProgramFolder.Run(typeof(SB056Tests), nameof(BranchSheet));
        }

        /// <summary>A head office's branch sheet, whose columns are all read-only: a click on its new-item row adds no row the save would refuse.</summary>
        public static void BranchSheet(string[] args)
        {
            IncomeTaxAccount account = Account(Path.GetFullPath("acct"));
            // HZNSQYLB 0 with KDQSSZHBZ 1 is the head-office registration SB058 accepts, and
            // SB_HZNSFZJG lists one branch.
            account.Hd("DJ_NSRXX", "<ZCLXDM>159</ZCLXDM><HZNSQYLB>0</HZNSQYLB><KDQSSZHBZ>1</KDQSSZHBZ>");
            account.Hd("SB_HZNSFZJG", "<Row><NSRSBM>310101000000002</NSRSBM></Row>");
            SbxmBase form = Open(account, 4);
            form.LoadZenmetorControl();
            // The form is shown and the tab switched so the grid lays out cells whose display
            // rectangle can be clicked.
            form.Show();
            Crownwood.Magic.Controls.TabControl tabs = (Crownwood.Magic.Controls.TabControl)typeof(FormSB056).GetField("tabControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            tabs.SelectedIndex = 1;
            Application.DoEvents();
            UserControlFPB fpb = IncomeTaxAccount.Find<UserControlFPB>(form);
            DataGridView grid = IncomeTaxAccount.Find<DataGridView>(fpb);
            // The click lands in the middle of column 1 in the grid's new-item row and is sent as
            // OnMouseDown, then OnMouseUp, through reflection.
            Rectangle cell = grid.GetCellDisplayRectangle(1, grid.NewRowIndex, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            IncomeTaxAccount.Call(grid, "OnMouseDown", click);
            IncomeTaxAccount.Call(grid, "OnMouseUp", click);
            Application.DoEvents();
            // dataTable1 stays empty, so the click on read-only columns added no branch row.
            Assert.Equal(0, ((DataTable)typeof(UserControlFPB).GetField("dataTable1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fpb)).Rows.Count);
            fpb.Controls.Find("textBoxNSRSBM", true)[0].Text = IncomeTaxAccount.Nsrsbh;
            fpb.Controls.Find("textBoxJGMC", true)[0].Text = "上海示例有限公司";
            ((ComboBox)UserControlSmall.Instance.Controls.Find("comboBoxSSHY", true)[0]).SelectedIndex = 0;
            IncomeTaxAccount.Call(form, "Save");
            // With the head-office fields filled and no empty row added, the save passes without
            // the empty-branch message.
            Assert.DoesNotContain("分支机构纳税人识别号、分支机构名称不能为空！", account.Messages);
            Assert.Equal(1, account.Saves);
            account.Done();
        }
    }
}
