/*
 * Shows the 利润表 page of the FB691 statement as a fixed grid of EditBox cells: cellBqje1 to
 * cellBqje24 hold 本期数 and cellSqje1 to cellSqje24 hold 本年累计数, beside labels that print 行次 and 项目.
 * SetLRB fills the cells and the month picker from a saved KjbbBodyLRB row, with A fields going to
 * 本期数 and B fields to 本年累计数, and GetLRB builds a new row back from the cells with the form code
 * FB692. A cell edit runs Calculate to refill the read-only subtotal rows, raises the modified
 * flag and greys the electronic-signature label. A month chosen in the picker is passed on to the
 * zcfzb balance sheet as that month's last day. SetControlParam, called from the Load event and
 * from LoadZenmetorControl, colours the cells, attaches their Validated and key handlers and
 * builds the sorted list that Up and Down follow, while ZenmetorControlLoaded, cleared in
 * LoadZenmetorData and set in LoadZenmetorControl, decides whether setting Modified also greys the
 * signature.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.FB691
{
	/// <summary>
	/// UserControlLrb 的摘要说明。
	/// </summary>
	public partial class UserControlLrb : UserControlSBXMBase
	{
        //表格中的相关控件开始==============
        private Bravotix.Qyd.Forms.EditBox cellSqje6;
        /// <summary>
        /// The number after cellBqje or cellSqje is the row index that GetEditBox and SetCellValue
        /// use; it equals the printed 行次 for rows 1 to 22, while 行次 24 and 25 are held by cells 23
        /// and 24.
        /// </summary>
        private Bravotix.Qyd.Forms.EditBox cellBqje6;
        /// <summary>
        /// label25 and label27 are empty bordered boxes that fill the 本期数 and 本年累计数 columns of the
        /// 每股收益 heading row, which has no cells.
        /// </summary>
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label81;
        /// <summary>
        /// The reporting month, shown as yyyy年MM月; its ValueChanged handler is attached in
        /// UserControlLrb_Load and detached around each SetDateTimePickerSsq call, while its Leave
        /// handler is wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerSsq;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label49;
        private Bravotix.Qyd.Forms.EditBox cellSqje15;
        private System.Windows.Forms.Label label10;
        private Bravotix.Qyd.Forms.EditBox cellBqje14;
        private Bravotix.Qyd.Forms.EditBox cellBqje15;
        private Bravotix.Qyd.Forms.EditBox cellSqje1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Bravotix.Qyd.Forms.EditBox cellSqje14;
        private System.Windows.Forms.Label label13;
        private Bravotix.Qyd.Forms.EditBox cellBqje1;
        private Bravotix.Qyd.Forms.EditBox cellSqje11;
        private Bravotix.Qyd.Forms.EditBox cellBqje12;
        private Bravotix.Qyd.Forms.EditBox cellSqje12;
        private Bravotix.Qyd.Forms.EditBox cellBqje11;
        private System.Windows.Forms.Label label9;
        private Bravotix.Qyd.Forms.EditBox cellSqje4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label41;
        private Bravotix.Qyd.Forms.EditBox cellSqje13;
        private Bravotix.Qyd.Forms.EditBox cellBqje13;
        private Bravotix.Qyd.Forms.EditBox cellSqje10;
        private Bravotix.Qyd.Forms.EditBox cellBqje10;
        private Bravotix.Qyd.Forms.EditBox cellSqje9;
        private Bravotix.Qyd.Forms.EditBox cellBqje9;
        private Bravotix.Qyd.Forms.EditBox cellSqje8;
        private Bravotix.Qyd.Forms.EditBox cellBqje8;
        private Bravotix.Qyd.Forms.EditBox cellSqje5;
        private Bravotix.Qyd.Forms.EditBox cellBqje5;
        private Bravotix.Qyd.Forms.EditBox cellSqje7;
        private Bravotix.Qyd.Forms.EditBox cellBqje7;
        private Bravotix.Qyd.Forms.EditBox cellSqje3;
        private Bravotix.Qyd.Forms.EditBox cellBqje3;
        private Bravotix.Qyd.Forms.EditBox cellSqje2;
        private Bravotix.Qyd.Forms.EditBox cellBqje2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Bravotix.Qyd.Forms.EditBox cellBqje4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label46;
        private Bravotix.Qyd.Forms.EditBox cellSqje24;
        private Bravotix.Qyd.Forms.EditBox cellBqje23;
        private Bravotix.Qyd.Forms.EditBox cellBqje24;
        private Bravotix.Qyd.Forms.EditBox cellSqje23;
        private Bravotix.Qyd.Forms.EditBox cellBqje22;
        private Bravotix.Qyd.Forms.EditBox cellSqje22;
        private Bravotix.Qyd.Forms.EditBox cellBqje21;
        private Bravotix.Qyd.Forms.EditBox cellSqje16;
        private Bravotix.Qyd.Forms.EditBox cellBqje16;
        private Bravotix.Qyd.Forms.EditBox cellSqje19;
        private Bravotix.Qyd.Forms.EditBox cellBqje19;
        private Bravotix.Qyd.Forms.EditBox cellSqje18;
        private Bravotix.Qyd.Forms.EditBox cellBqje18;
        private Bravotix.Qyd.Forms.EditBox cellSqje17;
        private Bravotix.Qyd.Forms.EditBox cellBqje17;
        private Bravotix.Qyd.Forms.EditBox cellBqje20;
        private Bravotix.Qyd.Forms.EditBox cellSqje20;
        private Bravotix.Qyd.Forms.EditBox cellSqje21;
        //表格中的相关控件结束==============
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;

        /// <summary>
        /// Shows the taxpayer name from NsrEnvironment.Nsrmc, filled in UserControlLrb_Load; GetLRB
        /// writes the same name to the head's BZDW.
        /// </summary>
        private System.Windows.Forms.Label labelbzdw;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Returned by caLabel as the place for the signature text; SetCAModifiedState turns this
        /// text grey before calling HideCA.
        /// </summary>
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        /// <summary>
        /// Created in InitializeComponent and passed to the PrintingSystem constructor; Dispose
        /// disposes it when the control is disposed explicitly.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Backing field of Modified. SetCellValue and cell_Validated write it directly, so they
        /// raise the flag without the setter's ZenmetorControlLoaded test.
        /// </summary>
        private bool bModified = false;
        /// <summary>
        /// Set by each ValueChanged of the picker and cleared in dateTimePickerSsq_Leave; Calculate
        /// calls the Leave handler while it is still set, so a changed month counts as an edit even
        /// if focus never left the picker.
        /// </summary>
        private bool isSsqModified;
        /// <summary>
        /// Maps each cell's KeyUpDownIndex to the cell, kept in key order for Up and Down. It is
        /// built in SetControlParam, the same method that attaches the key handlers reading it, so
        /// it exists whenever they run.
        /// </summary>
        private SortedList sortedList;
        /// <summary>
        /// Image and colour set from outside through imgGroundColor and colorGround; the colour
        /// paints the panel on load and the disabled cells and picker in SetReadonly.
        /// </summary>
        private System.Drawing.Image imgGround;
        private System.Drawing.Color colGround;
        /// <summary>
        /// Browse flag read by LoadComplete and LoadComplete1 to choose between read-only and
        /// editable cells.
        /// </summary>
        private bool isBrowsed;
        /// <summary>
        /// Balance sheet page that follows this page's month; dateTimePickerSsq_ValueChanged calls
        /// it, so it has to be assigned before the user changes the picker.
        /// </summary>
        public UserControlZcfzb zcfzb;
        /// <summary>
        /// Read once, in UserControlLrb_Load: when true, the picker starts at the last day of the
        /// month before the filing month.
        /// </summary>
        private bool newModified;

        /// <summary>
        /// Only builds and lays out the controls; colours, handlers and the navigation list are
        /// added later by the Load event and LoadZenmetorControl.
        /// </summary>
        public UserControlLrb()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

        public bool Browsed
        {
            get { return isBrowsed; }
            set { isBrowsed = value; }
        }

        /// <summary>
        /// Setting this after the control has loaded has no effect, because only the Load handler
        /// reads it.
        /// </summary>
        public bool NewModified
        {
            get { return newModified; }
            set { newModified = value; }
        }

        /// <summary>
        /// 获取或设置修改标志
        /// </summary>
        [DescriptionAttribute("修改标志")]
        public bool Modified
        {
            get
            {
                return bModified;
            }
            set
            {
                bModified = value;
                // Greys and hides the signature only when the flag is being set and the control
                // has finished loading.
                if (value && ZenmetorControlLoaded)
                    SetCAModifiedState();
            }
        }

        /// <summary>
        /// Holds the image that UserControlLrb_Load applies as BackgroundImage when it is not null.
        /// </summary>
        public System.Drawing.Image imgGroundColor
        {
            get{return imgGround;}
            set{imgGround=value ;}
        }

        /// <summary>
        /// Must be set before the control loads if it is to colour the panel, since the Load
        /// handler reads it once; SetReadonly reads it again each time it runs.
        /// </summary>
        public System.Drawing.Color colorGround
        {
            get { return colGround; }
            set { colGround = value; }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On explicit disposal the component container is disposed before the base call
            // releases the control itself.
            if (disposing)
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
            this.components = new System.ComponentModel.Container();
            this.cellSqje6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje6 = new Bravotix.Qyd.Forms.EditBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.cellSqje24 = new Bravotix.Qyd.Forms.EditBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cellBqje23 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje24 = new Bravotix.Qyd.Forms.EditBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cellSqje23 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje21 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje22 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje22 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje21 = new Bravotix.Qyd.Forms.EditBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.cellSqje16 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje16 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje19 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje19 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje18 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje18 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje17 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje17 = new Bravotix.Qyd.Forms.EditBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.dateTimePickerSsq = new System.Windows.Forms.DateTimePicker();
            this.label136 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.cellSqje15 = new Bravotix.Qyd.Forms.EditBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cellBqje14 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje15 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje1 = new Bravotix.Qyd.Forms.EditBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cellSqje14 = new Bravotix.Qyd.Forms.EditBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cellBqje1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje11 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje12 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje12 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje11 = new Bravotix.Qyd.Forms.EditBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cellSqje4 = new Bravotix.Qyd.Forms.EditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cellBqje20 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje20 = new Bravotix.Qyd.Forms.EditBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.cellSqje13 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje13 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje10 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje10 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellSqje2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellBqje2 = new Bravotix.Qyd.Forms.EditBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cellBqje4 = new Bravotix.Qyd.Forms.EditBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.labelbzdw = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.cellSqje6);
            this.panelContent.Controls.Add(this.cellBqje6);
            this.panelContent.Controls.Add(this.label27);
            this.panelContent.Controls.Add(this.label25);
            this.panelContent.Controls.Add(this.cellSqje24);
            this.panelContent.Controls.Add(this.label30);
            this.panelContent.Controls.Add(this.cellBqje23);
            this.panelContent.Controls.Add(this.cellBqje24);
            this.panelContent.Controls.Add(this.label33);
            this.panelContent.Controls.Add(this.cellSqje23);
            this.panelContent.Controls.Add(this.cellSqje21);
            this.panelContent.Controls.Add(this.cellBqje22);
            this.panelContent.Controls.Add(this.cellSqje22);
            this.panelContent.Controls.Add(this.cellBqje21);
            this.panelContent.Controls.Add(this.label37);
            this.panelContent.Controls.Add(this.label45);
            this.panelContent.Controls.Add(this.label48);
            this.panelContent.Controls.Add(this.label50);
            this.panelContent.Controls.Add(this.cellSqje16);
            this.panelContent.Controls.Add(this.cellBqje16);
            this.panelContent.Controls.Add(this.cellSqje19);
            this.panelContent.Controls.Add(this.cellBqje19);
            this.panelContent.Controls.Add(this.cellSqje18);
            this.panelContent.Controls.Add(this.cellBqje18);
            this.panelContent.Controls.Add(this.cellSqje17);
            this.panelContent.Controls.Add(this.cellBqje17);
            this.panelContent.Controls.Add(this.label52);
            this.panelContent.Controls.Add(this.label56);
            this.panelContent.Controls.Add(this.label58);
            this.panelContent.Controls.Add(this.label60);
            this.panelContent.Controls.Add(this.label69);
            this.panelContent.Controls.Add(this.label70);
            this.panelContent.Controls.Add(this.label79);
            this.panelContent.Controls.Add(this.label81);
            this.panelContent.Controls.Add(this.dateTimePickerSsq);
            this.panelContent.Controls.Add(this.label136);
            this.panelContent.Controls.Add(this.label24);
            this.panelContent.Controls.Add(this.label23);
            this.panelContent.Controls.Add(this.label49);
            this.panelContent.Controls.Add(this.cellSqje15);
            this.panelContent.Controls.Add(this.label10);
            this.panelContent.Controls.Add(this.cellBqje14);
            this.panelContent.Controls.Add(this.cellBqje15);
            this.panelContent.Controls.Add(this.cellSqje1);
            this.panelContent.Controls.Add(this.label11);
            this.panelContent.Controls.Add(this.label12);
            this.panelContent.Controls.Add(this.cellSqje14);
            this.panelContent.Controls.Add(this.label13);
            this.panelContent.Controls.Add(this.cellBqje1);
            this.panelContent.Controls.Add(this.cellSqje11);
            this.panelContent.Controls.Add(this.cellBqje12);
            this.panelContent.Controls.Add(this.cellSqje12);
            this.panelContent.Controls.Add(this.cellBqje11);
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.cellSqje4);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.cellBqje20);
            this.panelContent.Controls.Add(this.cellSqje20);
            this.panelContent.Controls.Add(this.label7);
            this.panelContent.Controls.Add(this.label74);
            this.panelContent.Controls.Add(this.label66);
            this.panelContent.Controls.Add(this.label64);
            this.panelContent.Controls.Add(this.label61);
            this.panelContent.Controls.Add(this.label63);
            this.panelContent.Controls.Add(this.label53);
            this.panelContent.Controls.Add(this.label55);
            this.panelContent.Controls.Add(this.label42);
            this.panelContent.Controls.Add(this.label43);
            this.panelContent.Controls.Add(this.label41);
            this.panelContent.Controls.Add(this.cellSqje13);
            this.panelContent.Controls.Add(this.cellBqje13);
            this.panelContent.Controls.Add(this.cellSqje10);
            this.panelContent.Controls.Add(this.cellBqje10);
            this.panelContent.Controls.Add(this.cellSqje9);
            this.panelContent.Controls.Add(this.cellBqje9);
            this.panelContent.Controls.Add(this.cellSqje8);
            this.panelContent.Controls.Add(this.cellBqje8);
            this.panelContent.Controls.Add(this.cellSqje5);
            this.panelContent.Controls.Add(this.cellBqje5);
            this.panelContent.Controls.Add(this.cellSqje7);
            this.panelContent.Controls.Add(this.cellBqje7);
            this.panelContent.Controls.Add(this.cellSqje3);
            this.panelContent.Controls.Add(this.cellBqje3);
            this.panelContent.Controls.Add(this.cellSqje2);
            this.panelContent.Controls.Add(this.cellBqje2);
            this.panelContent.Controls.Add(this.label29);
            this.panelContent.Controls.Add(this.label32);
            this.panelContent.Controls.Add(this.label34);
            this.panelContent.Controls.Add(this.label36);
            this.panelContent.Controls.Add(this.label38);
            this.panelContent.Controls.Add(this.label40);
            this.panelContent.Controls.Add(this.label14);
            this.panelContent.Controls.Add(this.label15);
            this.panelContent.Controls.Add(this.label16);
            this.panelContent.Controls.Add(this.label17);
            this.panelContent.Controls.Add(this.label18);
            this.panelContent.Controls.Add(this.label19);
            this.panelContent.Controls.Add(this.label20);
            this.panelContent.Controls.Add(this.label21);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.cellBqje4);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.label28);
            this.panelContent.Controls.Add(this.label26);
            this.panelContent.Controls.Add(this.label54);
            this.panelContent.Controls.Add(this.label46);
            this.panelContent.Controls.Add(this.labelbzdw);
            this.panelContent.Controls.Add(this.label22);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(672, 688);
            // 
            // cellSqje6
            // 
            this.cellSqje6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cellSqje6.IsModified = false;
            this.cellSqje6.KeyUpDownIndex = 24;
            this.cellSqje6.Location = new System.Drawing.Point(505, 206);
            this.cellSqje6.Name = "cellSqje6";
            this.cellSqje6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje6.Size = new System.Drawing.Size(144, 21);
            this.cellSqje6.TabIndex = 9;
            // 
            // cellBqje6
            // 
            this.cellBqje6.IsModified = false;
            this.cellBqje6.KeyUpDownIndex = 5;
            this.cellBqje6.Location = new System.Drawing.Point(361, 206);
            this.cellBqje6.Name = "cellBqje6";
            this.cellBqje6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje6.Size = new System.Drawing.Size(144, 21);
            this.cellBqje6.TabIndex = 8;
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point(505, 563);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(144, 21);
            this.label27.TabIndex = 899;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(361, 563);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 21);
            this.label25.TabIndex = 898;
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellSqje24
            // 
            this.cellSqje24.IsModified = false;
            this.cellSqje24.KeyUpDownIndex = 38;
            this.cellSqje24.Location = new System.Drawing.Point(505, 605);
            this.cellSqje24.Name = "cellSqje24";
            this.cellSqje24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje24.Size = new System.Drawing.Size(144, 21);
            this.cellSqje24.TabIndex = 37;
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Location = new System.Drawing.Point(24, 584);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(304, 21);
            this.label30.TabIndex = 896;
            this.label30.Text = "   （一）基本每股收益";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellBqje23
            // 
            this.cellBqje23.IsModified = false;
            this.cellBqje23.KeyUpDownIndex = 18;
            this.cellBqje23.Location = new System.Drawing.Point(361, 584);
            this.cellBqje23.Name = "cellBqje23";
            this.cellBqje23.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje23.Size = new System.Drawing.Size(144, 21);
            this.cellBqje23.TabIndex = 34;
            // 
            // cellBqje24
            // 
            this.cellBqje24.IsModified = false;
            this.cellBqje24.KeyUpDownIndex = 19;
            this.cellBqje24.Location = new System.Drawing.Point(361, 605);
            this.cellBqje24.Name = "cellBqje24";
            this.cellBqje24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje24.Size = new System.Drawing.Size(144, 21);
            this.cellBqje24.TabIndex = 36;
            // 
            // label33
            // 
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label33.Location = new System.Drawing.Point(24, 605);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(304, 21);
            this.label33.TabIndex = 894;
            this.label33.Text = "   （二）稀释每股收益";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellSqje23
            // 
            this.cellSqje23.IsModified = false;
            this.cellSqje23.KeyUpDownIndex = 37;
            this.cellSqje23.Location = new System.Drawing.Point(505, 584);
            this.cellSqje23.Name = "cellSqje23";
            this.cellSqje23.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje23.Size = new System.Drawing.Size(144, 21);
            this.cellSqje23.TabIndex = 35;
            // 
            // cellSqje21
            // 
            this.cellSqje21.IsModified = false;
            this.cellSqje21.KeyUpDownIndex = 36;
            this.cellSqje21.Location = new System.Drawing.Point(505, 521);
            this.cellSqje21.Name = "cellSqje21";
            this.cellSqje21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje21.Size = new System.Drawing.Size(144, 21);
            this.cellSqje21.TabIndex = 33;
            // 
            // cellBqje22
            // 
            this.cellBqje22.IsModified = false;
            this.cellBqje22.KeyUpDownIndex = 120;
            this.cellBqje22.Location = new System.Drawing.Point(361, 542);
            this.cellBqje22.Name = "cellBqje22";
            this.cellBqje22.ReadOnly = true;
            this.cellBqje22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje22.Size = new System.Drawing.Size(144, 21);
            this.cellBqje22.TabIndex = 860;
            this.cellBqje22.TabStop = false;
            // 
            // cellSqje22
            // 
            this.cellSqje22.IsModified = false;
            this.cellSqje22.KeyUpDownIndex = 320;
            this.cellSqje22.Location = new System.Drawing.Point(505, 542);
            this.cellSqje22.Name = "cellSqje22";
            this.cellSqje22.ReadOnly = true;
            this.cellSqje22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje22.Size = new System.Drawing.Size(144, 21);
            this.cellSqje22.TabIndex = 861;
            this.cellSqje22.TabStop = false;
            // 
            // cellBqje21
            // 
            this.cellBqje21.IsModified = false;
            this.cellBqje21.KeyUpDownIndex = 17;
            this.cellBqje21.Location = new System.Drawing.Point(361, 521);
            this.cellBqje21.Name = "cellBqje21";
            this.cellBqje21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje21.Size = new System.Drawing.Size(144, 21);
            this.cellBqje21.TabIndex = 32;
            // 
            // label37
            // 
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label37.Location = new System.Drawing.Point(328, 563);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(33, 21);
            this.label37.TabIndex = 893;
            this.label37.Text = "23";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label45
            // 
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label45.Location = new System.Drawing.Point(24, 542);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(304, 21);
            this.label45.TabIndex = 890;
            this.label45.Text = "五、净利润（净亏损以“-”号填列）";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label48
            // 
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label48.Location = new System.Drawing.Point(24, 521);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(304, 21);
            this.label48.TabIndex = 888;
            this.label48.Text = "   减：所得税费用";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label50
            // 
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label50.Location = new System.Drawing.Point(328, 584);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(33, 21);
            this.label50.TabIndex = 887;
            this.label50.Text = "24";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellSqje16
            // 
            this.cellSqje16.IsModified = false;
            this.cellSqje16.KeyUpDownIndex = 33;
            this.cellSqje16.Location = new System.Drawing.Point(505, 416);
            this.cellSqje16.Name = "cellSqje16";
            this.cellSqje16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje16.Size = new System.Drawing.Size(144, 21);
            this.cellSqje16.TabIndex = 27;
            // 
            // cellBqje16
            // 
            this.cellBqje16.IsModified = false;
            this.cellBqje16.KeyUpDownIndex = 14;
            this.cellBqje16.Location = new System.Drawing.Point(361, 416);
            this.cellBqje16.Name = "cellBqje16";
            this.cellBqje16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje16.Size = new System.Drawing.Size(144, 21);
            this.cellBqje16.TabIndex = 26;
            // 
            // cellSqje19
            // 
            this.cellSqje19.IsModified = false;
            this.cellSqje19.KeyUpDownIndex = 35;
            this.cellSqje19.Location = new System.Drawing.Point(505, 479);
            this.cellSqje19.Name = "cellSqje19";
            this.cellSqje19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje19.Size = new System.Drawing.Size(144, 21);
            this.cellSqje19.TabIndex = 31;
            // 
            // cellBqje19
            // 
            this.cellBqje19.IsModified = false;
            this.cellBqje19.KeyUpDownIndex = 16;
            this.cellBqje19.Location = new System.Drawing.Point(361, 479);
            this.cellBqje19.Name = "cellBqje19";
            this.cellBqje19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje19.Size = new System.Drawing.Size(144, 21);
            this.cellBqje19.TabIndex = 30;
            // 
            // cellSqje18
            // 
            this.cellSqje18.IsModified = false;
            this.cellSqje18.KeyUpDownIndex = 34;
            this.cellSqje18.Location = new System.Drawing.Point(505, 458);
            this.cellSqje18.Name = "cellSqje18";
            this.cellSqje18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje18.Size = new System.Drawing.Size(144, 21);
            this.cellSqje18.TabIndex = 29;
            this.cellSqje18.TabStop = false;
            // 
            // cellBqje18
            // 
            this.cellBqje18.IsModified = false;
            this.cellBqje18.KeyUpDownIndex = 15;
            this.cellBqje18.Location = new System.Drawing.Point(361, 458);
            this.cellBqje18.Name = "cellBqje18";
            this.cellBqje18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje18.Size = new System.Drawing.Size(144, 21);
            this.cellBqje18.TabIndex = 28;
            this.cellBqje18.TabStop = false;
            // 
            // cellSqje17
            // 
            this.cellSqje17.IsModified = false;
            this.cellSqje17.KeyUpDownIndex = 260;
            this.cellSqje17.Location = new System.Drawing.Point(505, 437);
            this.cellSqje17.Name = "cellSqje17";
            this.cellSqje17.ReadOnly = true;
            this.cellSqje17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje17.Size = new System.Drawing.Size(144, 21);
            this.cellSqje17.TabIndex = 849;
            // 
            // cellBqje17
            // 
            this.cellBqje17.IsModified = false;
            this.cellBqje17.KeyUpDownIndex = 60;
            this.cellBqje17.Location = new System.Drawing.Point(361, 437);
            this.cellBqje17.Name = "cellBqje17";
            this.cellBqje17.ReadOnly = true;
            this.cellBqje17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje17.Size = new System.Drawing.Size(144, 21);
            this.cellBqje17.TabIndex = 848;
            // 
            // label52
            // 
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label52.Location = new System.Drawing.Point(328, 605);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(33, 21);
            this.label52.TabIndex = 885;
            this.label52.Text = "25";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label56
            // 
            this.label56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label56.Location = new System.Drawing.Point(24, 563);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(304, 21);
            this.label56.TabIndex = 884;
            this.label56.Text = "六、每股收益：";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label58
            // 
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label58.Location = new System.Drawing.Point(24, 500);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(304, 21);
            this.label58.TabIndex = 882;
            this.label58.Text = "四、利润总额（亏损总额以“-”号填列）";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label60
            // 
            this.label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label60.Location = new System.Drawing.Point(24, 479);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(304, 21);
            this.label60.TabIndex = 880;
            this.label60.Text = "   减：营业外支出";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label69
            // 
            this.label69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label69.Location = new System.Drawing.Point(24, 458);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(304, 21);
            this.label69.TabIndex = 877;
            this.label69.Text = "   加：营业外收入";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label70
            // 
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label70.Location = new System.Drawing.Point(24, 437);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(304, 21);
            this.label70.TabIndex = 876;
            this.label70.Text = "三、营业利润（亏损以“-”号填列）";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label79
            // 
            this.label79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label79.Location = new System.Drawing.Point(328, 542);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(33, 21);
            this.label79.TabIndex = 871;
            this.label79.Text = "22";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label81
            // 
            this.label81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label81.Location = new System.Drawing.Point(328, 521);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(33, 21);
            this.label81.TabIndex = 869;
            this.label81.Text = "21";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerSsq
            // 
            this.dateTimePickerSsq.CustomFormat = "yyyy年MM月";
            this.dateTimePickerSsq.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSsq.Location = new System.Drawing.Point(320, 55);
            this.dateTimePickerSsq.Name = "dateTimePickerSsq";
            this.dateTimePickerSsq.Size = new System.Drawing.Size(102, 21);
            this.dateTimePickerSsq.TabIndex = 838;
            this.dateTimePickerSsq.Leave += new System.EventHandler(this.dateTimePickerSsq_Leave);
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(272, 56);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(58, 19);
            this.label136.TabIndex = 839;
            this.label136.Text = "所属期：";
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Location = new System.Drawing.Point(328, 437);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(33, 21);
            this.label24.TabIndex = 837;
            this.label24.Text = "17";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Location = new System.Drawing.Point(24, 416);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(304, 21);
            this.label23.TabIndex = 836;
            this.label23.Text = "   其他业务成本";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.Location = new System.Drawing.Point(240, 8);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(224, 21);
            this.label49.TabIndex = 835;
            this.label49.Text = "证券公司月度会计报表";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellSqje15
            // 
            this.cellSqje15.IsModified = false;
            this.cellSqje15.KeyUpDownIndex = 32;
            this.cellSqje15.Location = new System.Drawing.Point(505, 395);
            this.cellSqje15.Name = "cellSqje15";
            this.cellSqje15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje15.Size = new System.Drawing.Size(144, 21);
            this.cellSqje15.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(24, 374);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(304, 21);
            this.label10.TabIndex = 828;
            this.label10.Text = "   业务及管理费";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellBqje14
            // 
            this.cellBqje14.IsModified = false;
            this.cellBqje14.KeyUpDownIndex = 12;
            this.cellBqje14.Location = new System.Drawing.Point(361, 374);
            this.cellBqje14.Name = "cellBqje14";
            this.cellBqje14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje14.Size = new System.Drawing.Size(144, 21);
            this.cellBqje14.TabIndex = 22;
            // 
            // cellBqje15
            // 
            this.cellBqje15.IsModified = false;
            this.cellBqje15.KeyUpDownIndex = 13;
            this.cellBqje15.Location = new System.Drawing.Point(361, 395);
            this.cellBqje15.Name = "cellBqje15";
            this.cellBqje15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje15.Size = new System.Drawing.Size(144, 21);
            this.cellBqje15.TabIndex = 24;
            // 
            // cellSqje1
            // 
            this.cellSqje1.IsModified = false;
            this.cellSqje1.KeyUpDownIndex = 230;
            this.cellSqje1.Location = new System.Drawing.Point(505, 101);
            this.cellSqje1.Name = "cellSqje1";
            this.cellSqje1.ReadOnly = true;
            this.cellSqje1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje1.Size = new System.Drawing.Size(144, 21);
            this.cellSqje1.TabIndex = 758;
            this.cellSqje1.TabStop = false;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(328, 395);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 21);
            this.label11.TabIndex = 827;
            this.label11.Text = "15";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(24, 395);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(304, 21);
            this.label12.TabIndex = 826;
            this.label12.Text = "   资产减值损失";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellSqje14
            // 
            this.cellSqje14.IsModified = false;
            this.cellSqje14.KeyUpDownIndex = 31;
            this.cellSqje14.Location = new System.Drawing.Point(505, 374);
            this.cellSqje14.Name = "cellSqje14";
            this.cellSqje14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje14.Size = new System.Drawing.Size(144, 21);
            this.cellSqje14.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Location = new System.Drawing.Point(328, 416);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 21);
            this.label13.TabIndex = 831;
            this.label13.Text = "16";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellBqje1
            // 
            this.cellBqje1.IsModified = false;
            this.cellBqje1.KeyUpDownIndex = 30;
            this.cellBqje1.Location = new System.Drawing.Point(361, 101);
            this.cellBqje1.Name = "cellBqje1";
            this.cellBqje1.ReadOnly = true;
            this.cellBqje1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje1.Size = new System.Drawing.Size(144, 21);
            this.cellBqje1.TabIndex = 757;
            this.cellBqje1.TabStop = false;
            // 
            // cellSqje11
            // 
            this.cellSqje11.IsModified = false;
            this.cellSqje11.KeyUpDownIndex = 29;
            this.cellSqje11.Location = new System.Drawing.Point(505, 311);
            this.cellSqje11.Name = "cellSqje11";
            this.cellSqje11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje11.Size = new System.Drawing.Size(144, 21);
            this.cellSqje11.TabIndex = 19;
            // 
            // cellBqje12
            // 
            this.cellBqje12.IsModified = false;
            this.cellBqje12.KeyUpDownIndex = 120;
            this.cellBqje12.Location = new System.Drawing.Point(361, 332);
            this.cellBqje12.Name = "cellBqje12";
            this.cellBqje12.ReadOnly = true;
            this.cellBqje12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje12.Size = new System.Drawing.Size(144, 21);
            this.cellBqje12.TabIndex = 773;
            this.cellBqje12.TabStop = false;
            // 
            // cellSqje12
            // 
            this.cellSqje12.IsModified = false;
            this.cellSqje12.KeyUpDownIndex = 320;
            this.cellSqje12.Location = new System.Drawing.Point(505, 332);
            this.cellSqje12.Name = "cellSqje12";
            this.cellSqje12.ReadOnly = true;
            this.cellSqje12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje12.Size = new System.Drawing.Size(144, 21);
            this.cellSqje12.TabIndex = 774;
            this.cellSqje12.TabStop = false;
            // 
            // cellBqje11
            // 
            this.cellBqje11.IsModified = false;
            this.cellBqje11.KeyUpDownIndex = 10;
            this.cellBqje11.Location = new System.Drawing.Point(361, 311);
            this.cellBqje11.Name = "cellBqje11";
            this.cellBqje11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje11.Size = new System.Drawing.Size(144, 21);
            this.cellBqje11.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(328, 374);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 21);
            this.label9.TabIndex = 829;
            this.label9.Text = "14";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellSqje4
            // 
            this.cellSqje4.IsModified = false;
            this.cellSqje4.KeyUpDownIndex = 22;
            this.cellSqje4.Location = new System.Drawing.Point(505, 164);
            this.cellSqje4.Name = "cellSqje4";
            this.cellSqje4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje4.Size = new System.Drawing.Size(144, 21);
            this.cellSqje4.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(328, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 21);
            this.label5.TabIndex = 825;
            this.label5.Text = "3";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellBqje20
            // 
            this.cellBqje20.IsModified = false;
            this.cellBqje20.KeyUpDownIndex = 170;
            this.cellBqje20.Location = new System.Drawing.Point(361, 500);
            this.cellBqje20.Name = "cellBqje20";
            this.cellBqje20.ReadOnly = true;
            this.cellBqje20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje20.Size = new System.Drawing.Size(144, 21);
            this.cellBqje20.TabIndex = 783;
            this.cellBqje20.TabStop = false;
            // 
            // cellSqje20
            // 
            this.cellSqje20.IsModified = false;
            this.cellSqje20.KeyUpDownIndex = 370;
            this.cellSqje20.Location = new System.Drawing.Point(505, 500);
            this.cellSqje20.Name = "cellSqje20";
            this.cellSqje20.ReadOnly = true;
            this.cellSqje20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje20.Size = new System.Drawing.Size(144, 21);
            this.cellSqje20.TabIndex = 784;
            this.cellSqje20.TabStop = false;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(24, 143);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(304, 21);
            this.label7.TabIndex = 824;
            this.label7.Text = "   其中：代理买卖证券业务净收入";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label74
            // 
            this.label74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label74.Location = new System.Drawing.Point(328, 500);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(33, 21);
            this.label74.TabIndex = 823;
            this.label74.Text = "20";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label66
            // 
            this.label66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label66.Location = new System.Drawing.Point(328, 479);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(33, 21);
            this.label66.TabIndex = 821;
            this.label66.Text = "19";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label64
            // 
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label64.Location = new System.Drawing.Point(328, 458);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(33, 21);
            this.label64.TabIndex = 819;
            this.label64.Text = "18";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label61
            // 
            this.label61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label61.Location = new System.Drawing.Point(328, 332);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(33, 21);
            this.label61.TabIndex = 817;
            this.label61.Text = "12";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label63
            // 
            this.label63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label63.Location = new System.Drawing.Point(24, 332);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(304, 21);
            this.label63.TabIndex = 816;
            this.label63.Text = "二、营业支出";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label53
            // 
            this.label53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label53.Location = new System.Drawing.Point(328, 311);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(33, 21);
            this.label53.TabIndex = 815;
            this.label53.Text = "11";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label55
            // 
            this.label55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label55.Location = new System.Drawing.Point(24, 311);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(304, 21);
            this.label55.TabIndex = 814;
            this.label55.Text = "   其他业务收入";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label42.Location = new System.Drawing.Point(328, 164);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(33, 21);
            this.label42.TabIndex = 813;
            this.label42.Text = "4";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label43.Location = new System.Drawing.Point(24, 164);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(304, 21);
            this.label43.TabIndex = 812;
            this.label43.Text = "   证券承销业务净收入";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(552, 56);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(93, 19);
            this.label41.TabIndex = 811;
            this.label41.Text = "单位：元";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cellSqje13
            // 
            this.cellSqje13.IsModified = false;
            this.cellSqje13.KeyUpDownIndex = 30;
            this.cellSqje13.Location = new System.Drawing.Point(505, 353);
            this.cellSqje13.Name = "cellSqje13";
            this.cellSqje13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje13.Size = new System.Drawing.Size(144, 21);
            this.cellSqje13.TabIndex = 21;
            // 
            // cellBqje13
            // 
            this.cellBqje13.IsModified = false;
            this.cellBqje13.KeyUpDownIndex = 11;
            this.cellBqje13.Location = new System.Drawing.Point(361, 353);
            this.cellBqje13.Name = "cellBqje13";
            this.cellBqje13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje13.Size = new System.Drawing.Size(144, 21);
            this.cellBqje13.TabIndex = 20;
            // 
            // cellSqje10
            // 
            this.cellSqje10.IsModified = false;
            this.cellSqje10.KeyUpDownIndex = 28;
            this.cellSqje10.Location = new System.Drawing.Point(505, 290);
            this.cellSqje10.Name = "cellSqje10";
            this.cellSqje10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje10.Size = new System.Drawing.Size(144, 21);
            this.cellSqje10.TabIndex = 17;
            // 
            // cellBqje10
            // 
            this.cellBqje10.IsModified = false;
            this.cellBqje10.KeyUpDownIndex = 9;
            this.cellBqje10.Location = new System.Drawing.Point(361, 290);
            this.cellBqje10.Name = "cellBqje10";
            this.cellBqje10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje10.Size = new System.Drawing.Size(144, 21);
            this.cellBqje10.TabIndex = 16;
            // 
            // cellSqje9
            // 
            this.cellSqje9.IsModified = false;
            this.cellSqje9.KeyUpDownIndex = 27;
            this.cellSqje9.Location = new System.Drawing.Point(505, 269);
            this.cellSqje9.Name = "cellSqje9";
            this.cellSqje9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje9.Size = new System.Drawing.Size(144, 21);
            this.cellSqje9.TabIndex = 15;
            // 
            // cellBqje9
            // 
            this.cellBqje9.IsModified = false;
            this.cellBqje9.KeyUpDownIndex = 8;
            this.cellBqje9.Location = new System.Drawing.Point(361, 269);
            this.cellBqje9.Name = "cellBqje9";
            this.cellBqje9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje9.Size = new System.Drawing.Size(144, 21);
            this.cellBqje9.TabIndex = 14;
            // 
            // cellSqje8
            // 
            this.cellSqje8.IsModified = false;
            this.cellSqje8.KeyUpDownIndex = 26;
            this.cellSqje8.Location = new System.Drawing.Point(505, 248);
            this.cellSqje8.Name = "cellSqje8";
            this.cellSqje8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje8.Size = new System.Drawing.Size(144, 21);
            this.cellSqje8.TabIndex = 13;
            this.cellSqje8.TabStop = false;
            // 
            // cellBqje8
            // 
            this.cellBqje8.IsModified = false;
            this.cellBqje8.KeyUpDownIndex = 7;
            this.cellBqje8.Location = new System.Drawing.Point(361, 248);
            this.cellBqje8.Name = "cellBqje8";
            this.cellBqje8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje8.Size = new System.Drawing.Size(144, 21);
            this.cellBqje8.TabIndex = 12;
            this.cellBqje8.TabStop = false;
            // 
            // cellSqje5
            // 
            this.cellSqje5.IsModified = false;
            this.cellSqje5.KeyUpDownIndex = 23;
            this.cellSqje5.Location = new System.Drawing.Point(505, 185);
            this.cellSqje5.Name = "cellSqje5";
            this.cellSqje5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje5.Size = new System.Drawing.Size(144, 21);
            this.cellSqje5.TabIndex = 7;
            // 
            // cellBqje5
            // 
            this.cellBqje5.IsModified = false;
            this.cellBqje5.KeyUpDownIndex = 4;
            this.cellBqje5.Location = new System.Drawing.Point(361, 185);
            this.cellBqje5.Name = "cellBqje5";
            this.cellBqje5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje5.Size = new System.Drawing.Size(144, 21);
            this.cellBqje5.TabIndex = 6;
            // 
            // cellSqje7
            // 
            this.cellSqje7.IsModified = false;
            this.cellSqje7.KeyUpDownIndex = 25;
            this.cellSqje7.Location = new System.Drawing.Point(505, 227);
            this.cellSqje7.Name = "cellSqje7";
            this.cellSqje7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje7.Size = new System.Drawing.Size(144, 21);
            this.cellSqje7.TabIndex = 11;
            // 
            // cellBqje7
            // 
            this.cellBqje7.IsModified = false;
            this.cellBqje7.KeyUpDownIndex = 6;
            this.cellBqje7.Location = new System.Drawing.Point(361, 227);
            this.cellBqje7.Name = "cellBqje7";
            this.cellBqje7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje7.Size = new System.Drawing.Size(144, 21);
            this.cellBqje7.TabIndex = 10;
            // 
            // cellSqje3
            // 
            this.cellSqje3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cellSqje3.IsModified = false;
            this.cellSqje3.KeyUpDownIndex = 21;
            this.cellSqje3.Location = new System.Drawing.Point(505, 143);
            this.cellSqje3.Name = "cellSqje3";
            this.cellSqje3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje3.Size = new System.Drawing.Size(144, 21);
            this.cellSqje3.TabIndex = 3;
            // 
            // cellBqje3
            // 
            this.cellBqje3.IsModified = false;
            this.cellBqje3.KeyUpDownIndex = 2;
            this.cellBqje3.Location = new System.Drawing.Point(361, 143);
            this.cellBqje3.Name = "cellBqje3";
            this.cellBqje3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje3.Size = new System.Drawing.Size(144, 21);
            this.cellBqje3.TabIndex = 2;
            // 
            // cellSqje2
            // 
            this.cellSqje2.IsModified = false;
            this.cellSqje2.KeyUpDownIndex = 20;
            this.cellSqje2.Location = new System.Drawing.Point(505, 122);
            this.cellSqje2.Name = "cellSqje2";
            this.cellSqje2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellSqje2.Size = new System.Drawing.Size(144, 21);
            this.cellSqje2.TabIndex = 1;
            // 
            // cellBqje2
            // 
            this.cellBqje2.Font = new System.Drawing.Font("宋体", 9F);
            this.cellBqje2.IsModified = false;
            this.cellBqje2.KeyUpDownIndex = 1;
            this.cellBqje2.Location = new System.Drawing.Point(361, 122);
            this.cellBqje2.Name = "cellBqje2";
            this.cellBqje2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje2.Size = new System.Drawing.Size(144, 21);
            this.cellBqje2.TabIndex = 0;
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Location = new System.Drawing.Point(328, 353);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(33, 21);
            this.label29.TabIndex = 810;
            this.label29.Text = "13";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Location = new System.Drawing.Point(24, 353);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(304, 21);
            this.label32.TabIndex = 809;
            this.label32.Text = "   营业税金及附加";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label34.Location = new System.Drawing.Point(328, 290);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(33, 21);
            this.label34.TabIndex = 808;
            this.label34.Text = "10";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label36.Location = new System.Drawing.Point(24, 290);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(304, 21);
            this.label36.TabIndex = 807;
            this.label36.Text = "   汇兑收益（损失以“-”号填列）";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label38.Location = new System.Drawing.Point(328, 269);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(33, 21);
            this.label38.TabIndex = 806;
            this.label38.Text = "9";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label40.Location = new System.Drawing.Point(24, 269);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(304, 21);
            this.label40.TabIndex = 805;
            this.label40.Text = "   公允价值变动收益（损失以“-”号填列）";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Location = new System.Drawing.Point(328, 248);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 21);
            this.label14.TabIndex = 804;
            this.label14.Text = "8";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Location = new System.Drawing.Point(328, 227);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 21);
            this.label15.TabIndex = 803;
            this.label15.Text = "7";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Location = new System.Drawing.Point(24, 248);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(304, 21);
            this.label16.TabIndex = 802;
            this.label16.Text = "   其中：对联营企业和合营企业的投资收益";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Location = new System.Drawing.Point(24, 227);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(304, 21);
            this.label17.TabIndex = 801;
            this.label17.Text = "   投资收益（损失以“-”号填列）";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Location = new System.Drawing.Point(328, 206);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(33, 21);
            this.label18.TabIndex = 800;
            this.label18.Text = "6";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Location = new System.Drawing.Point(328, 185);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(33, 21);
            this.label19.TabIndex = 799;
            this.label19.Text = "5";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Location = new System.Drawing.Point(24, 206);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(304, 21);
            this.label20.TabIndex = 798;
            this.label20.Text = "   利息净收入";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Location = new System.Drawing.Point(24, 185);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(304, 21);
            this.label21.TabIndex = 797;
            this.label21.Text = "   受托客户资产管理业务净收入";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(328, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 21);
            this.label4.TabIndex = 796;
            this.label4.Text = "2";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(505, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 21);
            this.label3.TabIndex = 793;
            this.label3.Text = "本年累计数";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(361, 80);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(144, 21);
            this.label2.TabIndex = 792;
            this.label2.Text = "本期数";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellBqje4
            // 
            this.cellBqje4.IsModified = false;
            this.cellBqje4.KeyUpDownIndex = 3;
            this.cellBqje4.Location = new System.Drawing.Point(361, 164);
            this.cellBqje4.Name = "cellBqje4";
            this.cellBqje4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cellBqje4.Size = new System.Drawing.Size(144, 21);
            this.cellBqje4.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(24, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(304, 21);
            this.label6.TabIndex = 795;
            this.label6.Text = "   手续费及佣金净收入";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(328, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 21);
            this.label8.TabIndex = 794;
            this.label8.Text = "1";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(328, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 21);
            this.label1.TabIndex = 791;
            this.label1.Text = "行次";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Location = new System.Drawing.Point(24, 101);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(304, 21);
            this.label28.TabIndex = 790;
            this.label28.Text = " 一、营业收入";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Location = new System.Drawing.Point(24, 80);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(304, 21);
            this.label26.TabIndex = 789;
            this.label26.Text = "项            目";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(552, 40);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(93, 19);
            this.label54.TabIndex = 788;
            this.label54.Text = "会证02表";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.Location = new System.Drawing.Point(280, 32);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(144, 18);
            this.label46.TabIndex = 787;
            this.label46.Text = "利    润    表";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelbzdw
            // 
            this.labelbzdw.AutoSize = true;
            this.labelbzdw.BackColor = System.Drawing.SystemColors.Info;
            this.labelbzdw.Location = new System.Drawing.Point(88, 56);
            this.labelbzdw.Name = "labelbzdw";
            this.labelbzdw.Size = new System.Drawing.Size(0, 17);
            this.labelbzdw.TabIndex = 894;
            this.labelbzdw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(24, 56);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 19);
            this.label22.TabIndex = 893;
            this.label22.Text = "编制单位：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Location = new System.Drawing.Point(96, 626);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(553, 48);
            this.labelCASignContent.TabIndex = 901;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Location = new System.Drawing.Point(24, 626);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(72, 48);
            this.labelCASignTitle.TabIndex = 900;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserControlLrb
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlLrb";
            this.Size = new System.Drawing.Size(696, 714);
            this.Load += new System.EventHandler(this.UserControlLrb_Load);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Forwards to the base Save without adding any steps.
        /// </summary>
        public override void Save(object sender)
        {          
            base.Save(sender);
        }

        public override void LoadZenmetorControl()
        {
            // The base setup runs first and SetControlParam follows it; the Load handler also
            // calls SetControlParam, so both paths attach the cell handlers.
            base.LoadZenmetorControl();
            // Runs before ZenmetorControlLoaded is set to true, so setup done here does not count as an
            // edit.
            SetControlParam();
            this.ZenmetorControlLoaded = true;
        }

        public override void LoadZenmetorData()
        {
            // Clears the loaded flag so the Modified setter skips the signature greying while the
            // base class loads data; LoadZenmetorControl sets it back.
            ZenmetorControlLoaded = false;
            base.LoadZenmetorData();
        }

        /// <summary>
        /// Passes every key to the base class; arrow, Enter and Tab moves between cells come from
        /// the KeyDown and KeyUp handlers that SetControlParam attaches.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 自定义方法

        /// <summary>
        /// lrb must not be null; only its LrbRow and LrbHead may be. Once the Load handler has
        /// attached ValueChanged, the picker assignment at the end runs the month check, marks the
        /// page modified and sends the month's last day to the balance sheet.
        /// </summary>
        public void SetLRB(Bravotix.Qyd.Data.Zenmetor07.FB691.KjbbBodyLRB lrb)
        {
            // With no row data the cells keep their current values.
            if (lrb.LrbRow != null)
            {
                // The saved total rows A1, A12, A17, A20 and A22 are loaded as stored; this method
                // does not call Calculate.
                this.cellBqje1.Value = StaticLib.ToDecimal(lrb.LrbRow.A1);
                this.cellBqje2.Value = StaticLib.ToDecimal(lrb.LrbRow.A2);
                this.cellBqje3.Value = StaticLib.ToDecimal(lrb.LrbRow.A3);
                this.cellBqje4.Value = StaticLib.ToDecimal(lrb.LrbRow.A4);
                this.cellBqje5.Value = StaticLib.ToDecimal(lrb.LrbRow.A5);
                this.cellBqje6.Value = StaticLib.ToDecimal(lrb.LrbRow.A6);
                this.cellBqje7.Value = StaticLib.ToDecimal(lrb.LrbRow.A7);
                this.cellBqje8.Value = StaticLib.ToDecimal(lrb.LrbRow.A8);
                this.cellBqje9.Value = StaticLib.ToDecimal(lrb.LrbRow.A9);
                this.cellBqje10.Value = StaticLib.ToDecimal(lrb.LrbRow.A10);
                this.cellBqje11.Value = StaticLib.ToDecimal(lrb.LrbRow.A11);
                this.cellBqje12.Value = StaticLib.ToDecimal(lrb.LrbRow.A12);
                this.cellBqje13.Value = StaticLib.ToDecimal(lrb.LrbRow.A13);
                this.cellBqje14.Value = StaticLib.ToDecimal(lrb.LrbRow.A14);
                this.cellBqje15.Value = StaticLib.ToDecimal(lrb.LrbRow.A15);
                this.cellBqje16.Value = StaticLib.ToDecimal(lrb.LrbRow.A16);
                this.cellBqje17.Value = StaticLib.ToDecimal(lrb.LrbRow.A17);
                this.cellBqje18.Value = StaticLib.ToDecimal(lrb.LrbRow.A18);
                this.cellBqje19.Value = StaticLib.ToDecimal(lrb.LrbRow.A19);
                this.cellBqje20.Value = StaticLib.ToDecimal(lrb.LrbRow.A20);
                this.cellBqje21.Value = StaticLib.ToDecimal(lrb.LrbRow.A21);
                this.cellBqje22.Value = StaticLib.ToDecimal(lrb.LrbRow.A22);
                this.cellBqje23.Value = StaticLib.ToDecimal(lrb.LrbRow.A23);
                this.cellBqje24.Value = StaticLib.ToDecimal(lrb.LrbRow.A24);
                // The B fields fill the 本年累计数 column in the same index order as the A fields fill
                // 本期数.
                this.cellSqje1.Value = StaticLib.ToDecimal(lrb.LrbRow.B1);
                this.cellSqje2.Value = StaticLib.ToDecimal(lrb.LrbRow.B2);
                this.cellSqje3.Value = StaticLib.ToDecimal(lrb.LrbRow.B3);
                this.cellSqje4.Value = StaticLib.ToDecimal(lrb.LrbRow.B4);
                this.cellSqje5.Value = StaticLib.ToDecimal(lrb.LrbRow.B5);
                this.cellSqje6.Value = StaticLib.ToDecimal(lrb.LrbRow.B6);
                this.cellSqje7.Value = StaticLib.ToDecimal(lrb.LrbRow.B7);
                this.cellSqje8.Value = StaticLib.ToDecimal(lrb.LrbRow.B8);
                this.cellSqje9.Value = StaticLib.ToDecimal(lrb.LrbRow.B9);
                this.cellSqje10.Value = StaticLib.ToDecimal(lrb.LrbRow.B10);
                this.cellSqje11.Value = StaticLib.ToDecimal(lrb.LrbRow.B11);
                this.cellSqje12.Value = StaticLib.ToDecimal(lrb.LrbRow.B12);
                this.cellSqje13.Value = StaticLib.ToDecimal(lrb.LrbRow.B13);
                this.cellSqje14.Value = StaticLib.ToDecimal(lrb.LrbRow.B14);
                this.cellSqje15.Value = StaticLib.ToDecimal(lrb.LrbRow.B15);
                this.cellSqje16.Value = StaticLib.ToDecimal(lrb.LrbRow.B16);
                this.cellSqje17.Value = StaticLib.ToDecimal(lrb.LrbRow.B17);
                this.cellSqje18.Value = StaticLib.ToDecimal(lrb.LrbRow.B18);
                this.cellSqje19.Value = StaticLib.ToDecimal(lrb.LrbRow.B19);
                this.cellSqje20.Value = StaticLib.ToDecimal(lrb.LrbRow.B20);
                this.cellSqje21.Value = StaticLib.ToDecimal(lrb.LrbRow.B21);
                this.cellSqje22.Value = StaticLib.ToDecimal(lrb.LrbRow.B22);
                this.cellSqje23.Value = StaticLib.ToDecimal(lrb.LrbRow.B23);
                this.cellSqje24.Value = StaticLib.ToDecimal(lrb.LrbRow.B24);
            }

            //读取所属年月
            if (lrb.LrbHead != null && lrb.LrbHead.SSNY != null && lrb.LrbHead.SSNY.Length == 6)
                this.dateTimePickerSsq.Value = DateTime.ParseExact(lrb.LrbHead.SSNY, "yyyyMM", null);
        }

        /// <summary>
        /// 取得利润表数据
        /// </summary>
        public Bravotix.Qyd.Data.Zenmetor07.FB691.KjbbBodyLRB GetLRB()
        {
            // Only warns; the empty statement is still built and returned.
            if (IsEmpty())
                StaticLib.WarningMsg("利润表数据为空！");
            //表头部分
            Bravotix.Qyd.Data.Zenmetor07.FB691.KjbbBodyLRB lrb = new Bravotix.Qyd.Data.Zenmetor07.FB691.KjbbBodyLRB();
            // A new head and row are built on every call, so the returned object shares nothing
            // with one returned earlier.
            lrb.LrbHead = new Bravotix.Qyd.Data.Zenmetor07.FB691.KjbbBodyLRBLrbHead();
            // The form code written here and the signature key below are "FB692", not the FB691 in
            // the namespace.
            lrb.LrbHead.FBDM = "FB692";  //表单信息
            // BZDW carries the same taxpayer name that labelbzdw shows.
            lrb.LrbHead.BZDW = NsrEnvironment.Nsrmc; //编制单位
            // SSNY takes the picker's year and month as six digits; SetLRB reads it back only when
            // it is exactly six characters long.
            lrb.LrbHead.SSNY = this.dateTimePickerSsq.Value.ToString("yyyyMM"); //  所属年月
            lrb.LrbHead.NSRNM = NsrBasicInfor.Nsrnm; //纳税人内码
            lrb.LrbHead.NSRSBH = NsrBasicInfor.Nsrsbh; //纳税人识别号
            // The supervising department is always written empty.
            lrb.LrbHead.ZGBM = "";  //主管部门
            //表单主体信息==================
            lrb.LrbRow = new Bravotix.Qyd.Data.Zenmetor07.FB691.KjbbBodyLRBLrbRow();
            // Every cell is written with decimal ToString, so a cell holding zero is stored as "0"
            // and not left empty.
            lrb.LrbRow.A1 = this.cellBqje1.Value.ToString();
            lrb.LrbRow.A2 = this.cellBqje2.Value.ToString();
            lrb.LrbRow.A3 = this.cellBqje3.Value.ToString();
            lrb.LrbRow.A4 = this.cellBqje4.Value.ToString();
            lrb.LrbRow.A5 = this.cellBqje5.Value.ToString();
            lrb.LrbRow.A6 = this.cellBqje6.Value.ToString();
            lrb.LrbRow.A7 = this.cellBqje7.Value.ToString();
            lrb.LrbRow.A8 = this.cellBqje8.Value.ToString();
            lrb.LrbRow.A9 = this.cellBqje9.Value.ToString();
            lrb.LrbRow.A10 = this.cellBqje10.Value.ToString();
            lrb.LrbRow.A11 = this.cellBqje11.Value.ToString();
            lrb.LrbRow.A12 = this.cellBqje12.Value.ToString();
            lrb.LrbRow.A13 = this.cellBqje13.Value.ToString();
            lrb.LrbRow.A14 = this.cellBqje14.Value.ToString();
            lrb.LrbRow.A15 = this.cellBqje15.Value.ToString();
            lrb.LrbRow.A16 = this.cellBqje16.Value.ToString();
            lrb.LrbRow.A17 = this.cellBqje17.Value.ToString();
            lrb.LrbRow.A18 = this.cellBqje18.Value.ToString();
            lrb.LrbRow.A19 = this.cellBqje19.Value.ToString();
            lrb.LrbRow.A20 = this.cellBqje20.Value.ToString();
            lrb.LrbRow.A21 = this.cellBqje21.Value.ToString();
            lrb.LrbRow.A22 = this.cellBqje22.Value.ToString();
            lrb.LrbRow.A23 = this.cellBqje23.Value.ToString();
            lrb.LrbRow.A24 = this.cellBqje24.Value.ToString();
            // The 本年累计数 column goes to B1 to B24, in the order SetLRB reads them back.
            lrb.LrbRow.B1 = this.cellSqje1.Value.ToString();
            lrb.LrbRow.B2 = this.cellSqje2.Value.ToString();
            lrb.LrbRow.B3 = this.cellSqje3.Value.ToString();
            lrb.LrbRow.B4 = this.cellSqje4.Value.ToString();
            lrb.LrbRow.B5 = this.cellSqje5.Value.ToString();
            lrb.LrbRow.B6 = this.cellSqje6.Value.ToString();
            lrb.LrbRow.B7 = this.cellSqje7.Value.ToString();
            lrb.LrbRow.B8 = this.cellSqje8.Value.ToString();
            lrb.LrbRow.B9 = this.cellSqje9.Value.ToString();
            lrb.LrbRow.B10 = this.cellSqje10.Value.ToString();
            lrb.LrbRow.B11 = this.cellSqje11.Value.ToString();
            lrb.LrbRow.B12 = this.cellSqje12.Value.ToString();
            lrb.LrbRow.B13 = this.cellSqje13.Value.ToString();
            lrb.LrbRow.B14 = this.cellSqje14.Value.ToString();
            lrb.LrbRow.B15 = this.cellSqje15.Value.ToString();
            lrb.LrbRow.B16 = this.cellSqje16.Value.ToString();
            lrb.LrbRow.B17 = this.cellSqje17.Value.ToString();
            lrb.LrbRow.B18 = this.cellSqje18.Value.ToString();
            lrb.LrbRow.B19 = this.cellSqje19.Value.ToString();
            lrb.LrbRow.B20 = this.cellSqje20.Value.ToString();
            lrb.LrbRow.B21 = this.cellSqje21.Value.ToString();
            lrb.LrbRow.B22 = this.cellSqje22.Value.ToString();
            lrb.LrbRow.B23 = this.cellSqje23.Value.ToString();
            lrb.LrbRow.B24 = this.cellSqje24.Value.ToString();
            // Totals are written as the cells hold them; this method does not call Calculate, so
            // callers run it first when the totals must be current.
            return lrb;
        }
        /// <summary>
        /// 将光标移动到第一可写控件
        /// </summary>
        public void SetFirstControlFocus()
        {
            // cellBqje1 is the read-only 营业收入 total of row 1; the navigation handlers call this
            // method when a walk runs off either end of the control list.
            this.ActiveControl = cellBqje1;
            cellBqje1.Focus();
        }

        /// <summary>
        /// 匹配其他表反算期初及相关项目
        /// </summary>
        /// <param name="line">行次</param>
        /// <param name="bqje">本期数</param>
        /// <param name="sqje">上期数</param>
        public void SetCellValue(string line, decimal bqje, decimal sqje)
        {
            // Row 23 on the form is the earnings-per-share heading and has no cells; rows 24 and
            // 25 map to cells 23 and 24. Any other line number is used as the cell suffix as is.
            if (line.Equals("23"))
                return;
            if (line.Equals("24"))
                line = "23";
            // Example: SetCellValue("25", 0.5m, 1.2m) writes 0.5 to cellBqje24 and 1.2 to
            // cellSqje24, the 稀释每股收益 row.
            if (line.Equals("25"))
                line = "24";
            // Returns null when no cell has this name, so an unknown line number fails on the next
            // assignment.
            Bravotix.Qyd.Forms.EditBox cell = GetEditBox("cellBqje", line);
            // Values set here do not go through Calculate, so the total rows keep their earlier
            // values until the next cell edit or an explicit Calculate.
            cell.Value = bqje;
            cell = GetEditBox("cellSqje", line);
            cell.Value = sqje;

            // Uses the field instead of the Modified setter so the signature greying runs here
            // even when the control has not finished loading.
            if (!this.Modified)
            {
                bModified = true;
                SetCAModifiedState();
            }
        }

        //通过单元格名称获取对应的单元格对象
        private Bravotix.Qyd.Forms.EditBox GetEditBox(string colname, string colcount)
        {
            Bravotix.Qyd.Forms.EditBox cell = null;
            // Example: ("cellBqje", "7") looks for the control named cellBqje7, the 投资收益 row.
            String cCellName = colname + colcount;
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                // Finds the first control whose trimmed name matches exactly and returns it, or
                // null if none matches.
                String cName = this.panelContent.Controls[i].Name.ToString().Trim();
                if (cName.Equals(cCellName))
                {
                    // The cast holds because every control here named cellBqje or cellSqje
                    // followed by a number is an EditBox.
                    cell = (Bravotix.Qyd.Forms.EditBox)this.panelContent.Controls[i];
                    return cell;
                }
            }
            return null;
        }

        //第一次加载时如没有FB511数据需将所有的单元格进行初始化
        public void LoadComplete()
        {
            // Zeroes every cell, totals included, after switching to browse mode when Browsed is
            // set.
            if (Browsed)
                SetReadonly();
            // Only direct children of panelContent whose full type name is exactly the EditBox
            // type are zeroed; labels and the picker are left alone.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
			{
                Control objCtrl = this.panelContent.Controls[i];              
                if (objCtrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox cell = (EditBox)objCtrl;
                    // This method does not set bModified, so zeroing the cells here does not by
                    // itself mark the page modified.
                    cell.Value = 0;
                }
            }
        }

        //第一次加载资产负债表时如没有FB511数据需将所有的单元格进行初始化
        public void LoadComplete1()
        {
            // Same as LoadComplete except that it switches the cells to editable when the form is
            // not in browse mode.
            if (!Browsed)
                SetReadwrite();
            // The mode switch runs before zeroing, so in edit mode SetReadwrite has re-enabled the
            // cells by the time their values are cleared.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control objCtrl = this.panelContent.Controls[i];
                if (objCtrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox cell = (EditBox)objCtrl;
                    cell.Value = 0;
                }
            }
        }

        /// <summary>
        /// 根据资产负债表设置属期
        /// </summary>
        /// <param name="date"></param>
        public void SetDateTimePickerSsq(System.DateTime date)
        {
            // The handler is detached while the balance sheet pushes its date in, so this picker
            // does not push a date back to the balance sheet and loop between the two controls.
            this.dateTimePickerSsq.ValueChanged -= new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
            // The -= works because EventHandler delegates for the same method on the same object
            // compare equal, so the new delegate matches the one attached earlier.
            this.dateTimePickerSsq.Value = date;
            // Set after the assignment with the handler detached, so the month check and the
            // balance-sheet sync in the handler do not run for this change; only the modified flag
            // and signature greying happen.
            this.Modified = true;
            // Re-attached after the assignment, so later changes made by the user again run the
            // month check and the balance-sheet sync.
            this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
        }

        private void dateTimePickerSsq_ValueChanged(object sender, System.EventArgs e)
        {
            // Flag read by dateTimePickerSsq_Leave and Calculate. The month check below compares
            // yyyyMM strings, which sort in month order because both strings are six digits.
            this.isSsqModified = true;
            
            //所属期不得晚于申报年月的上一个月
            if (dateTimePickerSsq.Value.AddMonths(1).ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
            {
                // A reporting month later than the month before the filing month is pulled back to
                // that month. Example: filing month 2024-05 allows at most 2024-04; choosing
                // 2024-05 resets to 2024-04, and that assignment raises ValueChanged once more
                // with a value that now passes.
                dateTimePickerSsq.Value = NsrEnvironment.SBNY.AddMonths(-1);
            }

            // Runs for every value change, including the corrected value assigned just above.
            this.Modified = true;
            //同步资产负债表的所属期为当月最后一天
            DateTime d = DateTime.ParseExact(this.dateTimePickerSsq.Value.AddMonths(1).ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            // d is the last day of the picker's month: AddMonths(1) moves into the next month,
            // ParseExact on its yyyyMM gives that month's first day, and AddDays(-1) steps back
            // one day, so any day in a 30-day month becomes the 30th.
            this.zcfzb.SetDateTimePickerSsq(d);
        }

        private void dateTimePickerSsq_Leave(object sender, System.EventArgs e)
        {
            //Tab引起的DateChange不产生修改状态
            if (isSsqModified)
            {
                // Cleared first, so a later Leave or Calculate does not raise the flag again for
                // the same change.
                isSsqModified = false;
                this.Modified = true;
            }
        }

        /// <summary>
        /// 设置为浏览模式
        /// </summary>
        public void SetReadonly()
        {
            // Walks only the panel's direct children; the exact full-type-name tests leave labels
            // and other controls unchanged.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control objCtrl = this.panelContent.Controls[i];
                if (objCtrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox objEditBox = (EditBox)objCtrl;
                    objEditBox.Enabled = false;
                    // Read-only mode disables the cells and the picker and paints them with the
                    // background colour.
                    objEditBox.BackColor = colorGround;
                }
                if (objCtrl.GetType().FullName == "System.Windows.Forms.DateTimePicker")
                {
                    DateTimePicker objDateTimePicker = (DateTimePicker)objCtrl;
                    objDateTimePicker.Enabled = false;
                    objDateTimePicker.BackColor = colorGround;
                }
            }
        }

        /// <summary>
        /// 设置为初始申报可写(为暂存使用)
        /// </summary>
        public void SetReadwrite()
        {
            // Reverses SetReadonly: it enables each cell and the picker and resets them to the
            // system window colour, after which SetControlParam gives read-only cells their
            // inactive colour again.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control objCtrl = this.panelContent.Controls[i];
                if (objCtrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox objEditBox = (EditBox)objCtrl;
                    objEditBox.Enabled = true;
                    objEditBox.BackColor = SystemColors.Window;
                }
                if (objCtrl.GetType().FullName == "System.Windows.Forms.DateTimePicker")
                {
                    DateTimePicker objDateTimePicker = (DateTimePicker)objCtrl;
                    objDateTimePicker.Enabled = true;
                    objDateTimePicker.BackColor = SystemColors.Window;
                }
            }
            // Re-applies the colours and the handler setup. Because SetControlParam is called
            // again, cell handlers are attached another time.
            this.SetControlParam();
        }

        //计算合计行
        public void Calculate()
        {
            //判断所属日期是否Leave过
            if (this.isSsqModified)
                this.dateTimePickerSsq_Leave(null, null);
            // Row 1 sums rows 2, 6, 7, 9, 10 and 11. Rows 3 to 5 and row 8 are "of which"
            // breakdowns of rows 2 and 7 and are left out so they are not counted twice.
            this.cellBqje1.Value = this.cellBqje2.Value + this.cellBqje6.Value + this.cellBqje7.Value + this.cellBqje9.Value + this.cellBqje10.Value + this.cellBqje11.Value;
            // The same formula is applied to the 本年累计数 column.
            this.cellSqje1.Value = this.cellSqje2.Value + this.cellSqje6.Value + this.cellSqje7.Value + this.cellSqje9.Value + this.cellSqje10.Value + this.cellSqje11.Value;
            // Row 12 is the sum of rows 13 to 16.
            this.cellBqje12.Value = this.cellBqje13.Value + this.cellBqje14.Value + this.cellBqje15.Value + this.cellBqje16.Value;
            this.cellSqje12.Value = this.cellSqje13.Value + this.cellSqje14.Value + this.cellSqje15.Value + this.cellSqje16.Value;
            // The steps run in order because each subtotal feeds the next: 17 = 1 − 12, 20 = 17 +
            // 18 − 19, 22 = 20 − 21. Example: row 1 = 500, row 12 = 300, row 18 = 10, row 19 = 5,
            // row 21 = 50 gives 200, 205, 155.
            this.cellBqje17.Value = this.cellBqje1.Value - this.cellBqje12.Value;
            this.cellSqje17.Value = this.cellSqje1.Value - this.cellSqje12.Value;
            this.cellBqje20.Value = this.cellBqje17.Value + this.cellBqje18.Value - this.cellBqje19.Value;
            this.cellSqje20.Value = this.cellSqje17.Value + this.cellSqje18.Value - this.cellSqje19.Value;
            // Rows 23 and 24, the two 每股收益 rows, are entered by hand and take no part in these
            // totals.
            this.cellBqje22.Value = this.cellBqje20.Value - this.cellBqje21.Value;
            this.cellSqje22.Value = this.cellSqje20.Value - this.cellSqje21.Value;
        }

        /// <summary>
        /// 判断是否所有EditBox都是空。
        /// </summary>
        /// <returns>true：本报表页是空的。
        ///         false：本报表页不是空的</returns>
        public bool IsEmpty()
        {
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                // Every cellSqje and cellBqje cell counts, computed totals included, so the sheet
                // is empty only when all 48 values are zero.
                if (panelContent.Controls[i].GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                    continue;

                // Names are matched on their first eight characters only, so cellSqje1 and
                // cellSqje24 both count.
                String cName = panelContent.Controls[i].Name;
                // Guards the 8-character Substring below against shorter control names.
                if (cName.Length < 8)
                    continue;
                if (cName.Substring(0, 8) == "cellSqje")//上期数
                {
                    Bravotix.Qyd.Forms.EditBox oControl = (Bravotix.Qyd.Forms.EditBox)panelContent.Controls[i];
                    if (oControl.Value != 0)
                        return false;
                }

                if (cName.Substring(0, 8) == "cellBqje")//本期数
                {
                    Bravotix.Qyd.Forms.EditBox oControl = (Bravotix.Qyd.Forms.EditBox)panelContent.Controls[i];
                    if (oControl.Value != 0)
                        return false;
                }
            }
            // Reached only when neither column holds a nonzero value; GetLRB shows its warning in
            // this case.
            return true;
        }
        #endregion

        #region 事件方法

        private void cell_Enter(object sender, EventArgs e)
        { }
        
        private void cell_Validated(object sender, EventArgs e)
        {
            //单元格发生修改时，重新计算
            if (((EditBox)sender).IsModified)
            {
                // Set through the field, so the flag is raised even while ZenmetorControlLoaded is
                // false; the greying below then runs either way.
                bModified = true;
                // All totals are recomputed after any one edit, since a change in row 2 feeds rows
                // 1, 17, 20 and 22.
                Calculate();
                // Any edit greys and hides the shown electronic signature, since it no longer
                // matches the figures.
                SetCAModifiedState();
            }
        }

        private void editBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Left and Right leave a cell only at the edges of its text, so moving the caret
            // inside a number still works as usual.
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox oControl = (EditBox)sender;
                //按"←"
                if (e.KeyCode == Keys.Left)
                {
                    // Moves left only when the caret is at the start and the text is not fully
                    // selected, or the box is empty, so Left still clears a full selection instead
                    // of jumping.
                    if ((oControl.SelectionStart == 0)
                        && ((oControl.SelectionLength != oControl.Text.Length)
                            || ((oControl.SelectionLength == oControl.Text.Length)
                                && (oControl.Text.Length == 0))))
                    {
                        //往左移动
                        Control ctrl = GetNextControl(oControl, false);	//找上一个控件

                        // Walks backwards past labels, the date picker and read-only cells until
                        // an editable cell is found.
                        while (true)
                        {//跳过非编辑项
                            if (ctrl == null)
                                return;
                            if (ctrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                            {
                                ctrl = GetNextControl(ctrl, false);
                                if (ctrl == null)
                                {
                                    // Running off the start of the control list wraps focus to the
                                    // first cell.
                                    SetFirstControlFocus();
                                    return;
                                }
                            }
                            else if (((EditBox)ctrl).ReadOnly)
                                ctrl = GetNextControl(ctrl, false);
                            else
                                break;
                        }
                        //为找到的控件设置焦点
                        ctrl.Focus();
                    }
                }

                //按"→"
                if (e.KeyCode == Keys.Right)
                {
                    // Moves right only when the caret sits after the last character; unlike the
                    // Left branch, this one does not look at the selection.
                    if (oControl.SelectionStart == oControl.Text.Length)
                    {
                        //往右移动
                        Control ctrl = GetNextControl(oControl, true);

                        // Same walk as the Left branch, going forwards through the tab order.
                        while (true)
                        {
                            if (ctrl == null)
                                return;
                            if (ctrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                            {
                                ctrl = GetNextControl(ctrl, true);
                                if (ctrl == null)
                                {
                                    SetFirstControlFocus();
                                    return;
                                }
                            }
                            else if (((EditBox)ctrl).ReadOnly)
                                ctrl = GetNextControl(ctrl, true);
                            else
                                break;
                        }
                        ctrl.Focus();
                    }
                }
                //按"↓'
                if (sortedList.Count != 0)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        // Up and Down follow KeyUpDownIndex order, not tab order, and wrap around
                        // at either end.
                        int nIndex = sortedList.IndexOfKey(oControl.KeyUpDownIndex);//按"↓'
                        // Example: Down from cellBqje24 (key 19) lands on cellSqje2 (key 20); Down
                        // from cellSqje24 (key 38) meets only read-only totals keyed 60 and above,
                        // so it wraps round and stops at cellBqje2 (key 1).
                        if (nIndex == sortedList.Count - 1)
                            nIndex = 0;
                        else
                            nIndex++;
                        EditBox cell = (EditBox)sortedList.GetByIndex(nIndex);
                        // Skips read-only cells. This loop never ends if every cell in the list is
                        // read-only.
                        while (cell.ReadOnly)
                        {
                            // Looks up the current read-only cell's own key, so each pass steps
                            // one entry further.
                            nIndex = sortedList.IndexOfKey(cell.KeyUpDownIndex);
                            if (nIndex == sortedList.Count - 1)
                                nIndex = 0;
                            else
                                nIndex++;
                            cell = (EditBox)sortedList.GetByIndex(nIndex);
                        }
                        cell.Focus();
                    }
                    //按"↑'
                    if (e.KeyCode == Keys.Up)
                    {
                        // Up mirrors Down: from cellBqje2 (key 1) it wraps to the highest key, a
                        // read-only total, and steps back through the totals to cellSqje24 (key
                        // 38).
                        int nIndex = sortedList.IndexOfKey(oControl.KeyUpDownIndex);
                        if (nIndex == 0)
                            nIndex = sortedList.Count - 1;
                        else
                            nIndex--;
                        EditBox cell = (EditBox)sortedList.GetByIndex(nIndex);
                        while (cell.ReadOnly)
                        {
                            nIndex = sortedList.IndexOfKey(cell.KeyUpDownIndex);
                            if (nIndex == 0)
                                nIndex = sortedList.Count - 1;
                            else
                                nIndex--;
                            cell = (EditBox)sortedList.GetByIndex(nIndex);
                        }
                        cell.Focus();
                    }

                }
            }
        }

        private void editBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox oControl = (EditBox)sender;
                //按"Enter"
                if (e.KeyCode == Keys.Enter)
                {
                    //往右移动
                    Control ctrl = GetNextControl(oControl, true);
                    // Unlike the arrow and Tab walks, Enter also passes over cells whose TabStop
                    // is false, such as the row 8 and row 18 cells of both columns.
                    while (true)
                    {
                        if (ctrl == null)
                            return;
                        if (ctrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            ctrl = GetNextControl(ctrl, true);
                            if (ctrl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)ctrl).ReadOnly || !((EditBox)ctrl).TabStop)
                            ctrl = GetNextControl(ctrl, true);
                        else
                            break;
                    }
                    ctrl.Focus();
                }

                //按"Tab"，之前按下的是否包括"Shift"
                if (e.KeyCode == Keys.Tab && !e.Shift)
                {
                    //往右移动
                    Control ctrl = oControl;

                    // The Tab walk starts from the cell itself and not the next one: the key up
                    // arrives at the cell that focus has already reached, and the walk moves on
                    // only when that cell is read-only.
                    while (true)
                    {
                        if (ctrl == null)
                            return;
                        if (ctrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            ctrl = GetNextControl(ctrl, true);
                            if (ctrl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)ctrl).ReadOnly)
                            ctrl = GetNextControl(ctrl, true);
                        else
                            break;
                    }
                    ctrl.Focus();
                }

                if (e.KeyCode == Keys.Tab && e.Shift)
                {
                    //往左移动
                    Control ctrl = oControl;

                    // Shift+Tab walks backwards in the same way, starting from the cell that
                    // received the key.
                    while (true)
                    {
                        if (ctrl == null)
                            return;
                        if (ctrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            ctrl = GetNextControl(ctrl, false);
                            if (ctrl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)ctrl).ReadOnly)
                            ctrl = GetNextControl(ctrl, false);
                        else
                            break;
                    }
                    ctrl.Focus();
                }


            }
        }

        private void SetControlParam()
        {
            // A new list is made on each call, so no entries from an earlier call remain.
            this.sortedList = new SortedList();
            this.BackColor = SbxmBase.ZenmetorBackColor;
            // Labels copy the panel colour; in UserControlLrb_Load the panel is given colorGround
            // first, so there the labels take that colour.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control objCtrl = this.panelContent.Controls[i];
                if (objCtrl.GetType().FullName == "System.Windows.Forms.Label")
                    objCtrl.BackColor = this.panelContent.BackColor;

                if (objCtrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox cell = (EditBox)objCtrl;
                    // Enabled is reset to true on every call, so running this after SetReadonly
                    // re-enables the cells.
                    cell.Enabled = true;
                    //可输入字段和只读字段
                    if (cell.ReadOnly)
                        cell.BackColor = SbxmBase.InActiveTextBoxBackColor;
                    else
                        cell.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                    //绑定事件
                    cell.Validated += new EventHandler(cell_Validated);
                    // Substring(0, 7) needs names of at least seven characters, which every cell
                    // name here has.
                    if (cell.Name.Substring(0, 7) == "cellNcs")
                        cell.TabStop = false;
                    // Cells with KeyUpDownIndex below 1 get no arrow, Enter or Tab handling. If
                    // two cells share an index, only the first is kept for Up and Down. The two
                    // read-only total cells at 120 and the two at 320 are in this position.
                    if (cell.KeyUpDownIndex >= 1)
                    {
                        if (!this.sortedList.ContainsKey(cell.KeyUpDownIndex))
                            this.sortedList.Add(cell.KeyUpDownIndex, cell);
                        cell.KeyUp += new KeyEventHandler(this.editBox_KeyUp);
                        cell.KeyDown += new KeyEventHandler(this.editBox_KeyDown);
                    }
                    // Every cell takes cellBqje1's font, which replaces the 9-point 宋体 font that
                    // InitializeComponent gives cellBqje2.
                    cell.Font = this.cellBqje1.Font;
                }
            }
        }
        #endregion

        #region 打印

        /// <summary>
        /// Validate first commits the focused cell and fires its Validated handler, so an edited
        /// figure and the totals are current before the control is drawn.
        /// </summary>
        public void Print()
        {
            //数据校验
            this.Validate();

            // 设置打印页边距
            string userDir = NsrEnvironment.AccountDirectory;
            // Page margins are kept under the key "FB511", the same as in PrintPreview and
            // PageSetup.
            FormZenmetorPageSetup printSetup = new FormZenmetorPageSetup("FB511", userDir);
            // The margins stored under FB511 in the account directory are applied to
            // printingSystem before the print link is built on it.
            printSetup.ZenmetorPageSetup(ref this.printingSystem);

            //打印或预览
            ContainerPrintLink print = new ContainerPrintLink(this.printingSystem);
            // The drawing area is larger than the 696×714 control so the whole statement fits on
            // the page.
            print.DrawAreaSize = new Size(1072, 999);//设置画布
            // The control itself is drawn from its top-left corner, so the title, the figures and
            // the signature box all go onto the page.
            print.Container = this;
            print.ContainerTopLeft = new Point(0, 0);
            print.Print();
        }

        /// <summary>
        /// Same steps as Print, except that the page opens in a preview owned by this control.
        /// </summary>
        public void PrintPreview()
        {
            //数据校验
            this.Validate();

            // 设置打印页边距
            string userDir = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup printSetup = new FormZenmetorPageSetup("FB511", userDir);
            printSetup.ZenmetorPageSetup(ref this.printingSystem);

            //打印或预览
            ContainerPrintLink print = new ContainerPrintLink(this.printingSystem);
            print.DrawAreaSize = new Size(1072, 999);//设置画布
            print.Container = this;
            print.ContainerTopLeft = new Point(0, 0);
            print.PrintPreview(this);
        }

        /// <summary>
        /// Only shows the margin dialog; Print and PrintPreview read the FB511 margins each time
        /// they run.
        /// </summary>
        public void PageSetup()
        {
            string userDir = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup printSetup = new FormZenmetorPageSetup("FB511", userDir);
            printSetup.ShowDialog();
        }
        #endregion


        #region CA 签名相关方法

        /// <summary>
        /// Reached from the Modified setter, SetCellValue and cell_Validated, so each path that
        /// changes a figure ends with the signature greyed and hidden.
        /// </summary>
        private void SetCAModifiedState()
        {
            this.labelCASignContent.ForeColor = Color.Gray;
            HideCA();
        }
 
        private void UserControlLrb_Load(object sender, EventArgs e)
        {
            // colorGround is read here once for the panel, so it has to be set before the control
            // loads.
            this.panelContent.BackColor = colorGround ;
            // Runs SetControlParam on load; LoadZenmetorControl runs it as well.
            SetControlParam();
            this.labelbzdw.Text = NsrEnvironment.Nsrmc;
            this.labelbzdw.ForeColor = SbxmBase.TitleForColor;
            if (imgGround != null)
                this.BackgroundImage = imgGround;
            // ParseExact on the filing month's yyyyMM gives that month's first day, and
            // AddDays(-1) turns it into the last day of the previous month, the latest month the
            // ValueChanged check allows.
            if (NewModified)
                this.dateTimePickerSsq.Value =
                    DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
           // Attached only after the initial value is set, so loading a new form neither marks it
           // modified nor pushes a date to the balance sheet.
           this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
        }

        /// <summary>
        /// Reflects the cell as it stands, so it matches the latest Calculate or the value last
        /// loaded.
        /// </summary>
        public decimal LRZE
        {
            // Returns the year-to-date column of row 20, total profit, not the current-period
            // column.
            get { return this.cellSqje20.Value; }

        }

        /// <summary>
        /// A fixed offset for the signature that does not depend on the control's size.
        /// </summary>
        public override System.Drawing.Point CALocation
        {
            get { return new Point(20, 10); }
        }

        protected override System.Windows.Forms.Label caLabel
        {
            get { return this.labelCASignContent; }
        }

        /// <summary>
        /// Also the BDID that ZenmetorCASignItem looks for, so this page shows the signature entry
        /// keyed FB692.
        /// </summary>
        protected override string XSLKey
        {
            get { return "FB692"; }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // The type test comes first, so each as-cast that follows yields a Kjbb and not
                // null.
                if (base.ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.FB691.Kjbb && (base.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB691.Kjbb).CASign != null
                    && (base.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB691.Kjbb).CASign.BDList != null
                    && (base.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB691.Kjbb).CASign.BDList.Length > 0)
                {
                    // Returns the signature entry whose BDID matches this form's key, or null if
                    // the data is not a Kjbb or has no such entry.
                    foreach (CASignItem item in (base.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB691.Kjbb).CASign.BDList)
                        if (item != null && item.BDID == XSLKey)
                            return item;
                    return null;
                }
                return null;
            }
        }
        #endregion
    }
}
