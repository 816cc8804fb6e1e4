/*
 * Tests the actual-profit quarterly return SB066 and its preferences (deduction) page. Values are
 * entered cell by cell through the same validation handler a user's edit triggers, and the main
 * page's totals, saved tax and reopened values are then checked. One scenario proves that the
 * deduction page, whose state belongs to the page and not to an account, starts empty for a second
 * account. Another shows that loading is refused for an unaccepted registration code and that
 * saving is refused without a country code.
 */
using System;
using System.IO;
using DevExpress.XtraEditors;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.SB066;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 075: SB066, the non-resident enterprise's quarterly return (actual), with its preferences table.</summary>
    public class SB066Tests
    {
        /// <summary>
        /// The period is the first quarter of 2024, and only the filing month varies. Data is
        /// loaded here; the caller loads the controls.
        /// </summary>
        private static SbxmBase Open(IncomeTaxAccount account, int month)
        {
            SbxmBase form = account.Open("1", "SB066", new DateTime(2024, month, 1), new DateTime(2024, 1, 1), new DateTime(2024, 3, 31));
            form.LoadZenmetorData();
            return form;
        }

        /// <summary>Enters a value into a cell of a page the way typing it and leaving the cell does.</summary>
        private static void Enter(UserControlSBXMBase page, int row, int column, decimal value)
        {
            EditBox box = page.FindEdior(row, column);
            box.Value = value;
            // Marking the box modified before calling editBox_Validated makes the handler treat
            // the value as a user edit and recalculate dependent cells.
            box.IsModified = true;
            IncomeTaxAccount.Call(page, "editBox_Validated", box, EventArgs.Empty);
        }

        [Fact]
        public void ReturnWithPreferencesIsFilledSavedAndOpenedAgain()
        {
            ProgramFolder.Run(typeof(SB066Tests), nameof(FillSaveReopen));
        }

        public static void FillSaveReopen(string[] args)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(Path.GetFullPath("acct"));
            account.Szpm("0.25", "30");
            account.Hd("DJ_NSRXX", "<ZCLXDM>350</ZCLXDM>");
            // SB_FJMJDSBZBLJS holds the earlier cumulative amounts, 100000 of revenue and 40000 of
            // profit, which seed the year-to-date column.
            account.Hd("SB_FJMJDSBZBLJS", "<Row><LJYYSR>100000</LJYYSR><LJLRZE>40000</LJLRZE></Row>");
            // The relief code table is written in gb2312 so the popup on the deduction page can
            // offer code 0004011001 with its name.
            File.WriteAllText(Path.Combine(account.Hedsj, "DM1_SB_JMXZFLB.xml"), "<?xml version=\"1.0\" encoding=\"gb2312\"?><DM><Row><SRZLDM>04</SRZLDM>"
                + "<JMXZDLDM>01</JMXZDLDM><JMXZDLMC>免税收入</JMXZDLMC><JMXZXLDM>01</JMXZXLDM><JMXZXLMC>国债</JMXZXLMC><JMXZDM>0004011001</JMXZDM>"
                + "<JMXZMC>国债利息收入免征</JMXZMC><FBNF/><WH/><YHTK/><YXQQ/><YXQZ/><SXSM/><JMFS/><BZ/></Row></DM>", System.Text.Encoding.GetEncoding("gb2312"));
            SbxmBase form = Open(account, 4);
            Assert.Equal("", form.GetLoadError());
            form.LoadZenmetorControl();
            UserControlSB066 main = IncomeTaxAccount.Find<UserControlSB066>(form);
            UserControlDeduction deduction = IncomeTaxAccount.Find<UserControlDeduction>(form);
            // The cumulative profit cell is already 40000 from the record set up above, before
            // anything is typed.
            Assert.Equal(40000M, main.FindEdior(3, 2).Value);

            // Row 1 gets 50000 of revenue and row 3 gets 20000 of profit for this period. The
            // deduction page then gets 4000 for both the period and the cumulative column, and
            // main row 12 gets a 2000 cumulative amount.
            Enter(main, 1, 1, 50000);
            Enter(main, 3, 1, 20000);
            Enter(deduction, 3, 1, 4000);
            Enter(deduction, 3, 2, 4000);
            Enter(main, 12, 2, 2000);
            ((PopupContainerEdit)deduction.Controls.Find("containerEdit07", true)[0]).EditValue = "0004011001";
            // Cumulative revenue is 100000 + 50000. The 4000 deduction flows into main row 4, and
            // the period tax fits (20000 − 4000) × 0.25.
            Assert.Equal(150000M, main.FindEdior(1, 2).Value);
            Assert.Equal(4000M, main.FindEdior(4, 1).Value);
            Assert.Equal(4000M, main.FindEdior(9, 1).Value);
            // Cumulative tax fits (40000 + 20000 − 4000) × 0.25 = 14000, and the 2000 in row 12
            // brings the tax due to 12000.
            Assert.Equal(14000M, main.FindEdior(9, 2).Value);
            Assert.Equal(12000M, main.SE);

            // The country code is the only remaining required field, so Save succeeds after this.
            main.Controls.Find("textBoxGJDM", true)[0].Text = "344";
            IncomeTaxAccount.Call(form, "Save");
            Assert.Equal(1, account.Saves);
            Assert.Contains("申报表保存成功！\r\n税额：12,000.00元", account.Messages);
            Assert.Equal("12000.00", form.GetSbxmAbstract().SE);

            SbxmBase again = Open(account, 4);
            again.LoadZenmetorControl();
            main = IncomeTaxAccount.Find<UserControlSB066>(again);
            deduction = IncomeTaxAccount.Find<UserControlDeduction>(again);
            // Row 7 reloads as the 56000 taxable cumulative profit, and the deduction page
            // restores both its amount and the relief code shown with its name.
            Assert.Equal(56000M, main.FindEdior(7, 2).Value);
            Assert.Equal(12000M, main.SE);
            Assert.Equal(4000M, deduction.FindEdior(1, 2).Value);
            PopupContainerEdit code = (PopupContainerEdit)deduction.Controls.Find("containerEdit07", true)[0];
            Assert.Equal("0004011001", code.EditValue);
            Assert.Equal("0004011001 国债利息收入免征", code.Text);
            account.Done();
        }

        [Fact]
        public void NewReturnOfAnotherAccountStartsWithEmptyPreferences()
        {
            ProgramFolder.Run(typeof(SB066Tests), nameof(SecondAccount));
        }

        /// <summary>The preferences page is one for the part: a second account's new return shows none of the first one's 累计 or relief codes.</summary>
        public static void SecondAccount(string[] args)
        {
            IncomeTaxAccount first = new IncomeTaxAccount(Path.GetFullPath("first"));
            IncomeTaxAccount second = new IncomeTaxAccount(Path.GetFullPath("second"));
            foreach (IncomeTaxAccount account in new IncomeTaxAccount[] { first, second })
            {
                account.Szpm("0.25", "30");
                account.Hd("DJ_NSRXX", "<ZCLXDM>250</ZCLXDM>");
            }
            SbxmBase form = Open(first, 4);
            form.LoadZenmetorControl();
            UserControlDeduction deduction = IncomeTaxAccount.Find<UserControlDeduction>(form);
            Enter(deduction, 3, 2, 4000);
            ((PopupContainerEdit)deduction.Controls.Find("containerEdit07", true)[0]).EditValue = "0004011001";

            form = Open(second, 4);
            form.LoadZenmetorControl();
            deduction = IncomeTaxAccount.Find<UserControlDeduction>(form);
            // The second account's return must not show the 4000 or the code entered under the
            // first account.
            Assert.Equal(0M, deduction.FindEdior(3, 2).Value);
            Assert.Equal(0M, deduction.FindEdior(1, 2).Value);
            Assert.Null(((PopupContainerEdit)deduction.Controls.Find("containerEdit07", true)[0]).EditValue);
            first.Done();
            second.Done();
        }

        [Fact]
        public void FormRefusesAMissingCountryAndResidentEnterprises()
        {
            ProgramFolder.Run(typeof(SB066Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(Path.GetFullPath("acct"));
            account.Szpm("0.25", "30");
            account.Hd("DJ_NSRXX", "<ZCLXDM>110</ZCLXDM>");
            // With ZCLXDM 110 the return refuses to load; with 250 it loads.
            Assert.Equal("本月该申报表无核定信息，不能填写！", Open(account, 4).GetLoadError());
            account.Hd("DJ_NSRXX", "<ZCLXDM>250</ZCLXDM>");
            SbxmBase form = Open(account, 4);
            form.LoadZenmetorControl();
            // Saving an untouched return must stop at the missing country code and write nothing.
            IncomeTaxAccount.Call(form, "Save");
            Assert.Contains("请填写国家（地区）代码！", account.Messages);
            Assert.Equal(0, account.Saves);
            account.Done();
        }
    }
}
