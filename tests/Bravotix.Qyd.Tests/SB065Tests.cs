/*
 * Tests the deemed quarterly return page SB065: it is filled, saved, reopened, refused on bad
 * input, and checked for its arithmetic. Each UI scenario runs as a static method started through
 * ProgramFolder.Run. The shared helpers build an account, then open the return for a quarter that
 * always runs from 1 January to 31 March 2024. Only the filing month changes between calls.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Sbxm07.SB065;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 074: SB065, the non-resident enterprise's quarterly return (deemed).</summary>
    public class SB065Tests
    {
        /// <summary>
        /// The account gets the rate "0.25", which the page later shows as its Rate, and a DJ_NSRXX
        /// record with ZCLXDM 250, which lets the return load.
        /// </summary>
        private static IncomeTaxAccount Account(string dir)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(dir);
            account.Szpm("0.25", "30");
            account.Hd("DJ_NSRXX", "<ZCLXDM>250</ZCLXDM>");
            return account;
        }

        /// <summary>
        /// Data is loaded before anything is asserted, so callers read GetLoadError right after
        /// this and call LoadZenmetorControl themselves only when a page is needed.
        /// </summary>
        private static SbxmBase Open(IncomeTaxAccount account, int month)
        {
            SbxmBase form = account.Open("1", "SB065", new DateTime(2024, month, 1), new DateTime(2024, 1, 1), new DateTime(2024, 3, 31));
            form.LoadZenmetorData();
            return form;
        }

        [Fact]
        public void ReturnIsFilledSavedAndOpenedAgain()
        {
            ProgramFolder.Run(typeof(SB065Tests), nameof(FillSaveReopen));
        }

        public static void FillSaveReopen(string[] args)
        {
            IncomeTaxAccount account = Account(Path.GetFullPath("acct"));
            SbxmBase form = Open(account, 4);
            Assert.Equal("", form.GetLoadError());
            form.LoadZenmetorControl();
            UserControlSB065 page = IncomeTaxAccount.Find<UserControlSB065>(form);
            // The rate comes from the account set up in Account and is not typed in here.
            Assert.Equal(0.25M, page["Rate"]);
            page.SetText("Country", "344");
            page.SetText("ProjectName", "咨询项目");
            page["Income1"] = 100000; page["Rate1"] = 0.15M;
            page["Income2"] = 50000; page["Rate2"] = 0.2M;
            page["Cost"] = 80000; page["Rate4CostMethod"] = 0.2M;
            page["Beginning"] = 1000;
            IncomeTaxAccount.Call(form, "Save");
            Assert.Equal(1, account.Saves);
            // The expected tax fits 100000×0.15 + 50000×0.2 + 20000 from the cost method, which
            // gives 45000. At the 0.25 rate that is 11250, and the 1000 Beginning amount brings it
            // to 10250.
            Assert.Contains("申报表保存成功！\r\n税额：10,250.00元", account.Messages);
            Assert.Equal("10250.00", form.GetSbxmAbstract().SE);

            // Opening the same account and month again must read back the file just saved, not
            // start a blank return.
            SbxmBase again = Open(account, 4);
            again.LoadZenmetorControl();
            page = IncomeTaxAccount.Find<UserControlSB065>(again);
            Assert.Equal("咨询项目", page.GetText("ProjectName"));
            Assert.Equal(100000M, page["Income1"]);
            // 80000 of cost at a 0.2 profit rate gives 20000, which fits 80000 ÷ (1 − 0.2) × 0.2.
            Assert.Equal(20000M, page["Tax4CostMethod"]);
            Assert.Equal(10250M, page.SE);
            // Saving and reopening must leave exactly one data file for the period.
            Assert.Single(again.GetDataFileList());
            account.Done();
        }

        [Fact]
        public void FormRefusesEmptyItemsAndMonthsOutsideTheQuarter()
        {
            ProgramFolder.Run(typeof(SB065Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            IncomeTaxAccount account = Account(Path.GetFullPath("acct"));
            // May is not the first month of the quarter, so the return refuses to load.
            Assert.Equal("该表为季度申报，本月不能填写！", Open(account, 5).GetLoadError());
            SbxmBase form = Open(account, 4);
            form.LoadZenmetorControl();
            UserControlSB065 page = IncomeTaxAccount.Find<UserControlSB065>(form);
            page["Income1"] = 100000;
            IncomeTaxAccount.Call(form, "Save");
            // Income alone is not enough: the first check to fail is the missing country code.
            Assert.Contains("请填写国家（地区）代码！", account.Messages);
            page.SetText("Country", "344");
            page.SetText("ProjectName", "咨询项目");
            page["Rate1"] = 1.5M;
            IncomeTaxAccount.Call(form, "Save");
            // A profit or tax rate of 1 or more is rejected; rates are entered as fractions.
            Assert.Contains("利润率、税率应小于1（如15%填0.15）！", account.Messages);
            Assert.Equal(0, account.Saves);
            // Neither refused save may count as a save or leave a file in the outbox.
            Assert.Empty(Directory.GetFiles(account.ToSend));
            account.Done();
        }

        [Fact]
        public void ExpensesAreConvertedToIncomeAtTheProfitRate()
        {
            // The page is built on its own, with no account or form, so Calculate can be checked
            // by itself.
            UserControlSB065 page = new UserControlSB065();
            page["Salary"] = 60000; page["Rent"] = 30000; page["Trip"] = 5000;
            page["Rate4ExpenseMethod"] = 0.05M;
            page["Income3"] = 20000; page["Rate3"] = 0.1M;
            page["Rate"] = 0.25M;
            page["TransportationDeduction"] = 100;
            page["Dividends"] = 300; page["InterestOnStateDebt"] = 200;
            page.Calculate();
            // Expense is the sum 60000 + 30000 + 5000.
            Assert.Equal(95000M, page["Expense"]);
            // 95000 ÷ (1 − 0.05) turns the expenses into 100000 of income, and 0.05 of that is the
            // 5000 profit below.
            Assert.Equal(100000M, page["Income4ExpenseMethod"]);
            Assert.Equal(5000M, page["Tax4ExpenseMethod"]);
            // TotalTax here equals Income3 × Rate3 only, 20000 × 0.1.
            Assert.Equal(2000M, page["TotalTax"]);
            // Tax fits (5000 + 2000) × 0.25 = 1750. SE then takes off the 100 transportation
            // deduction, and Exemption adds up dividends and state-debt interest, 300 + 200.
            Assert.Equal(1750M, page["Tax"]);
            Assert.Equal(1650M, page.SE);
            Assert.Equal(500M, page["Exemption"]);
        }
    }
}
