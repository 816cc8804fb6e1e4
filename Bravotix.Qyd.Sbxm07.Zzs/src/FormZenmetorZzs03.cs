/*
 * Declares the fields, constructor and disposal for a WinForms form derived from SbxmBase. The
 * fields hold designer-made controls, the schedule user controls created when each field is
 * initialised, and the flags and string amounts the form tracks. The constructor first builds the
 * designer controls. It then links five schedule controls back to this form and subscribes them to
 * one shared change handler. Two of them also get a second, schedule-specific handler, and the two
 * invoice controls report deletions and flag changes through their own events. Dispose frees the
 * designer's component container before handing off to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.ZzsJdc;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;

//申报本表
namespace Bravotix.Qyd.Sbxm07.Zzs
{
    public partial class FormZenmetorZzs03 : Bravotix.Qyd.Data.SbxmBase
    {
		/// <summary>
		/// Designer-created controls: the tree on the left selects what the right-hand panels show,
		/// and the toolbar buttons are raised through the imageList icons.
		/// </summary>
		private System.Windows.Forms.TreeView treeViewZenmetor;
		private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarCheck;
        private System.Windows.Forms.ToolBarButton toolBarPrint;
        private System.Windows.Forms.ToolBarButton toolBarPreview;
        private System.Windows.Forms.ToolBarButton toolBarDelete;
        private System.Windows.Forms.ToolBarButton toolBarClose;
        private System.Windows.Forms.ToolBarButton toolBarAutofill;
        private System.Windows.Forms.ToolBarButton toolBarImport;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageListTree;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusBarPanel statusBarPanelPrompt;
        private System.Windows.Forms.StatusBarPanel statusBarPanelNsrsbh;
        private System.Windows.Forms.StatusBarPanel statusBarPanelNsrmc;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.RichTextBox richTextBoxMsg;
        private System.Windows.Forms.ToolBarButton toolBarSeparator2;
        private System.Windows.Forms.ToolBarButton toolBarSeparator3;
        private System.Windows.Forms.ToolBarButton toolBarSeparator1;
        /// <summary>
        /// Kept as text, not as a number, and starts as "0" so it always holds a value before any
        /// calculation replaces it.
        /// </summary>
        private string strSe = "0";//本应缴纳税额

        /// <summary>
        /// Starts null; nothing in the constructor assigns it.
        /// </summary>
        private Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFj zzsFjmx;
        /// <summary>
        /// Starts false, so a freshly opened form counts as having no attachment edits.
        /// </summary>
        private bool bFjModified = false;
        private System.Windows.Forms.ToolBarButton toolBarSearch;
        private string theZenmetorPath;
        /// <summary>
        /// Starts false until an autofill has been run on this form.
        /// </summary>
        private bool bAutoFilled = false;
        private System.Windows.Forms.ToolBarButton toolBarHelp;
        private System.Windows.Forms.ToolBarButton toolBarCalc;
        private System.Windows.Forms.ToolBarButton toolBarAttachment;
        private System.Windows.Forms.ToolBarButton toolBarModify;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelZenmetor;
        private System.Windows.Forms.Panel panelFj;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.LinkLabel linkLabelDelete;
        private System.Windows.Forms.Label labelSe;
        private System.Windows.Forms.Label labelJe;
        private System.Windows.Forms.Label labelFs;
        private System.Windows.Forms.Label labelSsny;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelCRCFileName;
        private System.Windows.Forms.Label labelFjbt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabelStep1;
        private System.Windows.Forms.LinkLabel linkLabelStep2;
        private System.Windows.Forms.LinkLabel linkLabelStep3;
        private System.Windows.Forms.LinkLabel linkLabelStep4;
        private System.Windows.Forms.LinkLabel linkLabelStep5;
        private System.Windows.Forms.LinkLabel linkLabelStep7;
        private System.Windows.Forms.ToolBarButton toolBarHtml;
        private System.Windows.Forms.ToolBarButton toolBarDZ;
        private System.Windows.Forms.ToolBarButton toolBarAdd;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.ToolBarButton toolBarDel;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.MenuItem menuItem3;
        /// <summary>
        /// These controls are created by field initialisers, which run before the constructor body,
        /// so they already exist when the constructor links and subscribes them.
        /// </summary>
        private Bravotix.Qyd.Sbxm07.Zzs.UserControlNssbb zenmetorNssbb = new UserControlNssbb();
        private Bravotix.Qyd.Sbxm07.Zzs.UserControlXsqkmx zenmetorXsqkmx = new UserControlXsqkmx();
        private Bravotix.Qyd.Sbxm07.Zzs.UserControlJxsemx zenmetorJxsemx = new UserControlJxsemx();
        private Bravotix.Qyd.Sbxm07.Zzs.UserControlZYFPDKMX userControlZYFPDKMX = new UserControlZYFPDKMX();
        private Bravotix.Qyd.Sbxm07.Zzs.UserControlFB003 zenmetorGdzcjxsedk = new UserControlFB003();
        private Bravotix.Qyd.Sbxm07.Zzs.UserControlFB014 zenmetorLljgmssbmx = new UserControlFB014();
        /// <summary>
        /// Comes from the ZzsJdc namespace rather than Sbxm07.Zzs like the other schedule controls.
        /// </summary>
        private Bravotix.Qyd.Sbxm07.ZzsJdc.UserControlClsbdm zenmetorClsbdm = new UserControlClsbdm();
        private System.Windows.Forms.Panel panelFJ_1;
        private System.Windows.Forms.Panel panelFJ_2;
        /// <summary>
        /// The tree pane starts visible.
        /// </summary>
        private bool bShowTree = true;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelJdcFs;
        private System.Windows.Forms.Label labelJdcJe;
        private System.Windows.Forms.Label labelJdcfpqd;
        private System.Windows.Forms.Label labelJdcfplyc;
        private System.Windows.Forms.Label labelJdcfpcgl;
        private System.Windows.Forms.Panel panelFJContent;
        private System.Windows.Forms.Label labelJdcSbssq;
        //保存是否保存成功
        private bool bSave = false;
        //是否弹出签名框
        private bool bSure = true;
        /// <summary>
        /// Starts true, like bSure above it.
        /// </summary>
        private bool bHeding = true;
        //本期增值税应纳名税额 增值税分段抵扣用
        private string strDzse = "0";
        //征税对象为水生动物
        private bool zyjckywsmqy = false;
        private string zzsqylbdm;//纳税人类别
        /// <summary>
        /// Starts null, as do zzs and frmSzdz below it.
        /// </summary>
        private DJ_NSRXX dj_nsrxx;
        private Bravotix.Qyd.Data.Zenmetor07.Zzs.ZZS zzs;
        private Bravotix.Qyd.AppForms.FormSzdz frmSzdz;
        //PB007
        private const string PB010NAME = "PB010车辆识别代码清单";
        /// <summary>
        /// Display text that pairs a schedule code with its title, in the same form as PB010NAME.
        /// </summary>
        private const string PB007NAME = "PB007机动车生产销售企业发票";
        public FormZenmetorZzs03()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Each schedule control gets this form as its parent so it can reach the window that
            // holds it. Only these five are linked; userControlZYFPDKMX and zenmetorClsbdm are not
            // given a parent here and talk back only through their own events.
            zenmetorNssbb.ParentSbxmBase = this;
            ((UserControlSBXMBase)zenmetorJxsemx).ParentSbxmBase = this;
            ((UserControlSBXMBase)zenmetorXsqkmx).ParentSbxmBase = this;
            // Unlike zenmetorJxsemx and zenmetorXsqkmx, these controls have ParentSbxmBase set
            // without a cast to UserControlSBXMBase.
            zenmetorGdzcjxsedk.ParentSbxmBase = this;
            zenmetorLljgmssbmx.ParentSbxmBase = this;

            // Invoice panel changes come back through their own handlers rather than
            // zenmetorNssbb_ZenmetorChanged, so each can be handled separately.
            userControlZYFPDKMX.DKBZChanged += new EventHandler(userControlZYFPDKMX_DKBZChanged);
            // The same two handlers receive every event from this control, whatever caused it.
            userControlZYFPDKMX.FJDeleted += new EventHandler(userControlZYFPDKMX_FJDeleted);
            // zenmetorClsbdm exposes only a deletion event here; it is not subscribed to the
            // shared change handler.
            zenmetorClsbdm.Deleted += new EventHandler(zenmetorClsbdm_Deleted);

            // Keeps the selected node highlighted while focus is on the right-hand panels, so the
            // user can still see which item is open.
            treeViewZenmetor.HideSelection = false;

            // All five schedule controls share this one handler, which receives each control as
            // its sender.
            zenmetorNssbb.ZenmetorChanged += new EventHandler(zenmetorNssbb_ZenmetorChanged);
            ((UserControlSBXMBase)zenmetorJxsemx).ZenmetorChanged += new EventHandler(zenmetorNssbb_ZenmetorChanged);
            ((UserControlSBXMBase)zenmetorXsqkmx).ZenmetorChanged += new EventHandler(zenmetorNssbb_ZenmetorChanged);
            // For zenmetorJxsemx and zenmetorXsqkmx the shared handler is subscribed before their
            // own handler. Multicast delegates run in subscription order, so on each edit the
            // shared handler runs first and the schedule-specific one second.
            zenmetorGdzcjxsedk.ZenmetorChanged += new EventHandler(zenmetorNssbb_ZenmetorChanged);
            zenmetorLljgmssbmx.ZenmetorChanged += new EventHandler(zenmetorNssbb_ZenmetorChanged);
            // An edit of schedule one or two also works out line 23 of the main return (DoZbA23).
            ((UserControlSBXMBase)zenmetorJxsemx).ZenmetorChanged += new EventHandler(zenmetorJxsemx_OnFb2Changed);
            ((UserControlSBXMBase)zenmetorXsqkmx).ZenmetorChanged += new EventHandler(zenmetorXsqkmx_OnFbyChanged);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, not during finalisation; managed
			// components are freed only in that case.
			if( disposing )
			{
				// components stays null if the designer created no component that needs the
				// container.
				if(components != null)
				{
					// This frees the container's components, such as the image lists and the
					// context menu if the designer added them.
					components.Dispose();
				}
			}
			// Always reached, whether or not disposing was true, so the base class can release its
			// own resources.
			base.Dispose( disposing );
		}
    }
}
