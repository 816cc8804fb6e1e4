using System;
using System.IO;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB065
{
	public partial class FormSB065
	{
		/// <summary>
		/// 读取申报表文件：a saved return (when the file exists) becomes ZenmetorData and gives the
		/// period of its head; otherwise the period is the one the account set (SSQS/SSQZ). The
		/// page gets both before it loads.
		/// </summary>
		private void LoadZenmetorFile(string fileName)
		{
			global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065 data = null;
			if (File.Exists(fileName))
				data = StaticLib.DeSerialize(fileName, typeof(global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065)) as global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065;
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
			userControlSB065.SSQS = ssqs;
			userControlSB065.SSQZ = ssqz;
			userControlSB065.ZenmetorData = data;
			userControlSB065.LoadZenmetorData();
		}
	}
}
