namespace Bravotix.Qyd.Sbxm07.SB057
{
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB057;
    using Bravotix.Qyd.Util;
    using System;
    using System.IO;

    public partial class FormSB057
    {
        /// <summary>
        /// 释放共用的页：the pages are shared instances (Instance) that every FormSB057 puts on its
        /// own tabs and listens to, and a control has one parent, so the form made last holds them.
        /// A closed or disposed form stops listening and lets them go: its handlers no longer run on
        /// its emptied tabs, and the next form's pages are not disposed with it.
        /// </summary>
        private void ReleasePages()
        {
            foreach (UserControlSBXMBase page in new UserControlSBXMBase[] { UserControlSB057.Instance, UserControlFB057.Instance, UserControlXWQQXXXB.Instance, UserControlXWQQXX.Instance, UserControlSmall.Instance })
            {
                page.ZenmetorChanged -= new EventHandler(this.userControl_ZenmetorChanged);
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
            QysdsydnssbB data = null;
            if (File.Exists(fileName))
                data = StaticLib.DeSerialize(fileName, typeof(QysdsydnssbB)) as QysdsydnssbB;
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
            foreach (UserControlSBXMBase page in new UserControlSBXMBase[] { UserControlSB057.Instance, UserControlFB057.Instance, UserControlXWQQXXXB.Instance, UserControlXWQQXX.Instance, UserControlSmall.Instance })
            {
                page.SSQS = this.ssqs;
                page.SSQZ = this.ssqz;
                page.ZenmetorData = data;
                page.LoadZenmetorData();
            }
        }
    }
}
