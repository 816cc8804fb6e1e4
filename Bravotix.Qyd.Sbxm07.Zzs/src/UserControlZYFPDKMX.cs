/*
 * Shows five lists of invoices and receipts, one at a time in one read-only grid, and lets the
 * user tick the BZ flag of the rows to deduct. In the Basic folder each Load method reads its rows
 * from the newest SB_FDQZYFPDKS data file or from an attachment file, then restores ticks from the
 * saved return in Zzs. In other folders the rows come from Zzs alone, so Zzs must be set before
 * loading. Loaders do not refresh the totals. ChangeDataView does, through Compute, which each
 * tick change also runs before raising DKBZChanged. Save copies all five tables back into a ZZS
 * through the PB getters.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;
using System.Text;
using System.Drawing.Drawing2D;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
	/// <summary>纳税申报表整合表抵扣清单申报明细
	/// </summary>
	public class UserControlZYFPDKMX:Bravotix.Qyd.Data.UserControlSBXMBase
	{
		/// <summary>
		/// Raised with the affected table name as the sender and null arguments, after a load or
		/// any tick change.
		/// </summary>
		public event System.EventHandler DKBZChanged;
		/// <summary>
		/// Raised only from linkLabelDel_Click, after the attachment files are deleted and the
		/// shown table has been emptied, so listeners see a table with no rows.
		/// </summary>
		public event System.EventHandler FJDeleted;

		/// <summary>
		/// The one grid shared by all five tables. Its DataMember, set by ChangeDataView, is the
		/// table name that the mouse, select-all, delete and resize handlers read to find the shown
		/// table.
		/// </summary>
		private System.Windows.Forms.DataGrid dataGrid1;

        /// <summary>
        /// Holds the five tables TableFB006, TablePB002, TablePB003, TablePB004 and TableFB008.
        /// These names key the table styles' MappingName, ChangeDataView, Compute and every Select,
        /// so renaming one means renaming it everywhere.
        /// </summary>
        private System.Data.DataSet dataSet1;
        /// <summary>
        /// The six FB006 columns here match the six column styles of dataGridTableStyleFB006 by
        /// name, with BZ first as a bool so that Select("BZ") and the tick toggle work.
        /// </summary>
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        /// <summary>
        /// Column 0 of the FB006 style. The mouse handler and Compute both assume that column 0 is
        /// the BZ tick column in every style, so the bool column must stay first.
        /// </summary>
        private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
        /// <summary>
        /// Resets to unchecked on every ChangeDataView. Its handler ticks or unticks every row of
        /// the shown table.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxSelectAll;
        /// <summary>
        /// The FB006 and FB008 code reaches its table through dataSet1.Tables by name, while the
        /// PB002 to PB004 getters use the fields. Both refer to the same table objects.
        /// </summary>
        private System.Data.DataTable dataTableFB006;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyleFB006;
        private System.Windows.Forms.Label labelTitle;
        /// <summary>
        /// Shown with eleven column styles, the widest layout. No fill column is resized for it in
        /// dataGrid1_SizeChanged.
        /// </summary>
        private System.Data.DataTable dataTablePB002;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStylePB002;
        private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn8;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn9;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn10;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn11;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn12;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn13;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn14;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn15;
        /// <summary>
        /// Filled from the FJWZFPDKL attachment in the Basic folder and from the saved PB003 rows
        /// otherwise.
        /// </summary>
        private System.Data.DataTable dataTablePB003;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStylePB003;
        private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn3;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn16;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn17;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn18;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn19;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn20;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn21;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn22;
        /// <summary>
        /// Has no FPDM column, so ticks are matched on FPHM alone and the attachment is the only
        /// source in the Basic folder.
        /// </summary>
        private System.Data.DataTable dataTablePB004;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn31;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStylePB004;
        private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn4;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn23;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn24;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn25;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn26;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn27;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// The totals labels are written only by Compute: labelFS1, labelJE1 and labelSE1 show the
		/// ticked rows, while labelFS2, labelJE2 and labelSE2 show all rows of the shown table.
		/// </summary>
		private System.Windows.Forms.Label labelSE2;
		private System.Windows.Forms.Label labelJE2;
		private System.Windows.Forms.Label labelFS2;
		private System.Windows.Forms.Label labelSE1;
		private System.Windows.Forms.Label labelJE1;
		private System.Windows.Forms.Label labelFS1;
		/// <summary>
		/// Visible only for the attachment tables in the Basic folder, as set by ChangeDataView.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkLabelDel;
		/// <summary>
		/// Shows the period as the year, 年, the month and 月. Each loader sets it only when its
		/// source is found, so it can keep the text of an earlier table.
		/// </summary>
		private System.Windows.Forms.Label labelSsq;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// The saved return used to restore ticks and to rebuild lists outside the Basic folder. It
		/// may be null, in which case no ticks are restored.
		/// </summary>
		public Bravotix.Qyd.Data.Zenmetor07.Zzs.ZZS Zzs = null;

		/// <summary>
		/// Holds the same invoice fields as FB006, loaded from FPLB 28 rows and saved as PB015, and
		/// uses the same row type as PB011.
		/// </summary>
		private System.Data.DataTable dataTableFB008;
		private System.Data.DataColumn dataColumn32;
		private System.Data.DataColumn dataColumn33;
		private System.Data.DataColumn dataColumn34;
		private System.Data.DataColumn dataColumn35;
		private System.Data.DataColumn dataColumn36;
		private System.Data.DataColumn dataColumn37;
		private System.Data.DataColumn dataColumn38;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleFB008;
		private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn28;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn29;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn30;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn31;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn32;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run before the loop below, because it creates the grid and the
		/// table styles that the loop walks.
		/// </summary>
		public UserControlZYFPDKMX()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Text-box editors are forced to a white background, so a cell that enters edit mode
			// keeps a white background.
			foreach (DataGridTableStyle table_style in this.dataGrid1.TableStyles)
			{
				// Only text-box columns have an editor TextBox, so the bool tick columns are
				// skipped.
				foreach (DataGridColumnStyle column_style in table_style.GridColumnStyles)
					if (column_style is DataGridTextBoxColumn)
						((DataGridTextBoxColumn)column_style).TextBox.BackColor = Color.White;
			}

			// Resizing recomputes the width of the fill column for the shown table.
			this.dataGrid1.SizeChanged += new EventHandler(dataGrid1_SizeChanged);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer container; a finalizer call goes
			// straight to the base.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases, so the base control still releases its own resources when
			// disposing is false.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlZYFPDKMX));
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyleFB006 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridBoolColumn1 = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTableStylePB002 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridBoolColumn2 = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn9 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn10 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn11 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn12 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn13 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn14 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn15 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTableStylePB003 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridBoolColumn3 = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGridTextBoxColumn16 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn17 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn18 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn19 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn20 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn21 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn22 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTableStylePB004 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridBoolColumn4 = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGridTextBoxColumn23 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn24 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn25 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn26 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn27 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTableStyleFB008 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridBoolColumn5 = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGridTextBoxColumn28 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn29 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn30 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn31 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn32 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTableFB006 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataTablePB002 = new System.Data.DataTable();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataTablePB003 = new System.Data.DataTable();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataTablePB004 = new System.Data.DataTable();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataTableFB008 = new System.Data.DataTable();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataColumn38 = new System.Data.DataColumn();
            this.labelTitle = new System.Windows.Forms.Label();
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            this.labelSsq = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelSE1 = new System.Windows.Forms.Label();
            this.labelJE1 = new System.Windows.Forms.Label();
            this.labelFS1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelSE2 = new System.Windows.Forms.Label();
            this.labelJE2 = new System.Windows.Forms.Label();
            this.labelFS2 = new System.Windows.Forms.Label();
            this.linkLabelDel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFB006)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePB002)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePB003)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePB004)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFB008)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.linkLabelDel);
            this.panelContent.Controls.Add(this.panel1);
            this.panelContent.Controls.Add(this.checkBoxSelectAll);
            this.panelContent.Controls.Add(this.labelSsq);
            this.panelContent.Controls.Add(this.labelTitle);
            this.panelContent.DockPadding.All = 4;
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(536, 470);
            // 
            // dataGrid1
            // 
            this.dataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ParentRowsVisible = false;
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.Size = new System.Drawing.Size(524, 343);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGrid1_MouseUp);
            // 
            // dataGridTableStyleFB006
            // 
            this.dataGridTableStyleFB006.AlternatingBackColor = System.Drawing.Color.Azure;
            this.dataGridTableStyleFB006.DataGrid = this.dataGrid1;
            this.dataGridTableStyleFB006.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridBoolColumn1,
            this.dataGridTextBoxColumn1,
            this.dataGridTextBoxColumn2,
            this.dataGridTextBoxColumn3,
            this.dataGridTextBoxColumn4,
            this.dataGridTextBoxColumn5});
            this.dataGridTableStyleFB006.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyleFB006.MappingName = "TableFB006";
            this.dataGridTableStyleFB006.ReadOnly = true;
            this.dataGridTableStyleFB006.RowHeadersVisible = false;
            // 
            // dataGridBoolColumn1
            // 
            this.dataGridBoolColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridBoolColumn1.FalseValue = false;
            this.dataGridBoolColumn1.HeaderText = "需抵扣";
            this.dataGridBoolColumn1.MappingName = "BZ";
            this.dataGridBoolColumn1.NullText = "";
            this.dataGridBoolColumn1.NullValue = ((object)(resources.GetObject("dataGridBoolColumn1.NullValue")));
            this.dataGridBoolColumn1.TrueValue = true;
            this.dataGridBoolColumn1.Width = 65;
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.HeaderText = "发票代码";
            this.dataGridTextBoxColumn1.MappingName = "FPDM";
            this.dataGridTextBoxColumn1.NullText = "";
            this.dataGridTextBoxColumn1.Width = 80;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.HeaderText = "发票号码";
            this.dataGridTextBoxColumn2.MappingName = "FPHM";
            this.dataGridTextBoxColumn2.NullText = "";
            this.dataGridTextBoxColumn2.Width = 80;
            // 
            // dataGridTextBoxColumn3
            // 
            this.dataGridTextBoxColumn3.Format = "";
            this.dataGridTextBoxColumn3.FormatInfo = null;
            this.dataGridTextBoxColumn3.HeaderText = "开票日期";
            this.dataGridTextBoxColumn3.MappingName = "KPRQ";
            this.dataGridTextBoxColumn3.NullText = "";
            this.dataGridTextBoxColumn3.Width = 90;
            // 
            // dataGridTextBoxColumn4
            // 
            this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn4.Format = "";
            this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.HeaderText = "金额";
            this.dataGridTextBoxColumn4.MappingName = "JE";
            this.dataGridTextBoxColumn4.NullText = "";
            this.dataGridTextBoxColumn4.Width = 80;
            // 
            // dataGridTextBoxColumn5
            // 
            this.dataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn5.Format = "";
            this.dataGridTextBoxColumn5.FormatInfo = null;
            this.dataGridTextBoxColumn5.HeaderText = "税额";
            this.dataGridTextBoxColumn5.MappingName = "SE";
            this.dataGridTextBoxColumn5.NullText = "";
            this.dataGridTextBoxColumn5.Width = 80;
            // 
            // dataGridTableStylePB002
            // 
            this.dataGridTableStylePB002.AlternatingBackColor = System.Drawing.Color.Azure;
            this.dataGridTableStylePB002.DataGrid = this.dataGrid1;
            this.dataGridTableStylePB002.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridBoolColumn2,
            this.dataGridTextBoxColumn6,
            this.dataGridTextBoxColumn7,
            this.dataGridTextBoxColumn8,
            this.dataGridTextBoxColumn9,
            this.dataGridTextBoxColumn10,
            this.dataGridTextBoxColumn11,
            this.dataGridTextBoxColumn12,
            this.dataGridTextBoxColumn13,
            this.dataGridTextBoxColumn14,
            this.dataGridTextBoxColumn15});
            this.dataGridTableStylePB002.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStylePB002.MappingName = "TablePB002";
            this.dataGridTableStylePB002.ReadOnly = true;
            this.dataGridTableStylePB002.RowHeadersVisible = false;
            // 
            // dataGridBoolColumn2
            // 
            this.dataGridBoolColumn2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridBoolColumn2.FalseValue = false;
            this.dataGridBoolColumn2.HeaderText = "需抵扣";
            this.dataGridBoolColumn2.MappingName = "BZ";
            this.dataGridBoolColumn2.NullValue = ((object)(resources.GetObject("dataGridBoolColumn2.NullValue")));
            this.dataGridBoolColumn2.TrueValue = true;
            this.dataGridBoolColumn2.Width = 65;
            // 
            // dataGridTextBoxColumn6
            // 
            this.dataGridTextBoxColumn6.Format = "";
            this.dataGridTextBoxColumn6.FormatInfo = null;
            this.dataGridTextBoxColumn6.HeaderText = "发票种类";
            this.dataGridTextBoxColumn6.MappingName = "FPZL";
            this.dataGridTextBoxColumn6.NullText = "";
            this.dataGridTextBoxColumn6.Width = 75;
            // 
            // dataGridTextBoxColumn7
            // 
            this.dataGridTextBoxColumn7.Format = "";
            this.dataGridTextBoxColumn7.FormatInfo = null;
            this.dataGridTextBoxColumn7.HeaderText = "发票代码";
            this.dataGridTextBoxColumn7.MappingName = "FPDM";
            this.dataGridTextBoxColumn7.NullText = "";
            this.dataGridTextBoxColumn7.Width = 75;
            // 
            // dataGridTextBoxColumn8
            // 
            this.dataGridTextBoxColumn8.Format = "";
            this.dataGridTextBoxColumn8.FormatInfo = null;
            this.dataGridTextBoxColumn8.HeaderText = "发票号码";
            this.dataGridTextBoxColumn8.MappingName = "FPHM";
            this.dataGridTextBoxColumn8.NullText = "";
            this.dataGridTextBoxColumn8.Width = 75;
            // 
            // dataGridTextBoxColumn9
            // 
            this.dataGridTextBoxColumn9.Format = "";
            this.dataGridTextBoxColumn9.FormatInfo = null;
            this.dataGridTextBoxColumn9.HeaderText = "开票日期";
            this.dataGridTextBoxColumn9.MappingName = "KPRQ";
            this.dataGridTextBoxColumn9.NullText = "";
            this.dataGridTextBoxColumn9.Width = 75;
            // 
            // dataGridTextBoxColumn10
            // 
            this.dataGridTextBoxColumn10.Format = "";
            this.dataGridTextBoxColumn10.FormatInfo = null;
            this.dataGridTextBoxColumn10.HeaderText = "运输单位名称";
            this.dataGridTextBoxColumn10.MappingName = "YSDWMC";
            this.dataGridTextBoxColumn10.NullText = "";
            this.dataGridTextBoxColumn10.Width = 90;
            // 
            // dataGridTextBoxColumn11
            // 
            this.dataGridTextBoxColumn11.Format = "";
            this.dataGridTextBoxColumn11.FormatInfo = null;
            this.dataGridTextBoxColumn11.HeaderText = "运输单位税务机关名称";
            this.dataGridTextBoxColumn11.MappingName = "YSDWSWJGMC";
            this.dataGridTextBoxColumn11.NullText = "";
            this.dataGridTextBoxColumn11.Width = 115;
            // 
            // dataGridTextBoxColumn12
            // 
            this.dataGridTextBoxColumn12.Format = "";
            this.dataGridTextBoxColumn12.FormatInfo = null;
            this.dataGridTextBoxColumn12.HeaderText = "运输单位税务机关";
            this.dataGridTextBoxColumn12.MappingName = "YSDWSWJG";
            this.dataGridTextBoxColumn12.NullText = "";
            this.dataGridTextBoxColumn12.Width = 95;
            // 
            // dataGridTextBoxColumn13
            // 
            this.dataGridTextBoxColumn13.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn13.Format = "";
            this.dataGridTextBoxColumn13.FormatInfo = null;
            this.dataGridTextBoxColumn13.HeaderText = "运费金额";
            this.dataGridTextBoxColumn13.MappingName = "YFJE";
            this.dataGridTextBoxColumn13.NullText = "";
            this.dataGridTextBoxColumn13.Width = 75;
            // 
            // dataGridTextBoxColumn14
            // 
            this.dataGridTextBoxColumn14.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn14.Format = "";
            this.dataGridTextBoxColumn14.FormatInfo = null;
            this.dataGridTextBoxColumn14.HeaderText = "允许抵扣运费金额";
            this.dataGridTextBoxColumn14.MappingName = "YXDKYFJE";
            this.dataGridTextBoxColumn14.NullText = "";
            this.dataGridTextBoxColumn14.Width = 125;
            // 
            // dataGridTextBoxColumn15
            // 
            this.dataGridTextBoxColumn15.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn15.Format = "";
            this.dataGridTextBoxColumn15.FormatInfo = null;
            this.dataGridTextBoxColumn15.HeaderText = "进项税额";
            this.dataGridTextBoxColumn15.MappingName = "JXSE";
            this.dataGridTextBoxColumn15.NullText = "";
            this.dataGridTextBoxColumn15.Width = 75;
            // 
            // dataGridTableStylePB003
            // 
            this.dataGridTableStylePB003.AlternatingBackColor = System.Drawing.Color.Azure;
            this.dataGridTableStylePB003.DataGrid = this.dataGrid1;
            this.dataGridTableStylePB003.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridBoolColumn3,
            this.dataGridTextBoxColumn16,
            this.dataGridTextBoxColumn17,
            this.dataGridTextBoxColumn18,
            this.dataGridTextBoxColumn19,
            this.dataGridTextBoxColumn20,
            this.dataGridTextBoxColumn21,
            this.dataGridTextBoxColumn22});
            this.dataGridTableStylePB003.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStylePB003.MappingName = "TablePB003";
            this.dataGridTableStylePB003.ReadOnly = true;
            this.dataGridTableStylePB003.RowHeadersVisible = false;
            // 
            // dataGridBoolColumn3
            // 
            this.dataGridBoolColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridBoolColumn3.FalseValue = false;
            this.dataGridBoolColumn3.HeaderText = "需抵扣";
            this.dataGridBoolColumn3.MappingName = "BZ";
            this.dataGridBoolColumn3.NullText = "";
            this.dataGridBoolColumn3.NullValue = ((object)(resources.GetObject("dataGridBoolColumn3.NullValue")));
            this.dataGridBoolColumn3.TrueValue = true;
            this.dataGridBoolColumn3.Width = 65;
            // 
            // dataGridTextBoxColumn16
            // 
            this.dataGridTextBoxColumn16.Format = "";
            this.dataGridTextBoxColumn16.FormatInfo = null;
            this.dataGridTextBoxColumn16.HeaderText = "发票代码";
            this.dataGridTextBoxColumn16.MappingName = "FPDM";
            this.dataGridTextBoxColumn16.NullText = "";
            this.dataGridTextBoxColumn16.Width = 85;
            // 
            // dataGridTextBoxColumn17
            // 
            this.dataGridTextBoxColumn17.Format = "";
            this.dataGridTextBoxColumn17.FormatInfo = null;
            this.dataGridTextBoxColumn17.HeaderText = "发票号码";
            this.dataGridTextBoxColumn17.MappingName = "FPHM";
            this.dataGridTextBoxColumn17.NullText = "";
            this.dataGridTextBoxColumn17.Width = 75;
            // 
            // dataGridTextBoxColumn18
            // 
            this.dataGridTextBoxColumn18.Format = "";
            this.dataGridTextBoxColumn18.FormatInfo = null;
            this.dataGridTextBoxColumn18.HeaderText = "开票日期";
            this.dataGridTextBoxColumn18.MappingName = "KPRQ";
            this.dataGridTextBoxColumn18.NullText = "";
            this.dataGridTextBoxColumn18.Width = 75;
            // 
            // dataGridTextBoxColumn19
            // 
            this.dataGridTextBoxColumn19.Format = "";
            this.dataGridTextBoxColumn19.FormatInfo = null;
            this.dataGridTextBoxColumn19.HeaderText = "销售方税务识别号";
            this.dataGridTextBoxColumn19.MappingName = "XSFSWSBH";
            this.dataGridTextBoxColumn19.NullText = "";
            this.dataGridTextBoxColumn19.Width = 95;
            // 
            // dataGridTextBoxColumn20
            // 
            this.dataGridTextBoxColumn20.Format = "";
            this.dataGridTextBoxColumn20.FormatInfo = null;
            this.dataGridTextBoxColumn20.HeaderText = "销售方税务机关";
            this.dataGridTextBoxColumn20.MappingName = "XSFSWJG";
            this.dataGridTextBoxColumn20.NullText = "";
            this.dataGridTextBoxColumn20.Width = 75;
            // 
            // dataGridTextBoxColumn21
            // 
            this.dataGridTextBoxColumn21.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn21.Format = "";
            this.dataGridTextBoxColumn21.FormatInfo = null;
            this.dataGridTextBoxColumn21.HeaderText = "发票金额";
            this.dataGridTextBoxColumn21.MappingName = "FPJE";
            this.dataGridTextBoxColumn21.NullText = "";
            this.dataGridTextBoxColumn21.Width = 75;
            // 
            // dataGridTextBoxColumn22
            // 
            this.dataGridTextBoxColumn22.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn22.Format = "";
            this.dataGridTextBoxColumn22.FormatInfo = null;
            this.dataGridTextBoxColumn22.HeaderText = "允许抵扣税额";
            this.dataGridTextBoxColumn22.MappingName = "YXDKSE";
            this.dataGridTextBoxColumn22.NullText = "";
            this.dataGridTextBoxColumn22.Width = 90;
            // 
            // dataGridTableStylePB004
            // 
            this.dataGridTableStylePB004.AlternatingBackColor = System.Drawing.Color.Azure;
            this.dataGridTableStylePB004.DataGrid = this.dataGrid1;
            this.dataGridTableStylePB004.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridBoolColumn4,
            this.dataGridTextBoxColumn23,
            this.dataGridTextBoxColumn24,
            this.dataGridTextBoxColumn25,
            this.dataGridTextBoxColumn26,
            this.dataGridTextBoxColumn27});
            this.dataGridTableStylePB004.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStylePB004.MappingName = "TablePB004";
            this.dataGridTableStylePB004.ReadOnly = true;
            this.dataGridTableStylePB004.RowHeadersVisible = false;
            // 
            // dataGridBoolColumn4
            // 
            this.dataGridBoolColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridBoolColumn4.FalseValue = false;
            this.dataGridBoolColumn4.HeaderText = "需抵扣";
            this.dataGridBoolColumn4.MappingName = "BZ";
            this.dataGridBoolColumn4.NullText = "";
            this.dataGridBoolColumn4.NullValue = ((object)(resources.GetObject("dataGridBoolColumn4.NullValue")));
            this.dataGridBoolColumn4.TrueValue = true;
            this.dataGridBoolColumn4.Width = 65;
            // 
            // dataGridTextBoxColumn23
            // 
            this.dataGridTextBoxColumn23.Format = "";
            this.dataGridTextBoxColumn23.FormatInfo = null;
            this.dataGridTextBoxColumn23.HeaderText = "发票号码";
            this.dataGridTextBoxColumn23.MappingName = "FPHM";
            this.dataGridTextBoxColumn23.NullText = "";
            this.dataGridTextBoxColumn23.Width = 75;
            // 
            // dataGridTextBoxColumn24
            // 
            this.dataGridTextBoxColumn24.Format = "";
            this.dataGridTextBoxColumn24.FormatInfo = null;
            this.dataGridTextBoxColumn24.HeaderText = "填发日期";
            this.dataGridTextBoxColumn24.MappingName = "TFRQ";
            this.dataGridTextBoxColumn24.NullText = "";
            this.dataGridTextBoxColumn24.Width = 75;
            // 
            // dataGridTextBoxColumn25
            // 
            this.dataGridTextBoxColumn25.Format = "";
            this.dataGridTextBoxColumn25.FormatInfo = null;
            this.dataGridTextBoxColumn25.HeaderText = "缴款口岸代码";
            this.dataGridTextBoxColumn25.MappingName = "JKKADM";
            this.dataGridTextBoxColumn25.NullText = "";
            this.dataGridTextBoxColumn25.Width = 75;
            // 
            // dataGridTextBoxColumn26
            // 
            this.dataGridTextBoxColumn26.Format = "";
            this.dataGridTextBoxColumn26.FormatInfo = null;
            this.dataGridTextBoxColumn26.HeaderText = "缴款口岸名称";
            this.dataGridTextBoxColumn26.MappingName = "JKKAMC";
            this.dataGridTextBoxColumn26.NullText = "";
            this.dataGridTextBoxColumn26.Width = 75;
            // 
            // dataGridTextBoxColumn27
            // 
            this.dataGridTextBoxColumn27.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn27.Format = "";
            this.dataGridTextBoxColumn27.FormatInfo = null;
            this.dataGridTextBoxColumn27.HeaderText = "税额";
            this.dataGridTextBoxColumn27.MappingName = "SE";
            this.dataGridTextBoxColumn27.NullText = "";
            this.dataGridTextBoxColumn27.Width = 75;
            // 
            // dataGridTableStyleFB008
            // 
            this.dataGridTableStyleFB008.AlternatingBackColor = System.Drawing.Color.Azure;
            this.dataGridTableStyleFB008.DataGrid = this.dataGrid1;
            this.dataGridTableStyleFB008.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridBoolColumn5,
            this.dataGridTextBoxColumn28,
            this.dataGridTextBoxColumn29,
            this.dataGridTextBoxColumn30,
            this.dataGridTextBoxColumn31,
            this.dataGridTextBoxColumn32});
            this.dataGridTableStyleFB008.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyleFB008.MappingName = "TableFB008";
            // The styles join the grid once their mapping names are set: Mono refuses a second style
            // of one mapping name, and before they are set all five have the empty one.
            this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyleFB006,
            this.dataGridTableStylePB002,
            this.dataGridTableStylePB003,
            this.dataGridTableStylePB004,
            this.dataGridTableStyleFB008});
            this.dataGridTableStyleFB008.ReadOnly = true;
            this.dataGridTableStyleFB008.RowHeadersVisible = false;
            // 
            // dataGridBoolColumn5
            // 
            this.dataGridBoolColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridBoolColumn5.FalseValue = false;
            this.dataGridBoolColumn5.HeaderText = "需抵扣";
            this.dataGridBoolColumn5.MappingName = "BZ";
            this.dataGridBoolColumn5.NullValue = ((object)(resources.GetObject("dataGridBoolColumn5.NullValue")));
            this.dataGridBoolColumn5.TrueValue = true;
            this.dataGridBoolColumn5.Width = 65;
            // 
            // dataGridTextBoxColumn28
            // 
            this.dataGridTextBoxColumn28.Format = "";
            this.dataGridTextBoxColumn28.FormatInfo = null;
            this.dataGridTextBoxColumn28.HeaderText = "发票代码";
            this.dataGridTextBoxColumn28.MappingName = "FPDM";
            this.dataGridTextBoxColumn28.Width = 80;
            // 
            // dataGridTextBoxColumn29
            // 
            this.dataGridTextBoxColumn29.Format = "";
            this.dataGridTextBoxColumn29.FormatInfo = null;
            this.dataGridTextBoxColumn29.HeaderText = "发票号码";
            this.dataGridTextBoxColumn29.MappingName = "FPHM";
            this.dataGridTextBoxColumn29.Width = 80;
            // 
            // dataGridTextBoxColumn30
            // 
            this.dataGridTextBoxColumn30.Format = "";
            this.dataGridTextBoxColumn30.FormatInfo = null;
            this.dataGridTextBoxColumn30.HeaderText = "开票日期";
            this.dataGridTextBoxColumn30.MappingName = "KPRQ";
            this.dataGridTextBoxColumn30.Width = 90;
            // 
            // dataGridTextBoxColumn31
            // 
            this.dataGridTextBoxColumn31.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn31.Format = "";
            this.dataGridTextBoxColumn31.FormatInfo = null;
            this.dataGridTextBoxColumn31.HeaderText = "金额 ";
            this.dataGridTextBoxColumn31.MappingName = "JE";
            this.dataGridTextBoxColumn31.Width = 80;
            // 
            // dataGridTextBoxColumn32
            // 
            this.dataGridTextBoxColumn32.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn32.Format = "";
            this.dataGridTextBoxColumn32.FormatInfo = null;
            this.dataGridTextBoxColumn32.HeaderText = "税额 ";
            this.dataGridTextBoxColumn32.MappingName = "SE";
            this.dataGridTextBoxColumn32.Width = 80;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableFB006,
            this.dataTablePB002,
            this.dataTablePB003,
            this.dataTablePB004,
            this.dataTableFB008});
            // 
            // dataTableFB006
            // 
            this.dataTableFB006.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6});
            this.dataTableFB006.TableName = "TableFB006";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "需抵扣";
            this.dataColumn1.ColumnName = "BZ";
            this.dataColumn1.DataType = typeof(bool);
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "发票代码";
            this.dataColumn2.ColumnName = "FPDM";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "发票号码";
            this.dataColumn3.ColumnName = "FPHM";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "开票日期";
            this.dataColumn4.ColumnName = "KPRQ";
            this.dataColumn4.DataType = typeof(System.DateTime);
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "金额";
            this.dataColumn5.ColumnName = "JE";
            this.dataColumn5.DataType = typeof(decimal);
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "税额";
            this.dataColumn6.ColumnName = "SE";
            this.dataColumn6.DataType = typeof(decimal);
            // 
            // dataTablePB002
            // 
            this.dataTablePB002.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17});
            this.dataTablePB002.TableName = "TablePB002";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "BZ";
            this.dataColumn7.DataType = typeof(bool);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "FPZL";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "FPDM";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "FPHM";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "KPRQ";
            this.dataColumn11.DataType = typeof(System.DateTime);
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "YSDWMC";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "YSDWSWJGMC";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "YSDWSWJG";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "YFJE";
            this.dataColumn15.DataType = typeof(decimal);
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "YXDKYFJE";
            this.dataColumn16.DataType = typeof(decimal);
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "JXSE";
            this.dataColumn17.DataType = typeof(decimal);
            // 
            // dataTablePB003
            // 
            this.dataTablePB003.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25});
            this.dataTablePB003.TableName = "TablePB003";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "BZ";
            this.dataColumn18.DataType = typeof(bool);
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "FPDM";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "FPHM";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "KPRQ";
            this.dataColumn21.DataType = typeof(System.DateTime);
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "XSFSWSBH";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "XSFSWJG";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "FPJE";
            this.dataColumn24.DataType = typeof(decimal);
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "YXDKSE";
            this.dataColumn25.DataType = typeof(decimal);
            // 
            // dataTablePB004
            // 
            this.dataTablePB004.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumn31});
            this.dataTablePB004.TableName = "TablePB004";
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "BZ";
            this.dataColumn26.DataType = typeof(bool);
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "FPHM";
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "TFRQ";
            this.dataColumn28.DataType = typeof(System.DateTime);
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "JKKADM";
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "JKKAMC";
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "SE";
            this.dataColumn31.DataType = typeof(decimal);
            // 
            // dataTableFB008
            // 
            this.dataTableFB008.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn36,
            this.dataColumn37,
            this.dataColumn38});
            this.dataTableFB008.TableName = "TableFB008";
            // 
            // dataColumn32
            // 
            this.dataColumn32.Caption = "序号";
            this.dataColumn32.ColumnName = "XH";
            // 
            // dataColumn33
            // 
            this.dataColumn33.Caption = "标志";
            this.dataColumn33.ColumnName = "BZ";
            this.dataColumn33.DataType = typeof(bool);
            // 
            // dataColumn34
            // 
            this.dataColumn34.Caption = "发票代码";
            this.dataColumn34.ColumnName = "FPDM";
            // 
            // dataColumn35
            // 
            this.dataColumn35.Caption = "发票号码";
            this.dataColumn35.ColumnName = "FPHM";
            // 
            // dataColumn36
            // 
            this.dataColumn36.Caption = "开票日期";
            this.dataColumn36.ColumnName = "KPRQ";
            this.dataColumn36.DataType = typeof(System.DateTime);
            // 
            // dataColumn37
            // 
            this.dataColumn37.Caption = "金额";
            this.dataColumn37.ColumnName = "JE";
            this.dataColumn37.DataType = typeof(decimal);
            // 
            // dataColumn38
            // 
            this.dataColumn38.Caption = "税额";
            this.dataColumn38.ColumnName = "SE";
            this.dataColumn38.DataType = typeof(decimal);
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelTitle.Location = new System.Drawing.Point(4, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(528, 28);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "专用发票待抵扣明细";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(32, 48);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(48, 24);
            this.checkBoxSelectAll.TabIndex = 2;
            this.checkBoxSelectAll.Text = "全选";
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // labelSsq
            // 
            this.labelSsq.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSsq.Location = new System.Drawing.Point(4, 32);
            this.labelSsq.Name = "labelSsq";
            this.labelSsq.Size = new System.Drawing.Size(528, 40);
            this.labelSsq.TabIndex = 3;
            this.labelSsq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.dataGrid1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(528, 394);
            this.panel1.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Honeydew;
            this.panel3.Controls.Add(this.labelSE1);
            this.panel3.Controls.Add(this.labelJE1);
            this.panel3.Controls.Add(this.labelFS1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 343);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(524, 24);
            this.panel3.TabIndex = 2;
            // 
            // labelSE1
            // 
            this.labelSE1.Location = new System.Drawing.Point(351, 1);
            this.labelSE1.Name = "labelSE1";
            this.labelSE1.Size = new System.Drawing.Size(175, 21);
            this.labelSE1.TabIndex = 5;
            this.labelSE1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelJE1
            // 
            this.labelJE1.Location = new System.Drawing.Point(176, 1);
            this.labelJE1.Name = "labelJE1";
            this.labelJE1.Size = new System.Drawing.Size(175, 21);
            this.labelJE1.TabIndex = 4;
            this.labelJE1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFS1
            // 
            this.labelFS1.Location = new System.Drawing.Point(1, 1);
            this.labelFS1.Name = "labelFS1";
            this.labelFS1.Size = new System.Drawing.Size(175, 21);
            this.labelFS1.TabIndex = 3;
            this.labelFS1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Honeydew;
            this.panel2.Controls.Add(this.labelSE2);
            this.panel2.Controls.Add(this.labelJE2);
            this.panel2.Controls.Add(this.labelFS2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 367);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(524, 23);
            this.panel2.TabIndex = 1;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // labelSE2
            // 
            this.labelSE2.Location = new System.Drawing.Point(351, 1);
            this.labelSE2.Name = "labelSE2";
            this.labelSE2.Size = new System.Drawing.Size(175, 21);
            this.labelSE2.TabIndex = 2;
            this.labelSE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSE2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // labelJE2
            // 
            this.labelJE2.Location = new System.Drawing.Point(176, 1);
            this.labelJE2.Name = "labelJE2";
            this.labelJE2.Size = new System.Drawing.Size(175, 21);
            this.labelJE2.TabIndex = 1;
            this.labelJE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFS2
            // 
            this.labelFS2.Location = new System.Drawing.Point(1, 1);
            this.labelFS2.Name = "labelFS2";
            this.labelFS2.Size = new System.Drawing.Size(175, 21);
            this.labelFS2.TabIndex = 0;
            this.labelFS2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabelDel
            // 
            this.linkLabelDel.Location = new System.Drawing.Point(30, 8);
            this.linkLabelDel.Name = "linkLabelDel";
            this.linkLabelDel.Size = new System.Drawing.Size(88, 24);
            this.linkLabelDel.TabIndex = 5;
            this.linkLabelDel.TabStop = true;
            this.linkLabelDel.Text = "删除该附件";
            this.linkLabelDel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelDel.Click += new System.EventHandler(this.linkLabelDel_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(408, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 24);
            this.label1.TabIndex = 6;
            this.label1.Text = "选择需要抵扣的发票";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UserControlZYFPDKMX
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlZYFPDKMX";
            this.Size = new System.Drawing.Size(560, 496);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFB006)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePB002)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePB003)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePB004)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFB008)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Empties all five tables at once but raises no DKBZChanged and leaves the labels as they
		/// were, so callers refresh the view through ChangeDataView afterwards.
		/// </summary>
		public override void LoadZenmetorData()
		{
			// Only empties the five tables. Rows are filled by the separate Load methods.
			foreach (DataTable table in this.dataSet1.Tables)
				table.Rows.Clear();
		}


        /// <summary>
        /// Returns false when the Basic folder has no data file, the file is for another period, or
        /// no FPLB 20 rows result. Outside the Basic folder it always returns true.
        /// </summary>
        public bool LoadFB006Data()
        {
            // Cleared first so a repeated load does not duplicate rows.
            dataSet1.Tables["TableFB006"].Rows.Clear();

            // The Basic folder reads fresh data and keeps only the ticks from Zzs. Any other
            // folder trusts Zzs for both the rows and the ticks.
            if (NsrEnvironment.CurFolder == FolderType.Basic)
            {
                // Of all matching files, the one that sorts last by name is treated as current.
                string[] csfiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_FDQZYFPDKS*.xml");
                // The default string comparer is culture-sensitive, so "last" means last in the
                // current culture's order, not by file time.
                Array.Sort(csfiles);

                // Returns before DKBZChanged, so listeners are not told about the emptied table on
                // this path.
                if (csfiles.Length == 0) return false;

                XmlDocument CSDoc = new XmlDocument();
                CSDoc.XmlResolver = null;
                // Reads the whole file. A missing SSQ node makes the next line throw a
                // NullReferenceException.
                CSDoc.Load(csfiles[csfiles.Length - 1]);

                // The data file is used only when its SSQ equals the month before the filing
                // month, written as yyyyMM. AddMonths(-1) carries a January filing back to
                // December of the year before.
                string sssq = CSDoc.DocumentElement.SelectSingleNode("/SB_FDQZYFPDKS/SSQ").InnerText;
                // On a mismatch the table stays empty, labelSsq keeps its old text, and
                // DKBZChanged is not raised.
                if (sssq != NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM"))
                    return false;

                // Expects SSQ to be at least six characters, with the year in the first four and
                // the month after. A shorter value throws in Substring.
                this.labelSsq.Text = sssq.Substring(0, 4) + "年" + sssq.Substring(4) + "月";

                // Only rows with FPLB 20 belong in this table. FB008 takes 28 and PB002 takes 02.
                foreach (XmlNode node in CSDoc.DocumentElement.SelectNodes("/SB_FDQZYFPDKS/Row[FPLB='20']"))
                {
                    // NewRow gives a detached row with the table's schema. It only joins the table
                    // at Rows.Add.
                    DataRow row = dataSet1.Tables["TableFB006"].NewRow();

                    // Every row starts unticked, and the saved return below restores earlier
                    // choices.
                    row["BZ"] = false;
                    // The indexer returns the first child element of that name, or null when none
                    // exists, in which case InnerText throws.
                    row["FPDM"] = node["FPDM"].InnerText;
                    row["FPHM"] = node["FPHM"].InnerText;
                    // Data-file dates are eight digits with no separators. Any other shape throws
                    // a FormatException and stops the whole load.
                    row["KPRQ"] = DateTime.ParseExact(node["KPRQ"].InnerText, "yyyyMMdd", null);
                    row["JE"] = StaticLib.ToDecimal(node["JE"].InnerText);
                    row["SE"] = StaticLib.ToDecimal(node["SE"].InnerText);

                    // Rows keep file order, and that order later becomes the XH numbering in the
                    // PB011 getter.
                    dataSet1.Tables["TableFB006"].Rows.Add(row);
                }

                #region 按数据文件设置已选中发票
                // Every link of the chain is checked, so a missing saved return or list simply
                // leaves all rows unticked.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB011 != null)
                {
                    // A saved row with no match in the fresh table is dropped here. Since Save
                    // rebuilds PB011 from the table, its tick is gone after the next save.
                    foreach (QDMXPB011ROWS row in this.Zzs.QDMX.PB011)
                    {
                        // Only the first matching row takes the saved flag. Any duplicate code and
                        // number pair later in the table keeps the false set at load.
                        DataRow[] srows = dataSet1.Tables["TableFB006"].Select("FPDM='" + EscapeFilterValue(row.FPDM) + "' AND FPHM='" + EscapeFilterValue(row.FPHM) + "'");
                        // Only BZ is copied back; the amounts and dates from the saved row are
                        // ignored in favour of the data file.
                        if (srows.Length > 0)
                            srows[0]["BZ"] = (row.BZ == "1");
                    }
                }
                #endregion

                #region 处理领用
                // The table name is passed as the sender. The event fires before the empty check,
                // so listeners also see an empty table.
                if (this.DKBZChanged != null) this.DKBZChanged(@"TableFB006", null);

                // In the Basic folder an empty list reports false. The other branch always returns
                // true, even with no rows.
                if (dataSet1.Tables["TableFB006"].Rows.Count <= 0)
                    return false;
                #endregion
            }
            else
            {
                #region 按数据文件初始化发票数据
                // Outside the Basic folder no file is read. The list is rebuilt only from the
                // saved return, keeping its ticks.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB011 != null)
                {
                    // No period check is made here: whatever Zzs holds is shown, in its saved
                    // order.
                    foreach (QDMXPB011ROWS node in this.Zzs.QDMX.PB011)
                    {
                        DataRow row = dataSet1.Tables["TableFB006"].NewRow();

                        // Only the exact string 1 ticks a row. Null, 0 or any other text leaves it
                        // unticked.
                        row["BZ"] = (node.BZ == "1");
                        row["FPDM"] = node.FPDM;
                        row["FPHM"] = node.FPHM;
                        // Saved dates are yyyyMMdd, the same format the PB011 getter writes. A
                        // null provider means the current culture, and a bad string throws
                        // FormatException.
                        row["KPRQ"] = DateTime.ParseExact(node.KPRQ, "yyyyMMdd", null);
                        // Saved amounts are text, as written by the PB011 getter with decimal
                        // ToString.
                        row["JE"] = StaticLib.ToDecimal(node.JE);
                        row["SE"] = StaticLib.ToDecimal(node.SE);

                        dataSet1.Tables["TableFB006"].Rows.Add(row);
                    }
                }
                #endregion
            }

            // Reached by the non-Basic branch even when Zzs has no PB011 rows, so true does not
            // mean rows exist there.
            return true;
        }

        /// <summary>
        /// Follows LoadFB006Data step for step, but keeps FPLB 28 rows, fills TableFB008 and
        /// restores from the saved PB015 list.
        /// </summary>
        public bool LoadFB008Data()
        {
            // Cleared first, so calling the loader again replaces the rows instead of adding to
            // them.
            dataSet1.Tables["TableFB008"].Rows.Clear();

            if (NsrEnvironment.CurFolder == FolderType.Basic)
            {
                string[] csfiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_FDQZYFPDKS*.xml");
                // The same newest-file rule as FB006, so both tables always read one data file.
                Array.Sort(csfiles);

                if (csfiles.Length == 0) return false;

                XmlDocument CSDoc = new XmlDocument();
                CSDoc.XmlResolver = null;
                CSDoc.Load(csfiles[csfiles.Length - 1]);

                string sssq = CSDoc.DocumentElement.SelectSingleNode("/SB_FDQZYFPDKS/SSQ").InnerText;
                // The same period rule as FB006, so a stale data file empties both tables.
                if (sssq != NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM"))
                    return false;

                this.labelSsq.Text = sssq.Substring(0, 4) + "年" + sssq.Substring(4) + "月";

                // Rows of any other FPLB are skipped, so an unknown code is shown in no table.
                foreach (XmlNode node in CSDoc.DocumentElement.SelectNodes("/SB_FDQZYFPDKS/Row[FPLB='28']"))
                {
                    DataRow row = dataSet1.Tables["TableFB008"].NewRow();

                    row["BZ"] = false;
                    row["FPDM"] = node["FPDM"].InnerText;
                    row["FPHM"] = node["FPHM"].InnerText;
                    row["KPRQ"] = DateTime.ParseExact(node["KPRQ"].InnerText, "yyyyMMdd", null);
                    row["JE"] = StaticLib.ToDecimal(node["JE"].InnerText);
                    row["SE"] = StaticLib.ToDecimal(node["SE"].InnerText);

                    dataSet1.Tables["TableFB008"].Rows.Add(row);
                }

                #region 按数据文件设置已选中发票
                // PB015 holds QDMXPB011ROWS, the row type used for PB011, matched on FPDM and
                // FPHM.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB015 != null)
                {
                    foreach (QDMXPB011ROWS row in this.Zzs.QDMX.PB015)
                    {
                        DataRow[] srows = dataSet1.Tables["TableFB008"].Select("FPDM='" + EscapeFilterValue(row.FPDM) + "' AND FPHM='" + EscapeFilterValue(row.FPHM) + "'");
                        if (srows.Length > 0)
                            srows[0]["BZ"] = (row.BZ == "1");
                    }
                }
                #endregion

                #region 处理领用
                // Raised even for an empty table, before the false return below.
                if (this.DKBZChanged != null) this.DKBZChanged(@"TableFB008", null);

                // In the Basic folder an empty FB008 list reports false, just as FB006 does.
                if (dataSet1.Tables["TableFB008"].Rows.Count <= 0)
                    return false;
                #endregion
            }
            else
            {
                #region 按数据文件初始化发票数据
                // Outside the Basic folder FB008 is rebuilt from PB015 alone, keeping its saved
                // ticks.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB015 != null)
                {
                    foreach (QDMXPB011ROWS node in this.Zzs.QDMX.PB015)
                    {
                        DataRow row = dataSet1.Tables["TableFB008"].NewRow();

                        row["BZ"] = (node.BZ == "1");
                        row["FPDM"] = node.FPDM;
                        row["FPHM"] = node.FPHM;
                        // A saved date that is not eight digits throws here and stops the rest of
                        // the rebuild.
                        row["KPRQ"] = DateTime.ParseExact(node.KPRQ, "yyyyMMdd", null);
                        row["JE"] = StaticLib.ToDecimal(node.JE);
                        row["SE"] = StaticLib.ToDecimal(node.SE);

                        dataSet1.Tables["TableFB008"].Rows.Add(row);
                    }
                }
                #endregion
            }

            // Also reached with zero rows outside the Basic folder.
            return true;
        }

		#region 获取附报资料操作agent
		/// <summary>
		/// Callers pass a full file name with no wildcards, built from the period and
		/// NsrBasicInfor.Nsrsbh, so normally at most one file matches.
		/// </summary>
		private XmlDocument GetFJXmlDocument(string fileSearchPattern)
		{
			// Null means no matching attachment. The last path GetFiles returns is the one read.
			string[] fbfiles = Directory.GetFiles(NsrEnvironment.ToSendDirectory, fileSearchPattern);
			// Null makes each caller skip its attachment rows, and LoadPB003Data and LoadPB004Data
			// then return at once.
			if (fbfiles.Length == 0)
				return null;

			// Encoding.Default is the system ANSI code page. The first two lines are discarded,
			// and only the rest is parsed as XML.
			StreamReader sr = new StreamReader(fbfiles[fbfiles.Length - 1], Encoding.Default);
			try
			{
				// A file with fewer than two lines leaves ReadToEnd empty, and LoadXml then throws
				// an XmlException.
				sr.ReadLine();
				sr.ReadLine();
				string xml = sr.ReadToEnd();

				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched.
				xmlDoc.XmlResolver = null;
				// Malformed XML throws here. The finally below still closes the reader, and the
				// exception reaches the Load method.
				xmlDoc.LoadXml(xml);
				return xmlDoc;
			}
			finally
			{
				// Runs on both the return and the throw path, so the file is never left open by
				// this method.
				sr.Close();
			}
		}
		#endregion

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted DataTable.Select literal,
		/// e.g. A'B becomes A''B. Null stays null, and concatenating null gives '', so it then
		/// matches rows whose field is empty.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Only appends to TablePB002 without clearing it, so calling it on its own twice shows
		/// every attachment row twice. LoadPB002Data clears first.
		/// </summary>
		public void LoadPB002FJ()
		{
			// The file name is built from a prefix, the previous month as yyyyMM, the taxpayer
			// number and _JK.XML.
			XmlDocument xmlDoc = GetFJXmlDocument("YSFPDKL" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM") + "_" + NsrBasicInfor.Nsrsbh + "_JK.XML");
			if (xmlDoc != null)
			{
				// The path is relative to the root element, so records must sit under
				// TAXPAYER/Records directly below it.
				foreach (XmlNode node in xmlDoc.DocumentElement.SelectNodes("TAXPAYER/Records/Record") )
				{
					DataRow row = dataSet1.Tables["TablePB002"].NewRow();

					row["BZ"] = false;
					// A record missing any of these attributes makes Attributes return null and
					// throws, leaving the rows added so far in the table.
					row["FPZL"] = node.Attributes["FPZL"].Value;
					row["FPDM"] = node.Attributes["FPDM"].Value;
					row["FPHM"] = node.Attributes["FPHM"].Value;
					// Attachment dates use yyyy-MM-dd, while the data file and saved return use
					// yyyyMMdd.
					row["KPRQ"] = DateTime.ParseExact(node.Attributes["KPRQ"].Value,"yyyy-MM-dd",null);
					row["YSDWMC"] = node.Attributes["YSDWMC"].Value;
					row["YSDWSWJGMC"] = node.Attributes["YSDWSWJGMC"].Value;
					row["YSDWSWJG"] = node.Attributes["YSDWSWJG"].Value;
					// Attachment amounts go through StaticLib.ToDecimal, like the data-file
					// amounts.
					row["YFJE"] = StaticLib.ToDecimal(node.Attributes["YFJE"].Value);
					row["YXDKYFJE"] = StaticLib.ToDecimal(node.Attributes["YXDKYFJE"].Value);
					row["JXSE"] = StaticLib.ToDecimal(node.Attributes["JXSE"].Value);

					dataSet1.Tables["TablePB002"].Rows.Add(row);
				}

				// The period comes from the root SSSQ attribute and is split like SSQ above.
				string sssq = xmlDoc.DocumentElement.Attributes["SSSQ"].Value;
				this.labelSsq.Text = sssq.Substring(0,4) + "年" + sssq.Substring(4) + "月";
			}
		}

		/// <summary>
		/// Returns false only in the Basic folder, when neither the attachment nor the data file
		/// gave any row.
		/// </summary>
		public bool LoadPB002Data()
		{
			dataSet1.Tables["TablePB002"].Rows.Clear();

			if (NsrEnvironment.CurFolder == FolderType.Basic)
			{
				// Appends attachment rows into the table cleared just above; the data-file rows
				// below are appended after them, so both sources share one list. Calling this
				// before the Clear would duplicate nothing but lose nothing either, since the
				// Clear would remove the appended rows.
				LoadPB002FJ();

				// The same SB_FDQZYFPDKS file that FB006 and FB008 read, here keeping FPLB 02
				// rows.
				string[] csfiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory,"*SB_FDQZYFPDKS*.xml");
				Array.Sort(csfiles);

				// Unlike FB006 and FB008, a missing data file or a period mismatch does not return
				// false here. The attachment rows alone still count.
				if (csfiles.Length > 0)
				{
					XmlDocument CSDoc = new XmlDocument();
					CSDoc.XmlResolver = null;
					CSDoc.Load(csfiles[csfiles.Length - 1]);

					string sssq = CSDoc.DocumentElement.SelectSingleNode("/SB_FDQZYFPDKS/SSQ").InnerText;
					// Only a matching period adds rows. Otherwise the attachment rows stand alone
					// and labelSsq keeps the attachment's period.
					if (sssq == NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM"))
					{
						foreach (XmlNode node in CSDoc.DocumentElement.SelectNodes("/SB_FDQZYFPDKS/Row[FPLB='02']"))
						{
							DataRow row = dataSet1.Tables["TablePB002"].NewRow();

							row["BZ"] = false;
							// Empty strings rather than DBNull, so the PB002 getter returns empty
							// text for these fields, not null.
							row["FPZL"] = string.Empty;
							row["FPDM"] = node["FPDM"].InnerText;
							row["FPHM"] = node["FPHM"].InnerText;
							row["KPRQ"] = DateTime.ParseExact(node["KPRQ"].InnerText, "yyyyMMdd", null);
							row["YSDWMC"] = string.Empty;
							row["YSDWSWJGMC"] = string.Empty;
							row["YSDWSWJG"] = string.Empty;
							// The data file gives only JE and SE. JE goes into the deductible
							// freight column, YFJE is set to zero, and the text fields stay empty.
							row["YXDKYFJE"] = StaticLib.ToDecimal(node["JE"].InnerText);
							// Written explicitly so the column is never DBNull, which Compute's
							// sums and the getter's ToString would otherwise render as empty.
							row["YFJE"] = 0m;
							row["JXSE"] = StaticLib.ToDecimal(node["SE"].InnerText);

							dataSet1.Tables["TablePB002"].Rows.Add(row);
						}
					}
				}

                #region 按数据文件设置已选中发票
                // Ticks are restored after both sources are loaded, so they apply to attachment
                // and data-file rows alike.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB002 != null)
                {
                    foreach (QDMXPB002ROWS row in this.Zzs.QDMX.PB002)
                    {
                        // FPZL is part of the key here. Rows taken from the SB_FDQZYFPDKS file
                        // carry an empty FPZL, so they only match saved rows whose FPZL is empty
                        // or null.
                        DataRow[] srows = dataSet1.Tables["TablePB002"].Select("FPZL='" + EscapeFilterValue(row.FPZL) + "' AND FPDM='" + EscapeFilterValue(row.FPDM) + "' AND FPHM='" + EscapeFilterValue(row.FPHM) + "'");
                        // When the attachment and the data file list the same invoice with the
                        // same FPZL, only the first, the attachment row, gets the tick.
                        if (srows.Length > 0)
                            srows[0]["BZ"] = (row.BZ == "1");
                    }
                }
                #endregion

                #region 处理领用
                // Raised before the emptiness check, so listeners hear about an empty PB002 table
                // too.
                if (this.DKBZChanged != null) this.DKBZChanged(@"TablePB002", null);

				if (dataSet1.Tables["TablePB002"].Rows.Count <= 0)
					return false;
				#endregion
			}
			else
			{
				#region 按数据文件初始化发票数据
                // Outside the Basic folder neither file is read. The rows, including FPZL and the
                // freight fields, come from Zzs.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB002 != null)
                {
                    foreach (QDMXPB002ROWS node in this.Zzs.QDMX.PB002)
                    {
                        // dataTablePB002 is the same object as dataSet1.Tables["TablePB002"].
                        DataRow row = dataTablePB002.NewRow();

                        row["BZ"] = (node.BZ == "1");
                        row["FPZL"] = node.FPZL;
                        row["FPDM"] = node.FPDM;
                        row["FPHM"] = node.FPHM;
                        row["KPRQ"] = DateTime.ParseExact(node.KPRQ, "yyyyMMdd", null);
                        row["YSDWMC"] = node.YSDWMC;
						row["YSDWSWJGMC"] = node.YSDWSWJGMC;
						row["YSDWSWJG"] = node.YSDWSWJG;
						// Unlike the other branches, the amount text goes in without
						// StaticLib.ToDecimal, leaving the conversion to the decimal column, which
						// throws on text it cannot convert.
						row["YFJE"] = node.YFJE;
						row["YXDKYFJE"] = node.YXDKYFJE;
						row["JXSE"] = node.JXSE;

                        dataTablePB002.Rows.Add(row);
                    }
                }
				#endregion
			}
			// True here in any non-Basic case, even with no saved rows.
			return true;
		}

		/// <summary>
		/// Returns nothing, so callers cannot tell an empty or missing attachment from a loaded
		/// one.
		/// </summary>
		public void LoadPB003Data()
		{
			dataSet1.Tables["TablePB003"].Rows.Clear();

			if (NsrEnvironment.CurFolder == FolderType.Basic)
			{
				// Only the attachment is read; the SB_FDQZYFPDKS data file plays no part in PB003.
				XmlDocument xmlDoc = GetFJXmlDocument("FJWZFPDKL" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM") + "_" + NsrBasicInfor.Nsrsbh + "_JK.XML");
				// Without an attachment the method returns early, so labelSsq keeps whatever text
				// it showed before.
				if (xmlDoc == null)
					return;

				// Each record fills one row, unticked at first, in file order.
				foreach (XmlNode node in xmlDoc.DocumentElement.SelectNodes("TAXPAYER/Records/Record") )
				{
					DataRow row = dataSet1.Tables["TablePB003"].NewRow();

					row["BZ"] = false;
					row["FPDM"] = node.Attributes["FPDM"].Value;
					row["FPHM"] = node.Attributes["FPHM"].Value;
					row["KPRQ"] = DateTime.ParseExact(node.Attributes["KPRQ"].Value,"yyyy-MM-dd",null);
					// The attachment uses XHFSWSBH, XHFSWJG and JSDKSE, which differ from the
					// column names they fill.
					row["XSFSWSBH"] = node.Attributes["XHFSWSBH"].Value;
					row["XSFSWJG"] = node.Attributes["XHFSWJG"].Value;
					row["FPJE"] = StaticLib.ToDecimal(node.Attributes["FPJE"].Value);
					// The table's YXDKSE column receives the attachment's JSDKSE value.
					row["YXDKSE"] = StaticLib.ToDecimal(node.Attributes["JSDKSE"].Value);

					dataSet1.Tables["TablePB003"].Rows.Add(row);
				}

				// The period shown comes from the attachment, not from NsrEnvironment.SBNY.
				string sssq = xmlDoc.DocumentElement.Attributes["SSSQ"].Value;
				this.labelSsq.Text = sssq.Substring(0,4) + "年" + sssq.Substring(4) + "月";

                #region 按数据文件设置已选中发票
                // Ticks are restored on FPDM and FPHM; only the first match gets each saved flag.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB003 != null)
                {
                    foreach (QDMXPB003ROWS row in this.Zzs.QDMX.PB003)
                    {
                        DataRow[] srows = dataSet1.Tables["TablePB003"].Select("FPDM='" + EscapeFilterValue(row.FPDM) + "' AND FPHM='" + EscapeFilterValue(row.FPHM) + "'");
                        if (srows.Length > 0)
                            srows[0]["BZ"] = (row.BZ == "1");
                    }
                }
                #endregion

                #region 处理领用
                // Not reached when the attachment is missing, so that path raises no DKBZChanged.
                if (this.DKBZChanged != null) this.DKBZChanged(@"TablePB003", null);
                #endregion
            }
			else
			{
				#region 按数据文件初始化发票数据
                // Outside the Basic folder PB003 is rebuilt from Zzs alone, including the ticks.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB003 != null)
                {
                    foreach (QDMXPB003ROWS node in this.Zzs.QDMX.PB003)
                    {
                        DataRow row = dataSet1.Tables["TablePB003"].NewRow();

                        row["BZ"] = (node.BZ == "1");
                        row["FPDM"] = node.FPDM;
                        row["FPHM"] = node.FPHM;
                        row["KPRQ"] = DateTime.ParseExact(node.KPRQ, "yyyyMMdd", null);
						row["XSFSWSBH"] = node.XSFSWSBH;
						row["XSFSWJG"] = node.XSFSWJG;
						row["FPJE"] = StaticLib.ToDecimal(node.FPJE);
						row["YXDKSE"] = StaticLib.ToDecimal(node.YXDKSE);

                        dataSet1.Tables["TablePB003"].Rows.Add(row);
                    }
                }
				#endregion
			}
		}

		/// <summary>
		/// Works like LoadPB003Data, reading the HGWSPZ attachment into TablePB004 and returning
		/// early when it is missing.
		/// </summary>
		public void LoadPB004Data()
		{
			dataSet1.Tables["TablePB004"].Rows.Clear();

			if (NsrEnvironment.CurFolder == FolderType.Basic)
			{
				// The name follows the same prefix, previous month, taxpayer and _JK.XML pattern
				// as the other attachments.
				XmlDocument xmlDoc = GetFJXmlDocument("HGWSPZ" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM") + "_" + NsrBasicInfor.Nsrsbh + "_JK.XML");
				if (xmlDoc == null)
					return;

				foreach (XmlNode node in xmlDoc.DocumentElement.SelectNodes("TAXPAYER/Records/Record") )
				{
					DataRow row = dataSet1.Tables["TablePB004"].NewRow();

					row["BZ"] = false;
					row["FPHM"] = node.Attributes["FPHM"].Value;
					// TFRQ takes the place of KPRQ in this table and uses the attachment's
					// yyyy-MM-dd form.
					row["TFRQ"] = DateTime.ParseExact(node.Attributes["TFRQ"].Value,"yyyy-MM-dd",null);
					row["JKKADM"] = node.Attributes["JKKADM"].Value;
					row["JKKAMC"] = node.Attributes["JKKAMC"].Value;
					row["SE"] = StaticLib.ToDecimal(node.Attributes["SE"].Value);

					dataSet1.Tables["TablePB004"].Rows.Add(row);
				}

				// A missing SSSQ attribute throws after the rows are loaded, before any tick is
				// restored.
				string sssq = xmlDoc.DocumentElement.Attributes["SSSQ"].Value;
				this.labelSsq.Text = sssq.Substring(0,4) + "年" + sssq.Substring(4) + "月";

                #region 按数据文件设置已选中发票
                // With FPHM as the only key, two receipts sharing a number let only the first take
                // the saved tick.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB004 != null)
                {
                    foreach (QDMXPB004ROWS row in this.Zzs.QDMX.PB004)
                    {
                        // Customs rows have no invoice code, so the number alone is the match key.
                        DataRow[] srows = dataSet1.Tables["TablePB004"].Select("FPHM='" + EscapeFilterValue(row.FPHM) + "'");
                        if (srows.Length > 0)
                            srows[0]["BZ"] = (row.BZ == "1");
                    }
                }
                #endregion

                #region 处理领用
                // Raised for every loaded attachment, even one with no records.
                if (this.DKBZChanged != null) this.DKBZChanged(@"TablePB004", null);
                #endregion
            }
			else
			{
				#region 按数据文件初始化发票数据
                // The saved TFRQ uses yyyyMMdd, the format the PB004 getter writes.
                if (this.Zzs != null && this.Zzs.QDMX != null && this.Zzs.QDMX.PB004 != null)
                {
                    foreach (QDMXPB004ROWS node in this.Zzs.QDMX.PB004)
                    {
                        DataRow row = dataSet1.Tables["TablePB004"].NewRow();

                        row["BZ"] = (node.BZ == "1");
                        row["FPHM"] = node.FPHM;
                        // A saved date of the wrong shape throws here and stops the rebuild.
                        row["TFRQ"] = DateTime.ParseExact(node.TFRQ, "yyyyMMdd", null);
						row["JKKADM"] = node.JKKADM;
						row["JKKAMC"] = node.JKKAMC;
						row["SE"] = StaticLib.ToDecimal(node.SE);

                        dataSet1.Tables["TablePB004"].Rows.Add(row);
                    }
                }
				#endregion
			}
		}

		/// <summary>
		/// Switches the grid to one of the five tables and resets the select-all box and totals.
		/// The delete link shows only for the three attachment tables in the Basic folder.
		/// </summary>
		public void ChangeDataView(string tableName, string title)
		{
			//附件数据只在首次启运申报时需要下载和删除
			this.linkLabelDel.Visible = (NsrEnvironment.CurFolder == FolderType.Basic && tableName != "TableFB006" && tableName != "TableFB008");

			//刷新表格
			this.labelTitle.Text = title;
			// Source and table are bound at once: Mono's DataSource setter on a bound grid drops the
			// member and shows the data set's root, so a table shown after another had no rows.
			// Table changes do not raise SizeChanged, so the fill column is resized by hand next.
			this.dataGrid1.SetDataBinding(this.dataSet1, tableName);
			// The handler reads only DataMember, so null arguments are enough.
			dataGrid1_SizeChanged(null, null);

			//全选按钮状态
			this.checkBoxSelectAll.CheckedChanged -= new EventHandler(checkBoxSelectAll_CheckedChanged);
			// The handler is detached first, so resetting the box does not untick every row of the
			// newly shown table.
			this.checkBoxSelectAll.Checked = false;
			// Removing with a new delegate instance works because delegates compare equal by
			// target and method, so the handler is never attached twice.
			this.checkBoxSelectAll.CheckedChanged += new EventHandler(checkBoxSelectAll_CheckedChanged);

			//刷新明细表合计行
			Compute(tableName);
		}

		/// <summary>
		/// tableName must be one of the five names. Any other name makes Tables return null, and
		/// the Select below throws.
		/// </summary>
		private void Compute(string tableName)
		{
			// Mono's bool column shows the tick the current cell had when it became current; that
			// edit is ended, so the grid shows the rows' ticks.
			int current = this.dataGrid1.CurrentRowIndex;
			// The index is checked because after a table switch CurrentRowIndex may be -1 or point
			// past the rows of a shorter table. The true argument aborts the edit, so nothing from
			// the column is written back.
			if (current >= 0 && current < dataSet1.Tables[tableName].Rows.Count)
				this.dataGrid1.EndEdit(this.dataGrid1.TableStyles[tableName].GridColumnStyles[0], current, true);

			// A bool column name alone is a valid filter, so "BZ" selects the ticked rows.
			this.labelFS1.Text = "已选" + dataSet1.Tables[tableName].Select("BZ").Length.ToString() + "份";
			// Counts every row, ticked or not, including rows whose BZ is false.
			this.labelFS2.Text = "共" + dataSet1.Tables[tableName].Rows.Count.ToString() + "份";

            // SUM over no matching rows returns DBNull, which prints as empty text after the
            // label. PB004 has no amount column, so value1 and value2 stay null and those labels
            // show only their prefix. For example, ticked rows with JE 100.00 and 50.50 give
            // 已选金额：150.50.
            object value1 = null, value2 = null, value3 = null, value4 = null;
            // Each table sums its own amount and tax columns: FB006 and FB008 use JE and SE, PB002
            // uses YXDKYFJE and JXSE, and PB003 uses FPJE and YXDKSE.
            switch (tableName)
            {
                case "TableFB006":
                    value1 = dataSet1.Tables[tableName].Compute("SUM(JE)", "BZ");
                    value2 = dataSet1.Tables[tableName].Compute("SUM(JE)", string.Empty);
                    value3 = dataSet1.Tables[tableName].Compute("SUM(SE)", "BZ");
                    value4 = dataSet1.Tables[tableName].Compute("SUM(SE)", string.Empty);
                    break;
                case "TablePB002":
                    value1 = dataSet1.Tables[tableName].Compute("SUM(YXDKYFJE)", "BZ");
                    value2 = dataSet1.Tables[tableName].Compute("SUM(YXDKYFJE)", string.Empty);
                    value3 = dataSet1.Tables[tableName].Compute("SUM(JXSE)", "BZ");
                    value4 = dataSet1.Tables[tableName].Compute("SUM(JXSE)", string.Empty);
                    break;
                case "TablePB003":
                    value1 = dataSet1.Tables[tableName].Compute("SUM(FPJE)", "BZ");
                    value2 = dataSet1.Tables[tableName].Compute("SUM(FPJE)", string.Empty);
                    value3 = dataSet1.Tables[tableName].Compute("SUM(YXDKSE)", "BZ");
                    value4 = dataSet1.Tables[tableName].Compute("SUM(YXDKSE)", string.Empty);
                    break;
                case "TablePB004":
                    value3 = dataSet1.Tables[tableName].Compute("SUM(SE)", "BZ");
                    value4 = dataSet1.Tables[tableName].Compute("SUM(SE)", string.Empty);
                    break;
                case "TableFB008":
                    value1 = dataSet1.Tables[tableName].Compute("SUM(JE)", "BZ");
                    value2 = dataSet1.Tables[tableName].Compute("SUM(JE)", string.Empty);
                    value3 = dataSet1.Tables[tableName].Compute("SUM(SE)", "BZ");
                    value4 = dataSet1.Tables[tableName].Compute("SUM(SE)", string.Empty);
                    break;
            }
            // Each label is rebuilt from its prefix every time, so earlier totals never accumulate
            // in the text.
            this.labelJE1.Text = "已选金额：";
            if (value1 != null)
                this.labelJE1.Text += value1.ToString();
            this.labelJE2.Text = "金额合计：";
            if (value2 != null)
                this.labelJE2.Text += value2.ToString();
            this.labelSE1.Text = "已选税额：";
            if (value3 != null)
                this.labelSE1.Text += value3.ToString();
            this.labelSE2.Text = "税额合计：";
            if (value4 != null)
                this.labelSE2.Text += value4.ToString();
        }

		/// <summary>
		/// Ticks are changed here because the read-only grid lets no cell be edited directly.
		/// </summary>
		private void dataGrid1_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Point p = new Point(e.X,e.Y);
				// Only hits on a data cell go on. Header and caption clicks are ignored.
				DataGrid.HitTestInfo info = this.dataGrid1.HitTest(p);
				if (info.Type == DataGrid.HitTestType.Cell)
				{
					// The grid is read-only, so ticks are toggled here on mouse-up over column 0,
					// the bool column in every table style. Only the Basic folder allows it.
					if (this.dataGrid1.CurrentCell.ColumnNumber == 0 && NsrEnvironment.CurFolder == FolderType.Basic)
					{
						// DataMember is the table name given to SetDataBinding, so this fetches
						// the grid's own currency manager and its current row.
						CurrencyManager cm = this.dataGrid1.BindingContext[dataSet1,this.dataGrid1.DataMember] as CurrencyManager;
						// Position is -1 when the bound table has no rows.
						if (cm.Position >= 0)
						{
							// The current row of the manager is the one toggled, not the row under
							// info.Row.
							DataRow row = ((DataRowView)cm.Current).Row;
							// Relies on BZ never being DBNull. Every load path sets it.
							row["BZ"] = !((bool)row["BZ"]);

							// Totals are refreshed before the event, so listeners that read the
							// labels or tables see the new tick.
							Compute(this.dataGrid1.DataMember);

							// Sends the shown table's name, as the loaders do.
							if (this.DKBZChanged != null) this.DKBZChanged(dataGrid1.DataMember, null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Folders other than Advance may tick all rows here, while the mouse handler toggles ticks
		/// only in the Basic folder.
		/// </summary>
		private void checkBoxSelectAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// The Advance folder keeps the box unchecked. Setting Checked to false raises this
			// handler again, and that second call changes nothing.
			if (NsrEnvironment.CurFolder == FolderType.Advance)
				checkBoxSelectAll.Checked = false;
			else
			{
				//设置该类明细所有抵扣标志
				if (checkBoxSelectAll.Checked)
				{
					// Every row of the shown table is set, including rows scrolled out of view.
					foreach (DataRow row in dataSet1.Tables[dataGrid1.DataMember].Rows)
						row["BZ"] = true;
				}
				else if (!checkBoxSelectAll.Checked)
				{
					// Unticking touches only the shown table; the other four keep their ticks.
					foreach (DataRow row in dataSet1.Tables[dataGrid1.DataMember].Rows)
						row["BZ"] = false;
				}
				// Mono's grid hears of a changed row only while one is edited: it is drawn again.
				dataGrid1.Invalidate();

				//刷新表头统计
				Compute(dataGrid1.DataMember);

				//发送抵扣标志改变消息
				if (this.DKBZChanged != null)
					this.DKBZChanged(dataGrid1.DataMember, null);
			}
		}

		/// <summary>
		/// Builds the saved rows from the grid in display order. XH is renumbered from 1, so it
		/// does not keep any earlier numbering.
		/// </summary>
		public QDMXPB011ROWS[] PB011
		{
			// Built fresh on each read from the current rows, so the array reflects ticks made up
			// to that moment.
			get
			{
				// An empty table gives an empty array, which Save replaces with null.
				QDMXPB011ROWS[] rows = new QDMXPB011ROWS[this.dataSet1.Tables["TableFB006"].Rows.Count];
				for (int i = 0; i < this.dataSet1.Tables["TableFB006"].Rows.Count; i++)
				{
					rows[i] = new QDMXPB011ROWS();
					rows[i].XH = (1+i).ToString() + "";
					// The cast throws if a BZ cell is DBNull. Every load path sets BZ, so only a
					// row added by other code could hit this.
					rows[i].BZ = ((bool)this.dataSet1.Tables["TableFB006"].Rows[i]["BZ"])?"1":"0";
					// A DBNull cell becomes null through the as cast.
					rows[i].FPDM = this.dataSet1.Tables["TableFB006"].Rows[i]["FPDM"] as string;
					rows[i].FPHM = this.dataSet1.Tables["TableFB006"].Rows[i]["FPHM"] as string;
					// Written as yyyyMMdd, the format LoadFB006Data parses when rebuilding outside
					// the Basic folder.
					rows[i].KPRQ = ((DateTime)this.dataSet1.Tables["TableFB006"].Rows[i]["KPRQ"]).ToString("yyyyMMdd");
					// Decimal ToString uses the current culture.
					rows[i].JE = this.dataSet1.Tables["TableFB006"].Rows[i]["JE"].ToString();
					rows[i].SE = this.dataSet1.Tables["TableFB006"].Rows[i]["SE"].ToString();
				}
				return rows;
			}
		}

		/// <summary>
		/// Reads the same table as dataSet1.Tables["TablePB002"] through its field, in display
		/// order.
		/// </summary>
		public QDMXPB002ROWS[] PB002
		{
			get
			{
				QDMXPB002ROWS[] rows = new QDMXPB002ROWS[this.dataTablePB002.Rows.Count];
				for (int i = 0; i < this.dataTablePB002.Rows.Count; i++)
				{
					rows[i] = new QDMXPB002ROWS();
					rows[i].XH = (i+1).ToString();
					rows[i].BZ = ((bool)this.dataTablePB002.Rows[i]["BZ"])?"1":"0";
					// Rows from the data file give empty text here, which LoadPB002Data then
					// matches with an empty FPZL filter.
					rows[i].FPZL = this.dataTablePB002.Rows[i]["FPZL"] as string;
					rows[i].FPDM = this.dataTablePB002.Rows[i]["FPDM"] as string;
					rows[i].FPHM = this.dataTablePB002.Rows[i]["FPHM"] as string;
					rows[i].KPRQ = ((DateTime)this.dataTablePB002.Rows[i]["KPRQ"]).ToString("yyyyMMdd");
					rows[i].YSDWMC = this.dataTablePB002.Rows[i]["YSDWMC"] as string;
					rows[i].YSDWSWJGMC = this.dataTablePB002.Rows[i]["YSDWSWJGMC"] as string;
					rows[i].YSDWSWJG = this.dataTablePB002.Rows[i]["YSDWSWJG"] as string;
					// A decimal YFJE of 0 from data-file rows is saved as the text 0.
					rows[i].YFJE = this.dataTablePB002.Rows[i]["YFJE"].ToString();
					rows[i].YXDKYFJE = this.dataTablePB002.Rows[i]["YXDKYFJE"].ToString();
					rows[i].JXSE = this.dataTablePB002.Rows[i]["JXSE"].ToString();
				}
				return rows;
			}
		}

		/// <summary>
		/// Each row of TablePB003 becomes one QDMXPB003ROWS with XH counting from 1.
		/// </summary>
		public QDMXPB003ROWS[] PB003
		{
			get
			{
				QDMXPB003ROWS[] rows = new QDMXPB003ROWS[this.dataTablePB003.Rows.Count];
				for (int i = 0; i < this.dataTablePB003.Rows.Count; i++)
				{
					rows[i] = new QDMXPB003ROWS();
					rows[i].XH = (i+1).ToString();
					rows[i].BZ = ((bool)this.dataTablePB003.Rows[i]["BZ"])?"1":"0";
					rows[i].FPDM = this.dataTablePB003.Rows[i]["FPDM"] as string;
					rows[i].FPHM = this.dataTablePB003.Rows[i]["FPHM"] as string;
					rows[i].KPRQ = ((DateTime)this.dataTablePB003.Rows[i]["KPRQ"]).ToString("yyyyMMdd");
					rows[i].XSFSWSBH = this.dataTablePB003.Rows[i]["XSFSWSBH"] as string;
					rows[i].XSFSWJG = this.dataTablePB003.Rows[i]["XSFSWJG"] as string;
					rows[i].FPJE = this.dataTablePB003.Rows[i]["FPJE"].ToString();
					rows[i].YXDKSE = this.dataTablePB003.Rows[i]["YXDKSE"].ToString();
				}
				return rows;
			}
		}

		/// <summary>
		/// Each row of TablePB004 becomes one QDMXPB004ROWS, with TFRQ written as yyyyMMdd.
		/// </summary>
		public QDMXPB004ROWS[] PB004
		{
			get
			{
				QDMXPB004ROWS[] rows = new QDMXPB004ROWS[this.dataTablePB004.Rows.Count];
				for (int i = 0; i < this.dataTablePB004.Rows.Count; i++)
				{
					rows[i] = new QDMXPB004ROWS();
					rows[i].XH = (i+1).ToString();
					rows[i].BZ = ((bool)this.dataTablePB004.Rows[i]["BZ"])?"1":"0";
					rows[i].FPHM = this.dataTablePB004.Rows[i]["FPHM"] as string;
					rows[i].TFRQ = ((DateTime)this.dataTablePB004.Rows[i]["TFRQ"]).ToString("yyyyMMdd");
					rows[i].JKKADM = this.dataTablePB004.Rows[i]["JKKADM"] as string;
					rows[i].JKKAMC = this.dataTablePB004.Rows[i]["JKKAMC"] as string;
					rows[i].SE = this.dataTablePB004.Rows[i]["SE"].ToString();
				}
				return rows;
			}
		}

		/// <summary>
		/// Mirrors PB011 for TableFB008, reusing QDMXPB011ROWS for the PB015 list.
		/// </summary>
		public QDMXPB011ROWS[] PB015
		{
			get
			{
				QDMXPB011ROWS[] rows = new QDMXPB011ROWS[this.dataSet1.Tables["TableFB008"].Rows.Count];
				for (int i = 0; i < this.dataSet1.Tables["TableFB008"].Rows.Count; i++)
				{
					rows[i] = new QDMXPB011ROWS();
					rows[i].XH = (1+i).ToString() + "";
					rows[i].BZ = ((bool)this.dataSet1.Tables["TableFB008"].Rows[i]["BZ"])?"1":"0";
					rows[i].FPDM = this.dataSet1.Tables["TableFB008"].Rows[i]["FPDM"] as string;
					rows[i].FPHM = this.dataSet1.Tables["TableFB008"].Rows[i]["FPHM"] as string;
					rows[i].KPRQ = ((DateTime)this.dataSet1.Tables["TableFB008"].Rows[i]["KPRQ"]).ToString("yyyyMMdd");
					rows[i].JE = this.dataSet1.Tables["TableFB008"].Rows[i]["JE"].ToString();
					rows[i].SE = this.dataSet1.Tables["TableFB008"].Rows[i]["SE"].ToString();
				}
				return rows;
			}
		}

		/// <summary>
		/// zzs must not be null. An empty table is saved as null rather than as an empty array, and
		/// QDMX is created if absent.
		/// </summary>
		public void Save(ZZS zzs)
		{
			// Creates QDMX only when missing, so lists already set on zzs by other code are kept
			// unless overwritten below.
			if (zzs.QDMX == null)
				zzs.QDMX = new TypeQDMX();

			// Each list is replaced wholesale from the table. Saved rows that were not loaded are
			// not carried over.
			if (this.dataSet1.Tables["TableFB006"].Rows.Count > 0)
				zzs.QDMX.PB011 = PB011;
			else
				zzs.QDMX.PB011 = null;

			if (this.dataSet1.Tables["TablePB002"].Rows.Count > 0)
				zzs.QDMX.PB002 = PB002;
			else
				zzs.QDMX.PB002 = null;

			if (this.dataSet1.Tables["TablePB003"].Rows.Count > 0)
				zzs.QDMX.PB003 = PB003;
			else
				zzs.QDMX.PB003 = null;

			if (this.dataSet1.Tables["TablePB004"].Rows.Count > 0)
				zzs.QDMX.PB004 = PB004;
			else
				zzs.QDMX.PB004 = null;

			// A null list also makes the next load of FB008 outside the Basic folder start with no
			// rows.
			if (this.dataSet1.Tables["TableFB008"].Rows.Count > 0)
				zzs.QDMX.PB015 = PB015;
			else
				zzs.QDMX.PB015 = null;
		}

		/// <summary>
		/// Only FB006, PB004 and FB008 have a fill column. PB002 and PB003 keep their designer
		/// widths.
		/// </summary>
		private void dataGrid1_SizeChanged(object sender, System.EventArgs e)
		{
			// DataMember is empty until the first ChangeDataView, so no case matches and no width
			// changes.
			switch (dataGrid1.DataMember)
			{
				case "TableFB006":
                    // The number column takes the grid width left after the other five columns,
                    // the vertical scroll bar and 3 pixels. For example, a 524-pixel grid with the
                    // other columns at 65+80+90+80+80 and a 17-pixel scroll bar leaves 109.
                    dataGridTextBoxColumn2.Width = dataGrid1.Width - dataGridBoolColumn1.Width - dataGridTextBoxColumn1.Width - dataGridTextBoxColumn3.Width - dataGridTextBoxColumn4.Width - dataGridTextBoxColumn5.Width - SystemInformation.VerticalScrollBarWidth - 3;
					break;
				case "TablePB004":
					// Index 4 is the port-name column. The fill width is whatever remains after
					// columns 0 to 3, column 5, the scroll bar and 3 pixels.
					dataGridTableStylePB004.GridColumnStyles[4].Width = dataGrid1.Width - dataGridTableStylePB004.GridColumnStyles[0].Width - dataGridTableStylePB004.GridColumnStyles[1].Width - dataGridTableStylePB004.GridColumnStyles[2].Width - dataGridTableStylePB004.GridColumnStyles[3].Width - dataGridTableStylePB004.GridColumnStyles[5].Width - SystemInformation.VerticalScrollBarWidth - 3;
					break;
                case "TableFB008":
                    // Column 2 (FPHM) takes the slack, with the same arithmetic as FB006: a
                    // 524-pixel grid with a 17-pixel scroll bar leaves 524-65-80-90-80-80-17-3 =
                    // 109.
                    dataGridTextBoxColumn29.Width = dataGrid1.Width - dataGridBoolColumn5.Width - dataGridTextBoxColumn28.Width - dataGridTextBoxColumn30.Width - dataGridTextBoxColumn31.Width - dataGridTextBoxColumn32.Width - SystemInformation.VerticalScrollBarWidth - 3;
                    break;
			}
		}

		/// <summary>
		/// Also wired to labelSE2.Paint, but only a Panel sender draws, so the label's paint does
		/// nothing here. The pen is created and disposed on each paint.
		/// </summary>
		private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (sender is Panel)
			{
				Pen pen = new Pen(Color.Green);
				pen.DashStyle = DashStyle.Dot;
				// Dotted green lines run along the top edge and the bottom edge, across the
				// panel's full width.
				e.Graphics.DrawLine(pen,0,0,(sender as Panel).Width,0);
				e.Graphics.DrawLine(pen,0,(sender as Panel).Height,(sender as Panel).Width,(sender as Panel).Height);
				// The pen is freed at once because a new one is made on each paint.
				pen.Dispose();
			}
		}

		/// <summary>
		/// Asks first, and No is the default button, so pressing Enter keeps the files.
		/// </summary>
		private void linkLabelDel_Click(object sender, System.EventArgs e)
		{
			//确认删除
			if (MessageBox.Show(this, "确定要删除附件[" + labelTitle.Text + "]吗？", "删除附件", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
				== DialogResult.No)
				return;

			// Each attachment table maps to a file-name prefix. The link is hidden for FB006 and
			// FB008, so only these three tables reach this point.
			string fileSearchPattern = string.Empty;
			// Any other DataMember leaves the pattern empty.
			switch (dataGrid1.DataMember)
			{
				case "TablePB002":
					fileSearchPattern = "YSFPDKL*";
					break;
				case "TablePB003":
					fileSearchPattern = "FJWZFPDKL*";
					break;
				case "TablePB004":
					fileSearchPattern = "HGWSPZ*";
					break;
			}

			//删除附件文件和内存数据
			foreach (string fileName in Directory.GetFiles(NsrEnvironment.ToSendDirectory, fileSearchPattern))
				File.Delete(fileName);

			// Only the in-memory rows of the shown table are cleared. Other tables and the saved
			// return stay as they are until the next Save.
			dataSet1.Tables[dataGrid1.DataMember].Rows.Clear();

			// The table name is passed as the sender, with the click arguments.
			if (this.FJDeleted != null)
				this.FJDeleted(dataGrid1.DataMember,e);
		}
	}
}
