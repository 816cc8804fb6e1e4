/*
 * Shows a borderless 500×300 start window with a background image, offering login to the tax
 * website, opening the main program directly, network settings, quit and a safety notice. Both
 * login and direct open start Bravotix.Qyd.MainFrame.exe with "-w" and then end this form with
 * DialogResult.OK. Each action has an icon label and a text label that share one Tag string, which
 * is also their key in hoverTable, so hovering either half repaints the icon and darkens the text.
 * The login button keeps its own hover flag and paints its whole face itself.
 */
namespace Bravotix.Qyd.MainFrame
{
    using Bravotix.Qyd.Data.Resources;
    using Bravotix.Qyd.UIForm;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// 描述：登录上海税务网站的窗体
    /// </summary>
    public class FormLoginSWJ : Form
    {
        #region 控件定义
        /// <summary>
        /// 说明文字显示
        /// </summary>
        private Label labelMessage;
        /// <summary>
        /// 登录
        /// </summary>
        private Label labelLogin;
        /// <summary>
        /// 打开软件
        /// </summary>
        private Label labelOpen;
        /// <summary>
        /// 设置按钮
        /// </summary>
        private Label labelBConfig;
        /// <summary>
        /// 设置
        /// </summary>
        private Label labelConfig;
        /// <summary>
        /// 打开软件按钮
        /// </summary>
        private Label labelBOpen;
        /// <summary>
        /// 退出
        /// </summary>
        private Label labelQuit;
        /// <summary>
        /// 退出按钮
        /// </summary>
        private Label labelBQuit;
        /// <summary>
        /// 安全提示按钮
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// 安全提示
        /// </summary>
        private Label label1;
        /// <summary>
        /// 必须的设计者变量。
        /// </summary>
        private Container components = null;
        #endregion

        private Point location;
        /// <summary>
        /// 鼠标按下
        /// </summary>
        private bool mouseDown = false;
        /// <summary>
        /// 记录鼠标是否悬浮在控件上
        /// </summary>
        private Hashtable hoverTable = new Hashtable();

        /// <summary>
        /// Fill for the login button; its colour 123,206,0 equals labelLogin's designer BackColor
        /// 0x7b,0xce,0, and brushLoginH is the slightly brighter fill used while loginHover is
        /// true.
        /// </summary>
        private SolidBrush brushLogin;
        private bool loginHover = false;
        private SolidBrush brushLoginH;

        public FormLoginSWJ()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            this.InitializeComponent();

            this.Icon = Data.Resources.UIResource.SBXMIcon;

            // Each icon label and its text label get the same MouseMove and MouseLeave handlers.
            // Only the icon labels get the Paint handler, because the text labels show hover
            // through ForeColor, which SetHover sets directly.
            this.labelBConfig.MouseMove += new MouseEventHandler(this.labelBConfig_MouseMove);
            this.labelBConfig.MouseLeave += new EventHandler(this.labelBConfig_MouseLeave);
            this.labelConfig.MouseMove += new MouseEventHandler(this.labelBConfig_MouseMove);
            this.labelConfig.MouseLeave += new EventHandler(this.labelBConfig_MouseLeave);
            this.labelBConfig.Paint += new PaintEventHandler(this.labelBConfig_Paint);

            this.labelBOpen.MouseMove += new MouseEventHandler(this.labelBConfig_MouseMove);
            this.labelBOpen.MouseLeave += new EventHandler(this.labelBConfig_MouseLeave);
            this.labelOpen.MouseMove += new MouseEventHandler(this.labelBConfig_MouseMove);
            this.labelOpen.MouseLeave += new EventHandler(this.labelBConfig_MouseLeave);
            this.labelBOpen.Paint += new PaintEventHandler(this.labelBConfig_Paint);

            this.labelBQuit.MouseMove += new MouseEventHandler(this.labelBConfig_MouseMove);
            this.labelBQuit.MouseLeave += new EventHandler(this.labelBConfig_MouseLeave);
            this.labelQuit.MouseMove += new MouseEventHandler(this.labelBConfig_MouseMove);
            this.labelQuit.MouseLeave += new EventHandler(this.labelBConfig_MouseLeave);
            this.labelBQuit.Paint += new PaintEventHandler(this.labelBConfig_Paint);

            this.labelLogin.Paint += new PaintEventHandler(this.labelLogin_Paint);
            this.labelLogin.MouseMove += new MouseEventHandler(this.labelLogin_MouseMove);
            this.labelLogin.MouseLeave += new EventHandler(this.labelLogin_MouseLeave);

            // The chained assignment first sets all six to "config", and the next two lines then
            // overwrite the open and quit pairs. This order must stay, or the open and quit labels
            // would end up keyed as "config".
            this.labelQuit.Tag = this.labelOpen.Tag = this.labelConfig.Tag = this.labelBQuit.Tag = this.labelBOpen.Tag = this.labelBConfig.Tag = this.labelConfig.Tag = "config";
            this.labelBOpen.Tag = this.labelOpen.Tag = "open";
            this.labelBQuit.Tag = this.labelQuit.Tag = "close";

            this.labelQuit.Cursor = this.labelOpen.Cursor = this.labelConfig.Cursor = this.labelBQuit.Cursor = this.labelBOpen.Cursor = this.labelBConfig.Cursor = this.labelLogin.Cursor = Cursors.Hand;

            // Every Tag used above must have an entry before any mouse or paint event runs.
            // GetHover unboxes the table value, so a missing key gives null and throws.
            this.hoverTable.Add("config", false);
            this.hoverTable.Add("open", false);
            this.hoverTable.Add("close", false);

            brushLogin = new SolidBrush(Color.FromArgb(123, 206, 0));
            brushLoginH = new SolidBrush(Color.FromArgb(130, 217, 0));
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager runtimeResourceManager2 = new ResourceManager(typeof(FormLoginSWJ));
            this.labelMessage = new Label();
            this.labelLogin = new Label();
            this.labelBConfig = new Label();
            this.labelConfig = new Label();
            this.labelOpen = new Label();
            this.labelBOpen = new Label();
            this.labelQuit = new Label();
            this.labelBQuit = new Label();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            base.SuspendLayout();
            this.labelMessage.BackColor = Color.Transparent;
            this.labelMessage.FlatStyle = FlatStyle.Flat;
            this.labelMessage.ForeColor = Color.FromArgb(0x38, 0x38, 0x38);
            this.labelMessage.Location = new Point(0xb0, 0x80);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(320, 0x40);
            this.labelMessage.TabIndex = 4;
            this.labelMessage.Text = "    网上报税需先登录上海税务网站，然后启动eTax@SH。请将您的电脑连上互联网，然后按[登录]进入上海税务网站网上报税页面，输入纳税人识别号(即税务登记号)后按[确认] 启动eTax@SH。";
            this.labelLogin.BackColor = Color.FromArgb(0x7b, 0xce, 0);
            this.labelLogin.Location = new Point(0x160, 0xc0);
            this.labelLogin.Name = "labelLogin";
            this.labelLogin.Size = new Size(0x80, 0x20);
            this.labelLogin.TabIndex = 5;
            this.labelLogin.Click += new EventHandler(this.labelLogin_Click);
            this.labelBConfig.BackColor = Color.Transparent;
            this.labelBConfig.Location = new Point(0x10, 0x108);
            this.labelBConfig.Name = "labelBConfig";
            this.labelBConfig.Size = new Size(0x18, 0x18);
            this.labelBConfig.TabIndex = 6;
            this.labelBConfig.Click += new EventHandler(this.labelConfig_Click);
            this.labelConfig.AutoSize = true;
            this.labelConfig.BackColor = Color.Transparent;
            this.labelConfig.ForeColor = Color.FromArgb(0x45, 0x45, 0x45);
            this.labelConfig.Location = new Point(40, 0x110);
            this.labelConfig.Name = "labelConfig";
            this.labelConfig.Size = new Size(0x36, 0x11);
            this.labelConfig.TabIndex = 7;
            this.labelConfig.Text = "网络设置";
            this.labelConfig.Click += new EventHandler(this.labelConfig_Click);
            this.labelOpen.AutoSize = true;
            this.labelOpen.BackColor = Color.Transparent;
            this.labelOpen.ForeColor = Color.FromArgb(0x45, 0x45, 0x45);
            this.labelOpen.Location = new Point(0x80, 0x110);
            this.labelOpen.Name = "labelOpen";
            this.labelOpen.Size = new Size(0x4f, 0x11);
            this.labelOpen.TabIndex = 9;
            this.labelOpen.Text = "直接进入软件";
            this.labelOpen.Click += new EventHandler(this.labelOpen_Click);
            this.labelBOpen.BackColor = Color.Transparent;
            this.labelBOpen.Image = (Image)runtimeResourceManager2.GetObject("labelBOpen.Image");
            this.labelBOpen.Location = new Point(0x68, 0x108);
            this.labelBOpen.Name = "labelBOpen";
            this.labelBOpen.Size = new Size(0x18, 0x18);
            this.labelBOpen.TabIndex = 8;
            this.labelBOpen.Click += new EventHandler(this.labelOpen_Click);
            this.labelQuit.AutoSize = true;
            this.labelQuit.BackColor = Color.Transparent;
            this.labelQuit.ForeColor = Color.FromArgb(0x45, 0x45, 0x45);
            this.labelQuit.Location = new Point(0xf0, 0x110);
            this.labelQuit.Name = "labelQuit";
            this.labelQuit.Size = new Size(0x1d, 0x11);
            this.labelQuit.TabIndex = 11;
            this.labelQuit.Text = "退出";
            this.labelQuit.Click += new EventHandler(this.labelQuit_Click);
            this.labelBQuit.BackColor = Color.Transparent;
            this.labelBQuit.Image = (Image)runtimeResourceManager2.GetObject("labelBQuit.Image");
            this.labelBQuit.Location = new Point(0xd8, 0x108);
            this.labelBQuit.Name = "labelBQuit";
            this.labelBQuit.Size = new Size(0x18, 0x18);
            this.labelBQuit.TabIndex = 10;
            this.labelBQuit.Click += new EventHandler(this.labelQuit_Click);
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = (Image)runtimeResourceManager2.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(456, 260);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x20, 0x20);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Underline, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0x196, 0x110);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x36, 0x11);
            this.label1.TabIndex = 13;
            this.label1.Text = "安全提示";
            this.label1.TextAlign = ContentAlignment.BottomCenter;
            this.label1.Click += new EventHandler(this.pictureBox1_Click);
            base.AutoScaleBaseSize = new Size(6, 14);
            this.BackgroundImage = (Image)runtimeResourceManager2.GetObject("$this.BackgroundImage");
            base.ClientSize = new Size(500, 300);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.labelQuit);
            base.Controls.Add(this.labelOpen);
            base.Controls.Add(this.labelConfig);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.labelBQuit);
            base.Controls.Add(this.labelBOpen);
            base.Controls.Add(this.labelBConfig);
            base.Controls.Add(this.labelLogin);
            base.Controls.Add(this.labelMessage);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MinimizeBox = false;
            base.Name = "FormLoginSWJ";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录上海税务网站";
            base.ResumeLayout(false);
        }
        #endregion

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.mouseDown = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.mouseDown)
                this.Location = new Point(this.Left + e.X - this.location.X, this.Top + e.Y - this.location.Y);
        }

        /// <summary>
        /// Starts the executable from the application's startup folder with the given arguments and
        /// returns at once without waiting for it.
        /// </summary>
        private static void RunMainFrame(string args)
        {
            Process proc = new Process();
            proc.StartInfo.FileName = Path.Combine(Application.StartupPath, "Bravotix.Qyd.MainFrame.exe");
            proc.StartInfo.Arguments = args;
            proc.Start();
        }

        /// <summary>
        /// When this form is shown with ShowDialog, setting DialogResult closes it and hands OK
        /// back to the caller.
        /// </summary>
        private void labelOpen_Click(object sender, EventArgs e)
        {
            RunMainFrame("-w");
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closing a modal form this way leaves its DialogResult as Cancel, so the caller can tell
        /// quitting apart from the two OK paths.
        /// </summary>
        private void labelQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared by all six icon and text labels. Cursor.Position is in screen coordinates, so it
        /// is mapped into the sender's client area. SetHover runs only when the result differs from
        /// the stored flag, so repainting happens only on transitions.
        /// </summary>
        private void labelBConfig_MouseMove(object sender, MouseEventArgs e)
        {
            Control ct = sender as Control;
            bool contain = ct.ClientRectangle.Contains(ct.PointToClient(Cursor.Position));
            if (contain != GetHover(ct.Tag))
                SetHover(ct, contain);
        }

        private bool GetHover(object key)
        {
            return (bool)this.hoverTable[key];
        }

        /// <summary>
        /// Finds the other half of the pair from the sender's name and Tag. For example, moving
        /// over labelOpen (Tag "open", name not starting with "labelB") gives label = labelOpen and
        /// button = labelBOpen. labelBOpen is then invalidated so its Paint draws the hover icon,
        /// and labelOpen's text turns black. Any Tag other than "config" or "open" resolves to the
        /// quit pair.
        /// </summary>
        private void SetHover(Control control, bool hover)
        {
            hoverTable[control.Tag] = hover;
            Control label = control.Name.StartsWith("labelB") ? (control.Tag as string == "config" ? (Control)this.labelConfig : (control.Tag as string == "open" ? (Control)this.labelOpen : (Control)this.labelQuit)) : control;
            Control button = !control.Name.StartsWith("labelB") ? (control.Tag as string == "config" ? (Control)this.labelBConfig : (control.Tag as string == "open" ? (Control)this.labelBOpen : (Control)this.labelBQuit)) : control;
            button.Invalidate();
            label.ForeColor = hover ? Color.Black : Color.FromArgb(0x45, 0x45, 0x45);
        }

        private void labelBConfig_MouseLeave(object sender, EventArgs e)
        {
            Control ct = sender as Control;
            if (this.GetHover(ct.Tag))
                this.SetHover(ct, false);
        }

        /// <summary>
        /// Chooses one of six images from the Tag and the shared hover flag. It draws the image at
        /// 24×24 (0x18), which fills the icon label, over whatever the label itself has already
        /// painted.
        /// </summary>
        private void labelBConfig_Paint(object sender, PaintEventArgs e)
        {
            Control ct = sender as Control;
            e.Graphics.DrawImage(ct.Tag as string == "config" ? (this.GetHover(ct.Tag) ? FrameUtility.toolH : FrameUtility.tool) :
                ct.Tag as string == "open" ? (this.GetHover(ct.Tag) ? FrameUtility.openH : FrameUtility.open) :
                (this.GetHover(ct.Tag) ? FrameUtility.logoutH : FrameUtility.logout), 0, 0, 0x18, 0x18);
        }

        /// <summary>
        /// The label is 128×32 (0x80×0x20). The 24-pixel icon sits at x 24 and y 4, which centres
        /// it vertically. The text starts at 128/2 − 6 = 58 pixels, 10 pixels down.
        /// </summary>
        private void labelLogin_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(this.loginHover ? this.brushLoginH : this.brushLogin, this.labelLogin.DisplayRectangle);
            e.Graphics.DrawImage(FrameUtility.login, 0x18, 4, 0x18, 0x18);
            e.Graphics.DrawString("登录", this.Font, Brushes.White, (float)(this.labelLogin.Width / 2 - 6), (float)10f);
        }

        /// <summary>
        /// Same test as the shared handler, but labelLogin has no Tag, so its state lives in
        /// loginHover instead of hoverTable.
        /// </summary>
        private void labelLogin_MouseMove(object sender, MouseEventArgs e)
        {
            bool contain = this.labelLogin.ClientRectangle.Contains(this.labelLogin.PointToClient(Cursor.Position));
            if (contain != this.loginHover)
            {
                this.loginHover = contain;
                this.labelLogin.Invalidate();
            }
        }

        private void labelLogin_MouseLeave(object sender, EventArgs e)
        {
            if (this.loginHover)
            {
                this.loginHover = false;
                this.labelLogin.Invalidate();
            }
        }

        /// <summary>
        /// Opens the settings dialog modally. Its result is ignored, and this form stays open.
        /// </summary>
        private void labelConfig_Click(object sender, EventArgs e)
        {
            new FormSystemSetting().ShowDialog(this);
        }

        /// <summary>
        /// Only an OK from the login dialog starts the main program and closes this form. Any other
        /// result returns the user here.
        /// </summary>
        private void labelLogin_Click(object sender, EventArgs e)
        {
            FormCaiswz login = new FormCaiswz();
            if (login.ShowDialog(this) != DialogResult.OK)
                return;
            RunMainFrame("-w");
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shown from both the picture box and its underlined label, with the product name as the
        /// caption.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "安全提示：请确保运行电脑的安全可靠，安装杀毒软件和网络防火墙，及时更新杀毒软件、操作系统补丁。\r\n请保护好您的CA证书及密码，CA证书使用完毕后应及时从电脑上取下，过期需及时更新。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
