/*
 * A Windows Forms window for maintaining employee information. The editing itself is done by a
 * UserControlZGXX that is created in the Load handler. That handler copies the form's public
 * fields into the control, so callers must set them before the form loads, and later changes do
 * not reach the control. The menu items, the toolbar buttons and the preview drop-down mostly
 * forward to methods on that control. The exceptions are exit and close, which close the form, and
 * help, which opens the help file. When BoolReadOnly is true, the editing buttons and menus are
 * disabled, and closing the form calls the control's Close.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.AppForms;

#endregion

namespace Bravotix.Qyd.Sbxm07.Grsds
{
    public class FormZGXX : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemYuL;
        private System.Windows.Forms.MenuItem menuItemDaY;
        private System.Windows.Forms.MenuItem menuItemBianJ;
        private System.Windows.Forms.MenuItem menuItemWenJ;
        private System.Windows.Forms.MenuItem menuItemBangZ;
        /// <summary>
        /// Passed to the user control once, in the Load handler.
        /// </summary>
        public string strGRSDSMXSBBZ = "0";
        /// <summary>
        /// Read at Load. When true, setReadOnly disables the add, delete, import, modify and save
        /// commands, and the control receives the same flag.
        /// </summary>
        public bool BoolReadOnly = false;
        /// <summary>
        /// 显示职工信息
        /// </summary>
        public bool boolZGHSBZ = true;
        /// <summary>
        /// 核实职工信息异常
        /// </summary>
        public bool boolZXZGYC = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarPrint;
        private System.Windows.Forms.ToolBarButton toolBarPreview;
        private System.Windows.Forms.ToolBarButton toolBarAdd;
        private System.Windows.Forms.ToolBarButton toolBarDelete;
        private System.Windows.Forms.ToolBarButton toolBarModify;
        private System.Windows.Forms.ToolBarButton toolBarClose;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.ImageList imageListTB;
        private System.Windows.Forms.MenuItem menuItemDR;
        private System.Windows.Forms.MenuItem menuItemDC;
        private System.Windows.Forms.MenuItem menuItemSave;
        private System.Windows.Forms.MenuItem menuItemEdit;
        private System.Windows.Forms.MenuItem menuItemAdd;
        private System.Windows.Forms.MenuItem menuItemDel;
        private System.Windows.Forms.MenuItem menuItemGroupAdd;
        private System.Windows.Forms.MenuItem menuItemYMSZ;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItemYL;
        private System.Windows.Forms.MenuItem menuItemSZ;
        private System.Windows.Forms.ToolBarButton toolBarInput;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItemCopy;
        private System.Windows.Forms.MenuItem menuItemPaste;
        private System.Windows.Forms.MenuItem menuItemSelectAll;
        private System.Windows.Forms.MenuItem menuItemHTML;
        private System.Windows.Forms.ToolBarButton toolBarHelp;
        private System.Windows.Forms.MenuItem menuItemAllSend;
        private UserControlZGXX userControlZGXX;

        /// <summary>
        /// Maps toolbar button text to an operation code. It is static, so it is built on the first
        /// toolbar click and then reused by every instance of this form.
        /// </summary>
        private static Hashtable dicOpration;

        /// <summary>
        /// Only the designer components are built here. userControlZGXX stays null until the Load
        /// handler runs, so none of the forwarding handlers can run before then.
        /// </summary>
        public FormZGXX()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // On explicit disposal, the components container is disposed, and with it the
            // toolbar's image list that was registered in it.
            if (disposing)
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormZGXX));
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemBianJ = new System.Windows.Forms.MenuItem();
            this.menuItemAdd = new System.Windows.Forms.MenuItem();
            this.menuItemGroupAdd = new System.Windows.Forms.MenuItem();
            this.menuItemDel = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemCopy = new System.Windows.Forms.MenuItem();
            this.menuItemPaste = new System.Windows.Forms.MenuItem();
            this.menuItemSelectAll = new System.Windows.Forms.MenuItem();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemWenJ = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.menuItemYuL = new System.Windows.Forms.MenuItem();
            this.menuItemDaY = new System.Windows.Forms.MenuItem();
            this.menuItemYMSZ = new System.Windows.Forms.MenuItem();
            this.menuItemAllSend = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemDR = new System.Windows.Forms.MenuItem();
            this.menuItemDC = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemBangZ = new System.Windows.Forms.MenuItem();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemYL = new System.Windows.Forms.MenuItem();
            this.menuItemSZ = new System.Windows.Forms.MenuItem();
            this.menuItemHTML = new System.Windows.Forms.MenuItem();
            this.toolBarAdd = new System.Windows.Forms.ToolBarButton();
            this.toolBarInput = new System.Windows.Forms.ToolBarButton();
            this.toolBarDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarModify = new System.Windows.Forms.ToolBarButton();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.imageListTB = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 9;
            this.menuItemExit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.menuItemExit.Text = "退出(&X)";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Index = 2;
            this.menuItemEdit.Shortcut = System.Windows.Forms.Shortcut.F4;
            this.menuItemEdit.Text = "修改(&E)";
            this.menuItemEdit.Click += new System.EventHandler(this.menuItemXiuG_Click);
            // 
            // menuItemBianJ
            // 
            this.menuItemBianJ.Index = 1;
            this.menuItemBianJ.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                           this.menuItemAdd,
                                                                                           this.menuItemGroupAdd,
                                                                                           this.menuItemEdit,
                                                                                           this.menuItemDel,
                                                                                           this.menuItem3,
                                                                                           this.menuItemCopy,
                                                                                           this.menuItemPaste,
                                                                                           this.menuItemSelectAll});
            this.menuItemBianJ.Text = "编辑(&E)";
            this.menuItemBianJ.Popup += new System.EventHandler(this.menuItemBianJ_Popup);
            // 
            // menuItemAdd
            // 
            this.menuItemAdd.Index = 0;
            this.menuItemAdd.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.menuItemAdd.Text = "新增职工(&A)";
            this.menuItemAdd.Click += new System.EventHandler(this.menuItemZengJ_Click);
            // 
            // menuItemGroupAdd
            // 
            this.menuItemGroupAdd.Index = 1;
            this.menuItemGroupAdd.Text = "新增组(&G)";
            this.menuItemGroupAdd.Click += new System.EventHandler(this.menuItemGroupAdd_Click);
            // 
            // menuItemDel
            // 
            this.menuItemDel.Index = 3;
            this.menuItemDel.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.menuItemDel.Text = "删除(&D)";
            this.menuItemDel.Click += new System.EventHandler(this.menuItemShanC_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "-";
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Index = 5;
            this.menuItemCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.menuItemCopy.Text = "复制(&C)";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Index = 6;
            this.menuItemPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.menuItemPaste.Text = "粘贴(&V)";
            this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
            // 
            // menuItemSelectAll
            // 
            this.menuItemSelectAll.Index = 7;
            this.menuItemSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.menuItemSelectAll.Text = "全选(&A)";
            this.menuItemSelectAll.Click += new System.EventHandler(this.menuItemSelectAll_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.menuItemWenJ,
                                                                                       this.menuItemBianJ,
                                                                                       this.menuItemBangZ});
            // 
            // menuItemWenJ
            // 
            this.menuItemWenJ.Index = 0;
            this.menuItemWenJ.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemSave,
                                                                                         this.menuItemYuL,
                                                                                         this.menuItemDaY,
                                                                                         this.menuItemYMSZ,
                                                                                         this.menuItemAllSend,
                                                                                         this.menuItem1,
                                                                                         this.menuItemDR,
                                                                                         this.menuItemDC,
                                                                                         this.menuItem2,
                                                                                         this.menuItemExit});
            this.menuItemWenJ.Text = "文件(&F)";
            // 
            // menuItemSave
            // 
            this.menuItemSave.Index = 0;
            this.menuItemSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.menuItemSave.Text = "保存(&S)";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemBaoC_Click);
            // 
            // menuItemYuL
            // 
            this.menuItemYuL.Index = 1;
            this.menuItemYuL.Text = "打印预览(&V)";
            this.menuItemYuL.Click += new System.EventHandler(this.menuItemYuL_Click);
            // 
            // menuItemDaY
            // 
            this.menuItemDaY.Index = 2;
            this.menuItemDaY.Text = "打印(&P)";
            this.menuItemDaY.Click += new System.EventHandler(this.menuItemDaY_Click);
            // 
            // menuItemYMSZ
            // 
            this.menuItemYMSZ.Index = 3;
            this.menuItemYMSZ.Text = "页面设置";
            this.menuItemYMSZ.Click += new System.EventHandler(this.menuItemYMSZ_Click);
            // 
            // menuItemAllSend
            // 
            this.menuItemAllSend.Index = 4;
            this.menuItemAllSend.Text = "全发设置";
            this.menuItemAllSend.Click += new System.EventHandler(this.menuItemAllSend_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 5;
            this.menuItem1.Text = "-";
            // 
            // menuItemDR
            // 
            this.menuItemDR.Index = 6;
            this.menuItemDR.Text = "导入(&I)";
            this.menuItemDR.Click += new System.EventHandler(this.menuItemDR_Click);
            // 
            // menuItemDC
            // 
            this.menuItemDC.Index = 7;
            this.menuItemDC.Text = "导出(&E)";
            this.menuItemDC.Click += new System.EventHandler(this.menuItemDaoC_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 8;
            this.menuItem2.Text = "-";
            // 
            // menuItemBangZ
            // 
            this.menuItemBangZ.Index = 2;
            this.menuItemBangZ.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.menuItemBangZ.ShowShortcut = false;
            this.menuItemBangZ.Text = "帮助(&H)";
            this.menuItemBangZ.Click += new System.EventHandler(this.menuItemBangZ_Click);
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                       this.toolBarSave,
                                                                                       this.toolBarPrint,
                                                                                       this.toolBarPreview,
                                                                                       this.toolBarAdd,
                                                                                       this.toolBarInput,
                                                                                       this.toolBarDelete,
                                                                                       this.toolBarModify,
                                                                                       this.toolBarHelp,
                                                                                       this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListTB;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(692, 41);
            this.toolBar.TabIndex = 6;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // toolBarSave
            // 
            this.toolBarSave.ImageIndex = 0;
            this.toolBarSave.Text = "保存";
            this.toolBarSave.ToolTipText = "保存职工信息";
            // 
            // toolBarPrint
            // 
            this.toolBarPrint.ImageIndex = 1;
            this.toolBarPrint.Text = "打印";
            this.toolBarPrint.ToolTipText = "打印职工信息表";
            // 
            // toolBarPreview
            // 
            this.toolBarPreview.DropDownMenu = this.contextMenu;
            this.toolBarPreview.ImageIndex = 2;
            this.toolBarPreview.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarPreview.Text = "预览";
            this.toolBarPreview.ToolTipText = "打印预览";
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.menuItemYL,
                                                                                        this.menuItemSZ,
                                                                                        this.menuItemHTML});
            // 
            // menuItemYL
            // 
            this.menuItemYL.Index = 0;
            this.menuItemYL.Text = "打印预览";
            this.menuItemYL.Click += new System.EventHandler(this.menuItemYL_Click);
            // 
            // menuItemSZ
            // 
            this.menuItemSZ.Index = 1;
            this.menuItemSZ.Text = "页面设置";
            this.menuItemSZ.Click += new System.EventHandler(this.menuItemSZ_Click);
            // 
            // menuItemHTML
            // 
            this.menuItemHTML.Index = 2;
            this.menuItemHTML.Text = "转成HTML";
            this.menuItemHTML.Click += new System.EventHandler(this.menuItemHTML_Click);
            // 
            // toolBarAdd
            // 
            this.toolBarAdd.ImageIndex = 3;
            this.toolBarAdd.Text = "新增";
            this.toolBarAdd.ToolTipText = "新增一条职工信息";
            // 
            // toolBarInput
            // 
            this.toolBarInput.ImageIndex = 6;
            this.toolBarInput.Text = "导入";
            this.toolBarInput.ToolTipText = "导入职工信息";
            // 
            // toolBarDelete
            // 
            this.toolBarDelete.ImageIndex = 4;
            this.toolBarDelete.Text = "删除";
            this.toolBarDelete.ToolTipText = "删除选中职工或者组";
            // 
            // toolBarModify
            // 
            this.toolBarModify.ImageIndex = 5;
            this.toolBarModify.Text = "修改";
            this.toolBarModify.ToolTipText = "修改选中的职工或组";
            // 
            // toolBarHelp
            // 
            this.toolBarHelp.ImageIndex = 8;
            this.toolBarHelp.Text = "帮助";
            this.toolBarHelp.ToolTipText = "帮助信息";
            // 
            // toolBarClose
            // 
            this.toolBarClose.ImageIndex = 7;
            this.toolBarClose.Text = "关闭";
            this.toolBarClose.ToolTipText = "关闭退出";
            // 
            // imageListTB
            // 
            this.imageListTB.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTB.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTB.ImageStream")));
            this.imageListTB.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FormZGXX
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(692, 481);
            this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormZGXX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "职工信息维护";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormZGXX_Closing);
            this.Load += new System.EventHandler(this.FrmZhiGXX_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region 对象、变量、属性
        /// <summary>
        /// This field, NsrEnvironment and ArrZGNSXX are handed to the user control during Load, so
        /// they must be assigned before the form is shown.
        /// </summary>
        public Bravotix.Qyd.Data.NsrBasicInfor NsrBasicInfor;
        public Bravotix.Qyd.Data.NsrEnvironment NsrEnvironment;
        public string[,] ArrZGNSXX;
        public System.DateTime TimeShenB;
        #endregion
        /// <summary>
        /// 导出文件
        /// </summary>
        private void menuItemDaoC_Click(object sender, System.EventArgs e)
        {
            // Each of the following menu handlers forwards directly to the matching operation on
            // the user control.
            userControlZGXX.ZGXXDC();
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void menuItemBaoC_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.Save();
        }
        /// <summary>
        /// 增加
        /// </summary>
        private void menuItemZengJ_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.Add();
        }
        /// <summary>
        /// 修改
        /// </summary>
        private void menuItemXiuG_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.Edit();
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void menuItemShanC_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.Del();
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        private void menuItemYuL_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.PrintPreview();
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void menuItemDaY_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.Print();
        }

        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormZGXX_Closing, which also closes the user control.
            this.Close();
        }

        /// <summary>
        /// 设置只读状态
        /// </summary>
        private void setReadOnly()
        {
            // Each control is enabled exactly when the form is not read-only. Print, preview,
            // close and help are never touched. Disabling menuItemBianJ greys out its whole
            // submenu, including copy, paste and select all.
            toolBarAdd.Enabled = !BoolReadOnly;
            toolBarDelete.Enabled = !BoolReadOnly;
            toolBarInput.Enabled = !BoolReadOnly;
            toolBarModify.Enabled = !BoolReadOnly;
            toolBarSave.Enabled = !BoolReadOnly;

            menuItemBianJ.Enabled = !BoolReadOnly;
            menuItemSave.Enabled = !BoolReadOnly;
            menuItemDR.Enabled = !BoolReadOnly;
        }

        private void FrmZhiGXX_Load(object sender, System.EventArgs e)
        {
            // The control is created here rather than in InitializeComponent, and all its settings
            // are assigned before it is added to the form.
            userControlZGXX = new UserControlZGXX();
            userControlZGXX.Dock = DockStyle.Fill;
            userControlZGXX.NsrBasicInfor = this.NsrBasicInfor;
            userControlZGXX.NsrEnvironment = this.NsrEnvironment;
            userControlZGXX.ArrZGNSXX = this.ArrZGNSXX;
            userControlZGXX.strGRSDSMXSBBZ = this.strGRSDSMXSBBZ;
            userControlZGXX.BoolReadOnly = this.BoolReadOnly;
            userControlZGXX.boolZGHSBZ = this.boolZGHSBZ;
            userControlZGXX.boolZXZGYC = this.boolZXZGYC;

            this.Controls.Add(userControlZGXX);
            // WinForms lays out docked controls from the back of the z-order to the front.
            // Bringing the Fill control to the front makes it take only the space left below the
            // toolbar.
            userControlZGXX.BringToFront();

            userControlZGXX.BoolReadOnly = BoolReadOnly;
            // Applies the read-only flag to this form's own toolbar and menus, which the control
            // cannot reach.
            setReadOnly();
        }

        private void FormZGXX_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The cancel argument is not forwarded, so the control has no way to cancel the close
            // through this handler.
            userControlZGXX.Close();
        }

        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (dicOpration == null)
            {
                // The table has an initial capacity of 22 and a load factor of 0.5. Its ten keys
                // map to the codes used in the switch below.
                Hashtable dicNew = new Hashtable(22, 0.5f);
                dicNew.Add("预览", 0);
                dicNew.Add("删除", 1);
                dicNew.Add("保存", 2);
                dicNew.Add("关闭", 3);
                dicNew.Add("打印", 4);
                dicNew.Add("设置", 5);
                dicNew.Add("修改", 6);
                dicNew.Add("新增", 7);
                dicNew.Add("帮助", 8);
                dicNew.Add("导入", 9);
                dicOpration = dicNew;
            }

            // Dispatch is keyed on the button's visible Text, so renaming a button in the designer
            // breaks its mapping. For example, "新增" looks up 7 and calls Add().
            string strText = e.Button.Text.ToString();
            if (strText == null)
                return;
            object objOpration = dicOpration[strText];
            // Text that is not in the table is ignored silently.
            if (objOpration == null)
                return;
            // The unbox to int is valid because every value added to the table is an int.
            switch ((int)objOpration)
            {
                case 0:
                    userControlZGXX.PrintPreview();
                    break;
                case 1:
                    userControlZGXX.Del();
                    break;
                case 2:
                    userControlZGXX.Save();
                    break;
                case 3:
                    this.Close();
                    break;
                case 4:
                    userControlZGXX.Print();
                    break;
                case 5:
                    // Code 5 is also reached from the preview drop-down's page-setup item through
                    // its own handler.
                    userControlZGXX.PageSetup();
                    break;
                case 6:
                    userControlZGXX.Edit();
                    break;
                case 7:
                    userControlZGXX.Add();
                    break;
                case 8:
                    this.HelpShow();
                    break;
                case 9:
                    // Toolbar import and the file menu's import item share ZGXXDR.
                    userControlZGXX.ZGXXDR();
                    break;
            }
        }



        private void menuItemDR_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.ZGXXDR();
        }

        private void menuItemBangZ_Click(object sender, System.EventArgs e)
        {
            this.HelpShow();
        }

        private void menuItemGroupAdd_Click(object sender, System.EventArgs e)
        {
            // Adds a group, as opposed to menuItemAdd, which adds a single employee.
            userControlZGXX.AddGroup();
        }

        private void menuItemYMSZ_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.PageSetup();
        }

        private void menuItemYL_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.PrintPreview();
        }

        private void menuItemSZ_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.PageSetup();
        }

        private void menuItemSelectAll_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.SelectAll();
        }

        private void menuItemPaste_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.Paste();
        }

        private void menuItemCopy_Click(object sender, System.EventArgs e)
        {
            userControlZGXX.Copy();
        }

        private void menuItemBianJ_Popup(object sender, System.EventArgs e)
        {
            // The labels follow focus. With the tree view focused, edit and delete read as group
            // operations; otherwise they read as employee operations. Both labels still call the
            // same Edit and Del methods.
            if (userControlZGXX.treeViewZGXX.Focused == true)
            {
                menuItemEdit.Text = "修改组(&E)";
                menuItemDel.Text = "删除组(&D)";
                return;
            }
            menuItemEdit.Text = "修改职工(&E)";
            menuItemDel.Text = "删除职工(&D)";
        }

        private void menuItemHTML_Click(object sender, System.EventArgs e)
        {
            FormHtmlPrint fhhp = new FormHtmlPrint();
            fhhp.PrintControls = new Control[1];
            // The form's scroll position is reset to the origin before the grid is handed to the
            // HTML printer.
            this.AutoScrollPosition = new Point(0, 0);
            // Only the user control's data grid is exported.
            fhhp.PrintControls[0] = this.userControlZGXX.dataGridZhiGXX;
            // The temp folder under the startup path is created if it is missing, because the HTML
            // file is written to a fixed name inside it.
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            fhhp.FileName = Application.StartupPath + "\\temp\\Grda.htm";
            fhhp.ShowDialog(this);
        }

        /// <summary>
        /// 帮助
        /// </summary>
        private void HelpShow()
        {
            // Opens help.chm from the application folder at a fixed topic inside the file.
            Help.ShowHelp(this, Path.Combine(Application.StartupPath, "help.chm"), "10个人所得税代扣代缴申报表\\0个人所得税代扣代缴申报表.htm");
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Runs before the base class processes menu shortcuts. While the search text box has
            // focus, the delete item's shortcut is moved to F7, so Delete edits the text instead
            // of deleting records. With any other focus, Delete is restored as the shortcut.
            if (keyData == Keys.Delete)
            {
                if (userControlZGXX.textBoxFindZG.Focused == true)
                    menuItemDel.Shortcut = Shortcut.F7;
                else
                    menuItemDel.Shortcut = Shortcut.Del;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void menuItemAllSend_Click(object sender, System.EventArgs e)
        {
            // Forwards the settings command on the file menu to the user control's AllSend.
            userControlZGXX.AllSend();
        }


    }
}
