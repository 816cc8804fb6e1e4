/*
 * Hosts a balance-sheet page and an income-statement page as tabs of one statement form over a
 * Kjbb record. Loading copies each non-null part of the record's Body into its page. Saving
 * validates both pages and takes the period from the balance-sheet picker, then recalculates both
 * pages and stores their results together.
 */
using System;
using Bravotix.Qyd.Data.Zenmetor07.FB601;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB601
{
    /// <summary>
    /// 会计报表（FB601）：the form the catalog names for the item. A
    /// StatementTabForm, it hosts the part's balance sheet and a 利润表 page over the data's SYB, and
    /// saves both into SB版本_纳税人识别号_FB601_FB601_申报月份.xml in the outbox.
    /// </summary>
    public class FormFB601 : StatementTabForm
    {
        private UserControlZcfzb userControlZcfzb;
        private UserControlLrb userControlLrb;

        public FormFB601() : base("会计报表", "FB601,FB602", "会计报表(资产负债表),会计报表(利润表)", typeof(Kjbb))
        {
            userControlZcfzb = new UserControlZcfzb();
            AddTabPage(userControlZcfzb);
            userControlLrb = new UserControlLrb();
            AddTabPage(userControlLrb);
        }

        protected override void ShowZenmetor()
        {
            Kjbb zenmetor = ZenmetorData as Kjbb;
            // With no record or no body, the pages are left unfilled and only the balance-sheet
            // period is set from ssqz.
            if (zenmetor != null && zenmetor.Body != null)
            {
                if (zenmetor.Body.BalanceSheet != null)
                    userControlZcfzb.SetZCFZB(zenmetor.Body.BalanceSheet);
                if (zenmetor.Body.IncomeStatement != null)
                    userControlLrb.SetLRB(zenmetor.Body.IncomeStatement);
            }
            else
                userControlZcfzb.SetDateTimePickerSsq(ssqz);
            // Only the line above belongs to else, so this line always runs and sets the
            // income-statement period from ssqz.
            userControlLrb.SetDateTimePickerSsq(ssqz);
        }

        /// <summary>两张报表写入一份申报表，所属期为资产负债表的月份</summary>
        protected override bool BeforeSave()
        {
            userControlZcfzb.Validate();
            userControlLrb.Validate();
            ssqz = userControlZcfzb.GetDateTimePickerSsq();
            // ssqs is the first day of ssqz's month: for the 20th, AddDays(-19) gives the 1st.
            ssqs = ssqz.AddDays(-ssqz.Day + 1);
            return true;
        }

        protected override void SavePages(object data)
        {
            Kjbb zenmetor = (Kjbb)data;
            userControlZcfzb.Calculate();
            userControlLrb.Calculate();
            // A fresh ReportBody replaces any loaded body, so only what the two pages return is
            // saved.
            zenmetor.Body = new ReportBody();
            zenmetor.Body.BalanceSheet = userControlZcfzb.GetZCFZB();
            zenmetor.Body.IncomeStatement = userControlLrb.GetLRB();
        }

        /// <summary>利润表改变所属期时资产负债表随之改变</summary>
        protected override void userControl_SSQChanged(object sender, EventArgs e)
        {
            userControlZcfzb.SetDateTimePickerSsq(userControlLrb.SSQS);
        }
    }
}
