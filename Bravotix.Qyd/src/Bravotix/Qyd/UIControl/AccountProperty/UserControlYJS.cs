/*
 * Shows two read-only tables built from an Account's records, in a white user control. The
 * designer code stacks a top-docked group box over a fill-docked one. Each box holds a
 * details-view list with three non-clickable column headers. OnLoad rebuilds both lists from
 * Account.SB_YJS07 and Account.SB_QTYJS07 and adds each record's SSQ period to its group caption.
 * Account must be assigned before the control loads, because OnLoad reads it directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Aga.Controls.Tree;
namespace Bravotix.Qyd.UIControl.AccountProperty
{
	public class UserControlYJS : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBoxQTQCSJ;
		private System.Windows.Forms.ListView listViewYYJS;
		private System.Windows.Forms.ColumnHeader columnHeader52;
		private System.Windows.Forms.ColumnHeader columnHeader86;
		private System.Windows.Forms.ColumnHeader columnHeader102;
		private System.Windows.Forms.GroupBox groupBoxQTYJS;
		private System.Windows.Forms.ListView listViewQTYJS;
		private System.Windows.Forms.ColumnHeader columnHeader28;
		private System.Windows.Forms.ColumnHeader columnHeader29;
		private System.Windows.Forms.ColumnHeader columnHeader81;
		/// <summary>
		/// 核查账户
		/// </summary>
		public Account Account;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public UserControlYJS()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxQTQCSJ = new System.Windows.Forms.GroupBox();
			this.listViewYYJS = new System.Windows.Forms.ListView();
			this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader86 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader102 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxQTYJS = new System.Windows.Forms.GroupBox();
			this.listViewQTYJS = new System.Windows.Forms.ListView();
			this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader81 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxQTQCSJ.SuspendLayout();
			this.groupBoxQTYJS.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxQTQCSJ
			// 
			this.groupBoxQTQCSJ.Controls.Add(this.listViewYYJS);
			this.groupBoxQTQCSJ.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxQTQCSJ.Location = new System.Drawing.Point(4, 4);
			this.groupBoxQTQCSJ.Name = "groupBoxQTQCSJ";
			this.groupBoxQTQCSJ.Size = new System.Drawing.Size(456, 192);
			this.groupBoxQTQCSJ.TabIndex = 1;
			this.groupBoxQTQCSJ.TabStop = false;
			this.groupBoxQTQCSJ.Text = "预(已)缴数";
			// 
			// listViewYYJS
			// 
			this.listViewYYJS.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewYYJS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader52,
																							this.columnHeader86,
																							this.columnHeader102});
			this.listViewYYJS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewYYJS.FullRowSelect = true;
			this.listViewYYJS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewYYJS.Location = new System.Drawing.Point(3, 17);
			this.listViewYYJS.Name = "listViewYYJS";
			this.listViewYYJS.Size = new System.Drawing.Size(450, 172);
			this.listViewYYJS.TabIndex = 0;
			this.listViewYYJS.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader52
			// 
			this.columnHeader52.Text = "征收项目";
			// 
			// columnHeader86
			// 
			this.columnHeader86.Text = "征收品目";
			// 
			// columnHeader102
			// 
			this.columnHeader102.Text = "预缴税额";
			// 
			// groupBoxQTYJS
			// 
			this.groupBoxQTYJS.Controls.Add(this.listViewQTYJS);
			this.groupBoxQTYJS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxQTYJS.Location = new System.Drawing.Point(4, 196);
			this.groupBoxQTYJS.Name = "groupBoxQTYJS";
			this.groupBoxQTYJS.Size = new System.Drawing.Size(456, 224);
			this.groupBoxQTYJS.TabIndex = 2;
			this.groupBoxQTYJS.TabStop = false;
			this.groupBoxQTYJS.Text = "其他预(已)缴数";
			// 
			// listViewQTYJS
			// 
			this.listViewQTYJS.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewQTYJS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader28,
																							 this.columnHeader29,
																							 this.columnHeader81});
			this.listViewQTYJS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewQTYJS.FullRowSelect = true;
			this.listViewQTYJS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewQTYJS.Location = new System.Drawing.Point(3, 17);
			this.listViewQTYJS.Name = "listViewQTYJS";
			this.listViewQTYJS.Size = new System.Drawing.Size(450, 204);
			this.listViewQTYJS.TabIndex = 1;
			this.listViewQTYJS.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader28
			// 
			this.columnHeader28.Text = "征收项目";
			// 
			// columnHeader29
			// 
			this.columnHeader29.Text = "征收品目";
			// 
			// columnHeader81
			// 
			this.columnHeader81.Text = "预缴税额";
			// 
			// UserControlYJS
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBoxQTYJS);
			this.Controls.Add(this.groupBoxQTQCSJ);
			this.DockPadding.All = 4;
			this.Name = "UserControlYJS";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBoxQTQCSJ.ResumeLayout(false);
			this.groupBoxQTYJS.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnLoad(System.EventArgs e)
		{
			// Clearing the rows and resetting the caption first means a repeated load neither
			// duplicates rows nor stacks a second period suffix onto the caption.
			this.listViewYYJS.Items.Clear();
			this.groupBoxQTQCSJ.Text = "预(已)缴数";
			if (Account.SB_YJS07 != null)
			{
				// SSQ must be exactly six digits in yyyyMM form, or ParseExact throws. The "M"
				// pattern writes the month without a leading zero, and the suffix is appended
				// inside parentheses after a space.
				this.groupBoxQTQCSJ.Text += DateTime.ParseExact(Account.SB_YJS07.SSQ, "yyyyMM", null).ToString(" (yyyy年M月)");
				foreach (SB_YJSRow drTemp in Account.SB_YJS07.YJS)
				{
					ListViewItem item = this.listViewYYJS.Items.Add(drTemp.ZSXMDM_MC);
					item.SubItems.Add(drTemp.ZSPMDM_MC);
					item.SubItems.Add(drTemp.YJSE);
				}
			}
			this.listViewQTYJS.Items.Clear();
			this.groupBoxQTYJS.Text = "其他预(已)缴数";
			if (Account.SB_QTYJS07 != null)
			{
				// This is the same parse as for the first table, but each caption takes its suffix
				// from its own record's SSQ, so the two boxes can show different periods.
				this.groupBoxQTYJS.Text += DateTime.ParseExact(Account.SB_QTYJS07.SSQ, "yyyyMM", null).ToString(" (yyyy年M月)");
				foreach (SB_QTYJSQTYJSRow qtyjSRow in Account.SB_QTYJS07.QTYJS)
				{
					ListViewItem item = this.listViewQTYJS.Items.Add(qtyjSRow.ZSXMDM_MC);
					item.SubItems.Add(qtyjSRow.ZSPMDM_MC);
					item.SubItems.Add(qtyjSRow.YJSE);
				}
			}
		}
	}
}
