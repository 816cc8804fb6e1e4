/*
 * Shows one account's declaration records from DataTableSBQKList for a chosen month in a grid,
 * colors their status cells, decides whether the selected record may be cancelled and sends the
 * cancellation request. LoadAccountData fills the month combo box and calls
 * comboBox1_SelectedIndexChanged. That handler filters the shared DataSetManager through a
 * DataViewManager by account and month, binds the grid and raises OnRefreshCancelStatus.
 * Initialize must run before the grid is bound, because the table style and column MappingNames
 * stay empty until it sets them. The public fields SBXMDM, SBCS and SBNY hold the selected row's
 * values for OnBrowseSBXM handlers and for EnableCancel.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Data;
using Report = Bravotix.Qyd.Data.ReportHelper;

namespace Bravotix.Qyd.UIControl
{
	public class UserControlSBQK : System.Windows.Forms.UserControl, IAccountControl
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label1;
		private Bravotix.Qyd.WinControls.UserControlMailList dataGrid1;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnSBXMDM;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSBXMMC;
		private Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn dataGridTextBoxColumnSBRQ;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSBQK;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnKKQK;
		private DataGridFormattableTextBoxColumn dataGridTextBoxColumnSBXH;
		// 必需的设计器变量。
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Red brush that FormatGridCells puts on status cells whose code does not start with "0".
        /// </summary>
        readonly SolidBrush errorBrush = new SolidBrush( Color.Red );
		private ControlTitlePanel panelTitle;

        /// <summary>
        /// Built in LoadAccountData and drawn by panelTitle_Paint; the title shows nothing here
        /// until the first load.
        /// </summary>
        private string phone = string.Empty;

        private string company = string.Empty;

        private System.Drawing.Font titleFont;
        private SolidBrush titleBrush;
        /// <summary>
        /// Measured sizes of phone and company; the paint handler uses them to stack the two lines
        /// at the bottom of the title panel.
        /// </summary>
        private SizeF size1;
        private SizeF size2;
        /// <summary>
        /// Width of the wider of the two strings plus 16 px. It keeps this default until
        /// LoadAccountData measures.
        /// </summary>
        private float maxWidth = 20f;

		public UserControlSBQK()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			
			// Three columns share one handler, which tells them apart by the index passed to each
			// column's constructor (1, 3 or 4).
			this.dataGridTextBoxColumnSBQK.SetCellFormat+= new FormatCellEventHandler( this.FormatGridCells );
			this.dataGridTextBoxColumnKKQK.SetCellFormat += new FormatCellEventHandler(this.FormatGridCells);
			this.dataGridTextBoxColumnSBXMMC.SetCellFormat +=new FormatCellEventHandler( FormatGridCells ); 
			this.dataGrid1.DoubleClick += new System.EventHandler( this.dataGrid1_DoubleClick ); 
			// Both selection changes and row navigation raise OnRefreshCancelStatus, so listeners
			// hear of a new current row either way.
			this.dataGrid1.OnSelectRowChanged += new System.EventHandler( dataGrid1_OnNavigateRow );
			this.dataGrid1.OnNavigateRow += new System.EventHandler( dataGrid1_OnNavigateRow );
			this.dataGridTableStyle1.PreferredRowHeight = 10; 
			this.panelTitle.Paint += new PaintEventHandler(this.panelTitle_Paint);

            // Created here and disposed in Dispose, together with titleBrush.
            titleFont = new Font(this.Font.FontFamily.Name, 20.0f, FontStyle.Bold, GraphicsUnit.Point);
            titleBrush = new SolidBrush( Color.FromArgb( 43, 76, 102 ));


		}

		/// <summary>
		/// Resolved through the manager singleton on every access, so it follows whichever account
		/// is current.
		/// </summary>
		private Account Account
		{
			get
			{
				return manager.CurrentAccount;
			}
		}

		
		private DataTableSBQKList dataTableSBQKList
		{
			get
			{
				return manager.DataSetManager.DataTableSBQKList;
			}
		}

		private DataSet DataSetManager
		{
			get
			{
				return manager.DataSetManager;
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
            panel1 = new System.Windows.Forms.Panel();
            comboBox1 = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            dataGrid1 = new Bravotix.Qyd.WinControls.UserControlMailList();
            dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            dataGridTextBoxColumnSBXMDM = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
            dataGridTextBoxColumnSBXMMC = new DataGridFormattableTextBoxColumn(1);
            dataGridTextBoxColumnSBRQ = new Bravotix.Qyd.WinControls.DataGridNoActiveCellColumn();
            dataGridTextBoxColumnSBQK = new DataGridFormattableTextBoxColumn(3);
            dataGridTextBoxColumnKKQK = new DataGridFormattableTextBoxColumn(4);
            dataGridTextBoxColumnSBXH = new DataGridFormattableTextBoxColumn(5);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb( 255, 255, 233 );
            panel1.Controls.Add(this.comboBox1);
            panel1.Controls.Add(this.label1);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(448, 28);
            panel1.TabIndex = 5;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(64, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "报送月份";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.HeaderBackColor = System.Drawing.Color.Linen;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(0, 28);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.RowHeadersVisible = false;
            this.dataGrid1.SelectedRowIndex = -1;
            this.dataGrid1.Size = new System.Drawing.Size(448, 332);
            this.dataGrid1.TabIndex = 6;
            this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.LightCyan;
            this.dataGridTableStyle1.DataGrid = this.dataGrid1;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumnSBXMDM,
            this.dataGridTextBoxColumnSBXMMC,
            this.dataGridTextBoxColumnSBRQ,
            this.dataGridTextBoxColumnSBQK,
            this.dataGridTextBoxColumnKKQK,
            this.dataGridTextBoxColumnSBXH});
            this.dataGridTableStyle1.HeaderBackColor = System.Drawing.SystemColors.Control;
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "";
            this.dataGridTableStyle1.RowHeadersVisible = false;
            // 
            // dataGridTextBoxColumnSBXMDM
            // 
            this.dataGridTextBoxColumnSBXMDM.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumnSBXMDM.Format = "";
            this.dataGridTextBoxColumnSBXMDM.FormatInfo = null;
            this.dataGridTextBoxColumnSBXMDM.HeaderText = "代码";
            this.dataGridTextBoxColumnSBXMDM.MappingName = "";
            this.dataGridTextBoxColumnSBXMDM.Width = 75;
            // 
            // dataGridTextBoxColumnSBXMMC
            // 
            this.dataGridTextBoxColumnSBXMMC.Format = "";
            this.dataGridTextBoxColumnSBXMMC.FormatInfo = null;
            this.dataGridTextBoxColumnSBXMMC.HeaderText = "申报项目名称";
            this.dataGridTextBoxColumnSBXMMC.MappingName = "";
            this.dataGridTextBoxColumnSBXMMC.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumnSBXMMC.Width = 150;
            // 
            // dataGridTextBoxColumnSBRQ
            // 
            this.dataGridTextBoxColumnSBRQ.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumnSBRQ.Format = "";
            this.dataGridTextBoxColumnSBRQ.FormatInfo = null;
            this.dataGridTextBoxColumnSBRQ.HeaderText = "申报日期";
            this.dataGridTextBoxColumnSBRQ.MappingName = "";
            this.dataGridTextBoxColumnSBRQ.Width = 75;
            // 
            // dataGridTextBoxColumnSBQK
            // 
            this.dataGridTextBoxColumnSBQK.Format = "";
            this.dataGridTextBoxColumnSBQK.FormatInfo = null;
            this.dataGridTextBoxColumnSBQK.HeaderText = "申报情况";
            this.dataGridTextBoxColumnSBQK.MappingName = "";
            this.dataGridTextBoxColumnSBQK.NullText = "";
            this.dataGridTextBoxColumnSBQK.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumnSBQK.Width = 100;
            // 
            // dataGridTextBoxColumnKKQK
            // 
            this.dataGridTextBoxColumnKKQK.Format = "";
            this.dataGridTextBoxColumnKKQK.FormatInfo = null;
            this.dataGridTextBoxColumnKKQK.HeaderText = "扣款情况";
            this.dataGridTextBoxColumnKKQK.MappingName = "";
            this.dataGridTextBoxColumnKKQK.NullText = "";
            this.dataGridTextBoxColumnKKQK.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumnKKQK.Width = 75;
            // 
            // dataGridTextBoxColumnSBXH
            // 
            this.dataGridTextBoxColumnSBXH.Format = "";
            this.dataGridTextBoxColumnSBXH.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumnSBXH.FormatInfo = null;
            this.dataGridTextBoxColumnSBXH.HeaderText = "申报号码";
            this.dataGridTextBoxColumnSBXH.MappingName = "";
            this.dataGridTextBoxColumnSBXH.Width = 75;
            // 
            // panelTitle
            // 
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(368, 48);
            // 
            // UserControlSBQK
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(panel1);
            this.Controls.Add(this.panelTitle);
            this.Name = "UserControlSBQK";
            this.Size = new System.Drawing.Size(448, 360);
            this.SizeChanged += new System.EventHandler(this.UserControlSBQK_SizeChanged);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		#region IAccountControl 成员

		public void Initialize()
		{
			// This table name must match the DataMember passed to SetDataBinding, or the columns
			// will not attach to the bound table.
			this.dataGridTableStyle1.MappingName = "DataTableSBQKList";

			this.dataGridTextBoxColumnSBXMDM.MappingName = "SBXMDM";
			this.dataGridTextBoxColumnSBXMMC.MappingName = "SBXMMC";
			this.dataGridTextBoxColumnKKQK.MappingName = "KKQKMC";
			// The column shows SBQKDisplay, but FormatGridCells colors it from the raw SBQKDM
			// code.
			this.dataGridTextBoxColumnSBQK.MappingName = "SBQKDisplay";
			this.dataGridTextBoxColumnSBRQ.MappingName = "SBRQ";
			this.dataGridTextBoxColumnSBXH.MappingName = "SBXH";

		}

		public void UnInitialize()
		{
			// With DataMember empty, the next LoadAccountData treats the control as unloaded and
			// rebuilds the combo box and the binding.
			this.dataGrid1.DataMember = string.Empty;
		}

		public void RefreshDataBinding()
		{
			dataGrid1.RefreshDataBinding();
		}

		public void RefreshSelect()
		{
			dataGrid1.RefreshSelect();
		}


		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The text must be in the "yyyy年M月" form that LoadAccountData uses for every item, or
			// ParseExact throws.
			SBNY = DateTime.ParseExact(comboBox1.Text, "yyyy年M月", null );

			DataViewManager dataViewManager = new DataViewManager( this.DataSetManager );
			// Single quotes in Dzbszhh are doubled so the RowFilter literal stays intact; a null
			// account number gives the empty literal ''.
			string rowfilter = "Dzbszhh='" + ( Account.Dzbszhh == null ? null : Account.Dzbszhh.Replace( "'", "''" ) ) + "'"
				+ " AND " + StaticLib.GetMonthFilterString( "SBNY", SBNY ); 
			
			dataViewManager.DataViewSettings[ "DataTableSBQKList" ].RowFilter = rowfilter;
			dataViewManager.DataViewSettings[ "DataTableSBQKList" ].Sort = "SBXH DESC";
			this.dataGrid1.SetDataBinding( dataViewManager, "DataTableSBQKList" );
		
			// After rebinding, the selection is restored, listeners are told of the current row,
			// and column widths are recomputed, since a scrollbar may appear or vanish with the
			// new row count.
			this.dataGrid1.RefreshSelect();
			dataGrid1_OnNavigateRow(sender,e);
			UserControlSBQK_SizeChanged( sender, e );
		}

		/// <summary>
		/// Pins the code and number columns and gives the name column what is left. At the designer
		/// size: 448 − (75+100+75+110+60) = 28, which is below the floor, so the name column gets
		/// 100.
		/// </summary>
		private void UserControlSBQK_SizeChanged(object sender, System.EventArgs e)
		{
			this.dataGridTextBoxColumnSBXMDM.Width = 60;
			this.dataGridTextBoxColumnSBXH.Width = 110;
			int nWidth = this.dataGrid1.Width -
				this.dataGridTextBoxColumnKKQK.Width -
				this.dataGridTextBoxColumnSBQK.Width -
				this.dataGridTextBoxColumnSBRQ.Width -
				this.dataGridTextBoxColumnSBXH.Width -
				this.dataGridTextBoxColumnSBXMDM.Width;
			if( this.dataGrid1.VerticalScrollBarVisible )
				nWidth -= SystemInformation.VerticalScrollBarWidth;
			if( nWidth < 100 )
				nWidth = 100;
			this.dataGridTextBoxColumnSBXMMC.Width = nWidth;

		}

		/// <summary>
		/// Column 1 is only left-aligned. Columns 3 and 4 are left-aligned and turn red when their
		/// code's first character isn't "0". An empty grid returns before the view is indexed.
		/// </summary>
		private void FormatGridCells( object sender, DataGridFormatCellEventArgs e )
		{
			if( e.Column == 1 )
				e.ContentAlignment = StringAlignment.Near;
			else
			{
				CurrencyManager grid1CurrencyManager = (CurrencyManager)this.dataGrid1.BindingContext[ this.dataGrid1.DataSource, this.dataGrid1.DataMember ];
				if( grid1CurrencyManager.Count == 0 )
					return ;

				DataView dataView = grid1CurrencyManager.List as DataView;
				if( e.Column == 3 )
				{
					e.ContentAlignment = StringAlignment.Near;
					// e.Row indexes the DataView, so it follows the view's filter and sort, not
					// the table's own row order.
					string sbqkdm = dataView[e.Row].Row["SBQKDM"] as string;
					// Null, blank and "-1" keep the default brush. Otherwise "0001" stays default
					// and "2000" turns red.
					if( sbqkdm == null || sbqkdm.Trim().Length == 0 || sbqkdm == "-1"  )
						return;
					if( sbqkdm.Substring(0,1) != "0" )
						e.ForeBrush = this.errorBrush;
				}
				else if( e.Column == 4 )
				{
					e.ContentAlignment = StringAlignment.Near;
					string kkqkdm = dataView[e.Row].Row["KKQKDM"] as string;
					if( kkqkdm == null || kkqkdm.Trim().Length == 0 )
						return;
					if( kkqkdm.Substring(0,1) != "0" )
						e.ForeBrush = this.errorBrush;
				}
					
				
				
			}
		}

        private Manager.Manager manager { get { return Manager.Manager.GetManagerInstance(); } }
		/// <summary>
		/// A chain of early returns that all fail closed. The current row needs a KKQKDM other than
		/// "0000"/"0001", an SBQKDM of exactly "0000" or "0001", and no pending or blocked SBCXDM.
		/// Then one of two month windows must hold, depending on the item code.
		/// </summary>
		public bool EnableCancel()
		{
			CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[ this.dataGrid1.DataSource, this.dataGrid1.DataMember ];
			if( cm.Count == 0 )
				return false;
			DataRow dataRow = ((DataRowView)cm.Current).Row;
			
			
			string kkqkdm = dataRow[ "KKQKDM" ] as string;
			if( kkqkdm == "0000" 
                || kkqkdm == "0001" )
				return false;

            string sbqkdm = dataRow["SBQKDM"] as string;
            if( sbqkdm == null || ( sbqkdm != "0000" && sbqkdm != "0001" ) )
                return false;

            string sbcxdm = dataRow["SBCXDM"] as string;
            if ( sbcxdm != null )
            {
                // "-1" is what ZuoFei writes after a successful send, so a request still in
                // progress blocks a second one.
                if ( sbcxdm == "-1" || sbcxdm == "40000" )
                    return false;
            }

            
            //特别情形预判
            string sbxmdm = dataRow["SBXMDM"] as string;
            if ( sbxmdm == "FB152" )
                return false;

            int betweenMonth = 1;
            // For FB codes other than FB201, the count runs inclusively from SBNY's month to the
            // server month and must be 1 or 2. The same month gives 1 (allowed), the next gives 2
            // (allowed), two months later gives 3 (refused), and an SBNY in the future gives 0 or
            // less (refused).
            if (sbxmdm.StartsWith("FB") && sbxmdm != "FB201")
            {
                betweenMonth = (manager.ServerDate.Year - SBNY.Year) * 12
                    + manager.ServerDate.Month - SBNY.Month + 1;

                return betweenMonth > 0 && betweenMonth <= 2;
            }


			//SSQZ,SSQS,SBXMDM
			string ssqz = dataRow[ "SSQZ" ] as string;
			if ( ssqz == null || ssqz.Length == 0 ) 
				return false;
			string ssqs = dataRow[ "SSQS" ] as string;
			if ( ssqs == null || ssqs.Length == 0 ) 
				return false;
			DateTime sbq = DateTime.ParseExact( dataRow[ "SSQS" ] as string, "yyyyMMdd", null );
			DateTime sbz = DateTime.ParseExact( ssqz, "yyyyMMdd", null );
			
			// This count is not inclusive: it runs from SSQZ's month to the server month. So an
			// SSQZ month of March with a server month of April in the same year gives 1.
			betweenMonth = ( manager.ServerDate.Year - sbz.Year ) * 12
				+ manager.ServerDate.Month - sbz.Month;

            // A negative count, and a January-to-December period checked in the year after SSQZ,
            // are both forced to 1, the only value the SB/HJ/FB201 branch accepts.
            if (betweenMonth < 0)
                betweenMonth = 1;

            if ((sbq.Month == 1 && sbz.Month == 12) && manager.ServerDate.Year == (sbz.Year + 1))
                betweenMonth = 1;

            // Only SB, HJ and FB201 items can pass here; every other code falls through to false.
            if( sbxmdm.StartsWith( "SB" ) || sbxmdm.StartsWith("HJ") || sbxmdm == "FB201" )
			{
				if( betweenMonth != 1 )
					return false;
				
				// Passing the month check is not enough. The report helper's own ValidateZenmetor on
				// the server date gives the final answer.
				ZenmetorSetRow row1 = ZenmetorSetRow.GetZenmetorSetRow( sbxmdm );
				Report sh = Account.InitializeReportHelper(row1, FolderType.Err );
				return sh.ValidateZenmetor( row1, manager.ServerDate );
			}
			
			return false;
		}

		/// <summary>
		/// The prompt defaults to No (Button2). EnableCancel runs again after manager.UpdateDate,
		/// so the final answer can differ from the one that enabled the command.
		/// </summary>
		public bool ConfirmCancel()
		{
			CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[ this.dataGrid1.DataSource, this.dataGrid1.DataMember ];
			if( cm.Count == 0 )
				return false;

			string 申报序号 = ((DataRowView)cm.Current).Row["SBXH"] as string;
			// SBRQ is cast straight to DateTime, so this line expects a non-null date in that
			// column.
			string 申报日期 = ((DateTime)((DataRowView)cm.Current).Row["SBRQ"]).ToString("yyyy年M月d日");
			string 申报项目名称 = ((DataRowView)cm.Current).Row["SBXMMC"] as string;
			if( MessageBox.Show( "您正在撤销申报序号为" + 申报序号 + "，申报日期为" + 申报日期 + "的" + 申报项目名称 + "，\r\n发起撤销申请前，请先确认该笔申报尚未扣款。\r\n\r\n是否确认撤销？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes )
				return false;
	
			manager.UpdateDate();
			if( !EnableCancel() )
			{
				MessageBox.Show( "无法撤销该申报表。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			
			return true;
		}

        /// <summary>
        /// Sends the cancel request for the current row. For HJ001, HJ004 and HJ005
        /// (case-insensitive), the code is first replaced by the one in the sent XML file. The
        /// request goes out only when login returns E001. An empty CWXX counts as success: the row
        /// is marked "-1", the partition file is saved and listeners are notified.
        /// </summary>
        public void ZuoFei()
        {
            CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[this.dataGrid1.DataSource, this.dataGrid1.DataMember];
            string source = ((DataRowView)cm.Current).Row["SBXMMC"] as string;
            string applysbxh = ((DataRowView)cm.Current).Row["SBXH"] as string;
            // Overwrites the public SBXMDM field as well as the local copy used for the request.
            SBXMDM = ((DataRowView)cm.Current).Row["SBXMDM"] as string;

            string a_sbxmdm = SBXMDM;
            if ( string.Compare( a_sbxmdm, "HJ001", true ) == 0 
                || string.Compare( a_sbxmdm, "HJ004", true ) == 0 
                || string.Compare( a_sbxmdm, "HJ005", true ) == 0 )
            {
                DateTime a_SBNY = (DateTime)((DataRowView)cm.Current).Row["SBNY"];
                a_sbxmdm = GetHJSBXMDM(a_SBNY, applysbxh, a_sbxmdm);
            }

            Data.Net.DLXY dlxy = Manager.Manager.GetManagerInstance().HttpClient.Login(Account.GetDLQQ());
            if (dlxy.Result == Data.Net.DLResult.E001)
            {
                Data.Net.SBCXXY czxy = Manager.Manager.GetManagerInstance().HttpClient.SendCXQQ(Account.CreateCXSJB(applysbxh, a_sbxmdm, source));
                if (czxy.CWXX == null || czxy.CWXX.Length == 0)
                {
                    ((DataRowView)cm.Current).Row["SBCXDM"] = "-1";
                    ((DataRowView)cm.Current).Row["SBCXMC"] = "正在处理撤销请求";
                    Account.SerializePartitionFile();
                    if (OnRefreshCancelStatus != null)
                        OnRefreshCancelStatus(this, null);
                    MessageBox.Show("撤销请求发送成功，请耐心等待处理结果。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                    MessageBox.Show(czxy.CWXX, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // A non-empty login CWXX is shown in preference to FHXX.
                if (dlxy.CWXX != null && dlxy.CWXX.Length > 0)
                    MessageBox.Show(dlxy.CWXX, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(dlxy.FHXX, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Looks for
        /// &lt;SentDirectory&gt;/&lt;yyyyMM&gt;&lt;SBCS&gt;/SB1_&lt;Nsrsbm&gt;_&lt;code&gt;_&lt;code&gt;_&lt;yyyyMM&gt;.xml.
        /// A missing sent row, a missing file or a load error returns the input code unchanged;
        /// otherwise the Head/SBBDM text under the root wins, if that node exists.
        /// </summary>
        private string GetHJSBXMDM(DateTime sbny, string sbxh, string sbxmdm)
        {
            System.Data.DataRow dr = Manager.Manager.GetManagerInstance().DataSetManager.DataTableSentList.GetSentRow(Account.Dzbszhh, sbxh);
            if (dr == null)
                return sbxmdm;

            string sbcs = dr["SBCS"] as string;
            string sentDirectory = Path.Combine(Account.SentDirectory, sbny.ToString("yyyyMM") + sbcs);
            string zenmetorPath = "SB1_" + Account.Nsrsbm + "_" + sbxmdm + "_" + sbxmdm + "_" + sbny.ToString("yyyyMM") + ".xml";
            zenmetorPath = Path.Combine(sentDirectory, zenmetorPath);

            if (!File.Exists(zenmetorPath))
                return sbxmdm;

            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            doc.XmlResolver = null;
            StreamReader sr = new StreamReader(zenmetorPath, System.Text.Encoding.Default);
            try
            {
                doc.Load(sr);
            }
            catch
            {
                sr.Close();
                return sbxmdm;
            }
            sr.Close();

            XmlNode sbbdmNode = doc.DocumentElement.SelectSingleNode("Head/SBBDM");
            if (sbbdmNode != null)
                sbxmdm = sbbdmNode.InnerText;
            return sbxmdm;
        }

		/// <summary>
		/// Raised on row selection, on navigation, after each rebinding and after a successful
		/// cancel request.
		/// </summary>
		public event System.EventHandler OnRefreshCancelStatus;

		/// <summary>
		/// Written by the combo handler (SBNY), by a double-click (all three) and by ZuoFei
		/// (SBXMDM). EnableCancel reads SBNY, so its FB window follows whichever of these wrote it
		/// last.
		/// </summary>
		public string SBXMDM;
		public string SBCS;
		public DateTime SBNY;

		public event System.EventHandler OnBrowseSBXM;


		/// <summary>
		/// OnBrowseSBXM fires only when a sent row exists for the SBXH, and it passes null sender
		/// and args. Handlers must read SBXMDM, SBCS and SBNY instead.
		/// </summary>
		private void dataGrid1_DoubleClick(object sender, System.EventArgs e)
		{
			CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[ this.dataGrid1.DataSource, this.dataGrid1.DataMember ];
			if( cm.Count == 0 )
				return ;
			string SBXH = ((DataRowView)cm.Current).Row["SBXH"] as string;
			SBXMDM =  ((DataRowView)cm.Current).Row["SBXMDM"] as string;
			SBNY = (DateTime)((DataRowView)cm.Current).Row["SBNY"];
			DataRow dataRow = Manager.Manager.GetManagerInstance().DataSetManager.DataTableSentList.GetSentRow(Account.Dzbszhh, SBXH);
			if( dataRow != null )
			{
				SBCS = dataRow["SBCS"] as string;

				if( OnBrowseSBXM != null )
					OnBrowseSBXM( null, null );
			}

		}

		#endregion

		#region IAccountControl 成员

		public void LoadAccountData()
		{
			// An empty DataMember marks the first load after construction or UnInitialize; later
			// loads only restore the grid selection.
			if( this.dataGrid1.DataMember == string.Empty )
            {
                phone = "咨询服务热线电话：";
                company = "服务公司：";
                if( Account.WZ != null )
                {
                    phone += Account.WZ.RXDH;
                    company += Account.WZ.WZMC;
                }

                // The text is measured here rather than in the paint handler, so the title layout
                // stays fixed until the next full load.
                size1 = Graphics.FromHwnd( this.Handle ).MeasureString( phone, this.Font );
                size2 = Graphics.FromHwnd( this.Handle ).MeasureString( company, this.Font );
                maxWidth = size1.Width > size2.Width ? size1.Width : size2.Width;
                maxWidth += 16;

                // The handler is detached while the items are cleared and refilled, so those
                // changes don't filter against a half-built list. It is then called once directly.
                this.comboBox1.SelectedIndexChanged -= new System.EventHandler(this.comboBox1_SelectedIndexChanged);

                this.comboBox1.Items.Clear();
                ArrayList arrayListSBNY = this.dataTableSBQKList.GetSBNYArrayList(Account.Dzbszhh);
                foreach( string sbny in arrayListSBNY )
                    this.comboBox1.Items.Add( sbny );
                // The account's current SBNY month is added even when no records exist for it, so
                // the combo box can always select it.
                if( this.comboBox1.Items.IndexOf( Account.SBNY.ToString("yyyy年M月") ) < 0 )
                    this.comboBox1.Items.Add( Account.SBNY.ToString("yyyy年M月") );

                this.comboBox1.Text = Account.SBNY.ToString("yyyy年M月");
                this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);

                this.comboBox1_SelectedIndexChanged( null, null );
            }
            else
                this.dataGrid1.RefreshSelect();

		}


		/// <summary>
		/// Draws a 32×32 icon at (16,8) and the title starting at x=52. The phone line sits at the
		/// panel bottom with the company line above it, both right-aligned by subtracting 36, the
		/// support image width and maxWidth from the panel width.
		/// </summary>
		private void panelTitle_Paint( object sender, PaintEventArgs e )
		{
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawImage( Resources.DataFolder, 16, 8, 32, 32 );
			e.Graphics.DrawString( "申报情况", this.titleFont, this.titleBrush, new RectangleF( 52, 10, this.Width-36, 48 ), stringFormat );

			e.Graphics.DrawString( this.phone, this.Font, this.titleBrush, this.panelTitle.Width - 36 - Resources.support.Width - this.maxWidth, this.panelTitle.Height - size2.Height - 2 );
			e.Graphics.DrawString( this.company, this.Font, this.titleBrush, this.panelTitle.Width - 36 - Resources.support.Width - this.maxWidth, this.panelTitle.Height - size2.Height - size1.Height - 4 );

		}

		#endregion

		/// <summary>
		/// Forwards grid navigation as OnRefreshCancelStatus, with this control as sender.
		/// </summary>
		private void dataGrid1_OnNavigateRow( object sender, System.EventArgs e )
		{
			if( OnRefreshCancelStatus != null )
				OnRefreshCancelStatus( this, e );
		}


	}
}
