/*
 * Lists an Account's DJ_ZRRTZBL07.ZRRTZBL entries in a four-column details list inside a
 * fill-docked group box. OnLoad adds one row per TypeTzbl, filling the columns with ZRRLSH, ZRRMC,
 * TZBL and TZBLFM, and then adjusts two column widths. The designer centre-aligns the last two
 * headers. Account must be set before the control loads.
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
	public class UserControlZRRTZBL : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox18;
		private System.Windows.Forms.ListView listViewZRRTZBL;
		private System.Windows.Forms.ColumnHeader columnHeader82;
		private System.Windows.Forms.ColumnHeader columnHeader83;
		private System.Windows.Forms.ColumnHeader columnHeader84;
		private System.Windows.Forms.ColumnHeader columnHeader85;
		/// <summary>
		/// 核查账户
		/// </summary>
		public Account Account;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlZRRTZBL()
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
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.listViewZRRTZBL = new System.Windows.Forms.ListView();
			this.columnHeader82 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader83 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader84 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader85 = new System.Windows.Forms.ColumnHeader();
			this.groupBox18.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.listViewZRRTZBL);
			this.groupBox18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox18.Location = new System.Drawing.Point(4, 4);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(456, 416);
			this.groupBox18.TabIndex = 1;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "自然人投资比例";
			// 
			// listViewZRRTZBL
			// 
			this.listViewZRRTZBL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewZRRTZBL.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader82,
																							  this.columnHeader83,
																							  this.columnHeader84,
																							  this.columnHeader85});
			this.listViewZRRTZBL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZRRTZBL.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZRRTZBL.Location = new System.Drawing.Point(3, 17);
			this.listViewZRRTZBL.Name = "listViewZRRTZBL";
			this.listViewZRRTZBL.Size = new System.Drawing.Size(450, 396);
			this.listViewZRRTZBL.TabIndex = 0;
			this.listViewZRRTZBL.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader82
			// 
			this.columnHeader82.Text = "证件号";
			// 
			// columnHeader83
			// 
			this.columnHeader83.Text = "自然人姓名";
			// 
			// columnHeader84
			// 
			this.columnHeader84.Text = "投资比例";
			this.columnHeader84.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader85
			// 
			this.columnHeader85.Text = "投资比例分母";
			this.columnHeader85.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// UserControlZRRTZBL
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox18);
			this.DockPadding.All = 4;
			this.Name = "UserControlZRRTZBL";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox18.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnLoad(System.EventArgs e)
		{
			// The list is not cleared here, so each load appends its rows after any items already
			// present.
			if (Account.DJ_ZRRTZBL07 != null)
			{
				foreach (Bravotix.Qyd.Data.Hd07.TypeTzbl drTemp in Account.DJ_ZRRTZBL07.ZRRTZBL)
				{
					ListViewItem item = this.listViewZRRTZBL.Items.Add(drTemp.ZRRLSH);
					item.SubItems.Add(drTemp.ZRRMC);
					item.SubItems.Add(drTemp.TZBL);
					item.SubItems.Add(drTemp.TZBLFM);
				}
				// A width of -2 makes the ListView size the second column to fit both its contents
				// and its header, while the fourth column gets a fixed 100 pixels. Both settings
				// run only when DJ_ZRRTZBL07 exists, so otherwise the designer's default widths
				// remain.
				this.listViewZRRTZBL.Columns[1].Width = -2;
				this.listViewZRRTZBL.Columns[3].Width = 100;
			}
		}
	}
}
