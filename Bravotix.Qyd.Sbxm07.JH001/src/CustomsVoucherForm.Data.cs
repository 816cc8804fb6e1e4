using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.JH001
{
	/// <summary>
	/// What the opener calls first: the return's data for the page it feeds
	/// (UserControlHGWSPZ.LoadZenmetorData reads ZenmetorData; LoadZenmetorControl and Save read
	/// the page's environment and taxpayer).
	/// </summary>
	public partial class CustomsVoucherForm
	{
		/// <summary>
		/// 装载申报表数据：this month's file of the outbox (or of the sent folder being viewed) into
		/// ZenmetorData, and the page's environment and rows from it.
		/// </summary>
		public override void LoadZenmetorData()
		{
			string directory = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
			string file = Path.Combine(directory, sbFileName);
			ZenmetorData = File.Exists(file) ? StaticLib.DeSerialize(file, typeof(DeclarationForm)) : null;

			usercontrolHGWSPZ.NsrEnvironment = NsrEnvironment;
			usercontrolHGWSPZ.NsrBasicInfor = NsrBasicInfor;
			usercontrolHGWSPZ.SSQS = SSQS;
			usercontrolHGWSPZ.SSQZ = SSQZ;
			usercontrolHGWSPZ.ZenmetorData = ZenmetorData;
			usercontrolHGWSPZ.LoadZenmetorData();
		}
	}
}
