using System;
using System.IO;
using Bravotix.Qyd.Data.Zenmetor07.SB056;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB058
{
	public partial class FormSB058
	{
		/// <summary>
		/// 读取申报表文件：a saved return (when the file exists) becomes ZenmetorData and gives the
		/// period of its head; otherwise the period is the one the account set (SSQS/SSQZ). The
		/// main sheet and the allocation table get both, and the table loads its rows.
		/// </summary>
		private void LoadZenmetorFile(string fileName)
		{
			QysdsydnssbA data = null;
			if (File.Exists(fileName))
				data = StaticLib.DeSerialize(fileName, typeof(QysdsydnssbA)) as QysdsydnssbA;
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
			foreach (Bravotix.Qyd.Data.UserControlSBXMBase page in new Bravotix.Qyd.Data.UserControlSBXMBase[] { userControlSB058, UserControlFPB.Instance })
			{
				page.SSQS = ssqs;
				page.SSQZ = ssqz;
				page.ZenmetorData = data;
				page.LoadZenmetorData();
			}
		}
	}
}
