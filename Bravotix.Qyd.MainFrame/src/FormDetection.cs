/*
 * Runs a self-check each time the start button is clicked. The result list is cleared, then the
 * program files, the declaration-form assemblies of each catalog version, the server connection
 * and every account are checked, in that order. Each check appends a row through Add, which
 * colours failures red and repaints at once, so rows appear one by one while the whole run blocks
 * the UI thread. All data comes from the shared Manager singleton. Apart from the list, the one
 * side effect is that a successful network check stores the server time in Manager.ServerDate.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 软件自检：checks what the program needs and lists each result: its own files, the
	/// declaration forms' assemblies the catalog names for the accounts' versions, the connection to
	/// the tax bureau's server (its time), and for each account its folder, the tax bureau's
	/// certificate and its CA key.
	/// </summary>
	public class FormDetection : Form
	{
		private ListView listViewResult;
		private Button buttonStart;
		private Button buttonClose;

		/// <summary>
		/// Each name is looked for in the startup folder; a missing file is reported with a
		/// reinstall message.
		/// </summary>
		private static readonly string[] ProgramFiles = new string[] { "Bravotix.Qyd.Shell.exe", "Bravotix.Qyd.MainFrame.exe", "Bravotix.Qyd.dll" };

		public FormDetection()
		{
			listViewResult = new ListView();
			buttonStart = new Button();
			buttonClose = new Button();
			SuspendLayout();
			listViewResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listViewResult.Columns.Add("检测项目", 200, HorizontalAlignment.Left);
			listViewResult.Columns.Add("结果", 300, HorizontalAlignment.Left);
			listViewResult.FullRowSelect = true;
			listViewResult.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listViewResult.Location = new Point(12, 12);
			listViewResult.Size = new Size(516, 300);
			listViewResult.View = View.Details;
			buttonStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonStart.Location = new Point(372, 322);
			buttonStart.Text = "开始检测(&S)";
			buttonStart.Click += new EventHandler(buttonStart_Click);
			buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(453, 322);
			buttonClose.Text = "关闭(&C)";
			AcceptButton = buttonStart;
			CancelButton = buttonClose;
			ClientSize = new Size(540, 358);
			Controls.AddRange(new Control[] { listViewResult, buttonStart, buttonClose });
			MinimizeBox = false;
			Name = "FormDetection";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "软件自检";
			ResumeLayout(false);
		}

		/// <summary>
		/// The singleton is fetched on every use instead of being cached, so each check sees the
		/// current accounts and site.
		/// </summary>
		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private void Add(string item, string result, bool ok)
		{
			ListViewItem listItem = listViewResult.Items.Add(item);
			listItem.SubItems.Add(result);
			if(!ok)
				listItem.ForeColor = Color.Red;
			// Refresh forces a repaint because the checks run synchronously inside the click
			// handler; without it nothing would paint until the run ends.
			listViewResult.Refresh();
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			listViewResult.Items.Clear();
			// The finally block restores the cursor even when a check throws. Exceptions that the
			// checks do not catch themselves still leave the handler.
			Cursor = Cursors.WaitCursor;
			try
			{
				CheckProgram();
				CheckNetwork();
				foreach(Account account in manager.AccountHashtable.Values)
					CheckAccount(account);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void CheckProgram()
		{
			foreach(string name in ProgramFiles)
			{
				bool exists = File.Exists(Path.Combine(Application.StartupPath, name));
				Add("程序文件 " + name, exists ? "正常" : "缺少该文件，请重新安装", exists);
			}
			// The Hashtable serves as a set of distinct catalog versions: GetVersion(null) is
			// added first, then one version per account's SWJGDM. Two accounts with the same
			// version therefore produce only one row.
			Hashtable versions = new Hashtable();
			versions[manager.GetVersion(null)] = null;
			foreach(Account account in manager.AccountHashtable.Values)
				versions[manager.GetVersion(account.SWJGDM)] = null;
			foreach(string version in versions.Keys)
			{
				// This is also a set, so an assembly file named by several rows is counted once,
				// and rows without an ASSEMBLYFILE are skipped. For example, 12 rows naming 5
				// distinct files, one of them absent, give "共5个，缺少1个" in red.
				Hashtable files = new Hashtable();
				foreach(ZenmetorSetRow row in ZenmetorSetRow.GetZenmetorSetRowList(version))
					if(row.ASSEMBLYFILE != null && row.ASSEMBLYFILE.Length > 0)
						files[row.ASSEMBLYFILE] = row.ASSEMBLYFILE;
				int missing = 0;
				foreach(string file in files.Keys)
					if(!File.Exists(Path.Combine(Application.StartupPath, file)))
						missing++;
				Add("申报表程序（版本" + version + "）", missing == 0 ? "共" + files.Count + "个，正常" : "共" + files.Count + "个，缺少" + missing + "个", missing == 0);
			}
		}

		private void CheckNetwork()
		{
			// A local run has no server to reach, so this check is reported as passing.
			if(manager.IsRunOnLocalHost)
			{
				Add("网络连接", "本地运行方式，不检测", true);
				return;
			}
			if(manager.WZ == null)
			{
				Add("网络连接", "没有设置服务网站", false);
				return;
			}
			try
			{
				// ResumeURLs runs before CheckURLList and again in the catch, so the site's URL
				// state is reset on both the success path and the failure path.
				manager.WZ.ResumeURLs();
				// One call both proves the connection works and returns the server time, which is
				// also stored on the manager.
				DateTime serverDate = manager.WZ.CheckURLList(manager.FixedURL, manager.HttpClient);
				manager.ServerDate = serverDate;
				Add("网络连接 " + manager.WZ.ServerURL, "正常，服务器时间" + serverDate.ToString("yyyy-MM-dd HH:mm:ss"), true);
			}
			catch(WebException ex)
			{
				manager.WZ.ResumeURLs();
				Add("网络连接 " + manager.HttpClient.Config.Url, "无法连接：" + ex.Message, false);
			}
		}

		private void CheckAccount(Account account)
		{
			string name = "帐户 " + account.AccountName;
			// Without the account's folder or config file, the certificate checks for that account
			// are skipped.
			if(!Directory.Exists(account.RootDirectory) || !File.Exists(account.ConfigFile))
			{
				Add(name, "帐户目录或配置文件不存在", false);
				return;
			}
			bool bureauCert = File.Exists(Path.Combine(account.CADirectory, account.SWJGCAFileName));
			Add(name + " 税务机关证书", bureauCert ? "正常" : "缺少" + account.SWJGCAFileName + "，请下载核定数据", bureauCert);
			try
			{
				// GetID reads the serial number through the key file or USB key selected by
				// CAType. A CAException is shown as the CA library's message for its error code.
				string serial = CAUtility.GetID(account.KeyFileName, account.CAType);
				Add(name + " CA证书", "正常，序列号" + serial, true);
			}
			catch(CAException ex)
			{
				Add(name + " CA证书", CAAPI.GetErrorMessage(ex.ErrorCode), false);
			}
		}
	}
}
