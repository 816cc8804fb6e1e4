/*
 * Shows a five-column list of records read from an XML file: assigning a path to FileName clears
 * the list, loads the document, adds one row per Row element under the SB_FWDJXX root, and then
 * refits the columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Bravotix.Qyd.UIControl {
	public class UserControlFWDJXX : System.Windows.Forms.UserControl {
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlFWDJXX() {
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(134)));
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(400, 360);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "房屋登记信息";
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3,
																						this.columnHeader4,
																						this.columnHeader5});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(134)));
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(3, 17);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(394, 340);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "项目编号";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "项目名称";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "预征率";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "备案标志";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "预售标志";
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// UserControlFWDJXX
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox1);
			this.Name = "UserControlFWDJXX";
			this.Size = new System.Drawing.Size(400, 360);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public string FileName {
			set {
				this.listView1.Items.Clear();
				// A null or empty path returns after the clear, so assigning either just empties
				// the list.
				if(value == null || value.Length == 0)
					return;
				XmlDocument doc = new XmlDocument();
				// With no resolver, the loader does not fetch external resources such as DTDs or
				// entities that the file refers to.
				doc.XmlResolver = null;
				doc.Load(value);
				foreach(XmlNode node in doc.DocumentElement.SelectNodes(@"/SB_FWDJXX/Row")) {
					// Each Row needs XMBH, XMMC, YZL, BABZ and YSBZ child elements; the indexer
					// yields null for a missing one, and reading InnerText on it throws.
					ListViewItem item = this.listView1.Items.Add(node["XMBH"].InnerText);
					item.SubItems.Add(node["XMMC"].InnerText);
					item.SubItems.Add(node["YZL"].InnerText);
					item.SubItems.Add(node["BABZ"].InnerText);
					item.SubItems.Add(node["YSBZ"].InnerText);
				}
				// A width of -2 sizes each column to the wider of its header text and its cells.
				foreach(ColumnHeader header in this.listView1.Columns)
					header.Width = -2;

			}
		}
	}
}
