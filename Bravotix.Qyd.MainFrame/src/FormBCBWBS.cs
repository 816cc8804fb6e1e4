using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 未报送补充资料：reminds of the supplementary data the assessment asks the account to file in
	/// its month (UserControlBCBWBS: DJ_CJBBZ items not yet filed). CheckBCBWBS shows it when there is
	/// any, once for an account, month and assessment download in a run (the main window calls it at
	/// each account selection and after each assessment download).
	/// </summary>
	public class FormBCBWBS : Form
	{
		private UserControlBCBWBS userControlBCBWBS;
		private Button buttonOK;
		private static readonly Hashtable reminded = new Hashtable();

		public FormBCBWBS()
		{
			userControlBCBWBS = new UserControlBCBWBS();
			buttonOK = new Button();
			SuspendLayout();
			userControlBCBWBS.Location = new Point(12, 12);
			userControlBCBWBS.Size = new Size(456, 240);
			userControlBCBWBS.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(393, 262);
			buttonOK.Text = "确定(&O)";
			AcceptButton = buttonOK;
			CancelButton = buttonOK;
			ClientSize = new Size(480, 296);
			Controls.AddRange(new Control[] { userControlBCBWBS, buttonOK });
			MinimizeBox = false;
			Name = "FormBCBWBS";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "未报送补充资料";
			ResumeLayout(false);
		}

		public Account Account
		{
			set { userControlBCBWBS.Account = value; }
		}

		/// <summary>要报送的补充资料的项数</summary>
		private int ItemCount
		{
			get
			{
				ListView list = FindList(userControlBCBWBS);
				return list == null ? 0 : list.Items.Count;
			}
		}

		private static ListView FindList(Control parent)
		{
			foreach(Control control in parent.Controls)
			{
				if(control is ListView)
					return (ListView)control;
				ListView list = FindList(control);
				if(list != null)
					return list;
			}
			return null;
		}

		/// <summary>帐户本月有未报送的补充资料时提示一次</summary>
		public static void CheckBCBWBS(Account account)
		{
			if(account == null)
				return;
			string key = account.Dzbszhh + "|" + account.SBNY.ToString("yyyyMM") + "|" + account.HdsjUpdateTime.ToString("yyyyMMddHHmmss");
			if(reminded.ContainsKey(key))
				return;
			reminded[key] = key;
			FormBCBWBS form = new FormBCBWBS();
			form.Account = account;
			if(form.ItemCount > 0)
				form.ShowDialog();
			form.Dispose();
		}
	}
}
