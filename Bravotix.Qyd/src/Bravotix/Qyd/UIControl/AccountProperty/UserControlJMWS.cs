/*
 * Shows the account's relief documents in a single details list. When the control loads, each row
 * of the account's WS_YHJHPJ07 data becomes one list item, and its ten columns follow the headers
 * set up in InitializeComponent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl.AccountProperty
{
	public class UserControlJMWS : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.ListView listViewJM;
		private System.Windows.Forms.ColumnHeader columnHeader43;
		private System.Windows.Forms.ColumnHeader columnHeader50;
		private System.Windows.Forms.ColumnHeader columnHeader67;
		private System.Windows.Forms.ColumnHeader columnHeader68;
		private System.Windows.Forms.ColumnHeader columnHeader69;
		private System.Windows.Forms.ColumnHeader columnHeader70;
		private System.Windows.Forms.ColumnHeader columnHeader71;
		private System.Windows.Forms.ColumnHeader columnHeader72;
		private System.Windows.Forms.ColumnHeader columnHeader73;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		/// <summary>
		/// Account read by OnLoad. OnLoad uses it without a null check, so a caller must set it
		/// before the control is first shown.
		/// </summary>
		public Bravotix.Qyd.Manager.Account Account=null;  

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlJMWS()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.listViewJM = new System.Windows.Forms.ListView();
			this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader67 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader68 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader69 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader70 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader71 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader72 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader73 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.groupBox14.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.listViewJM);
			this.groupBox14.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox14.Location = new System.Drawing.Point(4, 4);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(456, 416);
			this.groupBox14.TabIndex = 1;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "减免文书";
			// 
			// listViewJM
			// 
			this.listViewJM.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewJM.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader43,
																						 this.columnHeader50,
																						 this.columnHeader67,
																						 this.columnHeader68,
																						 this.columnHeader69,
																						 this.columnHeader70,
																						 this.columnHeader71,
																						 this.columnHeader72,
																						 this.columnHeader73,
																						 this.columnHeader1});
			this.listViewJM.Dock = System.Windows.Forms.DockStyle.Top;
			this.listViewJM.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewJM.Location = new System.Drawing.Point(3, 17);
			this.listViewJM.Name = "listViewJM";
			this.listViewJM.Size = new System.Drawing.Size(450, 396);
			this.listViewJM.TabIndex = 0;
			this.listViewJM.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader43
			// 
			this.columnHeader43.Text = "减免原因";
			// 
			// columnHeader50
			// 
			this.columnHeader50.Text = "征收项目";
			// 
			// columnHeader67
			// 
			this.columnHeader67.Text = "征收品目";
			// 
			// columnHeader68
			// 
			this.columnHeader68.Text = "所属日期始";
			// 
			// columnHeader69
			// 
			this.columnHeader69.Text = "所属日期止";
			// 
			// columnHeader70
			// 
			this.columnHeader70.Text = "批准额";
			this.columnHeader70.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader71
			// 
			this.columnHeader71.Text = "批准幅度";
			// 
			// columnHeader72
			// 
			this.columnHeader72.Text = "批准减免税率";
			// 
			// columnHeader73
			// 
			this.columnHeader73.Text = "剩余额";
			this.columnHeader73.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "文书号";
			// 
			// UserControlJMWS
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox14);
			this.DockPadding.All = 4;
			this.Name = "UserControlJMWS";
			this.Size = new System.Drawing.Size(464, 424);
			this.groupBox14.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			//减免
			if(Account.WS_YHJHPJ07!=null)
			{
				ListViewItem li;
				decimal r;
				// The order of sub-items here must match the header order in InitializeComponent,
				// because each sub-item is matched to a column by its position.
				foreach(Bravotix.Qyd.Data.Hd07.WS_YHJHPJRow row in Account.WS_YHJHPJ07.YHJHPJ)
				{
					li = this.listViewJM.Items.Add(row.JMYYDM_MC);
					li.SubItems.Add(row.ZSXMDM_MC);
					li.SubItems.Add(row.ZSPMDM_MC);
					li.SubItems.Add(row.SSRQS);
					li.SubItems.Add(row.SSRQZ);
					// A parsed value equal to zero leaves the cell blank. Amounts use the
					// culture's number format, so 1234.5 shows as 1,234.50 where commas group
					// digits and two decimals apply.
					r = Bravotix.Qyd.Util.StaticLib.ParseDecimalString(row.PZE);
					if(r==(decimal)0)li.SubItems.Add("");
					else li.SubItems.Add(r.ToString("n"));
					// The percent format multiplies by 100 and keeps up to three decimals, so
					// 0.12345 shows as 12.345% and 0.05 as 5%.
					r = Bravotix.Qyd.Util.StaticLib.ParseDecimalString(row.PZFD);
					if(r==(decimal)0)li.SubItems.Add("");
					else li.SubItems.Add(r.ToString("#0.###%"));
					r = Bravotix.Qyd.Util.StaticLib.ParseDecimalString(row.PZJMSL);
					if(r==(decimal)0)li.SubItems.Add("");
					else li.SubItems.Add(r.ToString("#0.###%"));
					r = Bravotix.Qyd.Util.StaticLib.ParseDecimalString(row.SYE);
					if(r==(decimal)0)li.SubItems.Add("");
					else li.SubItems.Add(r.ToString("n"));
					li.SubItems.Add(row.WSH);
				}
			}
		}
	}
}
