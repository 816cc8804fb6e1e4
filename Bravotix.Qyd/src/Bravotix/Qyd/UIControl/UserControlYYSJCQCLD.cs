/*
 * Lists row numbers and opening carry-forward values from an SB_YYSJCQCLD object in a two-column
 * ListView. Assigning the write-only SB_YYSJCQCLD property does all the work. It resets the title
 * and clears the list, and then, for a non-null value, stores it, appends the period to the title
 * and adds one item per row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// Summary description for UserControlYYSJCQCLD.
	/// </summary>
	public class UserControlYYSJCQCLD : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlYYSJCQCLD()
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(388, 348);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "营业税减除汇总表期初留抵";
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(3, 17);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(382, 328);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "行次";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "期初留抵";
			// 
			// UserControlYYSJCQCLD
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox1);
			this.DockPadding.Bottom = 4;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 4;
			this.DockPadding.Top = 8;
			this.Name = "UserControlYYSJCQCLD";
			this.Size = new System.Drawing.Size(400, 360);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Holds the last non-null value assigned; assigning null clears the view but leaves this
		/// field unchanged.
		/// </summary>
		private Bravotix.Qyd.Data.Hd07.SB_YYSJCQCLD sb_yysjcqcld;

		public Bravotix.Qyd.Data.Hd07.SB_YYSJCQCLD SB_YYSJCQCLD
		{
			set
			{
				this.groupBox1.Text = "营业税减除汇总表期初留抵";
				this.listView1.Items.Clear();

				if(value != null)
				{
					// Either branch leaves the field holding value or an object equal to it, and
					// the title and rows below are read from the field.
					if(this.sb_yysjcqcld == null || !this.sb_yysjcqcld.Equals(value))
						this.sb_yysjcqcld = value;

					// SSQ must be in yyyyMM form, or ParseExact throws after the list has already
					// been cleared.
					this.groupBox1.Text = this.groupBox1.Text + "（" + DateTime.ParseExact(this.sb_yysjcqcld.SSQ, "yyyyMM", null).ToString("y") + "）";
					foreach(SB_YYSJCQCLDYYSJCQCLDRow row in this.sb_yysjcqcld.YYSJCQCLD)
					{
						ListViewItem Item = this.listView1.Items.Add(row.HC);
						Item.SubItems.Add(row.QCLD);
					}
					foreach(ColumnHeader header in this.listView1.Columns)
					{
						// A width of -2 makes WinForms size each column to fit both its header and
						// its contents, and this is redone on every assignment.
						header.Width = -2;
					}
				}
			}
		}
	}
}
