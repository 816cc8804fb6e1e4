/*
 * Builds and runs a 28-row form with two amount columns, current-period and cumulative, whose
 * captions come from designer labels and whose editors and code pickers are created at run time.
 * The constructor fills sumTable before CreateControls, because the read-only state of each
 * created box is read from that table. Editing a cell makes editBox_Validated re-sum every total
 * that lists the row and copy the changed values to the main return through SB066Calculator. Save
 * writes all rows into two detail rows by reflection. LoadZenmetorControl reads them back with the
 * handlers switched off by ZenmetorControlLoaded, and Instance gives one shared copy of the page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Xsl;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.SB066;

namespace Bravotix.Qyd.Sbxm07.SB066
{
    /// <summary>
    /// 税收优惠明细表 2013-03-21
    /// </summary>
	public class UserControlDeduction : UserControlSBXMBase
	{
		/// <summary>
		/// Number of data rows. The loops run from 1 to this value, and it is also the key of the
		/// grand-total row. The designer has 29 label rows because its first row is the column
		/// header.
		/// </summary>
		private const int rowCount = 28;		// 行数
		/// <summary>
		/// Width of each amount column. The second column starts at 560 + 140 = 700, the same left
		/// edge as the header label labelR1C4.
		/// </summary>
		private const int colWidth = 140;       // 列宽		
		/// <summary>
		/// Designer label rows are numbered one higher than the data rows because R1 is the header,
		/// so labelR2C1 shows "1" and labelR29C2 carries the caption of row 28.
		/// </summary>
		private Label labelR1C1;
		private Label labelR1C2;
		private Label labelR1C3;
		private Label labelR1C4;
		private Label labelR2C1;
		private Label labelR2C2;
		private Label labelR3C1;
		private Label labelR3C2;
		private Label labelR4C1;
		private Label labelR4C2;
		private Label labelR5C1;
		private Label labelR5C2;
		private Label labelR6C1;
		private Label labelR6C2;
		private Label labelR7C1;
		private Label labelR7C2;
		private Label labelR8C1;
		private Label labelR8C2;
		private Label labelR9C1;
		private Label labelR9C2;
		private Label labelR10C1;
		private Label labelR10C2;
		private Label labelR11C1;
		private Label labelR11C2;
		private Label labelR12C1;
		private Label labelR12C2;
		private Label labelR13C1;
		private Label labelR13C2;
		private Label labelR14C1;
		private Label labelR14C2;
		private Label labelR15C1;
		private Label labelR15C2;
		private Label labelR16C1;
		private Label labelR16C2;
		private Label labelR17C1;
		private Label labelR17C2;
		private Label labelR18C1;
		private Label labelR18C2;
		private Label labelR19C1;
		private Label labelR19C2;
		private Label labelR20C1;
		private Label labelR20C2;
		private Label labelR21C1;
		private Label labelR21C2;
		private Label labelR22C1;
		private Label labelR22C2;
		private Label labelR23C1;
		private Label labelR23C2;
		private Label labelR24C1;
		private Label labelR24C2;
		private Label labelR25C1;
		private Label labelR25C2;
		private Label labelR26C1;
		private Label labelR26C2;
		private Label labelR27C1;
		private Label labelR27C2;
		private Label labelR28C1;
		private Label labelR28C2;
		private Label labelR29C1;
		private Label labelR29C2;
		/// <summary>
		/// Large title label. caRefreshControl also returns it to the base class.
		/// </summary>
		private Label label1;
		private Label labelSKSSQZ;
		private Label label12;
		private Label labelSKSSQS;
		private Label labelSKSSQJ;
		private Label labelNSRSBH;
		private Label label5;
		private Label label3;
		private Label labelCASignContent;
		private Label labelCASignTitle;
        private System.ComponentModel.Container components = null;
        /// <summary>汇总行次索引</summary>
        private Hashtable sumTable = new Hashtable();
        /// <summary>当前编辑控件</summary>
        private EditBox currentEditor = null;
        #region 单件模式
        /// <summary>
        /// Backing field for Instance. It stays null until Instance is first read.
        /// </summary>
        private static UserControlDeduction instance = null;
        public static UserControlDeduction Instance
        {
            get
            {
                // The first read creates the page and runs its full constructor. Every later read
                // returns that same object, so its controls and sumTable are shared by all
                // callers.
                if (instance == null) instance = new UserControlDeduction();
                return instance;
            }
        }
        #endregion
        /// <summary>构造函数</summary>
		public UserControlDeduction(){
			// Must run before CreateControls, which measures labelR2C1, labelR3C1 and labelR3C2 to
			// place every created editor.
			InitializeComponent(); // 初始化表格标头
            #region SumRows
            // 初始化汇总行索引
            sumTable.Add(2, new int[] { 3, 4, 5, 6, 7, 8 });
            // Each key is a total row and its value lists the rows that add up to it, matching the
            // formulas in the row captions. A key row is read-only. Row 24 is a plain entry row
            // that feeds only row 28.
            sumTable.Add(9, new int[] { 10, 11, 12, 13, 14 });
            // Total row 15 takes rows 16 and 17.
            sumTable.Add(15, new int[] { 16, 17 });
            // Total row 18 takes rows 19 to 23.
            sumTable.Add(18, new int[] { 19, 20, 21, 22, 23 });
            // Total row 25 takes rows 26 and 27.
            sumTable.Add(25, new int[] { 26, 27 });
            // Rows 1 and 28 total other totals, so their values are correct only after the inner
            // subtotals above have been computed.
            sumTable.Add(1, new int[] { 2, 9, 15 });
            // Keyed by rowCount, so this grand total is always the last row.
            sumTable.Add(rowCount, new int[] { 1, 18, 24, 25 });
            #endregion
            // 动态表格
            CreateControls();
		}
        #region 销毁
        /// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only the designer container is disposed here; base.Dispose handles the rest of the
			// control.
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.labelR1C1 = new System.Windows.Forms.Label();
			this.labelR1C2 = new System.Windows.Forms.Label();
			this.labelR1C3 = new System.Windows.Forms.Label();
			this.labelR1C4 = new System.Windows.Forms.Label();
			this.labelR2C1 = new System.Windows.Forms.Label();
			this.labelR2C2 = new System.Windows.Forms.Label();
			this.labelR3C1 = new System.Windows.Forms.Label();
			this.labelR3C2 = new System.Windows.Forms.Label();
			this.labelR4C1 = new System.Windows.Forms.Label();
			this.labelR4C2 = new System.Windows.Forms.Label();
			this.labelR5C1 = new System.Windows.Forms.Label();
			this.labelR5C2 = new System.Windows.Forms.Label();
			this.labelR6C1 = new System.Windows.Forms.Label();
			this.labelR6C2 = new System.Windows.Forms.Label();
			this.labelR7C1 = new System.Windows.Forms.Label();
			this.labelR7C2 = new System.Windows.Forms.Label();
			this.labelR8C1 = new System.Windows.Forms.Label();
			this.labelR8C2 = new System.Windows.Forms.Label();
			this.labelR9C1 = new System.Windows.Forms.Label();
			this.labelR9C2 = new System.Windows.Forms.Label();
			this.labelR10C1 = new System.Windows.Forms.Label();
			this.labelR10C2 = new System.Windows.Forms.Label();
			this.labelR11C1 = new System.Windows.Forms.Label();
			this.labelR11C2 = new System.Windows.Forms.Label();
			this.labelR12C1 = new System.Windows.Forms.Label();
			this.labelR12C2 = new System.Windows.Forms.Label();
			this.labelR13C1 = new System.Windows.Forms.Label();
			this.labelR13C2 = new System.Windows.Forms.Label();
			this.labelR14C1 = new System.Windows.Forms.Label();
			this.labelR14C2 = new System.Windows.Forms.Label();
			this.labelR15C1 = new System.Windows.Forms.Label();
			this.labelR15C2 = new System.Windows.Forms.Label();
			this.labelR16C1 = new System.Windows.Forms.Label();
			this.labelR16C2 = new System.Windows.Forms.Label();
			this.labelR17C1 = new System.Windows.Forms.Label();
			this.labelR17C2 = new System.Windows.Forms.Label();
			this.labelR18C1 = new System.Windows.Forms.Label();
			this.labelR18C2 = new System.Windows.Forms.Label();
			this.labelR19C1 = new System.Windows.Forms.Label();
			this.labelR19C2 = new System.Windows.Forms.Label();
			this.labelR20C1 = new System.Windows.Forms.Label();
			this.labelR20C2 = new System.Windows.Forms.Label();
			this.labelR21C1 = new System.Windows.Forms.Label();
			this.labelR21C2 = new System.Windows.Forms.Label();
			this.labelR22C1 = new System.Windows.Forms.Label();
			this.labelR22C2 = new System.Windows.Forms.Label();
			this.labelR23C1 = new System.Windows.Forms.Label();
			this.labelR23C2 = new System.Windows.Forms.Label();
			this.labelR24C1 = new System.Windows.Forms.Label();
			this.labelR24C2 = new System.Windows.Forms.Label();
			this.labelR25C1 = new System.Windows.Forms.Label();
			this.labelR25C2 = new System.Windows.Forms.Label();
			this.labelR26C1 = new System.Windows.Forms.Label();
			this.labelR26C2 = new System.Windows.Forms.Label();
			this.labelR27C1 = new System.Windows.Forms.Label();
			this.labelR27C2 = new System.Windows.Forms.Label();
			this.labelR28C1 = new System.Windows.Forms.Label();
			this.labelR28C2 = new System.Windows.Forms.Label();
			this.labelR29C1 = new System.Windows.Forms.Label();
			this.labelR29C2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelSKSSQZ = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.labelSKSSQS = new System.Windows.Forms.Label();
			this.labelSKSSQJ = new System.Windows.Forms.Label();
			this.labelNSRSBH = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.panelContent.SuspendLayout();
			this.panelContent.Controls.Add(this.labelCASignContent);
			this.panelContent.Controls.Add(this.labelCASignTitle);
			this.panelContent.Controls.Add(this.labelSKSSQZ);
			this.panelContent.Controls.Add(this.label12);
			this.panelContent.Controls.Add(this.labelSKSSQS);
			this.panelContent.Controls.Add(this.labelSKSSQJ);
			this.panelContent.Controls.Add(this.labelNSRSBH);
			this.panelContent.Controls.Add(this.label5);
			this.panelContent.Controls.Add(this.label3);
			this.panelContent.Controls.Add(this.label1);
			this.panelContent.Controls.Add(this.labelR1C1);
			this.panelContent.Controls.Add(this.labelR1C2);
			this.panelContent.Controls.Add(this.labelR1C3);
			this.panelContent.Controls.Add(this.labelR1C4);
			this.panelContent.Controls.Add(this.labelR2C1);
			this.panelContent.Controls.Add(this.labelR2C2);
			this.panelContent.Controls.Add(this.labelR3C1);
			this.panelContent.Controls.Add(this.labelR3C2);
			this.panelContent.Controls.Add(this.labelR4C1);
			this.panelContent.Controls.Add(this.labelR4C2);
			this.panelContent.Controls.Add(this.labelR5C1);
			this.panelContent.Controls.Add(this.labelR5C2);
			this.panelContent.Controls.Add(this.labelR6C1);
			this.panelContent.Controls.Add(this.labelR6C2);
			this.panelContent.Controls.Add(this.labelR7C1);
			this.panelContent.Controls.Add(this.labelR7C2);
			this.panelContent.Controls.Add(this.labelR8C1);
			this.panelContent.Controls.Add(this.labelR8C2);
			this.panelContent.Controls.Add(this.labelR9C1);
			this.panelContent.Controls.Add(this.labelR9C2);
			this.panelContent.Controls.Add(this.labelR10C1);
			this.panelContent.Controls.Add(this.labelR10C2);
			this.panelContent.Controls.Add(this.labelR11C1);
			this.panelContent.Controls.Add(this.labelR11C2);
			this.panelContent.Controls.Add(this.labelR12C1);
			this.panelContent.Controls.Add(this.labelR12C2);
			this.panelContent.Controls.Add(this.labelR13C1);
			this.panelContent.Controls.Add(this.labelR13C2);
			this.panelContent.Controls.Add(this.labelR14C1);
			this.panelContent.Controls.Add(this.labelR14C2);
			this.panelContent.Controls.Add(this.labelR15C1);
			this.panelContent.Controls.Add(this.labelR15C2);
			this.panelContent.Controls.Add(this.labelR16C1);
			this.panelContent.Controls.Add(this.labelR16C2);
			this.panelContent.Controls.Add(this.labelR17C1);
			this.panelContent.Controls.Add(this.labelR17C2);
			this.panelContent.Controls.Add(this.labelR18C1);
			this.panelContent.Controls.Add(this.labelR18C2);
			this.panelContent.Controls.Add(this.labelR19C1);
			this.panelContent.Controls.Add(this.labelR19C2);
			this.panelContent.Controls.Add(this.labelR20C1);
			this.panelContent.Controls.Add(this.labelR20C2);
			this.panelContent.Controls.Add(this.labelR21C1);
			this.panelContent.Controls.Add(this.labelR21C2);
			this.panelContent.Controls.Add(this.labelR22C1);
			this.panelContent.Controls.Add(this.labelR22C2);
			this.panelContent.Controls.Add(this.labelR23C1);
			this.panelContent.Controls.Add(this.labelR23C2);
			this.panelContent.Controls.Add(this.labelR24C1);
			this.panelContent.Controls.Add(this.labelR24C2);
			this.panelContent.Controls.Add(this.labelR25C1);
			this.panelContent.Controls.Add(this.labelR25C2);
			this.panelContent.Controls.Add(this.labelR26C1);
			this.panelContent.Controls.Add(this.labelR26C2);
			this.panelContent.Controls.Add(this.labelR27C1);
			this.panelContent.Controls.Add(this.labelR27C2);
			this.panelContent.Controls.Add(this.labelR28C1);
			this.panelContent.Controls.Add(this.labelR28C2);
			this.panelContent.Controls.Add(this.labelR29C1);
			this.panelContent.Controls.Add(this.labelR29C2);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(856, 846);
			// 
			// labelR1C1
			// 
			this.labelR1C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR1C1.Location = new System.Drawing.Point(16, 112);
			this.labelR1C1.Name = "labelR1C1";
			this.labelR1C1.Size = new System.Drawing.Size(72, 23);
			this.labelR1C1.TabIndex = 0;
			this.labelR1C1.Text = "行次";
			this.labelR1C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR1C2
			// 
			this.labelR1C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR1C2.Location = new System.Drawing.Point(88, 112);
			this.labelR1C2.Name = "labelR1C2";
			this.labelR1C2.Size = new System.Drawing.Size(472, 23);
			this.labelR1C2.TabIndex = 1;
			this.labelR1C2.Text = "项          目";
			this.labelR1C2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR1C3
			// 
			this.labelR1C3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR1C3.Location = new System.Drawing.Point(560, 112);
			this.labelR1C3.Name = "labelR1C3";
			this.labelR1C3.Size = new System.Drawing.Size(colWidth, 23);
			this.labelR1C3.TabIndex = 2;
			this.labelR1C3.Text = "本期金额";
			this.labelR1C3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR1C4
			// 
			this.labelR1C4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR1C4.Location = new System.Drawing.Point(700, 112);
			this.labelR1C4.Name = "labelR1C4";
			this.labelR1C4.Size = new System.Drawing.Size(colWidth, 23);
			this.labelR1C4.TabIndex = 3;
			this.labelR1C4.Text = "累计金额";
			this.labelR1C4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR2C1
			// 
			this.labelR2C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR2C1.Location = new System.Drawing.Point(16, 135);
			this.labelR2C1.Name = "labelR2C1";
			this.labelR2C1.Size = new System.Drawing.Size(72, 23);
			this.labelR2C1.TabIndex = 4;
			this.labelR2C1.Text = "1";
			this.labelR2C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR2C2
			// 
			this.labelR2C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR2C2.Location = new System.Drawing.Point(88, 135);
			this.labelR2C2.Name = "labelR2C2";
			this.labelR2C2.Size = new System.Drawing.Size(472, 23);
			this.labelR2C2.TabIndex = 5;
			this.labelR2C2.Text = "一、免税、减计收入及加计扣除  1=2+9+15";
			this.labelR2C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR3C1
			// 
			this.labelR3C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR3C1.Location = new System.Drawing.Point(16, 158);
			this.labelR3C1.Name = "labelR3C1";
			this.labelR3C1.Size = new System.Drawing.Size(72, 23);
			this.labelR3C1.TabIndex = 8;
			this.labelR3C1.Text = "2";
			this.labelR3C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR3C2
			// 
			this.labelR3C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR3C2.Location = new System.Drawing.Point(88, 158);
			this.labelR3C2.Name = "labelR3C2";
			this.labelR3C2.Size = new System.Drawing.Size(472, 23);
			this.labelR3C2.TabIndex = 9;
			this.labelR3C2.Text = "    （一）免税收入  2=3+4+5+6+7+8";
			this.labelR3C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR4C1
			// 
			this.labelR4C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR4C1.Location = new System.Drawing.Point(16, 181);
			this.labelR4C1.Name = "labelR4C1";
			this.labelR4C1.Size = new System.Drawing.Size(72, 23);
			this.labelR4C1.TabIndex = 12;
			this.labelR4C1.Text = "3";
			this.labelR4C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR4C2
			// 
			this.labelR4C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR4C2.Location = new System.Drawing.Point(88, 181);
			this.labelR4C2.Name = "labelR4C2";
			this.labelR4C2.Size = new System.Drawing.Size(472, 23);
			this.labelR4C2.TabIndex = 13;
			this.labelR4C2.Text = "     1.国债利息收入";
			this.labelR4C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR5C1
			// 
			this.labelR5C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR5C1.Location = new System.Drawing.Point(16, 204);
			this.labelR5C1.Name = "labelR5C1";
			this.labelR5C1.Size = new System.Drawing.Size(72, 23);
			this.labelR5C1.TabIndex = 16;
			this.labelR5C1.Text = "4";
			this.labelR5C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR5C2
			// 
			this.labelR5C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR5C2.Location = new System.Drawing.Point(88, 204);
			this.labelR5C2.Name = "labelR5C2";
			this.labelR5C2.Size = new System.Drawing.Size(472, 23);
			this.labelR5C2.TabIndex = 17;
			this.labelR5C2.Text = "     2.从居民企业取得与该机构、场所有实际联系的股息、红利";
			this.labelR5C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR6C1
			// 
			this.labelR6C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR6C1.Location = new System.Drawing.Point(16, 227);
			this.labelR6C1.Name = "labelR6C1";
			this.labelR6C1.Size = new System.Drawing.Size(72, 23);
			this.labelR6C1.TabIndex = 20;
			this.labelR6C1.Text = "5";
			this.labelR6C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR6C2
			// 
			this.labelR6C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR6C2.Location = new System.Drawing.Point(88, 227);
			this.labelR6C2.Name = "labelR6C2";
			this.labelR6C2.Size = new System.Drawing.Size(472, 23);
			this.labelR6C2.TabIndex = 21;
			this.labelR6C2.Text = "     3.符合条件的非营利组织的收入";
			this.labelR6C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR7C1
			// 
			this.labelR7C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR7C1.Location = new System.Drawing.Point(16, 250);
			this.labelR7C1.Name = "labelR7C1";
			this.labelR7C1.Size = new System.Drawing.Size(72, 23);
			this.labelR7C1.TabIndex = 24;
			this.labelR7C1.Text = "6";
			this.labelR7C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR7C2
			// 
			this.labelR7C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR7C2.Location = new System.Drawing.Point(88, 250);
			this.labelR7C2.Name = "labelR7C2";
			this.labelR7C2.Size = new System.Drawing.Size(472, 23);
			this.labelR7C2.TabIndex = 25;
			this.labelR7C2.Text = "     4.取得的地方政府债券利息所得或收入";
			this.labelR7C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR8C1
			// 
			this.labelR8C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR8C1.Location = new System.Drawing.Point(16, 273);
			this.labelR8C1.Name = "labelR8C1";
			this.labelR8C1.Size = new System.Drawing.Size(72, 23);
			this.labelR8C1.TabIndex = 28;
			this.labelR8C1.Text = "7";
			this.labelR8C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR8C2
			// 
			this.labelR8C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR8C2.Location = new System.Drawing.Point(88, 273);
			this.labelR8C2.Name = "labelR8C2";
			this.labelR8C2.Size = new System.Drawing.Size(248, 23);
			this.labelR8C2.TabIndex = 29;
			this.labelR8C2.Text = "     5.其他减免项目名称及减免性质代码：";
			this.labelR8C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR9C1
			// 
			this.labelR9C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR9C1.Location = new System.Drawing.Point(16, 296);
			this.labelR9C1.Name = "labelR9C1";
			this.labelR9C1.Size = new System.Drawing.Size(72, 23);
			this.labelR9C1.TabIndex = 32;
			this.labelR9C1.Text = "8";
			this.labelR9C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR9C2
			// 
			this.labelR9C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR9C2.Location = new System.Drawing.Point(88, 296);
			this.labelR9C2.Name = "labelR9C2";
			this.labelR9C2.Size = new System.Drawing.Size(248, 23);
			this.labelR9C2.TabIndex = 33;
			this.labelR9C2.Text = "     6.其他减免项目名称及减免性质代码：";
			this.labelR9C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR10C1
			// 
			this.labelR10C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR10C1.Location = new System.Drawing.Point(16, 319);
			this.labelR10C1.Name = "labelR10C1";
			this.labelR10C1.Size = new System.Drawing.Size(72, 23);
			this.labelR10C1.TabIndex = 36;
			this.labelR10C1.Text = "9";
			this.labelR10C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR10C2
			// 
			this.labelR10C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR10C2.Location = new System.Drawing.Point(88, 319);
			this.labelR10C2.Name = "labelR10C2";
			this.labelR10C2.Size = new System.Drawing.Size(472, 23);
			this.labelR10C2.TabIndex = 37;
			this.labelR10C2.Text = "   （二）减计收入 9=10+11+12+13+14";
			this.labelR10C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR11C1
			// 
			this.labelR11C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR11C1.Location = new System.Drawing.Point(16, 342);
			this.labelR11C1.Name = "labelR11C1";
			this.labelR11C1.Size = new System.Drawing.Size(72, 23);
			this.labelR11C1.TabIndex = 40;
			this.labelR11C1.Text = "10";
			this.labelR11C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR11C2
			// 
			this.labelR11C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR11C2.Location = new System.Drawing.Point(88, 342);
			this.labelR11C2.Name = "labelR11C2";
			this.labelR11C2.Size = new System.Drawing.Size(472, 23);
			this.labelR11C2.TabIndex = 41;
			this.labelR11C2.Text = "     1.综合利用资源生产产品取得的收入";
			this.labelR11C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR12C1
			// 
			this.labelR12C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR12C1.Location = new System.Drawing.Point(16, 365);
			this.labelR12C1.Name = "labelR12C1";
			this.labelR12C1.Size = new System.Drawing.Size(72, 23);
			this.labelR12C1.TabIndex = 44;
			this.labelR12C1.Text = "11";
			this.labelR12C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR12C2
			// 
			this.labelR12C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR12C2.Location = new System.Drawing.Point(88, 365);
			this.labelR12C2.Name = "labelR12C2";
			this.labelR12C2.Size = new System.Drawing.Size(472, 23);
			this.labelR12C2.TabIndex = 45;
			this.labelR12C2.Text = "     2.金融、保险等机构取得的涉农利息、保费收入";
			this.labelR12C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR13C1
			// 
			this.labelR13C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR13C1.Location = new System.Drawing.Point(16, 388);
			this.labelR13C1.Name = "labelR13C1";
			this.labelR13C1.Size = new System.Drawing.Size(72, 23);
			this.labelR13C1.TabIndex = 48;
			this.labelR13C1.Text = "12";
			this.labelR13C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR13C2
			// 
			this.labelR13C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR13C2.Location = new System.Drawing.Point(88, 388);
			this.labelR13C2.Name = "labelR13C2";
			this.labelR13C2.Size = new System.Drawing.Size(472, 23);
			this.labelR13C2.TabIndex = 49;
			this.labelR13C2.Text = "     3.取得的中国铁路建设债券利息收入";
			this.labelR13C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR14C1
			// 
			this.labelR14C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR14C1.Location = new System.Drawing.Point(16, 411);
			this.labelR14C1.Name = "labelR14C1";
			this.labelR14C1.Size = new System.Drawing.Size(72, 23);
			this.labelR14C1.TabIndex = 52;
			this.labelR14C1.Text = "13";
			this.labelR14C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR14C2
			// 
			this.labelR14C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR14C2.Location = new System.Drawing.Point(88, 411);
			this.labelR14C2.Name = "labelR14C2";
			this.labelR14C2.Size = new System.Drawing.Size(248, 23);
			this.labelR14C2.TabIndex = 53;
			this.labelR14C2.Text = "     4.其他减免项目名称及减免性质代码：";
			this.labelR14C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR15C1
			// 
			this.labelR15C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR15C1.Location = new System.Drawing.Point(16, 434);
			this.labelR15C1.Name = "labelR15C1";
			this.labelR15C1.Size = new System.Drawing.Size(72, 23);
			this.labelR15C1.TabIndex = 56;
			this.labelR15C1.Text = "14";
			this.labelR15C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR15C2
			// 
			this.labelR15C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR15C2.Location = new System.Drawing.Point(88, 434);
			this.labelR15C2.Name = "labelR15C2";
			this.labelR15C2.Size = new System.Drawing.Size(248, 23);
			this.labelR15C2.TabIndex = 57;
			this.labelR15C2.Text = "     5.其他减免项目名称及减免性质代码：";
			this.labelR15C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR16C1
			// 
			this.labelR16C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR16C1.Location = new System.Drawing.Point(16, 457);
			this.labelR16C1.Name = "labelR16C1";
			this.labelR16C1.Size = new System.Drawing.Size(72, 23);
			this.labelR16C1.TabIndex = 60;
			this.labelR16C1.Text = "15";
			this.labelR16C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR16C2
			// 
			this.labelR16C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR16C2.Location = new System.Drawing.Point(88, 457);
			this.labelR16C2.Name = "labelR16C2";
			this.labelR16C2.Size = new System.Drawing.Size(472, 23);
			this.labelR16C2.TabIndex = 61;
			this.labelR16C2.Text = "   （三）加计扣除  15=16+17";
			this.labelR16C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR17C1
			// 
			this.labelR17C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR17C1.Location = new System.Drawing.Point(16, 480);
			this.labelR17C1.Name = "labelR17C1";
			this.labelR17C1.Size = new System.Drawing.Size(72, 23);
			this.labelR17C1.TabIndex = 64;
			this.labelR17C1.Text = "16";
			this.labelR17C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR17C2
			// 
			this.labelR17C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR17C2.Location = new System.Drawing.Point(88, 480);
			this.labelR17C2.Name = "labelR17C2";
			this.labelR17C2.Size = new System.Drawing.Size(248, 23);
			this.labelR17C2.TabIndex = 65;
			this.labelR17C2.Text = "     1.其他减免项目名称及减免性质代码";
			this.labelR17C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR18C1
			// 
			this.labelR18C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR18C1.Location = new System.Drawing.Point(16, 503);
			this.labelR18C1.Name = "labelR18C1";
			this.labelR18C1.Size = new System.Drawing.Size(72, 23);
			this.labelR18C1.TabIndex = 68;
			this.labelR18C1.Text = "17";
			this.labelR18C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR18C2
			// 
			this.labelR18C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR18C2.Location = new System.Drawing.Point(88, 503);
			this.labelR18C2.Name = "labelR18C2";
			this.labelR18C2.Size = new System.Drawing.Size(248, 23);
			this.labelR18C2.TabIndex = 69;
			this.labelR18C2.Text = "     2.其他减免项目名称及减免性质代码";
			this.labelR18C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR19C1
			// 
			this.labelR19C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR19C1.Location = new System.Drawing.Point(16, 526);
			this.labelR19C1.Name = "labelR19C1";
			this.labelR19C1.Size = new System.Drawing.Size(72, 23);
			this.labelR19C1.TabIndex = 72;
			this.labelR19C1.Text = "18";
			this.labelR19C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR19C2
			// 
			this.labelR19C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR19C2.Location = new System.Drawing.Point(88, 526);
			this.labelR19C2.Name = "labelR19C2";
			this.labelR19C2.Size = new System.Drawing.Size(472, 23);
			this.labelR19C2.TabIndex = 73;
			this.labelR19C2.Text = "二、减免所得税  18=19+20+21+22+23";
			this.labelR19C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR20C1
			// 
			this.labelR20C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR20C1.Location = new System.Drawing.Point(16, 549);
			this.labelR20C1.Name = "labelR20C1";
			this.labelR20C1.Size = new System.Drawing.Size(72, 23);
			this.labelR20C1.TabIndex = 76;
			this.labelR20C1.Text = "19";
			this.labelR20C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR20C2
			// 
			this.labelR20C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR20C2.Location = new System.Drawing.Point(88, 549);
			this.labelR20C2.Name = "labelR20C2";
			this.labelR20C2.Size = new System.Drawing.Size(472, 23);
			this.labelR20C2.TabIndex = 77;
			this.labelR20C2.Text = "     1.设在西部地区的鼓励类产业企业";
			this.labelR20C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR21C1
			// 
			this.labelR21C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR21C1.Location = new System.Drawing.Point(16, 572);
			this.labelR21C1.Name = "labelR21C1";
			this.labelR21C1.Size = new System.Drawing.Size(72, 23);
			this.labelR21C1.TabIndex = 80;
			this.labelR21C1.Text = "20";
			this.labelR21C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR21C2
			// 
			this.labelR21C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR21C2.Location = new System.Drawing.Point(88, 572);
			this.labelR21C2.Name = "labelR21C2";
			this.labelR21C2.Size = new System.Drawing.Size(472, 23);
			this.labelR21C2.TabIndex = 81;
			this.labelR21C2.Text = "     2.横琴新区、平潭综合实验区和前海深港现代服务业合作区企业";
			this.labelR21C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR22C1
			// 
			this.labelR22C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR22C1.Location = new System.Drawing.Point(16, 595);
			this.labelR22C1.Name = "labelR22C1";
			this.labelR22C1.Size = new System.Drawing.Size(72, 23);
			this.labelR22C1.TabIndex = 84;
			this.labelR22C1.Text = "21";
			this.labelR22C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR22C2
			// 
			this.labelR22C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR22C2.Location = new System.Drawing.Point(88, 595);
			this.labelR22C2.Name = "labelR22C2";
			this.labelR22C2.Size = new System.Drawing.Size(472, 23);
			this.labelR22C2.TabIndex = 85;
			this.labelR22C2.Text = "     3.国际运输减免所得税";
			this.labelR22C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR23C1
			// 
			this.labelR23C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR23C1.Location = new System.Drawing.Point(16, 618);
			this.labelR23C1.Name = "labelR23C1";
			this.labelR23C1.Size = new System.Drawing.Size(72, 23);
			this.labelR23C1.TabIndex = 88;
			this.labelR23C1.Text = "22";
			this.labelR23C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR23C2
			// 
			this.labelR23C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR23C2.Location = new System.Drawing.Point(88, 618);
			this.labelR23C2.Name = "labelR23C2";
			this.labelR23C2.Size = new System.Drawing.Size(248, 23);
			this.labelR23C2.TabIndex = 89;
			this.labelR23C2.Text = "     4.其他减免项目名称及减免性质代码：";
			this.labelR23C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR24C1
			// 
			this.labelR24C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR24C1.Location = new System.Drawing.Point(16, 641);
			this.labelR24C1.Name = "labelR24C1";
			this.labelR24C1.Size = new System.Drawing.Size(72, 23);
			this.labelR24C1.TabIndex = 92;
			this.labelR24C1.Text = "23";
			this.labelR24C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR24C2
			// 
			this.labelR24C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR24C2.Location = new System.Drawing.Point(88, 641);
			this.labelR24C2.Name = "labelR24C2";
			this.labelR24C2.Size = new System.Drawing.Size(248, 23);
			this.labelR24C2.TabIndex = 93;
			this.labelR24C2.Text = "     5.其他减免项目名称及减免性质代码：";
			this.labelR24C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR25C1
			// 
			this.labelR25C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR25C1.Location = new System.Drawing.Point(16, 664);
			this.labelR25C1.Name = "labelR25C1";
			this.labelR25C1.Size = new System.Drawing.Size(72, 23);
			this.labelR25C1.TabIndex = 96;
			this.labelR25C1.Text = "24";
			this.labelR25C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR25C2
			// 
			this.labelR25C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR25C2.Location = new System.Drawing.Point(88, 664);
			this.labelR25C2.Name = "labelR25C2";
			this.labelR25C2.Size = new System.Drawing.Size(472, 23);
			this.labelR25C2.TabIndex = 97;
			this.labelR25C2.Text = "三、固定资产加速折旧（扣除）";
			this.labelR25C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR26C1
			// 
			this.labelR26C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR26C1.Location = new System.Drawing.Point(16, 687);
			this.labelR26C1.Name = "labelR26C1";
			this.labelR26C1.Size = new System.Drawing.Size(72, 23);
			this.labelR26C1.TabIndex = 100;
			this.labelR26C1.Text = "25";
			this.labelR26C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR26C2
			// 
			this.labelR26C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR26C2.Location = new System.Drawing.Point(88, 687);
			this.labelR26C2.Name = "labelR26C2";
			this.labelR26C2.Size = new System.Drawing.Size(472, 23);
			this.labelR26C2.TabIndex = 101;
			this.labelR26C2.Text = "四、其他  25=26+27";
			this.labelR26C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR27C1
			// 
			this.labelR27C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR27C1.Location = new System.Drawing.Point(16, 710);
			this.labelR27C1.Name = "labelR27C1";
			this.labelR27C1.Size = new System.Drawing.Size(72, 23);
			this.labelR27C1.TabIndex = 104;
			this.labelR27C1.Text = "26";
			this.labelR27C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR27C2
			// 
			this.labelR27C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR27C2.Location = new System.Drawing.Point(88, 710);
			this.labelR27C2.Name = "labelR27C2";
			this.labelR27C2.Size = new System.Drawing.Size(248, 23);
			this.labelR27C2.TabIndex = 105;
			this.labelR27C2.Text = "     1.其他减免项目名称及减免性质代码：";
			this.labelR27C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR28C1
			// 
			this.labelR28C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR28C1.Location = new System.Drawing.Point(16, 733);
			this.labelR28C1.Name = "labelR28C1";
			this.labelR28C1.Size = new System.Drawing.Size(72, 23);
			this.labelR28C1.TabIndex = 108;
			this.labelR28C1.Text = "27";
			this.labelR28C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR28C2
			// 
			this.labelR28C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR28C2.Location = new System.Drawing.Point(88, 733);
			this.labelR28C2.Name = "labelR28C2";
			this.labelR28C2.Size = new System.Drawing.Size(248, 23);
			this.labelR28C2.TabIndex = 109;
			this.labelR28C2.Text = "     2.其他减免项目名称及减免性质代码：";
			this.labelR28C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR29C1
			// 
			this.labelR29C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR29C1.Location = new System.Drawing.Point(16, 756);
			this.labelR29C1.Name = "labelR29C1";
			this.labelR29C1.Size = new System.Drawing.Size(72, 23);
			this.labelR29C1.TabIndex = 112;
			this.labelR29C1.Text = "28";
			this.labelR29C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelR29C2
			// 
			this.labelR29C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR29C2.Location = new System.Drawing.Point(88, 756);
			this.labelR29C2.Name = "labelR29C2";
			this.labelR29C2.Size = new System.Drawing.Size(472, 23);
			this.labelR29C2.TabIndex = 113;
			this.labelR29C2.Text = "合计 28=1+18+24+25";
			this.labelR29C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(856, 48);
			this.label1.TabIndex = 114;
			this.label1.Text = "税收优惠明细表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelSKSSQZ
			// 
			this.labelSKSSQZ.Location = new System.Drawing.Point(448, 56);
			this.labelSKSSQZ.Name = "labelSKSSQZ";
			this.labelSKSSQZ.Size = new System.Drawing.Size(120, 23);
			this.labelSKSSQZ.TabIndex = 178;
			this.labelSKSSQZ.Text = "2009年04月21日";
			this.labelSKSSQZ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(432, 56);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(16, 23);
			this.label12.TabIndex = 177;
			this.label12.Text = "至";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelSKSSQS
			// 
			this.labelSKSSQS.Location = new System.Drawing.Point(328, 56);
			this.labelSKSSQS.Name = "labelSKSSQS";
			this.labelSKSSQS.Size = new System.Drawing.Size(104, 23);
			this.labelSKSSQS.TabIndex = 176;
			this.labelSKSSQS.Text = "2009年03月15日";
			this.labelSKSSQS.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelSKSSQJ
			// 
			this.labelSKSSQJ.Location = new System.Drawing.Point(232, 56);
			this.labelSKSSQJ.Name = "labelSKSSQJ";
			this.labelSKSSQJ.Size = new System.Drawing.Size(96, 23);
			this.labelSKSSQJ.TabIndex = 175;
			this.labelSKSSQJ.Text = "税款所属期间：";
			this.labelSKSSQJ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelNSRSBH
			// 
			this.labelNSRSBH.ForeColor = System.Drawing.Color.Navy;
			this.labelNSRSBH.Location = new System.Drawing.Point(104, 80);
			this.labelNSRSBH.Name = "labelNSRSBH";
			this.labelNSRSBH.Size = new System.Drawing.Size(400, 23);
			this.labelNSRSBH.TabIndex = 174;
			this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(616, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(224, 23);
			this.label5.TabIndex = 173;
			this.label5.Text = "金额单位：     人民币元（列至角分）";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 23);
			this.label3.TabIndex = 172;
			this.label3.Text = "纳税人识别号：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Location = new System.Drawing.Point(201, 779);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(639, 48);
			this.labelCASignContent.TabIndex = 180;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Location = new System.Drawing.Point(16, 779);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(185, 48);
			this.labelCASignTitle.TabIndex = 179;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UserControlDeduction
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlDeduction";
			this.Size = new System.Drawing.Size(880, 872);
			this.panelContent.ResumeLayout(false);
		}

		#endregion
		#endregion
        /// <summary>取得序号为row的comboControl名称</summary>
        private string GetDeductionControlName(int row)
        {
            // The row number is padded to two digits, so row 7 gives "containerEdit07".
            // FindContainerEditByRow looks the picker up by this exact name.
            return "containerEdit" + row.ToString("00");
        }
        /// <summary>动态创建文本框</summary>
        private void CreateControls()
        {
            // 16 + 72 + 472 = 560 is the left edge of the current-amount column. The 240-wide
            // picker is placed so it ends exactly where that column starts.
            int col1Left = labelR2C1.Left + labelR2C1.Width + labelR3C2.Width;
            // Editors start at the top of the label showing row 1 and reuse the 23-pixel label
            // height, so each row lines up with its caption.
            int top = labelR2C1.Top, height = labelR3C1.Height;
            // 行数循环
            for (int r = 1; r <= rowCount; r++)
            {
                // Rows the helper reports as open "other relief" rows also get a code picker to
                // the left of the amount boxes.
                if (SB066Helper.IsOtherDeductionRow(r))
                {
                    // Each picker gets its own list view, so the selection state of one row never
                    // touches another.
                    var listView = new UserControlDeductionList();
                    var popup = new DevExpress.XtraEditors.PopupContainerControl();
                    // The popup is parented to the content panel and sized to its list before the
                    // editor is told to use it.
                    base.PanelContent.Controls.Add(popup);
                    popup.Controls.Add(listView);
                    popup.Size = listView.Size;
                    var ce = new DevExpress.XtraEditors.PopupContainerEdit();
                    // The list view is kept in Tag so the popup event handlers can pass each query
                    // on to the list that belongs to this picker.
                    ce.Tag = listView;
                    // The padded name is how FindContainerEditByRow finds this picker later during
                    // Save and load.
                    ce.Name = GetDeductionControlName(r);
                    ce.Properties.AutoHeight = false;
                    ce.Properties.QueryPopUp += Properties_QueryPopUp;
                    ce.Properties.QueryResultValue += Properties_QueryResultValue;
                    ce.Properties.QueryCloseUp += Properties_QueryCloseUp;
                    ce.Properties.QueryDisplayText += Properties_QueryDisplayText;
                    ce.Size = new System.Drawing.Size(240, height);
                    // With col1Left = 560 the picker spans x = 320 to 560.
                    ce.Location = new System.Drawing.Point(col1Left - 240, top);
                    ce.Properties.PopupControl = popup;
                    base.PanelContent.Controls.Add(ce);
                }
                for (int c = 1; c <= 2; c++)
                {
                    EditBox control = new EditBox();
                    // The name comes from the base class and is later parsed by GetRow and
                    // GetColumn, so its fixed two-digit layout must be kept.
                    control.Name = base.GetDefaultControlName(r, c);
                    control.AutoSize = false;
                    // Column 1 starts at x = 560 and column 2 at 560 + 140 = 700.
                    control.Location = new Point(col1Left + (c - 1) * colWidth, top);
                    control.Size = new Size(colWidth, height);
                    // Uses sumTable, which is why the table is filled before CreateControls is
                    // called.
                    control.ReadOnly = ReadOnlyRow(r);
                    // Editable boxes recompute totals when the user leaves the box. Read-only
                    // subtotal boxes recompute on TextChanged instead, so a subtotal that changes
                    // pushes its new value into the totals above it. For example, an edit in row 3
                    // updates row 2, which updates row 1, which updates row 28.
                    if (!control.ReadOnly) control.Validated += new EventHandler(editBox_Validated);
                    else control.TextChanged += new EventHandler(editBox_Validated);
                    // Enter and Leave only track which box has focus, in currentEditor.
                    control.Enter += new EventHandler(editBox_Enter);
                    control.Leave += new EventHandler(editBox_Leave);
                    this.PanelContent.Controls.Add(control);
                }
                // Rows are 23 pixels apart starting at 135, the top of row 1's caption. Row r
                // therefore sits at 135 + 23 × (r − 1), which keeps the editors level with the
                // designer labels.
                top += height; // 纵坐标递增
            }
        }

        /// <summary>
        /// A row is read-only exactly when it is a key in sumTable. That makes rows 1, 2, 9, 15,
        /// 18, 25 and 28 read-only, while row 24, which only appears as a child, stays editable.
        /// </summary>
        private bool ReadOnlyRow(int row)
        {
            // 不可编辑行
            return this.sumTable.ContainsKey(row);
        }
        /// <summary>编辑框进入</summary>
        private void editBox_Enter(object sender, EventArgs e)
        {
            // The as cast leaves currentEditor null if the sender is not an EditBox.
            currentEditor = sender as EditBox;
        }
        /// <summary>编辑框退出</summary>
        private void editBox_Leave(object sender, EventArgs e)
        {
            currentEditor = null;
        }
        /// <summary>编辑框数据合法性检查</summary>
        private void editBox_Validated(object sender, EventArgs e)
        {
            // Past filings are view-only, so no totals or main-form values are recomputed for
            // them.
            if (NsrEnvironment.CurFolder == FolderType.历史目录) return; // 历史目录
            // LoadZenmetorControl clears this flag while it fills the boxes. Without this check every
            // assigned value would trigger partial sums and main-form updates against half-loaded
            // data.
            if (!ZenmetorControlLoaded) return; // 加载窗体控件未完成
            if (!(sender is EditBox)) return;
            // 取得行数
            string cn = (sender as Control).Name;
            // For "editBox_03_01" this gives row 3 and column 1.
            int row = GetRow(cn), col = GetColumn(cn);
            currentEditor = null; // 清除
            // Only rows the calculator names are copied to the main return. The same check is
            // repeated for a subtotal, but only when SetEditorValue reports that the subtotal
            // actually changed.
            if (calculator.NeedUpdateDetail2Main(row))
                calculator.UpdateDeduction2Main(row, col);

            // 计算汇总行
            IDictionaryEnumerator en = this.sumTable.GetEnumerator();
            // Hashtable enumeration order is not fixed, so a parent total such as row 1 or row 28
            // may be visited before its child subtotal is refreshed here. The nesting still
            // settles because subtotal boxes are read-only and hook TextChanged, and each changed
            // subtotal re-enters this handler for its own parents.
            while (en.MoveNext())
            {
                // Each table entry is one total row and its child rows. Only the entries whose
                // child list contains the edited row are recomputed.
                int[] rows = (int[])en.Value;
                if (Array.IndexOf(rows, row) >= 0)
                {
                    // Example: after an edit in row 3, column 1, the entry with key 2 matches,
                    // rows 3 to 8 of column 1 are added up, and the sum is written to row 2,
                    // column 1.
                    int sr = (int)en.Key;
                    decimal sum = 0; // 总和
                    // Each child row is summed in the same column as the edited cell, so the
                    // current and cumulative amounts are totalled independently.
                    foreach (int i in rows) sum += this.FindControl(i, col).Value;
                    // 设置值比较成功
                    if (this.SetEditorValue(this.FindControl(sr, col), sum))
                        if (calculator.NeedUpdateDetail2Main(sr))
                            calculator.UpdateDeduction2Main(sr, col);
                }
            }
        }

        /// <summary>
        /// Returns the shared calculator on every read; this page keeps no calculator of its own.
        /// </summary>
        private SB066Calculator calculator
        {
            get
            {
                // 税收优惠明细表计算器
                return SB066Calculator.Instance;
            }
        }
        /// <summary>
        /// This relies on the base name format with two-digit numbers. For example, "editBox_07_02"
        /// gives row 7 from characters 8–9.
        /// </summary>
        private int GetRow(string controlName)
        {
            // controlName格式：editBox_RowRow_ColCol
            return int.Parse(controlName.Substring(8, 2));
        }
        /// <summary>
        /// For the same example, characters 11–12 of "editBox_07_02" give column 2.
        /// </summary>
        private int GetColumn(string controlName)
        {
            // controlName格式：editBox_RowRow_ColCol
            return int.Parse(controlName.Substring(11, 2));
        }

		/// <summary>
		/// Fixed page title, the same text as the large title label.
		/// </summary>
		public override string Title {
			get { return "税收优惠明细表"; }
		}
        /// <summary>保存数据Sbb数据</summary>
		public override	void Save(object sender) {
            // The sender is the return object the detail rows are written into.
            Bravotix.Qyd.Data.Zenmetor07.SB066.SB066 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.SB066.SB066;
            // A new detail object replaces any earlier one, so nothing from a previous save is
            // kept. It always holds exactly two rows, one per amount column.
            zenmetor.Body.Datafb = new SB066BodyDataMx();
            zenmetor.Body.Datafb.DataRows = new SB066BodyDataMxRow[2];
            // 按列循环
            for (int c = 1; c <= 2; c++) // 设置二列数据
            {
                // Both rows are created fresh on each save and filled from the boxes currently on
                // screen.
                zenmetor.Body.Datafb.DataRows[c - 1] = new SB066BodyDataMxRow();
                // Column 1 is written with marker "1" and column 2 with "2". On load, the same
                // marker is parsed back with int.Parse and used as the column index, so it must
                // stay a plain integer string.
                zenmetor.Body.Datafb.DataRows[c - 1].BQLJ_BJ = c.ToString();
                // Each row's decimal value is stored as its string in the public instance field
                // that helper.GetDeductionField names for that row. Load reads the field back with
                // decimal.Parse.
                for (int r = 1; r <= rowCount; r++)
                {
                    // 设置Sbb的数值
                    zenmetor.Body.Datafb.DataRows[c - 1].GetType().InvokeMember(
                        helper.GetDeductionField(r),
                        BindingFlags.Default | BindingFlags.SetField |
                        BindingFlags.Instance | BindingFlags.Public,
                        null, zenmetor.Body.Datafb.DataRows[c - 1],
                        new string[] { this.FindControl(r, c).Value.ToString() });
                    // Picker rows also store the picker's EditValue in a second field. A value
                    // that is not a string is stored as null because of the as cast.
                    if (SB066Helper.IsOtherDeductionRow(r))
                    {
                        // 设置Sbb的“其他项目减免额”数值
                        zenmetor.Body.Datafb.DataRows[c - 1].GetType().InvokeMember(
                            helper.GetOtherDeductionField(r),
                            BindingFlags.Default | BindingFlags.SetField |
                            BindingFlags.Instance | BindingFlags.Public,
                            null, zenmetor.Body.Datafb.DataRows[c - 1],
                            new string[] { (this.FindContainerEditByRow(r).EditValue) as string });
                    }
                }
            }
        }
        /// <summary>重载LoadZenmetorControl方法</summary>
        public override void LoadZenmetorControl()
        {
            // This must be cleared before any editor value is set, and set again only at the very
            // end, so the Validated and TextChanged handlers stay inactive during loading.
            this.ZenmetorControlLoaded = false;
            // Runs after the flag is cleared, so anything the base load sets cannot trigger
            // recalculation.
            base.LoadZenmetorControl();
            // The relief-code document is loaded before the trees below are filled from it.
            ReportHelper.LoadDeductionCodeXmlDocument(NsrEnvironment.HedsjDirectory);
            // *设置编辑器数据
            for (int r = 1; r < rowCount; r++)
            {
                for (int c = 1; c <= 2; c++)
                {
                    // In the history folder every box is read-only. Otherwise only the total rows
                    // from sumTable are read-only.
                    this.FindEdior(r, c).ReadOnly =
                        (NsrEnvironment.CurFolder == FolderType.历史目录 || ReadOnlyRow(r));
                }
            }
            // 加载减免代码树
            foreach (Control p in this.PanelContent.Controls)
            {
                // Finds the pickers created in CreateControls by scanning the panel rather than by
                // name.
                if (p is PopupContainerEdit)
                {
                    // Relief codes can be picked only when working in the current filing folder.
                    p.Enabled = NsrEnvironment.CurFolder == FolderType.本期申报目录;
                    // The tree comes from the list view kept in the picker's Tag and is filled
                    // through the helper after the code document has been loaded.
                    helper.LoadDeductionTree(((p as PopupContainerEdit).Tag as UserControlDeductionList).TreeList);
                }
            }
            // With saved data the boxes are filled from its detail rows. Without it every box is
            // set to zero and every picker is cleared.
            if (this.ZenmetorData != null)
            {
                Bravotix.Qyd.Data.Zenmetor07.SB066.SB066 zenmetor = this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB066.SB066;
                // If the saved return has no detail part, the boxes keep whatever values they
                // already hold.
                if (zenmetor.Body.Datafb != null)
                {
                    // 按列循环
                    foreach (SB066BodyDataMxRow row in zenmetor.Body.Datafb.DataRows)
                    {
                        // 设置编辑器数值
                        for (int r = 1; r <= rowCount; r++)
                        {
                            // The column comes from each saved row's marker, not from its position
                            // in the array. A row marked "2" therefore fills column 2 even if it
                            // was stored first.
                            int c = int.Parse(row.BQLJ_BJ);
                            // 反射属性
                            object v = row.GetType().InvokeMember(
                                helper.GetDeductionField(r),
                                BindingFlags.Default | BindingFlags.GetField |
                                BindingFlags.Instance | BindingFlags.Public,
                                null, row, new object[0]);
                            // A property that reads back as null is shown as 0.
                            this.SetEditorValue(this.FindControl(r, c), v == null ? 0 : decimal.Parse(v.ToString()));

                            // The picker's code text is read from the second field named by the
                            // helper for the same row.
                            if (SB066Helper.IsOtherDeductionRow(r))
                            {
                                var controlContainer = this.FindContainerEditByRow(r);
                                // 设置Sbb的“其他项目减免额”数值
                                controlContainer.EditValue = (row.GetType().InvokeMember(
                                    helper.GetOtherDeductionField(r),
                                    BindingFlags.Default | BindingFlags.GetField |
                                    BindingFlags.Instance | BindingFlags.Public,
                                    null, row, new object[0])) as string;
                            }
                        }
                    }
                }
            }
            else
            {
                // Because the loaded flag is still false, these zeros cause no recalculation and
                // nothing is copied to the main return.
                for (int r = 1; r <= rowCount; r++)
                {
                    for (int c = 1; c <= 2; c++)
                        SetEditorValue(FindControl(r, c), 0);
                    if (SB066Helper.IsOtherDeductionRow(r))
                        this.FindContainerEditByRow(r).EditValue = null;
                }
            }

            // 显示信息
            if (NsrEnvironment.CurFolder == FolderType.本期申报目录)
                this.labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
            else if (this.ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB066.SB066)
            {
                // Outside the current folder the taxpayer number comes from the saved head, if
                // there is saved data.
                Bravotix.Qyd.Data.Zenmetor07.SB066.SB066 zenmetor = this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB066.SB066;
                this.labelNSRSBH.Text = zenmetor.Head.NSRSBH;
            }
            // The period labels use the format year, month, day without zero padding.
            this.labelSKSSQS.Text = SSQS.ToString("yyyy年M月d日");
            // Uses the page's SSQS and SSQZ, which LoadZenmetorFile sets before it loads each
            // page. For example, the first of March 2013 shows as "2013年3月1日".
            this.labelSKSSQZ.Text = SSQZ.ToString("yyyy年M月d日");
            // Runs after the ReadOnly flags above have been set, so the colours follow the final
            // editable state.
            base.SetEditControlBackColor(); // 设置背景色
            // From here on, editing a box recomputes totals and updates the main return again.
            this.ZenmetorControlLoaded = true;
        }
		/// <summary>根据序号查找SetControl</summary>
        private PopupContainerEdit FindContainerEditByRow(int row)
		{
            // Looks the picker up by the name built in GetDeductionControlName. The as cast gives
            // null if no picker has that name.
            return this.FindControlByName(this.GetDeductionControlName(row)) as PopupContainerEdit;
		}
        #region UserControlSBXMBase 重载成员
        /// <summary>
        /// Tells the base class which label shows the electronic signature string.
        /// </summary>
        protected override Label caLabel
        {
            get { return this.labelCASignContent; }
        }
        public override Point CALocation
        {
            get { return new Point(16 + 0, 8); }
        }
        /// <summary>
        /// Tells the base class to use the title label for this role.
        /// </summary>
        protected override Control caRefreshControl
        {
            get { return this.label1; }
        }

        protected override string XslVersion
        {
            get { return "1.0"; }
        }
        /// <summary>
        /// Key string the base class uses for its XSL lookup, paired with XslVersion.
        /// </summary>
        protected override string XSLKey
        {
            get { return "FB143"; }
        }
        #endregion
        /// <summary>
        /// Taken from the parent on every read and cast with as, so it is null if the parent's
        /// helper is not an SB066Helper.
        /// </summary>
        private SB066Helper helper
        {
            get { return this.ParentSbxmBase.Helper as SB066Helper; }
        }


        #region PopupContainerEdit event

        /// <summary>控件关闭弹出树时激发</summary>
        private void Properties_QueryCloseUp(object sender, CancelEventArgs e)
        {
            // Each of the four popup handlers passes its query on to the list view stored in the
            // sending picker's Tag.
            if(sender is PopupContainerEdit)
                ((sender as PopupContainerEdit).Tag as UserControlDeductionList).QueryCloseUp(e);
        }
        /// <summary>控件查询将要显示的文本时激发</summary>
        private void Properties_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            // The helper is passed along so the list can build the text the picker displays.
            if (sender is PopupContainerEdit)
                ((sender as PopupContainerEdit).Tag as UserControlDeductionList).QueryDisplayText(helper, e);
        }
        /// <summary>控件查询结果值时激发</summary>
        private void Properties_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (sender is PopupContainerEdit)
                ((sender as PopupContainerEdit).Tag as UserControlDeductionList).QueryResultValue(e);
        }
        /// <summary>控件查询弹出树时激发</summary>
        private void Properties_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (sender is PopupContainerEdit)
                ((sender as PopupContainerEdit).Tag as UserControlDeductionList).QueryPopUp(e);
        }
        #endregion
    }
}
