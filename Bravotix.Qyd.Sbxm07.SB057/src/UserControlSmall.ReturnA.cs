/*
 * Writes the A return's two small-enterprise rows and reads back saved rows for either return
 * type. Save always writes last year's row into Xxwlxxb/FB115Row, with figures taken from the
 * page's labels. It writes the estimate row into XxwlxxbNew/FB119Row only when xb is set, with
 * figures taken from the editors. LastYearRow and EstimateRow choose by the data's runtime type
 * and give null when the table or matching data is absent. NewHead builds the header that both
 * tables share.
 */
namespace Bravotix.Qyd.Sbxm07.SB057
{
    using Bravotix.Qyd.Data.Zenmetor07;
    using Bravotix.Qyd.Data.Zenmetor07.SB056;
    using Bravotix.Qyd.Data.Zenmetor07.SB057;

    /// <summary>
    /// 企业所得税优惠信息表 of the A return (part 065 hosts this page): the same two rows as for
    /// the B return, kept where the A return keeps them (Xxwlxxb/FB115Row, XxwlxxbNew/FB119Row).
    /// The A return's own qualification (its main sheet) is not known here, so 享受 follows 符合.
    /// LastYearRow and EstimateRow give the page what it loads from either return.
    /// </summary>
    public partial class UserControlSmall
    {
        public void Save(QysdsydnssbA zenmetor)
        {
            // Replaces any earlier table, so the saved row always matches the page.
            zenmetor.Body.Xxwlxxb = new Bravotix.Qyd.Data.Zenmetor07.SB056.Xxwlxxb();
            zenmetor.Body.Xxwlxxb.DataHead = NewHead("FB115");
            FB115 row = new FB115();
            row.ND = this.nd;
            row.YNSSDE = this.labelYNSSDE.Text;
            row.CYRS = this.labelRS.Text;
            row.ZCZE = this.labelZCZE.Text;
            // Codes come from GetSSHYValue/GetXZJZValue with argument 2 here and 3 for the
            // estimate row.
            row.SSHY = GetSSHYValue(2);
            row.XZJZ = GetXZJZValue(2);
            // QYXB separates the two rows: "0" for last year's row, "1" for the estimate row.
            row.QYXB = "0";
            // Both flags get the same value, taken from hdFHXS.
            row.FHXXWL = row.XSXXWL = hdFHXS ? "1" : "0";
            zenmetor.Body.Xxwlxxb.FB115Row = row;
            // Without xb, the estimate table is left as it was, neither written nor cleared.
            if (this.xb)
            {
                zenmetor.Body.XxwlxxbNew = new Bravotix.Qyd.Data.Zenmetor07.SB056.XxwlxxbNew();
                zenmetor.Body.XxwlxxbNew.DataHead = NewHead("FB119");
                FB115 xsRow = new FB115();
                xsRow.ND = this.nd;
                xsRow.YNSSDE = this.editBoxYNSSDE.Value.ToString();
                xsRow.CYRS = this.editBoxCYRS.Value.ToString();
                xsRow.ZCZE = this.editBoxZCZE.Value.ToString();
                xsRow.SSHY = GetSSHYValue(3);
                xsRow.XZJZ = GetXZJZValue(3);
                xsRow.QYXB = "1";
                xsRow.FHXXWL = xsRow.XSXXWL = FHXS ? "1" : "0";
                zenmetor.Body.XxwlxxbNew.FB119Row = xsRow;
            }
        }

        /// <summary>已保存的上年度行（B类：Xxwlxxb/FB116Row，A类：Xxwlxxb/FB115Row）；没有时为null</summary>
        private FB115 LastYearRow
        {
            get
            {
                // B data reads FB116Row and A data reads FB115Row; any other data gives null.
                if (this.ZenmetorData is QysdsydnssbB)
                    return (this.ZenmetorData as QysdsydnssbB).Body.Xxwlxxb == null ? null : (this.ZenmetorData as QysdsydnssbB).Body.Xxwlxxb.FB116Row;
                if (this.ZenmetorData is QysdsydnssbA)
                    return (this.ZenmetorData as QysdsydnssbA).Body.Xxwlxxb == null ? null : (this.ZenmetorData as QysdsydnssbA).Body.Xxwlxxb.FB115Row;
                return null;
            }
        }

        /// <summary>已保存的本年度预计行（B类：XxwlxxbNew/FB120Row，A类：XxwlxxbNew/FB119Row）；没有时为null</summary>
        private FB115 EstimateRow
        {
            get
            {
                if (this.ZenmetorData is QysdsydnssbB)
                    return (this.ZenmetorData as QysdsydnssbB).Body.XxwlxxbNew == null ? null : (this.ZenmetorData as QysdsydnssbB).Body.XxwlxxbNew.FB120Row;
                if (this.ZenmetorData is QysdsydnssbA)
                    return (this.ZenmetorData as QysdsydnssbA).Body.XxwlxxbNew == null ? null : (this.ZenmetorData as QysdsydnssbA).Body.XxwlxxbNew.FB119Row;
                return null;
            }
        }

        private FBDataHead NewHead(string fbdm)
        {
            FBDataHead head = new FBDataHead();
            head.FBDM = fbdm;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            // The fill date is the environment's current date formatted as yyyyMMdd.
            head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            return head;
        }
    }
}
