/*
 * A modal progress box that does its work when it is first shown. Shown sets the title according
 * to PZ, runs Receive on the UI thread and closes the form in finally, so the caller reads HZCount
 * and Message after ShowDialog returns. Receive logs in first and stops with Message set if login
 * fails. Otherwise it either lets HZReceiveProgress collect receipts or runs ReceivePZ for payment
 * vouchers. Progress goes to the single label, which is repainted at once because the work blocks
 * the message loop.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 收取回执的进度框（CA密码已输入）：显示后登录服务器（LoginProgress），收取回执
	/// （HZReceiveProgress：回执列表 HttpClient.DownloadHzlb，逐份 DownloadHz，由 Account.ReceiveHZ
	/// 按 MailSerializer 的文件名存入收件箱，申报情况随之更新），然后关闭。PZ 时下载电子缴款凭证
	/// （DownloadPzlb/DownloadPz，同样由 Account.ReceiveHZ 存入），凭证行另记凭证号码及凭证文件中的
	/// 开户银行、银行帐号、合计金额，并保存凭证文件。
	/// HZCount 为收到的份数；Message 为结果或原因（结束时总有内容）。
	/// </summary>
	public class FormHZReceiveProgress : Form
	{
		private Label labelMessage;

		/// <summary>下载电子缴款凭证</summary>
		public bool PZ;
		public string Message = string.Empty;
		public int HZCount;
		/// <summary>收取回执的帐户，缺省为当前帐户</summary>
		public Account Account;

		public FormHZReceiveProgress()
		{
			labelMessage = new Label();
			SuspendLayout();
			labelMessage.Dock = DockStyle.Fill;
			labelMessage.TextAlign = ContentAlignment.MiddleCenter;
			labelMessage.Text = "正在登录……";
			ClientSize = new Size(360, 80);
			Controls.Add(labelMessage);
			// With no control box the user cannot close the form mid-run; the Close call in
			// Shown's finally is the only way it closes.
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "FormHZReceiveProgress";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "收取回执";
			Shown += new EventHandler(FormHZReceiveProgress_Shown);
			ResumeLayout(false);
			// This is only a default: a caller can replace Account after construction and before
			// showing the form.
			Account = Manager.Manager.GetManagerInstance().CurrentAccount;
		}

		private void FormHZReceiveProgress_Shown(object sender, EventArgs e)
		{
			Text = PZ ? "下载电子缴款凭证" : "收取回执";
			// Refresh paints the new title and the label before the blocking work begins.
			Refresh();
			Cursor = Cursors.WaitCursor;
			try
			{
				Receive();
			}
			finally
			{
				Cursor = Cursors.Default;
				Close();
			}
		}

		private void Progress(string text)
		{
			labelMessage.Text = text;
			// Receive is public and can run while the form is not visible; in that case only the
			// label's text changes.
			if(Visible)
				labelMessage.Refresh();
		}

		/// <summary>登录，收取回执（HZReceiveProgress）或下载电子缴款凭证（ReceivePZ）</summary>
		public void Receive()
		{
			// Both results are reset so that a repeated call starts from zero.
			HZCount = 0;
			Message = string.Empty;
			try
			{
				// The login routine is shared with the send dialog and reports progress on this
				// form's label.
				LoginProgress login = FormZenmetorSendProgress.Login(Account, this, labelMessage);
				if(!login.LoginFlag)
				{
					Message = login.LoginProgressMessage;
					return;
				}
			}
			catch(Exception ex)
			{
				// The full exception is logged, a short form goes into Message, and nothing is
				// downloaded.
				StaticLib.WriteLog("登录：" + ex.ToString());
				Message = "登录失败：" + ex.Message;
				return;
			}
			if(PZ)
			{
				ReceivePZ();
				return;
			}
			HZReceiveProgress receive = new HZReceiveProgress();
			receive.HZReceiveProgressForm = this;
			receive.HZReceiveProgressLabel = labelMessage;
			receive.Account = Account;
			receive.Start();
			// For receipts, the count and the result text both come from HZReceiveProgress itself.
			HZCount = receive.HZCount;
			Message = receive.Message;
		}

		/// <summary>已登录：取凭证列表，逐张下载并存入帐户，保存凭证文件</summary>
		private void ReceivePZ()
		{
			Manager.Manager manager = Manager.Manager.GetManagerInstance();
			ArrayList errors = new ArrayList();
			try
			{
				Progress("正在查询电子缴款凭证……");
				HZXZQQ request = new HZXZQQ();
				request.DZBSZHH = Account.Dzbszhh;
				request.NSRSBH = Account.Nsrsbm;
				request.CAXLH = Account.CAXLH;
				HZXZQQXY list = manager.HttpClient.DownloadPzlb(request);
				// A server error in the list response ends the run with that text as Message; an
				// empty list ends it with a no-new-vouchers message.
				if(list.CWXX != null && list.CWXX.Length > 0)
				{
					Message = list.CWXX;
					return;
				}
				if(list.HZH == null || list.HZH.Length == 0)
				{
					Message = "没有新的电子缴款凭证。";
					return;
				}
				foreach(HZXZQQXYHZHHZHM pzhm in list.HZH)
				{
					Progress("正在下载电子缴款凭证" + pzhm.Value + "……");
					HZXZ hzxz = new HZXZ();
					hzxz.DZBSZHH = Account.Dzbszhh;
					hzxz.NSRSBH = Account.Nsrsbm;
					hzxz.HZHM = pzhm.Value;
					HZSJB hzsjb = manager.HttpClient.DownloadPz(hzxz);
					// A per-voucher error is collected and the loop moves on, so one bad voucher
					// does not stop the others.
					if(hzsjb.CWXX != null && hzsjb.CWXX.Length > 0)
					{
						errors.Add(pzhm.Value + "：" + hzsjb.CWXX);
						continue;
					}
					// ReceiveHZ stores the voucher and returns its row, which SetPZColumns then
					// fills in.
					SetPZColumns(Account.ReceiveHZ(hzsjb));
					HZCount++;
				}
				Message = "共下载" + HZCount + "张电子缴款凭证。";
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("下载电子缴款凭证：" + ex.ToString());
				Message = "下载电子缴款凭证失败：" + ex.Message;
			}
			finally
			{
				// This runs even after an exception, so vouchers already stored are saved. When
				// none were downloaded, the file is not written.
				if(HZCount > 0)
					Account.SerializePZFile();
			}
			// Collected errors are appended one per line after the summary, each as the voucher
			// number, "：" and the server's error text.
			if(errors.Count > 0)
				Message += Environment.NewLine + string.Join(Environment.NewLine, (string[])errors.ToArray(typeof(string)));
		}

		/// <summary>凭证行：凭证号码，及凭证文件中的开户银行（KHYH）、银行帐号（YHZH）、合计金额（ZJE）</summary>
		private void SetPZColumns(DataRow row)
		{
			// The voucher number is copied from the receipt number.
			row["PZHM"] = row["HZHM"];
			string file = Path.Combine(Account.ReceivedDirectory, row["FILENAME"] as string);
			// Without the stored file, only PZHM is set.
			if(!File.Exists(file))
				return;
			XmlElement root = StaticLib.LoadXmlDocument(file).DocumentElement;
			foreach(string column in new string[] { "KHYH", "YHZH" })
			{
				string value = StaticLib.DereializeElement(root, column);
				// When an element is missing (null), the row's existing column value is left as it
				// is.
				if(value != null)
					row[column] = value;
			}
			string zje = StaticLib.DereializeElement(root, "ZJE");
			if(zje != null)
				row["ZJE"] = StaticLib.ParseDecimalString(zje, 0);
		}
	}
}
