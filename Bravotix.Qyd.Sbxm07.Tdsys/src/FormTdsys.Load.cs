using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Tdsys
{
	/// <summary>FormTdsys's member that its LoadZenmetorData calls.</summary>
	public partial class FormTdsys
	{
		/// <summary>
		/// 加载申报表文件：the saved return when the file exists, the form's and the land page's data; else
		/// none (null), so the opener checks no signature on a new return, and the page's Save makes it.
		/// A sent return keeps the period it was filed for.
		/// </summary>
		private void LoadZenmetorFile(string fileName)
		{
			Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys data = null;
			if (File.Exists(fileName))
				data = StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys)) as Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys;
			if (data != null && NsrEnvironment.CurFolder == FolderType.Sent && data.Head != null)
			{
				SSQS = DateTime.ParseExact(data.Head.SSQS, "yyyyMMdd", null);
				SSQZ = DateTime.ParseExact(data.Head.SSQZ, "yyyyMMdd", null);
			}
			ZenmetorData = userControlTdsys1.ZenmetorData = data;
		}
	}
}
