/*
 * Shows the figures of the latest enterprise income tax filing for an account in a three-column
 * list. Setting Account clears the list, loads the last "*_SB_QYSDS_*.xml" file in the account's
 * HDSJDirectory after sorting the file names, and adds the period start and end to the group box
 * title. Each LJJE element then fills rows from its child values, labelled by position from the
 * titles array.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// UserControlQYSDS 企业所得税上期数据
	/// </summary>
	public class UserControlQYSDS : System.Windows.Forms.UserControl
	{
		#region workspace

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;

		private System.ComponentModel.Container components = null;

		#endregion

		#region UserControlQYSDS构造函数

		/// <summary>
		/// 企业所得税上期数据
		/// </summary>
		public UserControlQYSDS()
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
			groupBox1 = new System.Windows.Forms.GroupBox();
			listView1 = new System.Windows.Forms.ListView();
			columnHeader1 = new System.Windows.Forms.ColumnHeader();
			columnHeader2 = new System.Windows.Forms.ColumnHeader();
			columnHeader3 = new System.Windows.Forms.ColumnHeader();
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(392, 352);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "企业所得税上期数据";
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(3, 17);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(386, 332);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "征收品目";
			this.columnHeader1.Width = 127;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "扣除数量";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader2.Width = 125;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "其中：境外分支机构以及本年新成立分支机构";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// UserControlQYSDS
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox1);
			this.DockPadding.All = 4;
			this.Name = "UserControlQYSDS";
			this.Size = new System.Drawing.Size(400, 360);
			groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 标题数组

		/// <summary>
		/// Row labels by position: the nth value child of an LJJE element (LB children are not
		/// counted) goes on the row labelled titles[n].
		/// </summary>
		private string[] titles = new string[] {
			"营业收入",
			"营业成本",
			"利润总额",
			"特定业务计算的应纳税所得额",
			"不征税收入",
			"免税收入",
			"弥补以前年度亏损",
			"实际利润额",
			"应纳所得税额",
			"减免所得税额",
			"实际已缴所得税额",
			"特定业务预缴（征）所得税额",
			"应补（退）的所得税额",
			"以前年度多缴在本期抵缴所得税额",
			"本期实际应补（退）所得税额",
			"上一纳税年度应纳税所得额",
			"本月（季）应纳税所得额",
			"本月（季）应纳所得税额",
			"本月确定预缴的所得税额",
			"总机构应分摊的所得税额",
			"中央财政集中分配税款的所得税额",
			"分支机构分摊的所得税额",
			"总机构独立生产经营部门应分摊所得税额",
			"总机构已撤销分支机构应分摊所得税额",
			"分配的所得税额",
			"减征、免征应纳税所得额",
			"其中：符合条件的小型微利企业减免所得税额",
			"减：符合条件的小型微利企业减免所得税额",			
			"本月（季）实际应纳所得税额"};

		#endregion

		#region 账户

		/// <summary>
		/// Write-only; every set rebuilds the list, and null or a directory with no matching file
		/// leaves it empty under the plain title.
		/// </summary>
		public Account Account
		{
			set 
			{
				this.groupBox1.Text = "企业所得税上期数据";
				listView1.Items.Clear();
				if ( value == null )
					return;

				// 定位XML数据文档
				string[] files = System.IO.Directory.GetFiles( value.HDSJDirectory, "*_SB_QYSDS_*.xml" );
				if (files.Length == 0) return;
				// Sorting by name decides which file is loaded, because only the last name after
				// sorting is read.
				Array.Sort(files);

				XmlDocument doc = new XmlDocument();
				doc.Load( files[files.Length -1] );

				// SSQS and SSQZ must both exist, or reading InnerText throws; for example,
				// "2019-01-01" and "2019-03-31" become the title suffix "（2019-01-01-2019-03-31）".
				string rq = doc.DocumentElement.SelectSingleNode("/SB_QYSDS/SSQS").InnerText + 
					"-" + doc.DocumentElement.SelectSingleNode("/SB_QYSDS/SSQZ").InnerText;
				this.groupBox1.Text += "（" + rq + "）";

				foreach (XmlNode je in doc.DocumentElement.SelectNodes( "/SB_QYSDS/LJJE" ))
				{						
					// index and lb restart for each LJJE, so every block lines up with the titles
					// from the first row.
					int index = 0;
					string lb = "0";
					foreach (XmlNode value_node in je.ChildNodes)
					{
						// An LB child only affects the values after it, so it must come before
						// them to switch the block into column mode.
						if (value_node.Name == "LB")
							lb = value_node.InnerText;
						else 
						{
							// With LB "0" or empty, each value creates a new row. Any other LB
							// appends a column to the row already at that index. For example, a
							// first block with LB 0 creates rows 0..n, and a second block with LB
							// 1 fills the third column of those rows. With a nonzero LB, the rows
							// must already exist, or Items[index] throws.
							if (lb == "0" || lb == null || lb.Length == 0)
							{
								ListViewItem item1 = this.listView1.Items.Add(titles[index]);
								item1.SubItems.Add(value_node.InnerText);										
							}
							else 
							{
								ListViewItem temp_item = this.listView1.Items[index];
								temp_item.SubItems.Add( value_node.InnerText );
							}
							index ++;
							// Values beyond titles.Length are ignored, which keeps titles[index]
							// in range.
							if (index >= this.titles.Length)
							{
								break;
							}
						}
					}
				}
				listView1.Columns[2].Width = 150;
				// A width of -2 is the list view's auto-size setting, applied after the rows are
				// added so the sizing takes their text into account.
				listView1.Columns[0].Width = listView1.Columns[1].Width = -2;
			}
		}
		#endregion

	}
}
