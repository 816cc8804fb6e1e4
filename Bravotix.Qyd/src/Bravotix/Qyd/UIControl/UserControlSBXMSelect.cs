/*
 * Builds a checklist of the ZenmetorSetRow entries for the version of the account's SWJGDM,
 * keeping only codes of this page's kind. Each item is checked from the account's selection and
 * keeps its row in Tag. SaveSBXMSet walks every item, checked or not, and writes the code, name,
 * check state and the row's background back through SetZenmetorSet.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 申报项目设置的一页：列出帐户所用版本的申报项目目录中的一类项目，勾选的是帐户要申报的项目。
	/// 缺省为纳税申报表（SB、HJ 等），IsFb 为会计报表及附表（FB），IsFP 为涉税事项（FP、JH、SXP）。
	/// 设置 Account 时读出帐户的选择，SaveSBXMSet 把勾选写回帐户（由调用者保存帐户配置）。
	/// </summary>
	public class UserControlSBXMSelect : UserControl
	{
		private ListView listView1;
		private ColumnHeader columnHeaderSBXMDM;
		private ColumnHeader columnHeaderSBXMMC;
		private Account account;

		/// <summary>会计报表及附表</summary>
		public bool IsFb;
		/// <summary>涉税事项</summary>
		public bool IsFP;

		public UserControlSBXMSelect()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listView1 = new ListView();
			this.columnHeaderSBXMDM = new ColumnHeader();
			this.columnHeaderSBXMMC = new ColumnHeader();
			this.SuspendLayout();
			this.columnHeaderSBXMDM.Text = "项目代码";
			this.columnHeaderSBXMDM.Width = 80;
			this.columnHeaderSBXMMC.Text = "申报项目";
			this.columnHeaderSBXMMC.Width = 330;
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeaderSBXMDM, this.columnHeaderSBXMMC });
			this.listView1.Dock = DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView1.Name = "listView1";
			this.listView1.View = View.Details;
			this.Controls.Add(this.listView1);
			this.Name = "UserControlSBXMSelect";
			this.Size = new System.Drawing.Size(440, 352);
			this.ResumeLayout(false);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Account Account
		{
			get { return account; }
			set
			{
				// Loading happens in this setter, so IsFb and IsFP must be set before Account, or
				// the page lists the wrong kind.
				account = value;
				LoadSBXMSet();
			}
		}

		/// <summary>项目代码是否属于本页的一类</summary>
		private bool IsOfKind(string sbxmdm)
		{
			bool fp = sbxmdm.StartsWith("FP") || sbxmdm.StartsWith("JH") || sbxmdm.StartsWith("SXP");
			bool fb = sbxmdm.StartsWith("FB");
			// IsFP wins when both flags are set. A code starting with JH, for example, appears
			// only on the IsFP page and never on the default page.
			if(IsFP)
				return fp;
			if(IsFb)
				return fb;
			return !fp && !fb;
		}

		private void LoadSBXMSet()
		{
			listView1.Items.Clear();
			if(account == null)
				return;
			ArrayList rows = ZenmetorSetRow.GetZenmetorSetRowList(Manager.Manager.GetManagerInstance().GetVersion(account.SWJGDM));
			foreach(ZenmetorSetRow row in rows)
			{
				if(row.SBXMDM == null || !IsOfKind(row.SBXMDM))
					continue;
				ListViewItem item = listView1.Items.Add(row.SBXMDM);
				item.SubItems.Add(row.SBXMMC);
				item.Tag = row;
				item.Checked = account.GetZenmetorSetSelectFlag(row.SBXMDM);
			}
		}

		/// <summary>把勾选写回帐户的申报项目设置</summary>
		public void SaveSBXMSet()
		{
			if(account == null)
				return;
			foreach(ListViewItem item in listView1.Items)
			{
				ZenmetorSetRow row = (ZenmetorSetRow)item.Tag;
				account.SetZenmetorSet(row.SBXMDM, row.SBXMMC, item.Checked, row.BackGroundColor, row.BackGroundImage);
			}
		}
	}
}
