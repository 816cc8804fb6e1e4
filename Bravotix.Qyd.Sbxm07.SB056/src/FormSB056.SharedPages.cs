namespace Bravotix.Qyd.Sbxm07.SB056
{
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB056;
    using Bravotix.Qyd.Util;
    using Bravotix.Qyd.Sbxm07.SB057;
    using Bravotix.Qyd.Sbxm07.SB058;
    using System;
    using System.IO;

    public partial class FormSB056
    {
        /// <summary>
        /// 释放共用的页：the pages are shared instances (Instance) that every form puts on its own
        /// tabs and listens to (SB057's and SB058's forms take some of them too), and a control has
        /// one parent. A closed or disposed form stops listening and lets them go, so its handlers
        /// no longer run on its emptied tabs and the next form's pages are not disposed with it.
        /// </summary>
        private void ReleasePages()
        {
            foreach (UserControlSBXMBase page in new UserControlSBXMBase[] { UserControlSB056.Instance, UserControlFPB.Instance, UserControlXWQQXXXB.Instance, UserControlXWQQXX.Instance, UserControlSmall.Instance, UserControlIncomeDeduction.Instance, UserControlDepreciation.Instance, UserControlTaxDeduction.Instance })
            {
                page.ZenmetorChanged -= new EventHandler(this.userControl_ZenmetorChanged);
                page.ZenmetorChanged -= new EventHandler(this.Instance_ZenmetorChanged);
                page.OnInterCalculation -= new EventHandler(this.Instance_OnInterCalculation);
                if (page.FindForm() == this)
                    page.Parent.Controls.Remove(page);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            this.ReleasePages();
        }

        /// <summary>
        /// 读取申报表文件：a saved return (when the file exists) becomes ZenmetorData and gives the
        /// period of its head; otherwise the period is the one the account set (SSQS/SSQZ). Every
        /// page gets both before it loads.
        /// </summary>
        private void LoadZenmetorFile(string fileName)
        {
            QysdsydnssbA data = null;
            if (File.Exists(fileName))
                data = StaticLib.DeSerialize(fileName, typeof(QysdsydnssbA)) as QysdsydnssbA;
            this.ZenmetorData = data;
            if (data != null && data.Head != null && data.Head.SSQS != null && data.Head.SSQZ != null)
            {
                this.ssqs = DateTime.ParseExact(data.Head.SSQS, "yyyyMMdd", null);
                this.ssqz = DateTime.ParseExact(data.Head.SSQZ, "yyyyMMdd", null);
            }
            else
            {
                this.ssqs = this.SSQS;
                this.ssqz = this.SSQZ;
            }
            foreach (Crownwood.Magic.Controls.TabPage page in this.tabControl1.TabPages)
            {
                UserControlSBXMBase control = page.Controls.Count > 0 && page.Controls[0].Controls.Count > 0 ? page.Controls[0].Controls[0] as UserControlSBXMBase : null;
                if (control == null)
                    continue;
                control.SSQS = this.ssqs;
                control.SSQZ = this.ssqz;
                control.ZenmetorData = data;
                control.LoadZenmetorData();
            }
        }
    }
}
