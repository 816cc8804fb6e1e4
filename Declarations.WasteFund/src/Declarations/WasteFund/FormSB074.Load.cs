using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Declarations.WasteFund
{
	/// <summary>FormSB074's member that its LoadZenmetorData calls.</summary>
	public partial class FormSB074
	{
		/// <summary>
		/// 加载申报表文件：a saved return (when the file exists) becomes the form's and the page's
		/// data. A sent return keeps the period it was filed for; otherwise the return is for the
		/// quarter before the filing month (a quarterly return, GetLoadError).
		/// </summary>
		private void LoadZenmetorFile(string fileName)
		{
			if (File.Exists(fileName))
				ZenmetorData = StaticLib.DeSerialize(fileName, typeof(ReturnDocument));
			ReturnDocument data = ZenmetorData as ReturnDocument;
			if (NsrEnvironment.CurFolder == FolderType.ReadReceiptFolder && data != null && data.Head != null)
			{
				ssqs = DateTime.ParseExact(data.Head.PeriodStart, "yyyyMMdd", null);
				ssqz = DateTime.ParseExact(data.Head.PeriodEnd, "yyyyMMdd", null);
			}
			else
			{
				DateTime[] ssq = GetSSQ("30", NsrEnvironment.SBNY);
				ssqs = ssq[0];
				ssqz = ssq[1];
			}
			SSQS = ssqs;
			SSQZ = ssqz;
			usercontrolJJSB.SSQS = ssqs;
			usercontrolJJSB.SSQZ = ssqz;
			usercontrolJJSB.ZenmetorData = ZenmetorData;
			usercontrolJJSB.LoadZenmetorData();
		}
	}
}
