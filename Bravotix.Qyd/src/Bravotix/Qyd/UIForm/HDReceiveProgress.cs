/*
 * Downloads the account's data packages for an account that is already logged in, and runs the
 * monthly satisfaction survey. Start sends the four CRCs stored on the account, then unpacks each
 * returned package into the account's data directory and records the new CRC and time for that
 * package type. The caller reads DownHDFlag or HdReceiveProgressMessage afterwards. CheckSurvey
 * and SaveSurvey share one XML file per account, which holds the last saved survey keyed by its
 * month.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Zip;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 下载核定数据（帐户已经登录）：按帐户保存的各类数据的 CRC 向服务器请求（HDGXQQ），服务器只发来有变化的
	/// 几类（核定、上期数据、代码、发票），各是一个加密签名的 zip；解开后放进帐户的核定数据目录，记下新的
	/// CRC、更新时间和下载日期（HdsjDownDate = 服务器日期）。进度写在 HDReceiveProgressLabel 上。
	/// 成功时 DownHDFlag 为 true，否则 HdReceiveProgressMessage 为原因。帐户配置由调用者保存。
	/// 满意度调查：CheckSurvey 每月问一次，SaveSurvey 记下服务器已经收到的月份。
	/// </summary>
	public class HDReceiveProgress
	{
		public Form HDReceiveProgressForm;
		public Label HDReceiveProgressLabel;
		public Account Account;
		public bool DownHDFlag;
		public string HdReceiveProgressMessage = string.Empty;

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private void Progress(string text)
		{
			if(HDReceiveProgressLabel == null)
				return;
			// When called off the UI thread, Invoke blocks until the label is updated. On the UI
			// thread, Refresh forces a repaint, because Start would otherwise keep the message
			// loop busy until it finishes.
			if(HDReceiveProgressLabel.InvokeRequired)
				HDReceiveProgressLabel.Invoke(new MethodInvoker(delegate() { HDReceiveProgressLabel.Text = text; }));
			else
			{
				HDReceiveProgressLabel.Text = text;
				HDReceiveProgressLabel.Refresh();
			}
		}

		public void Start()
		{
			// Both results are reset first, so a failed run never leaves the success flag from an
			// earlier run.
			DownHDFlag = false;
			HdReceiveProgressMessage = string.Empty;
			try
			{
				Progress("正在下载核定数据……");
				HDGXQQ request = new HDGXQQ();
				request.DZBSZHH = Account.Dzbszhh;
				request.NSRSBH = Account.Nsrsbm;
				request.CAXLH = Account.CAXLH;
				request.CRC = Account.HdsjCRC;
				request.SQSJCRC = Account.SqsjCRC;
				request.DMCRC = Account.DmCRC;
				request.FPCRC = Account.FPCRC;
				HDGXQQXY answer = manager.HttpClient.DownloadHd(request);
				if(answer.CWXX != null && answer.CWXX.Length > 0)
				{
					HdReceiveProgressMessage = answer.CWXX;
					return;
				}
				string directory = Account.HDSJDirectory;
				if(answer.HDXXH != null)
					foreach(HDGXQQXYHDXXHHDXX data in answer.HDXXH)
					{
						// Any non-empty return code other than "0" stops the loop at that package
						// and DownHDFlag stays false. Packages already unpacked keep their new
						// CRCs on the account.
						if(data.FHDM != null && data.FHDM.Length > 0 && data.FHDM != "0")
						{
							HdReceiveProgressMessage = data.FHXX;
							return;
						}
						Progress("正在接收" + data.SJLXMC + "……");
						// The account unseals the package, and the result is written to a
						// temporary zip and extracted over the existing files in the directory.
						UnzipTo(Account.OpenSealed(data.YSJMSJB), directory);
						DateTime now = DateTime.Now;
						// SJLX values "0", "1" and "2" choose which CRC and time pair to update;
						// every other value, null included, updates the FP pair.
						switch(data.SJLX)
						{
							case "0": Account.HdsjCRC = data.CRC; Account.HdsjUpdateTime = now; break;
							case "1": Account.SqsjCRC = data.CRC; Account.SqsjUpdateTime = now; break;
							case "2": Account.DmCRC = data.CRC; Account.DmUpdateTime = now; break;
							default: Account.FPCRC = data.CRC; Account.FPUpdateTime = now; break;
						}
					}
				// The cache is cleared and the list updated before the date and flag are set, so a
				// throw in either step leaves DownHDFlag false.
				Account.ClearHDSJCache();
				// 按新的核定数据更新帐户应申报的项目（Account.UpdateSbListByHd），填写申报表才列出它们。
				Account.UpdateSbListByHd();
				Account.HdsjDownDate = manager.ServerDate;
				DownHDFlag = true;
				Progress("核定数据下载完成");
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("下载核定数据：" + ex.ToString());
				// The full exception goes to the log and only its message goes to the caller. The
				// account is not rolled back, so CRCs recorded before the failure stay changed.
				HdReceiveProgressMessage = "下载核定数据失败：" + ex.Message;
			}
		}

		private void UnzipTo(byte[] zip, string directory)
		{
			// The temporary name comes from the account number, and the finally block deletes the
			// file whether or not extraction throws.
			string file = Path.Combine(manager.TempDownDirectory, Account.Dzbszhh + "_HD.zip");
			File.WriteAllBytes(file, zip);
			try
			{
				ZipUtility.UnZip(file, directory);
			}
			finally
			{
				File.Delete(file);
			}
		}

		#region 满意度调查
		private static string SurveyFile(Account account)
		{
			return Path.Combine(account.RootDirectory, account.Dzbszhh + "_Survey.xml");
		}

		/// <summary>
		/// 本月（服务器日期的月份）还没有交过满意度调查时请用户填写；用户不填时为 null。
		/// 下载核定数据成功后发给服务器（HttpClient.Survey）。
		/// </summary>
		public static FWDCXXFCQQ CheckSurvey(IWin32Window owner, Account account)
		{
			// The month key is the server date formatted as yyyyMM with the current culture. A
			// saved survey with the same key suppresses the dialog.
			string month = Manager.Manager.GetManagerInstance().ServerDate.ToString("yyyyMM");
			string file = SurveyFile(account);
			if(File.Exists(file))
			{
				// If the deserialized object is not a survey, last is null and the user is asked
				// again.
				FWDCXXFCQQ last = StaticLib.DeSerialize(file, typeof(FWDCXXFCQQ)) as FWDCXXFCQQ;
				if(last != null && last.BSYF == month)
					return null;
			}
			FormSurvey form = new FormSurvey();
			if(form.ShowDialog(owner) != DialogResult.OK)
				return null;
			// The survey is not saved here. SaveSurvey must be called once the server accepts it,
			// or the dialog appears again on the next check in the same month.
			FWDCXXFCQQ survey = new FWDCXXFCQQ();
			survey.DZBSZHH = account.Dzbszhh;
			survey.NSRSBH = account.Nsrsbm;
			survey.BSYF = month;
			survey.MYDLX = form.MYDLX;
			survey.LXR = form.LXR;
			survey.LXDH = form.LXDH;
			survey.BZ = form.BZ;
			survey.CAXLH = account.CAXLH;
			return survey;
		}

		/// <summary>服务器收到了调查：记下，本月不再问</summary>
		public static void SaveSurvey(Account account, FWDCXXFCQQ survey)
		{
			StaticLib.Serial(survey, SurveyFile(account));
		}
		#endregion
	}
}
