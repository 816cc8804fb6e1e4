/*
 * Shows one value pair from an Account in a white user control: a fill-docked group box holds a
 * two-column details list. OnLoad clears the list. When Account.SB_ZJYJE is present, it adds one
 * item with SSQZ in the first column and JMJE in the second; otherwise the list stays empty.
 * Account must be set before the control loads.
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
	public class UserControlZJYJMED : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.ListView listViewZJYQYJMED;
		private System.Windows.Forms.ColumnHeader columnHeader91;
		private System.Windows.Forms.ColumnHeader columnHeader96;
		/// <summary>
		/// 核查账户
		/// </summary>
		public Account Account;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlZJYJMED()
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
				if(components != null)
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
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.listViewZJYQYJMED = new System.Windows.Forms.ListView();
			this.columnHeader91 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader96 = new System.Windows.Forms.ColumnHeader();
			this.groupBox19.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.listViewZJYQYJMED);
			this.groupBox19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox19.Location = new System.Drawing.Point(4, 4);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(456, 416);
			this.groupBox19.TabIndex = 1;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "再就业企业减免额度";
			// 
			// listViewZJYQYJMED
			// 
			this.listViewZJYQYJMED.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewZJYQYJMED.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeader91,
																								this.columnHeader96});
			this.listViewZJYQYJMED.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZJYQYJMED.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZJYQYJMED.Location = new System.Drawing.Point(3, 17);
			this.listViewZJYQYJMED.Name = "listViewZJYQYJMED";
			this.listViewZJYQYJMED.Size = new System.Drawing.Size(450, 396);
			this.listViewZJYQYJMED.TabIndex = 0;
			this.listViewZJYQYJMED.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader91
			// 
			this.columnHeader91.Text = "所属日期止";
			// 
			// columnHeader96
			// 
			this.columnHeader96.Text = "减免金额";
			// 
			// UserControlZJYJMED
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox19);
			this.DockPadding.All = 4;
			this.Name = "UserControlZJYJMED";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox19.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnLoad(System.EventArgs e)
		{
			this.listViewZJYQYJMED.Items.Clear();
			// At most one row ever appears, because SB_ZJYJE is read as a single record rather
			// than iterated as a collection.
			if (Account.SB_ZJYJE != null)
			{
				ListViewItem item = this.listViewZJYQYJMED.Items.Add(Account.SB_ZJYJE.SSQZ);
				item.SubItems.Add(Account.SB_ZJYJE.JMJE);
			}
		}
	}
}
