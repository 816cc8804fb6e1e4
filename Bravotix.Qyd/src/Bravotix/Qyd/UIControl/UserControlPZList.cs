/*
 * Shows a month-filtered list of electronic payment vouchers for the current account, with a title
 * banner and a month selector. Initialize sets the table and column mapping names, and
 * LoadAccountData then binds the grid through LoadAccount and comboBox1_SelectedIndexChanged.
 * Choosing a voucher stores its file name, print time, print count and row in public fields, then
 * raises OnOpenPZ for listeners to read them. UpdatePrintParameters writes the print values back
 * into the current row and saves them through the account.
 */
namespace Bravotix.Qyd.UIControl
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bravotix.Qyd.Manager;
	using Bravotix.Qyd.WinControls;
	using Bravotix.Qyd.Data;
	using System.Data;
	using System.Collections.Generic;

	/// <summary>
	/// UserControlPZList 的摘要说明。
	/// </summary>
	public class UserControlPZList : System.Windows.Forms.UserControl ,IAccountControl
	{
		private const int hzhmColumnIndex=1;
		/// <summary>
		/// Used both to fill the month list and to parse the chosen text back into a date, so both
		/// sides must use this same pattern.
		/// </summary>
		private const string monthFormat="yyyy年M月";
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label1;
        private Bravotix.Qyd.WinControls.UserControlMailList dataGrid1;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnHJJE;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnPZHM;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnKHYH;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnYHZH;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnFCRQ;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnDYSJ;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnDYCS;
		private ControlTitlePanel panelTitle;

        /// <summary>
        /// DYSJ, DYCS and DataRow are filled by OpenPZ for OnOpenPZ listeners;
        /// UpdatePrintParameters reads DYSJ and DYCS back.
        /// </summary>
        public string HZHTMLContent;
        public DateTime DYSJ;
        public int DYCS;
        public DataRow DataRow;

        /// <summary>
        /// Fetches the shared manager instance on every access; nothing is cached here.
        /// </summary>
        private Bravotix.Qyd.Manager.Manager manager
        {
            get{return Bravotix.Qyd.Manager.Manager.GetManagerInstance();}
        }

        private Bravotix.Qyd.Manager.Account account
        {
            get{return Bravotix.Qyd.Manager.Manager.GetManagerInstance().CurrentAccount;}
        }

        public DataSet DataSetManager
        {
            get{return Bravotix.Qyd.Manager.Manager.GetManagerInstance().DataSetManager;}
        }

		public void Initialize()
		{
			// The designer leaves every MappingName empty, so the table style and columns only
			// apply to "DataTableReceivedList" after this runs, which must happen before binding.
			dataGridTableStyle1.MappingName="DataTableReceivedList";
			dataGridTextBoxColumnHJJE.MappingName="ZJE";
			dataGridTextBoxColumnPZHM.MappingName="PZHM";
			dataGridTextBoxColumnKHYH.MappingName="KHYH";
			dataGridTextBoxColumnYHZH.MappingName="YHZH";
			dataGridTextBoxColumnFCRQ.MappingName="FCRQ";
			dataGridTextBoxColumnDYCS.MappingName="DYCS";
			dataGridTextBoxColumnDYSJ.MappingName="DYSJ";
		}

		private void LoadAccount()
		{
            phone="咨询服务热线电话：";
            company="服务公司：";
			// Without WZ, both banner lines keep only their labels.
			if(account.WZ!=null)
			{
                phone+=account.WZ.RXDH;
				company+=account.WZ.WZMC;
			}
            size1 = System.Drawing.Graphics.FromHwnd(this.Handle).MeasureString(phone, this.Font);
            size2 = System.Drawing.Graphics.FromHwnd(this.Handle).MeasureString(company, this.Font);
            if(size1.Width>size2.Width)
                maxWidth=size1.Width;
            else
                maxWidth=size2.Width;
            // The wider of the two banner strings plus 16 pixels fixes their left edge; resizing
            // now applies the new width.
            maxWidth+=16;
            this.UserControlReceivedList_Resize(null,null);

			// Detached so that clearing, refilling and setting Text do not each rebind the grid;
			// it is reattached and then run once by hand.
			comboBox1.SelectedIndexChanged-=new EventHandler(comboBox1_SelectedIndexChanged);
			comboBox1.Items.Clear();

			ArrayList al=manager.DataSetManager.DataTableReceivedList.GetPZMonthList(account.Dzbszhh,monthFormat);
			// The account's current month is put first if the stored vouchers have none, so the
			// Text assignment below always matches an item.
			if(al.IndexOf(account.PZNY.ToString(monthFormat))<0)
				al.Insert(0,account.PZNY.ToString(monthFormat));
			foreach(string s in al)
				comboBox1.Items.Add(s);

			comboBox1.Text=account.PZNY.ToString(monthFormat);
			comboBox1.SelectedIndexChanged+=new EventHandler(comboBox1_SelectedIndexChanged);
			comboBox1_SelectedIndexChanged(null,null);
		}

        public void LoadAccountData()
        {
            // An empty DataMember means the grid is unbound, either on first use or after
            // UnInitialize, so a full load is needed; otherwise only the selection is refreshed.
            if(dataGrid1.DataMember==string.Empty)
                LoadAccount();
            dataGrid1.RefreshSelect();
        }

		public void UnInitialize()
		{
			dataGrid1.DataMember=string.Empty;
		}

	    private SolidBrush errorBrush=new SolidBrush(Color.Red);
		private SolidBrush linkBrush=new SolidBrush(Color.Blue);

		public string PZFileName=string.Empty;

		public void RefreshSelect()
		{
		    dataGrid1.RefreshSelect();
		}

        /// <summary>
        /// 刷新缴款凭证列表
        /// </summary>
        public void RefreshDataBinding()
        {
            dataGrid1.RefreshDataBinding();
        }

		private void dataGrid1_DoubleClick(object sender, EventArgs e)
		{
			DataGrid.HitTestInfo hti=dataGrid1.HitTest(dataGrid1.PointToClient(System.Windows.Forms.Cursor.Position));
			// Double-clicks on a row header are ignored.
			if(hti.Type==DataGrid.HitTestType.RowHeader)
				return;
			CurrencyManager cm=(CurrencyManager)(this.dataGrid1.BindingContext[dataGrid1.DataSource,dataGrid1.DataMember]);
			// Guards against an empty list or no current position before reading the current row.
			if(cm.Count==0 || cm.Position<0)
				return;
			DataRow dr=((DataRowView)cm.Current).Row;
			this.DataRow = dr;
			OpenPZ();
		}

		string currentPZHM=string.Empty;

		private void OpenPZ()
		{
			this.PZFileName=this.DataRow["FILENAME"] as string;
			// A null DYSJ leaves the value from the previously opened voucher in place.
			if(DataRow["DYSJ"]!=System.DBNull.Value)
				this.DYSJ=(DateTime)DataRow["DYSJ"];
			this.DYCS=(int)DataRow["DYCS"];
            // Raised with null arguments; listeners read PZFileName, DYSJ, DYCS and DataRow from
            // this control.
            if(OnOpenPZ!=null)
                OnOpenPZ(null,null);
		}

		public void UpdatePrintParameters()
		{
			// Works on the grid's current row rather than the DataRow field.
			CurrencyManager cm=(CurrencyManager)(this.dataGrid1.BindingContext[dataGrid1.DataSource,dataGrid1.DataMember]);
			if(cm.Count==0)
				return;
			DataRow dr=((DataRowView)cm.Current).Row;
			// A print count of zero or less leaves the row unchanged, but the voucher file is
			// still serialized.
			if(DYCS>0)
			{
				dr["DYCS"]=DYCS;
				dr["DYSJ"]=DYSJ;
			}
			account.SerializePZFile();
		}

        /// <summary>
        /// 版式文件显示
        /// </summary>
        public event EventHandler OnOpenPZ;

	    private Font titleFont;
		private SolidBrush titleBrush;

		private System.ComponentModel.Container components = null;

		public UserControlPZList()
		{
			InitializeComponent();
			// Four columns get custom cell formatting; the others draw with default settings.
			dataGridTextBoxColumnPZHM.SetCellFormat+=new FormatCellEventHandler(FormatGridCells);
			dataGridTextBoxColumnHJJE.SetCellFormat+=new FormatCellEventHandler(FormatGridCells);
			dataGridTextBoxColumnDYCS.SetCellFormat+=new FormatCellEventHandler(FormatGridCells);
			dataGridTextBoxColumnKHYH.SetCellFormat += new FormatCellEventHandler(FormatGridCells);
			dataGrid1.MouseMove+=new MouseEventHandler(dataGrid1_MouseMove);
			dataGrid1.MouseUp+=new MouseEventHandler(dataGrid1_MouseUp);
			dataGridTextBoxColumnHJJE.Alignment=HorizontalAlignment.Center;
			dataGridTextBoxColumnPZHM.Alignment=HorizontalAlignment.Center;
			dataGridTextBoxColumnKHYH.Alignment=HorizontalAlignment.Center;
			dataGridTextBoxColumnYHZH.Alignment=HorizontalAlignment.Center;
			dataGridTextBoxColumnFCRQ.Alignment=HorizontalAlignment.Center;
			dataGridTextBoxColumnDYSJ.Alignment=HorizontalAlignment.Center;
			dataGridTextBoxColumnDYCS.Alignment=HorizontalAlignment.Center;
			dataGridTextBoxColumnPZHM.Width=120;
			dataGridTextBoxColumnHJJE.Width=130;
			dataGridTextBoxColumnFCRQ.Width=110;
            try
            {
                // On a primary screen exactly 1024 pixels wide the bank column shrinks to 138;
                // otherwise, or if reading the screen throws, it is 350.
                if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 1024)
                {
                   dataGridTextBoxColumnKHYH.Width = 138;
                }
                else
                {
                    dataGridTextBoxColumnKHYH.Width = 350;
                }
            }
            catch
            {
                dataGridTextBoxColumnKHYH.Width = 350;
            }
			dataGridTextBoxColumnYHZH.Width=150;
			dataGridTextBoxColumnDYSJ.Width=110;
			dataGridTextBoxColumnDYCS.Width=60;
			dataGrid1.DoubleClick+=new EventHandler(dataGrid1_DoubleClick);
			this.Resize+=new EventHandler(UserControlReceivedList_Resize);
			panelTitle.Paint+=new PaintEventHandler(panelTitle_Paint);
			titleFont=new System.Drawing.Font(this.Font.FontFamily.Name,20,FontStyle.Bold,GraphicsUnit.Pixel);
			titleBrush=new SolidBrush(Color.FromArgb(43,76,102));
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The title font and brush are created in the constructor, so they are released
				// here.
				titleFont.Dispose();
				titleBrush.Dispose();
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
			this.panelTitle = new ControlTitlePanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGrid1 = new Bravotix.Qyd.WinControls.UserControlMailList();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnHJJE = new DataGridFormattableTextBoxColumn(0);
			this.dataGridTextBoxColumnPZHM = new DataGridFormattableTextBoxColumn(1);
			this.dataGridTextBoxColumnKHYH = new DataGridFormattableTextBoxColumn(2);
			this.dataGridTextBoxColumnYHZH = new DataGridFormattableTextBoxColumn(3);
			this.dataGridTextBoxColumnFCRQ = new DataGridFormattableTextBoxColumn(6);
			this.dataGridTextBoxColumnDYSJ = new DataGridFormattableTextBoxColumn(4);
			this.dataGridTextBoxColumnDYCS = new DataGridFormattableTextBoxColumn(8);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(233)));
			this.panel1.Controls.Add(this.comboBox1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(448, 28);
			this.panel1.TabIndex = 5;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(64, 4);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 20);
			this.comboBox1.TabIndex = 2;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.label1.Location = new System.Drawing.Point(8, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "月 份";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
			this.dataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.SelectedRowIndex = -1;
			this.dataGrid1.Size = new System.Drawing.Size(544, 248);
			this.dataGrid1.TabIndex = 0;
			this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.dataGridTableStyle1});
			this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.LightCyan;
			this.dataGridTableStyle1.DataGrid = this.dataGrid1;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumnPZHM,
																												  this.dataGridTextBoxColumnHJJE,
																												  this.dataGridTextBoxColumnKHYH,
																												  this.dataGridTextBoxColumnYHZH,
																												  this.dataGridTextBoxColumnFCRQ,
																												  this.dataGridTextBoxColumnDYSJ,
																												  this.dataGridTextBoxColumnDYCS});
			this.dataGridTableStyle1.HeaderBackColor = System.Drawing.SystemColors.Control;
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "";
			this.dataGridTableStyle1.RowHeadersVisible = false;
			this.dataGridTextBoxColumnHJJE.Format = "";
			this.dataGridTextBoxColumnHJJE.FormatInfo = null;
			this.dataGridTextBoxColumnHJJE.HeaderText = "金额合计";
			this.dataGridTextBoxColumnHJJE.MappingName = "";
			this.dataGridTextBoxColumnHJJE.NullText = "";
			this.dataGridTextBoxColumnHJJE.Width = 100;
			this.dataGridTextBoxColumnPZHM.Format = "";
			this.dataGridTextBoxColumnPZHM.FormatInfo = null;
			this.dataGridTextBoxColumnPZHM.HeaderText = "凭证号码";
			this.dataGridTextBoxColumnPZHM.MappingName = "";
			this.dataGridTextBoxColumnPZHM.NullText = "";
			this.dataGridTextBoxColumnPZHM.Width = 75;
			this.dataGridTextBoxColumnDYCS.NullText = "";
			this.dataGridTextBoxColumnDYCS.HeaderText = "打印次数";
			this.dataGridTextBoxColumnDYCS.Width = 75;
			this.dataGridTextBoxColumnKHYH.Format = "";
			this.dataGridTextBoxColumnKHYH.FormatInfo = null;
			this.dataGridTextBoxColumnKHYH.HeaderText = "开户银行";
			this.dataGridTextBoxColumnKHYH.MappingName = "";
			this.dataGridTextBoxColumnKHYH.NullText = "";
			this.dataGridTextBoxColumnKHYH.Width = 75;
			this.dataGridTextBoxColumnYHZH.Format = "";
			this.dataGridTextBoxColumnYHZH.FormatInfo = null;
			this.dataGridTextBoxColumnYHZH.HeaderText = "银行账号";
			this.dataGridTextBoxColumnYHZH.MappingName = "";
			this.dataGridTextBoxColumnYHZH.NullText = "";
			this.dataGridTextBoxColumnYHZH.Width = 75;
			this.dataGridTextBoxColumnFCRQ.Format = "yyyy年M月d日";
			this.dataGridTextBoxColumnFCRQ.FormatInfo = null;
			this.dataGridTextBoxColumnFCRQ.HeaderText = "生成时间";
			this.dataGridTextBoxColumnFCRQ.MappingName = "";
			this.dataGridTextBoxColumnFCRQ.NullText = "";
			this.dataGridTextBoxColumnFCRQ.Width = 75;
			this.dataGridTextBoxColumnDYSJ.Format = "yyyy年M月d日";
			this.dataGridTextBoxColumnDYSJ.FormatInfo = null;
			this.dataGridTextBoxColumnDYSJ.HeaderText = "打印时间";
			this.dataGridTextBoxColumnDYSJ.MappingName = "";
			this.dataGridTextBoxColumnDYSJ.NullText = "";
			this.dataGridTextBoxColumnDYSJ.Width = 75;
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(368, 48);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelTitle);
			this.Name = "UserControlReceivedList";
			this.Size = new System.Drawing.Size(544, 248);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		public int Count
		{
			get
			{
				return dataGrid1.Count;
			}
		}

        /// <summary>
        /// Turns the chosen month back into a date, stores it as the account's PZNY, and rebinds
        /// the grid through a new view manager.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataViewManager dsv = new DataViewManager(DataSetManager);

            // PZNY is assigned before PZFilter is read.
            account.PZNY = DateTime.ParseExact(comboBox1.Text, UserControlPZList.monthFormat,null);
            dsv.DataViewSettings["DataTableReceivedList"].RowFilter = account.PZFilter;

            // Sorts voucher numbers in descending order.
            dsv.DataViewSettings["DataTableReceivedList"].Sort = "PZHM DESC";

            dataGrid1.SetDataBinding(dsv, "DataTableReceivedList");

            dataGrid1.RefreshSelect();
            account.TrigPZRefreshEvent();
        }

		private void FormatGridCells(object sender,DataGridFormatCellEventArgs e)
		{
			// Nothing is formatted until the bound list has rows.
			CurrencyManager cm=(CurrencyManager)(this.dataGrid1.BindingContext[dataGrid1.DataSource,dataGrid1.DataMember]);
			if(cm.Count==0)
				return;
			DataView dv=cm.List as DataView;
			// Column 1 is drawn as an underlined link, and the shared link brush is recoloured for
			// each cell: yellow on the selection colour, blue elsewhere.
			if(e.Column==1)
			{
				e.ShowAsLink=true;
				e.UseBaseClassDrawing=false;
				e.TextFont=new System.Drawing.Font(this.Font.Name
					,this.Font.Size, FontStyle.Underline);
				if(((SolidBrush)e.BackBrush).Color==dataGridTableStyle1.SelectionBackColor)
					linkBrush.Color=Color.Yellow;
				else
					linkBrush.Color=Color.Blue;
				e.ForeBrush=linkBrush;
			}
			else if(e.Column==0 || e.Column==8)
				e.ContentAlignment=StringAlignment.Center;
			else if(e.Column==2)
				e.ContentAlignment=StringAlignment.Near;
		}

		/// <summary>
		/// Hovering a non-blank cell in the first grid column, which shows voucher numbers, records
		/// that number and shows a hand cursor on the form; any other spot clears it.
		/// </summary>
		private void dataGrid1_MouseMove(object sender, MouseEventArgs e)
		{
			Point pt=new Point(e.X,e.Y);
			DataGrid.HitTestInfo hti=dataGrid1.HitTest(pt);
			if(hti.Type==DataGrid.HitTestType.Cell)
			{
				if(hti.Column==0)
				{
					currentPZHM=dataGrid1[hti.Row,hti.Column] as string;
					if(currentPZHM!=null && currentPZHM.Trim().Length>0)
					{
						this.FindForm().Cursor=System.Windows.Forms.Cursors.Hand;
						return;
					}
				}
				currentPZHM=string.Empty;
			}
			else
				currentPZHM=string.Empty;
			this.FindForm().Cursor=System.Windows.Forms.Cursors.Default;
		}

		private void dataGrid1_MouseUp(object sender, MouseEventArgs e)
		{
			// The hand cursor is the signal that MouseMove found a voucher number, so release over
			// such a cell looks the row up by that number and opens it.
			if(this.FindForm().Cursor==System.Windows.Forms.Cursors.Hand)
			{
				this.DataRow=manager.DataSetManager.DataTableReceivedList.GetReceivedRow(account.Dzbszhh,currentPZHM);
				OpenPZ();
			}
		}

		/// <summary>
		/// Banner text width and strings; until LoadAccount measures them, maxWidth stays 20 and
		/// the strings are empty.
		/// </summary>
		private float maxWidth = 20;
		private string phone = string.Empty;
		private string company = string.Empty;

		private void panelTitle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			e.Graphics.DrawImage(Resources.DataFolder,16,8,32,32);
			
			e.Graphics.DrawString("电子缴款凭证",titleFont,this.titleBrush,new RectangleF(52,10,this.Width-36,48),sf);
            // Phone and company share a left edge of panel width minus 36, the support image width
            // and maxWidth; phone sits on the bottom line and company on the line above it.
            e.Graphics.DrawString(phone, this.Font, this.titleBrush, panelTitle.Width - 36 - Resources.support.Width - maxWidth, panelTitle.Height - size2.Height - 2);
			e.Graphics.DrawString(company,this.Font,this.titleBrush,panelTitle.Width-36-Resources.support.Width-maxWidth,panelTitle.Height-size2.Height-size1.Height-4);			
		}
        /// <summary>
        /// Measured sizes of the phone and company strings, set in LoadAccount and zero before it
        /// runs.
        /// </summary>
        private SizeF size1, size2;

		private void UserControlReceivedList_Resize(object sender, EventArgs e)
		{
			// The amount column takes whatever width the other six columns and any vertical
			// scrollbar leave. For example, a grid 1200 wide with widths 120, 350, 150, 110, 60
			// and 110 leaves 300, while a grid 1000 wide leaves 100, which is raised to 125.
			int w=this.dataGrid1.Width-this.dataGridTextBoxColumnPZHM.Width
				- this.dataGridTextBoxColumnKHYH.Width- this.dataGridTextBoxColumnYHZH.Width
				- this.dataGridTextBoxColumnFCRQ.Width-this.dataGridTextBoxColumnDYCS.Width
				- this.dataGridTextBoxColumnDYSJ.Width;
			if(this.dataGrid1.VerticalScrollBarVisible)
				w-=System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
			if(w>125)
				this.dataGridTextBoxColumnHJJE.Width=w;
			else
				this.dataGridTextBoxColumnHJJE.Width=125;
        }
    }
}
