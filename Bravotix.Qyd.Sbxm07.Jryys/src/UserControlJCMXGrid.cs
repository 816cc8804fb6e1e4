using Bravotix.Qyd.Data.Zenmetor.Jryys;
using Bravotix.Qyd.Data.Zenmetor.Yys;

namespace Bravotix.Qyd.Sbxm07.Jryys
{
    /// <summary>
    /// 营业税营业额减除项目明细表 of the financial and insurance return (Body/Datajcmx, rows FB020Row).
    /// FormJryys names it as part 021's grid did; it is the sheet of SB004 (part 090) keeping its
    /// rows in the Jryys return.
    /// </summary>
    public class UserControlJCMXGrid : Bravotix.Qyd.Sbxm07.Yys.UserControlJCMXGridSB004
    {
        private static UserControlJCMXGrid instance;

        /// <summary>The one sheet all SB018 forms show (a new one once the last was disposed).</summary>
        public static new UserControlJCMXGrid Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                    instance = new UserControlJCMXGrid();
                return instance;
            }
        }

        private UserControlJCMXGrid()
        {
        }

        protected override string FBDM
        {
            get { return "FB020"; }
        }

        protected override BusinessTaxDetailRow[] LoadRows()
        {
            Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys jryys = ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys;
            if (jryys == null || jryys.Body == null || jryys.Body.DeductionDetail == null)
                return null;
            return jryys.Body.DeductionDetail.DataRows;
        }

        protected override void SaveRows(object zenmetor, BusinessTaxDetailRow[] rows)
        {
            Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys jryys = zenmetor as Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys;
            jryys.Body.DeductionDetail = new YysBodyDatajcmx();
            jryys.Body.DeductionDetail.DataHead = new FBHead();
            jryys.Body.DeductionDetail.DataHead.FBDM = FBDM;
            jryys.Body.DeductionDetail.DataHead.NSRMC = NsrEnvironment.Nsrmc;
            jryys.Body.DeductionDetail.DataHead.SKSSQ = SSQS.ToString("yyyyMMdd") + "-" + SSQZ.ToString("yyyyMMdd");
            jryys.Body.DeductionDetail.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            jryys.Body.DeductionDetail.DataRows = rows;
        }
    }
}
