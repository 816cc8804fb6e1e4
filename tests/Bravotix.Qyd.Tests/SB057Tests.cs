/*
 * Fills the deemed-levy return SB057 with its year-to-date page FB057, then saves and reopens it.
 * It also signs a save and checks the industry and filing-month refusals. Account sets a 0.25 rate
 * and writes a business-item code table whose YSSDL of 0.1 becomes the revenue's taxable rate.
 * Open loads the return for a month against the first quarter of 2024. Pages are shared between
 * forms, so disposing one form must leave them usable by the next.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Sbxm07.SB057;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 066: SB057, the return (B) of a deemed-levy enterprise, with its year-to-date table and preference table.</summary>
    public class SB057Tests
    {
        private static IncomeTaxAccount Account(string dir)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(dir);
            account.Szpm("0.25", "30");
            account.Hd("DJ_NSRXX", "<ZCLXDM>159</ZCLXDM>");
            // The DM1_DJ_JYXM table goes into the account's Hedsj folder, and its 0.1 is read back
            // as RevenueTaxableRate.
            File.WriteAllText(Path.Combine(account.Hedsj, "DM1_DJ_JYXM.xml"),
                "<DM_DJ_JYXM><Row><ZSXMDM>04</ZSXMDM><ZSPMDM>0401</ZSPMDM><JYXMDM>0101</JYXMDM><YSSDL>0.1</YSSDL></Row></DM_DJ_JYXM>");
            return account;
        }

        private static SbxmBase Open(IncomeTaxAccount account, int month)
        {
            SbxmBase form = account.Open("1", "SB057", new DateTime(2024, month, 1), new DateTime(2024, 1, 1), new DateTime(2024, 3, 31));
            form.LoadZenmetorData();
            return form;
        }

        [Fact]
        public void SmallEnterpriseReturnIsFilledSavedAndOpenedAgain()
        {
            ProgramFolder.Run(typeof(SB057Tests), nameof(FillSaveReopen));
        }

        public static void FillSaveReopen(string[] args)
        {
            IncomeTaxAccount account = Account(Path.GetFullPath("acct"));
            SbxmBase form = Open(account, 4);
            Assert.Equal("", form.GetLoadError());
            form.LoadZenmetorControl();
            UserControlSB057 main = IncomeTaxAccount.Find<UserControlSB057>(form);
            UserControlFB057 ytd = IncomeTaxAccount.Find<UserControlFB057>(form);
            Assert.Equal(0.1M, main["RevenueTaxableRate"]);
            main["RevenueTotal"] = 1000000; main["InterestOnStateDebt"] = 20000; main["Dividends"] = 30000;
            main["PrepaidIncomeTax"] = 1000;
            main.Calculate4();
            ytd["RevenueTotal"] = 2000000;
            ((ComboBox)UserControlSmall.Instance.Controls.Find("comboBoxSSHY", true)[0]).SelectedIndex = 1;
            // Picking industry index 1 sets XS, after which the small-profit reduction is
            // computed.
            Assert.True(main.XS);
            ytd.Calculate();
            // Interest of 20000 plus dividends of 30000 make 50000 exempt income. (1,000,000 -
            // 50,000) × 0.1 gives the 95000 taxable income asserted after reopening.
            Assert.Equal(50000M, main["MSSR"]);
            Assert.Equal(14250M, main["SmallProfitReduction"]);
            // 95000 at 0.25 is 23750, and less the 14250 reduction and the 1000 prepaid that
            // leaves 8500.
            Assert.Equal(8500M, main.SE);
            Assert.Equal(20000M, ytd["TaxRefundable"]);

            IncomeTaxAccount.Call(form, "Save");
            Assert.Equal(1, account.Saves);
            Assert.Contains("申报表保存成功！\r\n税额：8,500.00元", account.Messages);
            Assert.Equal("8500.00", form.GetSbxmAbstract().SE);
            // At save the abstract lists only SB057 and FB057; after reopening it also lists
            // Xxwlxxb and FB120.
            Assert.Equal("SB057,FB057", form.GetSbxmAbstract().Sbbdm);
            // Mono validates every box when a form closes: a saved return stays unmodified.
            form.ValidateChildren();
            Assert.False(main.Modified);
            // The pages are shared: a form done with lets them go to the next one, unhurt.
            form.Dispose();

            SbxmBase again = Open(account, 4);
            again.LoadZenmetorControl();
            main = IncomeTaxAccount.Find<UserControlSB057>(again);
            // The page found in the new form is not disposed, though the first form that held it
            // was.
            Assert.False(main.IsDisposed);
            Assert.Equal(95000M, main["SRYNSSDE"]);
            Assert.Equal(8500M, main.SE);
            Assert.Equal("SB057,FB057,Xxwlxxb,FB120", again.GetSbxmAbstract().Sbbdm);
            Assert.Equal(2000000M, IncomeTaxAccount.Find<UserControlFB057>(again)["RevenueTotal"]);
            Assert.Equal(1, ((ComboBox)UserControlSmall.Instance.Controls.Find("comboBoxSSHY", true)[0]).SelectedIndex);
            account.Done();
        }

        [Fact]
        public void SignedSaveSignsTheSmallPageItSaved()
        {
            ProgramFolder.Run(typeof(SB057Tests), nameof(SignedSave));
        }

        /// <summary>A new return saves the Small page (FB120): the last signature is that page's, and it carries it again when reopened.</summary>
        public static void SignedSave(string[] args)
        {
            IncomeTaxAccount account = Account(Path.GetFullPath("acct"));
            SbxmBase form = Open(account, 4);
            // With SaveCASign on and the password and sign handlers set, each saved page gets a
            // signature. Each signature is "sign:" followed by the source length, so it can be
            // recognised.
            form.NsrEnvironment.SaveCASign = true;
            form.OnGetCAPassword += delegate { return "ca"; };
            form.OnGetCASignString += delegate (string source) { return "sign:" + source.Length; };
            form.LoadZenmetorControl();
            IncomeTaxAccount.Find<UserControlSB057>(form)["RevenueTotal"] = 100000;
            ((ComboBox)UserControlSmall.Instance.Controls.Find("comboBoxSSHY", true)[0]).SelectedIndex = 1;
            IncomeTaxAccount.Call(form, "Save");
            Assert.Equal(1, account.Saves);
            form.Dispose();

            SbxmBase again = Open(account, 4);
            CASignItem[] signs = ((Bravotix.Qyd.Data.Zenmetor07.SB057.QysdsydnssbB)again.ZenmetorData).CASign.BDList;
            // The last signature belongs to FB120, the Small page the new return saved.
            Assert.Equal("FB120", signs[signs.Length - 1].BDID);
            Assert.StartsWith("sign:", signs[signs.Length - 1].SignStr);
            account.Done();
        }

        [Fact]
        public void IndustryIsRequiredAndOnlyQuarterMonthsAreOpen()
        {
            ProgramFolder.Run(typeof(SB057Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            IncomeTaxAccount account = Account(Path.GetFullPath("acct"));
            SbxmBase form = Open(account, 4);
            form.LoadZenmetorControl();
            IncomeTaxAccount.Find<UserControlSB057>(form)["RevenueTotal"] = 100000;
            IncomeTaxAccount.Call(form, "Save");
            // With no industry picked, the save is refused and nothing is saved.
            Assert.Contains("所属行业不能为空！", account.Messages);
            Assert.Equal(0, account.Saves);
            // Month 5 lies outside the quarter and gets the quarterly-filing message on load.
            Assert.Equal("根据市局通知，本表改为季度申报，具体情况请与你户的税务管理员联系！", Open(account, 5).GetLoadError());
            account.Done();
        }
    }
}
