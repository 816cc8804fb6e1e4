using System;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.FB691;

namespace Bravotix.Qyd.Sbxm07.FB691
{
    /// <summary>
    /// 证券公司月度会计报表 资产负债表（FB691）：the balance sheet beside the part's 利润表
    /// (UserControlLrb names it, zcfzb). Its data is the core's BalanceSheet691,
    /// one row object with A1..A45 (年初数) and B1..B45 (期末数): the page shows the 45 lines and shares
    /// the period with the 利润表.
    /// </summary>
    public class UserControlZcfzb : StatementLinePage
    {
        /// <summary>同一报表的利润表（框架设置）</summary>
        public UserControlLrb zenmetorSyb;

        public UserControlZcfzb() : base("资产负债表", "FB691", 45, new string[] { "cellNcs", "cellQms" }, new string[] { "年初数", "期末数" })
        {
            SSQChanged += new EventHandler(UserControlZcfzb_SSQChanged);
        }

        /// <summary>填入保存的资产负债表</summary>
        public void SetZCFZB(BalanceSheet691 zcfzb)
        {
            SetFields(zcfzb.BalanceSheetRows, "A", "B");
            if (zcfzb.BalanceSheetHead != null && zcfzb.BalanceSheetHead.PeriodDate != null && zcfzb.BalanceSheetHead.PeriodDate.Length == 8)
                SetDateTimePickerSsq(DateTime.ParseExact(zcfzb.BalanceSheetHead.PeriodDate, "yyyyMMdd", null));
        }

        /// <summary>上月报表的年初数</summary>
        public void SetNcs(BalanceSheet691 zcfzb)
        {
            SetColumn(zcfzb.BalanceSheetRows, "A", 0);
        }

        /// <summary>取得要保存的资产负债表</summary>
        public BalanceSheet691 GetZCFZB()
        {
            BalanceSheet691 zcfzb = new BalanceSheet691();
            zcfzb.BalanceSheetHead = new BalanceSheetHead691();
            zcfzb.BalanceSheetHead.FilingCode = XSLKey;
            zcfzb.BalanceSheetHead.ReportingUnit = NsrEnvironment.Nsrmc;
            zcfzb.BalanceSheetHead.TaxpayerName = NsrBasicInfor.Nsrnm;
            zcfzb.BalanceSheetHead.TaxpayerId = NsrBasicInfor.Nsrsbh;
            zcfzb.BalanceSheetHead.SupervisorCode = "";
            zcfzb.BalanceSheetHead.PeriodDate = GetDateTimePickerSsq().ToString("yyyyMMdd");
            zcfzb.BalanceSheetRows = new BalanceSheetRow691();
            GetFields(zcfzb.BalanceSheetRows, "A", "B");
            return zcfzb;
        }

        private void UserControlZcfzb_SSQChanged(object sender, EventArgs e)
        {
            if (zenmetorSyb != null)
                zenmetorSyb.SetDateTimePickerSsq(SSQS);
        }
    }
}
