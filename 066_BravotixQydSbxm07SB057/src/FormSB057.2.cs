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
