/*
 * A collapsible navigation group: a clickable title strip sits above an auto-scrolling panel of
 * UserControlNavBarItem rows. Clicking the title only raises ExpandChanged, and the host then
 * resizes the bar by calling Expand or Collapse. A height equal to MinHeight counts as collapsed,
 * which is how the title chooses its arrow. AddItems builds the rows and hides some of them by
 * checking for data files in the current account's directory. SelectionChanged is raised only
 * through TrigSelectChangedEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Bravotix.Qyd;
using Bravotix.Qyd.Manager;
using System.IO;


namespace Bravotix.Qyd.UIControl

{
	public class UserControlNavBar : System.Windows.Forms.UserControl {
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.Panel panelTop;
		/// <summary>
		/// Maps an item's display text to a file-name fragment. A listed item is shown only if a
		/// matching XML file exists.
		/// </summary>
		private System.Collections.Hashtable hdFileTable=new Hashtable();
		private System.EventHandler expandChanged;
		private System.EventHandler selectionChanged;
		public System.Drawing.Image Image;
		private bool hovered=false;
		private System.Drawing.SolidBrush backBrush,backBrushH;
		private System.Drawing.Pen penH,pen;
		/// <summary>
		/// This value is static, so every bar shares it. Collapse sets the height to it, and
		/// painting compares the height against it.
		/// </summary>
		public static int MinHeight=48;

		public UserControlNavBar() {
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			backBrush=new SolidBrush(Color.FromArgb(247,247,247));
			backBrushH=new SolidBrush(Color.FromArgb(252,240,193));
			pen=new Pen(Color.FromArgb(171,171,171));
			penH=new Pen(Color.FromArgb(232,221,177));
			panelTop.MouseMove+=new MouseEventHandler(panelTop_MouseMove);
			panelTop.MouseLeave+=new EventHandler(panelTop_MouseLeave);
			hdFileTable.Add("税种带征","DJ_SZDZ");
			hdFileTable.Add("减免文书","WS_YHJHPJ");
			hdFileTable.Add("再就业企业减免额度","SB_ZJYJE");
			hdFileTable.Add("补充资料核定","DJ_CJBBZ");
			hdFileTable.Add("临时纳税人","SB_LSZS");
			hdFileTable.Add("临时纳税人减免文书","WS_LSNSRJM");
			hdFileTable.Add("一般增值税期初数据","SB_ZZSSB");
			hdFileTable.Add("增值税多缴数","SB_ZZSDJS");
			hdFileTable.Add("增值税附表三期初余额","SB_ZZSFBSQCYE");
			hdFileTable.Add("预（已）缴数","SB_YJS");
			hdFileTable.Add("企业所得税预缴比例","DJ_QYSDSYJBL");
			hdFileTable.Add("企业所得税应缴未缴数","SB_YJWJS");
			hdFileTable.Add("企业所得税上期数据","SB_QYSDS");
			hdFileTable.Add("企业所得税汇总纳税分支机构所得税相关数据","SB_HZNSFZJG");
			hdFileTable.Add("营业税减除汇总表期初留抵","SB_YYSJCQCLD");
			hdFileTable.Add("消费税期初数据","SB_XFSZBSJ");
			hdFileTable.Add("自然人投资比例","DJ_ZRRTZBL");
			hdFileTable.Add("独资合伙累计数（个人）","SB_GRDZHHHLJSGR");
			hdFileTable.Add("独资合伙累计数（企业）","SB_GRDZHHHLJSQY");
			hdFileTable.Add("车船使用税","DJ_CCSYS");
			hdFileTable.Add("房产税","DJ_FCS");
			hdFileTable.Add("房屋登记信息","SB_FWDJXX");
			hdFileTable.Add("房产税减免备案","DJ_FCSJMBAXX");
			hdFileTable.Add("土地使用税","DJ_TDSYS");
			hdFileTable.Add("废旧电器基金表上期数据","SB_SB074");
			hdFileTable.Add("未报送补充资料","SB_BCBWBSLB");
			hdFileTable.Add("发票库存信息","FP_GPXX");
			hdFileTable.Add("小型微利企业认定信息","DJ_XXWLRDXX");
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
				// Only the brushes and pens made in the constructor are released here.
				backBrush.Dispose();backBrushH.Dispose();
				penH.Dispose();pen.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelContent = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.White;
			this.panelTop.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(336, 48);
			this.panelTop.TabIndex = 0;
			this.panelTop.Click += new System.EventHandler(this.panelTop_Click);
			this.panelTop.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTop_Paint);
			// 
			// panelContent
			// 
			this.panelContent.AutoScroll = true;
			this.panelContent.BackColor = System.Drawing.Color.White;
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 48);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(336, 296);
			this.panelContent.TabIndex = 1;
			// 
			// UserControlNavBar
			// 
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.panelTop);
			this.Name = "UserControlNavBar";
			this.Size = new System.Drawing.Size(336, 344);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The private delegate behind this event is raised only from panelTop_Click.
		/// </summary>
		public event EventHandler ExpandChanged {
			add {
				expandChanged+=value;
			}
			remove {
				expandChanged-=value;
			}
		}

		public bool ShowTitle {
			get {
				return panelTop.Visible;
			}
			set {
				panelTop.Visible=value;
			}
		}

		/// <summary>
		/// The account is read from the manager on each access, so AddItems needs CurrentAccount to
		/// be set first.
		/// </summary>
		private Account account {
			get {
				return Manager.Manager.GetManagerInstance().CurrentAccount;
			}
		}

		public void AddItems(string[] items) {
			// Items are added in reverse because each one docks to the top. This makes them
			// display in array order.
			for(int i=items.Length-1;i>=0;i--) {
				if(hdFileTable.Contains(items[i])) {
					// For example, "房产税" gives the search pattern "*DJ_FCS*.xml". Items missing
					// from the table are always added.
					if(Directory.GetFiles(account.HDSJDirectory,
						"*"+hdFileTable[items[i]]+"*.xml").Length==0)
						continue;
				}
				UserControlNavBarItem item=new UserControlNavBarItem();
				item.Text=items[i];
				item.Dock= DockStyle.Top;
				panelContent.Controls.Add(item);
			}
		}

		private void panelTop_Click(object sender, System.EventArgs e) {
			if(expandChanged!=null)
				expandChanged(this,e);
		}

		/// <summary>
		/// This indexes the content panel's controls, which hold the items in reverse of the array.
		/// After one AddItems call with three items, index 0 is the last array entry.
		/// </summary>
		public UserControlNavBarItem this[int index] {
			get {
				return panelContent.Controls[index] as UserControlNavBarItem;
			}
		}

		private void panelTop_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			e.Graphics.FillRectangle(hovered?backBrushH:backBrush,this.DisplayRectangle);
			if(Image!=null)
				e.Graphics.DrawImage(Image,8,8,32,32);
			e.Graphics.DrawLine(hovered?penH:pen,
				0,Height-1,Width,Height-1);
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Near;
			e.Graphics.DrawString(Text,Font,Brushes.Black,new RectangleF(46,18,300,23),sf);
			// The right arrow means collapsed and the down arrow means expanded. Its top is at
			// 48/2-6 = 18.
			Image imgCloseOrExpand=this.Height==MinHeight?Resources.arrowright:Resources.arrowdown;
			e.Graphics.DrawImage(imgCloseOrExpand,Width-24,MinHeight/2-6,10,10);
		}

		/// <summary>
		/// This assumes every row is 48 pixels high. With five items and a visible title it gives
		/// 48+5*48 = 288, or 240 without the title.
		/// </summary>
		public int FullHeight {
			get {
				if(ShowTitle)
					return UserControlNavBar.MinHeight+panelContent.Controls.Count*48;
				else
					return panelContent.Controls.Count*48;
			}
		}

		public int Count {
			get {
				return panelContent.Controls.Count;
			}
		}

		private void panelTop_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			bool oldValue=hovered;
			// Hover is worked out from the cursor's real position, and the title repaints only
			// when the flag flips.
			hovered=panelTop.ClientRectangle.Contains(panelTop.PointToClient(Cursor.Position));
			if(oldValue!=hovered)
				panelTop.Invalidate();
		}

		private void panelTop_MouseLeave(object sender, System.EventArgs e) {
			bool oldValue=hovered;
			hovered=panelTop.ClientRectangle.Contains(panelTop.PointToClient(Cursor.Position));
			if(oldValue!=hovered)
				panelTop.Invalidate();
		}

		public bool Hover {
			get {
				return hovered;
			}
			// This lets the host set the hover state. It repaints only on a change.
			set {
				if(hovered!=value) {
					hovered=value;
					Invalidate();
				}
			}
		}

		public void Collapse() {
			if(Height!=MinHeight) {
				Height=MinHeight;
				panelTop.Invalidate();
			}
		}

		public void Expand(int maxHeight) {
			// The height is clamped to the space offered. With maxHeight 200 and FullHeight 288 it
			// becomes 200, and AutoScroll covers the rest.
			Height=maxHeight<FullHeight?maxHeight:FullHeight;
			panelTop.Invalidate();
			foreach(Control c in panelContent.Controls)
				c.Invalidate();
		}

		public event EventHandler SelectionChanged {
			add {
				selectionChanged+=value;
			}
			remove {
				selectionChanged-=value;
			}
		}

		/// <summary>
		/// The sender is passed on unchanged, so handlers receive the caller's object rather than
		/// necessarily this bar.
		/// </summary>
		public void TrigSelectChangedEvent(object sender,EventArgs e) {
			if(selectionChanged!=null)
				selectionChanged(sender,e);
		}
	}
}
