using System;
using System.IO;
using Bravotix.Qyd.Data.Zenmetor07.SB056;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB058
{
	public partial class FormSB058
	{
		/// <summary>
		/// 释放共用的页：the pages are shared instances (Instance) that every form puts on its own
		/// tabs and listens to (SB056's form takes UserControlFPB too), and a control has one parent.
		/// A closed or disposed form stops listening and lets them go, so its handler no longer runs
		/// on its emptied tabs and the next form's pages are not disposed with it.
		/// </summary>
		private void ReleasePages()
		{
			foreach (Bravotix.Qyd.Data.UserControlSBXMBase page in new Bravotix.Qyd.Data.UserControlSBXMBase[] { UserControlSB058.Instance, UserControlFPB.Instance })
			{
				page.ZenmetorChanged -= new EventHandler(this.userControl_ZenmetorChanged);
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
