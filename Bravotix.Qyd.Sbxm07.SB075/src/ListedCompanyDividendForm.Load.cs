/*
 * Sets the return's period, fill date and tax to defaults taken from the environment. When the
 * saved file exists, it deserializes the file into ZenmetorData and lets the file's head override
 * each of those values. It then passes the data to the detail page and the fill date to the main
 * page, both through their singleton Instance properties.
 */
using System;
using System.IO;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB075
{
    public partial class ListedCompanyDividendForm
    {
        /// <summary>
        /// 装载申报表文件：所属期为申报月份的上月，填表日期为当天；the saved return, when there is
        /// one, becomes the form's data (its period and tax) and goes to the detail page.
        /// </summary>
        private void LoadZenmetorFile(string zenmetorFile)
        {
            // Goes back to the first of the SBNY month, then one month earlier. With SBNY on the
            // 15th of a month this gives the 1st of the month before, and the next line gives that
            // month's last day.
            ssqs = NsrEnvironment.SBNY.AddDays(1 - NsrEnvironment.SBNY.Day).AddMonths(-1);
            ssqz = ssqs.AddMonths(1).AddDays(-1);
            tbrq = NsrEnvironment.CurDate;
            se = 0;
            if (File.Exists(zenmetorFile))
            {
                DividendReturn obj = (DividendReturn)StaticLib.DeSerialize(zenmetorFile, typeof(DividendReturn));
                ZenmetorData = obj;
                if (obj.Head != null)
                {
                    ssqs = StaticLib.ToDate(obj.Head.TaxPeriodStart, "yyyyMMdd", ssqs);
                    ssqz = StaticLib.ToDate(obj.Head.TaxPeriodEnd, "yyyyMMdd", ssqz);
                    tbrq = StaticLib.ToDate(obj.Head.ReturnDate, "yyyyMMdd", tbrq);
                    se = StaticLib.ToDecimal(obj.Head.TaxAmount);
                }
            }
            UserControlKJGRSDSFB.Instance.ZenmetorData = ZenmetorData;
            UserControlKJGRSDS.Instance.TBRQ = tbrq;
        }
    }
}
