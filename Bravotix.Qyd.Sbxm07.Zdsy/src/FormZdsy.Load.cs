using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Util;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Sbxm07.Zdsy
{
    /// <summary>FormZdsy's member that its LoadZenmetorData and Import call.</summary>
    public partial class FormZdsy
    {
        /// <summary>
        /// 加载申报表文件：a saved (or imported) return becomes the form's data with its period; an
        /// imported one is this account's (its head names the taxpayer and today). With no file, a
        /// new return for the month before the filing month, at the latest December 2008 as
        /// SetNewSSQQ allows. Every page gets the return and the period and loads it.
        /// </summary>
        private void LoadZenmetorFile(string fileName)
        {
            ZDSYSB data = null;
            if (File.Exists(fileName))
                data = StaticLib.DeSerialize(fileName, typeof(ZDSYSB)) as ZDSYSB;
            ZenmetorData = data;
            if (data == null)
            {
                DateTime ssq = new DateTime(NsrEnvironment.SBNY.AddMonths(-1).Year, NsrEnvironment.SBNY.AddMonths(-1).Month, 1);
                if (ssq.Year > 2008)
                    ssq = new DateTime(2008, 12, 1);
                data = new ZDSYSB();
                data.Head = new ZDSYSBHead();
                data.Head.SSQS = ssq.ToString("yyyyMMdd");
                data.Head.SSQZ = ssq.AddMonths(1).AddDays(-1).ToString("yyyyMMdd");
                data.Body = new ZDSYSBBody();
            }
            if (isImport || data.Head.NSRSBH == null)
            {
                data.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
                data.Head.NSRMC = NsrBasicInfor.Nsrmc;
                data.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            }
            SSQS = DateTime.ParseExact(data.Head.SSQS, "yyyyMMdd", null);
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                if (tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0 && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
                    userControl.ZenmetorData = data;
                    userControl.SSQS = ssqs;
                    userControl.SSQZ = ssqz;
                    userControl.LoadZenmetorData();
                }
            }
        }
    }
}
