/*
 * Lists the enterprise income tax prepayment ratio records in a four-column list. Setting
 * DJ_QYSDSYJBL clears the list and keeps the given table in a field. It then adds one item per
 * QYSDSYJBL row, showing the period start, period end, enterprise type name and ratio.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// UserControlQYSDSYJBL 企业所得税预缴比例
	/// </summary>
	public class UserControlQYSDSYJBL : System.Windows.Forms.UserControl
	{
		#region workspace
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.ComponentModel.Container components = null;
		#endregion

		#region UserControlQYSDSYJBL构造函数

		/// <summary>
		/// 企业所得税预缴比例
		/// </summary>
		public UserControlQYSDSYJBL()
		{
			InitializeComponent();
		}

		#endregion

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#endregion

		#region Generated Code

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(352, 304);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "企业所得税预缴比例";
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3,
																						this.columnHeader4});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(3, 17);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(346, 284);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "所属日期始";
			this.columnHeader1.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "所属日期止";
			this.columnHeader2.Width = 90;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "企业类型";
			this.columnHeader3.Width = 100;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "预缴比例";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// UserControlQYSDSYJBL
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox1);
			this.DockPadding.All = 4;
			this.Name = "UserControlQYSDSYJBL";
			this.Size = new System.Drawing.Size(360, 312);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region UserControlQYSDSYJBL 企业所得税预缴比例

		/// <summary>
		/// Holds the last non-null table set; assigning null clears the list but keeps this
		/// reference.
		/// </summary>
		private Bravotix.Qyd.Data.Hd07.DJ_QYSDSYJBL dj_qysdsyjbl;

		public Bravotix.Qyd.Data.Hd07.DJ_QYSDSYJBL DJ_QYSDSYJBL
		{
			set
			{
				this.listView1.Items.Clear();
				if ( value == null )
					return;

				// After this step the field holds value, or an object already equal to it. The
				// loop below reads the field, not value.
				if (dj_qysdsyjbl == null || !dj_qysdsyjbl.Equals(value))
					dj_qysdsyjbl = value;

				foreach (Bravotix.Qyd.Data.Hd07.DJ_QYSDSYJBLRow row in dj_qysdsyjbl.QYSDSYJBL)
				{
					// The row's columns are used as display text directly, in the same order as
					// the four headers.
					ListViewItem item = this.listView1.Items.Add(row.SSRQS);					
					item.SubItems.Add(row.SSRQZ);
					item.SubItems.Add(row.QYLXDM_MC);				
					item.SubItems.Add(row.YJBL);
				}				
			}
		}
		#endregion

	}
}
