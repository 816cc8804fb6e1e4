/*
 * Shows the declaration items panel: a tab control with three pages, each of which gets its own
 * UserControlSBXMSelect when the control loads. OnLoad creates the selectors only once. It marks
 * one with IsFb, marks one with IsFP, leaves the first unflagged, and hands each the current
 * Account. Save forwards to SaveSBXMSet on all three. Account must be set before loading, because
 * that is when it is copied down to the selectors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl.AccountProperty
{
	public class UserControlSBXM : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox8;
		private TabControl tabControlSBXM;
		private TabPage tabPageZenmetor;
		private TabPage tabPageFb;
		private TabPage tabPageFP;
		private UserControlSBXMSelect userControlSBXMSelectZENMETOR;
		private UserControlSBXMSelect userControlSBXMSelectFB;
		private UserControlSBXMSelect userControlSBXMSelectFP;
		private System.Windows.Forms.Label label26;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
       
		public UserControlSBXM()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}
        /// <summary>
        /// Read at load time and passed to all three selectors; later assignments are not forwarded
        /// by this class.
        /// </summary>
        public Manager.Account Account;
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.tabControlSBXM = new System.Windows.Forms.TabControl();
			this.tabPageZenmetor = new System.Windows.Forms.TabPage();
			this.tabPageFb = new System.Windows.Forms.TabPage();
			this.tabPageFP = new System.Windows.Forms.TabPage();
			this.label26 = new System.Windows.Forms.Label();
			this.groupBox8.SuspendLayout();
			this.tabControlSBXM.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox8
			// 
			this.groupBox8.BackColor = System.Drawing.Color.White;
			this.groupBox8.Controls.Add(this.tabControlSBXM);
			this.groupBox8.Controls.Add(this.label26);
			this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox8.Location = new System.Drawing.Point(4, 4);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(456, 416);
			this.groupBox8.TabIndex = 1;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "申报项目";
			// 
			// tabControlSBXM
			// 
			this.tabControlSBXM.Controls.Add(this.tabPageZenmetor);
			this.tabControlSBXM.Controls.Add(this.tabPageFb);
			this.tabControlSBXM.Controls.Add(this.tabPageFP);
			this.tabControlSBXM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlSBXM.Location = new System.Drawing.Point(3, 40);
			this.tabControlSBXM.Name = "tabControlSBXM";
			this.tabControlSBXM.SelectedIndex = 0;
			this.tabControlSBXM.Size = new System.Drawing.Size(450, 373);
			this.tabControlSBXM.TabIndex = 3;
			// 
			// tabPageZenmetor
			// 
			this.tabPageZenmetor.Location = new System.Drawing.Point(4, 21);
			this.tabPageZenmetor.Name = "tabPageZenmetor";
			this.tabPageZenmetor.Size = new System.Drawing.Size(442, 348);
			this.tabPageZenmetor.TabIndex = 0;
			this.tabPageZenmetor.Text = "纳税申报表";
			// 
			// tabPageFb
			// 
			this.tabPageFb.Location = new System.Drawing.Point(4, 21);
			this.tabPageFb.Name = "tabPageFb";
			this.tabPageFb.Size = new System.Drawing.Size(442, 348);
			this.tabPageFb.TabIndex = 1;
			this.tabPageFb.Text = "会计报表及附表";
			this.tabPageFb.Visible = false;
			// 
			// tabPageFP
			// 
			this.tabPageFP.Location = new System.Drawing.Point(4, 21);
			this.tabPageFP.Name = "tabPageFP";
			this.tabPageFP.Size = new System.Drawing.Size(442, 348);
			this.tabPageFP.TabIndex = 2;
			this.tabPageFP.Text = "涉税事项";
			this.tabPageFP.Visible = false;
			// 
			// label26
			// 
			this.label26.Dock = System.Windows.Forms.DockStyle.Top;
			this.label26.Location = new System.Drawing.Point(3, 17);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(450, 23);
			this.label26.TabIndex = 2;
			this.label26.Text = "请从下列申报中选择您需要的申报项目，只有被选中的申报项目才能够填写。";
			// 
			// UserControlSBXM
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox8);
			this.DockPadding.All = 4;
			this.Name = "UserControlSBXM";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox8.ResumeLayout(false);
			this.tabControlSBXM.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			#region 申报表
			// The null check stops a repeated load from adding a second selector to the page, so
			// each later load only refreshes the Account binding.
			if (userControlSBXMSelectZENMETOR == null)
			{
                userControlSBXMSelectZENMETOR = new UserControlSBXMSelect();
				tabPageZenmetor.Controls.Add(userControlSBXMSelectZENMETOR);
				userControlSBXMSelectZENMETOR.Dock = DockStyle.Fill;
				userControlSBXMSelectZENMETOR.Account = null;
				userControlSBXMSelectZENMETOR.Location = new System.Drawing.Point(8, 48);
				userControlSBXMSelectZENMETOR.Name = "userControlSBXMSelect1";
				userControlSBXMSelectZENMETOR.Size = new System.Drawing.Size(440, 352);
				userControlSBXMSelectZENMETOR.TabIndex = 0;
			}
			userControlSBXMSelectZENMETOR.Account = this.Account;
			#endregion
			#region 附表
			if (userControlSBXMSelectFB == null)
			{
				userControlSBXMSelectFB = new UserControlSBXMSelect();
				// IsFb is set before the selector is added to the page, so the flag is already in
				// place when the page first shows it.
				userControlSBXMSelectFB.IsFb = true;
				tabPageFb.Controls.Add(userControlSBXMSelectFB);
				userControlSBXMSelectFB.Dock = DockStyle.Fill;
				userControlSBXMSelectFB.Account = null;
				userControlSBXMSelectFB.Location = new System.Drawing.Point(8, 48);
				userControlSBXMSelectFB.Name = "userControlSBXMSelect1";
				userControlSBXMSelectFB.Size = new System.Drawing.Size(440, 352);
				userControlSBXMSelectFB.TabIndex = 0;
			}
			userControlSBXMSelectFB.Account = this.Account;
			#endregion
			#region 发票
			if (userControlSBXMSelectFP == null)
			{
				userControlSBXMSelectFP = new UserControlSBXMSelect();
				userControlSBXMSelectFP.IsFP = true;
				tabPageFP.Controls.Add(userControlSBXMSelectFP);
				userControlSBXMSelectFP.Dock = DockStyle.Fill;
			}
			userControlSBXMSelectFP.Account = this.Account;
			#endregion
		}
		/// <summary>
		/// The three selector fields are null until OnLoad creates them, so Save can only be called
		/// after the control has loaded.
		/// </summary>
		public void Save()
		{
			userControlSBXMSelectFB.SaveSBXMSet();
			userControlSBXMSelectFP.SaveSBXMSet();
			userControlSBXMSelectZENMETOR.SaveSBXMSet();
		}

	}
}
