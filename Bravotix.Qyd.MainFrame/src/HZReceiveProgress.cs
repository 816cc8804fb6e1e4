using System;
using System.Data;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 接收回执（启动时，帐户已经登录）：the list of the receipts waiting on the server
	/// (HttpClient.DownloadHzlb), then each receipt (DownloadHz), stored by the account
	/// (Account.ReceiveHZ: opened with its CA key into its Received folder under the name
	/// MailSerializer gives, a row of its inbox, the filing status updated) and the partition saved.
	/// The progress is written on HZReceiveProgressLabel; HZCount is the number received and Message
	/// the outcome (a failure is logged and leaves the start going, as the receipts can be fetched
	/// later from the main window).
	/// </summary>
	public class HZReceiveProgress
	{
		public Form HZReceiveProgressForm;
		public Label HZReceiveProgressLabel;
		public Account Account;
		public int HZCount;
		public string Message = string.Empty;

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private void Progress(string text)
		{
			if(HZReceiveProgressLabel == null)
				return;
			if(HZReceiveProgressLabel.InvokeRequired)
				HZReceiveProgressLabel.Invoke(new MethodInvoker(delegate() { HZReceiveProgressLabel.Text = text; }));
			else
			{
				HZReceiveProgressLabel.Text = text;
				HZReceiveProgressLabel.Refresh();
			}
		}

		public void Start()
		{
			HZCount = 0;
			Message = string.Empty;
			try
			{
				Progress("正在接收回执...");
				HZXZQQ request = new HZXZQQ();
				request.DZBSZHH = Account.Dzbszhh;
				request.NSRSBH = Account.Nsrsbm;
				request.CAXLH = Account.CAXLH;
				HZXZQQXY list = manager.HttpClient.DownloadHzlb(request);
				if(list.CWXX != null && list.CWXX.Length > 0)
				{
					Message = list.CWXX;
					return;
				}
				if(list.HZH != null)
					foreach(HZXZQQXYHZHHZHM hzhm in list.HZH)
					{
						Progress("正在接收回执" + hzhm.Value + "...");
						HZXZ hzxz = new HZXZ();
						hzxz.DZBSZHH = Account.Dzbszhh;
						hzxz.NSRSBH = Account.Nsrsbm;
						hzxz.HZHM = hzhm.Value;
						HZSJB hzsjb = manager.HttpClient.DownloadHz(hzxz);
						if(hzsjb.CWXX != null && hzsjb.CWXX.Length > 0)
						{
							Message = hzsjb.CWXX;
							break;
						}
						Account.ReceiveHZ(hzsjb);
						HZCount++;
					}
				if(HZCount > 0)
				{
					Account.SerializePartitionFile();
					Account.UpdateUI();
				}
				if(Message.Length == 0)
					Message = HZCount > 0 ? "共收到" + HZCount + "份回执。" : "没有新的回执。";
				Progress(Message);
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("接收回执：" + ex.ToString());
				if(HZCount > 0)
					Account.SerializePartitionFile();
				Message = "接收回执失败：" + ex.Message;
			}
		}
	}
}
