/*
 * Shows one group of accounts at a time: a drop-down bound to the manager singleton's group list
 * picks the group, and a detail list shows that group's accounts numbered from 1. The combo's
 * selection handler is the only place that fills the list and tells the manager which group is
 * current. The Group setter and both refresh methods rely on LoadGroupData having bound the combo
 * first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
	public class UserControlGroup : System.Windows.Forms.UserControl
	{
		private PaneCaption paneCaption;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ComboBox comboBoxGroup;
		private Manager.Group group;
	
		private System.ComponentModel.Container components = null;

		public UserControlGroup()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		Manager.Manager manager
		{
			get
			{
				return Manager.Manager.GetManagerInstance();
			}
		}
		/// <summary>
		/// The handler is attached only after DataSource is set, so the selection change raised by
		/// binding does not fill the list; it stays empty until a group is picked or set.
		/// </summary>
		public void LoadGroupData()
		{
			comboBoxGroup.DataSource = manager.Groups;
			comboBoxGroup.DisplayMember = "GroupCaption";
			comboBoxGroup.ValueMember = "GroupName";
			comboBoxGroup.SelectedValueChanged +=new EventHandler(comboBoxGroup_SelectedValueChanged);
		}
		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.paneCaption = new PaneCaption();
			this.comboBoxGroup = new System.Windows.Forms.ComboBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// paneCaption
			// 
			this.paneCaption.AllowActive = false;
			this.paneCaption.AntiAlias = false;
			this.paneCaption.BackColor = System.Drawing.Color.SteelBlue;
			this.paneCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.paneCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.paneCaption.ForeColor = System.Drawing.Color.White;
			this.paneCaption.InactiveTextColor = System.Drawing.Color.White;
			this.paneCaption.Location = new System.Drawing.Point(0, 0);
			this.paneCaption.Name = "paneCaption";
			this.paneCaption.Size = new System.Drawing.Size(400, 29);
			this.paneCaption.TabIndex = 6;
			// 
			// comboBoxGroup
			// 
			this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroup.Location = new System.Drawing.Point(8, 4);
			this.comboBoxGroup.Name = "comboBoxGroup";
			this.comboBoxGroup.Size = new System.Drawing.Size(120, 20);
			this.comboBoxGroup.TabIndex = 7;
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(0, 29);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(400, 307);
			this.listView1.TabIndex = 8;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "序号";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "纳税人识别号";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "帐户名";
			// 
			// UserControlGroup
			// 
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.comboBoxGroup);
			this.Controls.Add(this.paneCaption);
			this.Name = "UserControlGroup";
			this.Size = new System.Drawing.Size(400, 336);
			this.ResumeLayout(false);

		}
		#endregion

		[Browsable(false)]
		public Manager.Group Group
		{
			get
			{
				return group;
			}
			set
			{
				// Ignores null and a value equal to the current group, so repeated assignment does
				// not reload the list.
				if(group != null && this.group.Equals(value) || value ==null)
					return;
				group = value;
				// The handler is detached while SelectedValue is set and then called once
				// directly, so the list is filled exactly once whether or not the combo's value
				// actually changes.
				comboBoxGroup.SelectedValueChanged -=new EventHandler(comboBoxGroup_SelectedValueChanged);
				comboBoxGroup.SelectedValue = this.group.GroupName;
				comboBoxGroup_SelectedValueChanged(null,null);
				comboBoxGroup.SelectedValueChanged +=new EventHandler(comboBoxGroup_SelectedValueChanged);
			}
		}
		public void RefreshGroupList()
		{
			CurrencyManager cm = (CurrencyManager)comboBoxGroup.BindingContext[comboBoxGroup.DataSource];
			if(cm!=null)
				cm.Refresh();
		}
		public void RefreshAccountsData()
		{
			comboBoxGroup_SelectedValueChanged(null,null);
		}
		private void comboBoxGroup_SelectedValueChanged(object sender, System.EventArgs e)
		{
			listView1.Items.Clear();
			if(comboBoxGroup.SelectedIndex == -1)
				return;
			string groupName = comboBoxGroup.SelectedValue as string;
			group = Manager.Manager.GetManagerInstance().GetGroupByGroupName(groupName);
			Manager.Manager.GetManagerInstance().SetCurrentGroup(this,group);
			int i=1;
			// Sorted by the accounts' own comparison, so the numbering follows that order rather
			// than dictionary order.
			System.Collections.ArrayList list = new ArrayList(group.Accounts.Values);
			list.Sort();
			foreach(Manager.Account account in list)
			{
				ListViewItem item = listView1.Items.Add(i.ToString());
				item.SubItems.Add(account.Dzbszhh);
				item.SubItems.Add(account.AccountName);
				i++;
			}
			// A width of -2 sizes each column to fit both its header and its widest entry.
			foreach(ColumnHeader h in listView1.Columns)
				h.Width = -2;
		}
	}
}
