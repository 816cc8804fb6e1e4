using System;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    /// <summary>
    /// 附表一（本期销售情况明细）交给主表的数据：sales and output tax of the items taxed at the
    /// general rates, of those taxed by the simple method, their inspection adjustments, and the
    /// exempt sales, for FormZenmetorZzs03.RefreshNssbb (UserControlNssbb.XsqkmxData).
    /// </summary>
    public class XsqkmxData
    {
        public decimal YbXse;
        public decimal YbXxse;
        public decimal YbNstzXse;
        public decimal YbNstzXxse;
        public decimal JyXse;
        public decimal JyYnse;
        public decimal JyNstzXse;
        public decimal JyNstzYnse;
        public decimal MsXse;
    }

    /// <summary>
    /// 附表二（本期进项税额明细）交给主表的数据：input tax deducted this period, input tax transferred
    /// out, and the input tax reduced by tax inspection (UserControlNssbb.JxsemxData).
    /// </summary>
    public class JxsemxData
    {
        public decimal JxSe;
        public decimal JxSeZc;
        public decimal Nstzse;
    }

    /// <summary>主表交给附表一与窗体的数据：the lines of the return's general column and 本期应补(退)税额.</summary>
    public class NssbbData
    {
        public decimal[] Lines = new decimal[39];

        /// <summary>本期应补(退)税额（第34栏，一般货物及劳务）</summary>
        public decimal Bqybtse
        {
            get { return Lines[34]; }
        }
    }
}
