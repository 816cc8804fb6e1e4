using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB066
{
    public partial class FormSB066
    {
        /// <summary>
        /// 读取申报表文件：a saved return (when the file exists) becomes ZenmetorData and gives the
        /// period of its head; otherwise the period is the one the account set (SSQS/SSQZ). Both
        /// pages get them before they load.
        /// </summary>
        private void LoadZenmetorFile(string fileName)
        {
            Bravotix.Qyd.Data.Zenmetor07.SB066.SB066 data = null;
            if (File.Exists(fileName))
                data = StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Zenmetor07.SB066.SB066)) as Bravotix.Qyd.Data.Zenmetor07.SB066.SB066;
            ZenmetorData = data;
            if (data != null && data.Head != null && data.Head.SSQS != null && data.Head.SSQZ != null)
            {
                ssqs = DateTime.ParseExact(data.Head.SSQS, "yyyyMMdd", null);
                ssqz = DateTime.ParseExact(data.Head.SSQZ, "yyyyMMdd", null);
            }
            else
            {
                ssqs = SSQS;
                ssqz = SSQZ;
            }
            foreach (UserControlSBXMBase page in new UserControlSBXMBase[] { userControlSB066, UserControlDeduction.Instance })
            {
                page.SSQS = ssqs;
                page.SSQZ = ssqz;
                page.ZenmetorData = data;
                page.LoadZenmetorData();
            }
        }
    }
}
