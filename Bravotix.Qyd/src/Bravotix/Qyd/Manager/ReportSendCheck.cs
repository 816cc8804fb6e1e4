/*
 * Checks a report before it is sent, using the shared Manager's current account. CheckRepetition
 * refuses another filing of a report set to JZCFSB once it is already accepted or sent, except for
 * test and training accounts. CheckVersion returns the version to send, or an empty string when
 * the stored version differs from the account's current one.
 */
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// ReportSendCheck 的摘要说明。
	/// </summary>
	public class ReportSendCheck
	{
		private static Manager manager
		{
			get
			{
				return Manager.GetManagerInstance();
			}
		}
		private static Account account
		{
			get
			{
				return manager.CurrentAccount;
			}
		}

		public ReportSendCheck()
		{
		}

		//检查是否已申请过
		public static bool CheckRepetition(System.Windows.Forms.IWin32Window owner, string sbxmdm)
		{
			// Attachment codes and the five listed report codes skip the check and always return
			// true.
			if( !(ZenmetorSetRow.IsFB(sbxmdm) || sbxmdm=="SB050" || sbxmdm=="SB051" ||
                sbxmdm=="SB016" || sbxmdm=="SB045" || sbxmdm == "SB054"))
			{
				ZenmetorSetRow zenmetorSetRow = ZenmetorSetRow.GetZenmetorSetRow(manager.GetVersion(account.SWJGDM), sbxmdm);
				bool jzcfsb=zenmetorSetRow.JZCFSB;
				SBQKType sbqk=account.GetSBQK(sbxmdm);

                bool flag = false;
                if (jzcfsb)
                {
                    switch (sbqk)
                    {
                        case SBQKType.SBCG:
                            MessageBox.Show(owner,"["+zenmetorSetRow.SBXMMC+"]已申报成功，如需再次申报请到主管税务机关征收服务厅办理。"
                                , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            flag = true;
                            break;
                        case SBQKType.Sent:
                            MessageBox.Show(owner,"["+zenmetorSetRow.SBXMMC+"]已发送成功，正等待处理，如需再次申报请到主管税务机关征收服务厅办理。"
                                , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            flag=true;
                            break;
                    }
                }
                // Test and training accounts still see the message but may send again, since only
                // flag plus a normal account returns false.
                if (flag && !account.IsTestAccount && !account.IsPeiXunAccount)
                    return false;
			}
			return true;
		}
		
		//检查申报表版本
		public static string CheckVersion(System.Windows.Forms.IWin32Window owner, ZenmetorSetRow zenmetorSetRow)
		{
			string zenmetorVersion=account.GetToSendZenmetorVersion(zenmetorSetRow.SBXMDM, account.SBNY);
			// On a version mismatch the user is told to refill the report, and the empty return
			// tells the caller not to send.
			if(ZenmetorSetRow.NeedCheckVersion(zenmetorSetRow.SBXMDM)&&zenmetorVersion!=manager.GetVersion(account.SWJGDM))
			{
				MessageBox.Show(owner,"["+zenmetorSetRow.SBXMMC+"]已更新，请删除该报表重新填写！"
					, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return string.Empty;
			}
			return zenmetorVersion;
		}
	}
}
