/*
 * Opens a report for editing under the current account. SB009 gets its own dialog and skips
 * everything else. Any other code gets a form object for the version and code, initialised from
 * the account's outbox. Its data is loaded and its certificate signature checked before the
 * controls are built. The form is shown only when verification passes and loading reports no
 * error.
 */
using System;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// ReportOpen 的摘要说明。
	/// </summary>
	public class ReportOpen
	{
		private static Account account
		{
			get
			{
				return Manager.GetManagerInstance().CurrentAccount;
			}
		}

		public ReportOpen()
		{
		}
		
		//打开报表
		public static void Show(System.Windows.Forms.IWin32Window owner, string version, string sbxmdm,
			EventHandler saveEventHandler, GetCAPasswordEventHandler getPassEventHandler,
			GetCASignStringEventHandler getSignEventHandler, EventHandler sendReportEventHandler)
		{
			//收入明细表单独打开
			if(sbxmdm=="SB009")
			{
                FormGRSDS frm = new FormGRSDS();
                frm.ShowDialog(owner);
				return;
			}
			SbxmBase sbxmBase = SbxmBase.GetSbxmBase(version, sbxmdm);
            account.InitializeSbxmBase(sbxmBase, sbxmdm, FolderType.Outbox);
			// The caller's handlers are attached only when the save event has no subscriber;
			// otherwise the existing subscriptions are kept as they are.
			if(sbxmBase.SaveEventIsNull)
			{
				sbxmBase.OnSave+=new EventHandler(saveEventHandler);
				sbxmBase.OnGetCAPassword+=new GetCAPasswordEventHandler(getPassEventHandler);
				sbxmBase.OnGetCASignString+=new GetCASignStringEventHandler(getSignEventHandler);
				// 修改发件箱中的申报表时没有发送处理（null）：Mono refuses a delegate made from null.
				if(sendReportEventHandler!=null)
					sbxmBase.OnSendZenmetor+=new EventHandler(sendReportEventHandler);
            }

            sbxmBase.LoadZenmetorData();

            // 数字证书校验
            sbxmBase.CASignVerified = CheckAccountCA.VerifyCASign(owner, sbxmdm, sbxmBase.ZenmetorData, sbxmBase);

			// A failed check ends here, so the controls are never loaded and nothing more is
			// shown.
			if(!sbxmBase.CASignVerified)
				return;
            sbxmBase.LoadZenmetorControl();

			// A non-empty load error is shown as an information message instead of the form.
			string loadError = sbxmBase.GetLoadError();
			if(loadError!=null&&loadError!=String.Empty)
				MessageBox.Show(owner,loadError,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			else
				sbxmBase.ShowDialog();
		}
	}
}
