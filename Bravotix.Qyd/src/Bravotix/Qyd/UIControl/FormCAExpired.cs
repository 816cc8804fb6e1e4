/*
 * Shows a fixed dialog saying the user's CA certificate expired on ExpireDate, with a caption
 * drawn over a striped background and an embedded browser page below it. Load picks the caption
 * text and enlarges the layout for the online-update case. It builds the background bitmap once
 * per process and points the browser at a page built from ServerURL and WZDM. OnPaint draws the
 * bitmap, an embedded GIF and the texts. The mouse handlers hit-test updateRectangle to switch the
 * cursor and open updateCAURL. Callers set ExpireDate, ServerURL and WZDM before showing, because
 * Load reads them.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.UIControl
{
    public class FormCAExpired : System.Windows.Forms.Form
    {
        private AxSHDocVw.AxWebBrowser axWebBrowserShow;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Shared by every instance, so Dispose leaves it alone; it is released once when the
        /// application exits.
        /// </summary>
        private static Bitmap backGroundBitmap = null;
        private LinkLabel linkLabelTuiChu;
        /// <summary>
        /// Subscribed in Load only by the call that creates the shared bitmap.
        /// </summary>
        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            backGroundBitmap.Dispose();
        }
        /// <summary>
        /// Disposes only per-instance drawing objects; the static background bitmap outlives the
        /// form for reuse.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
                backBrush.Dispose();
                p1.Dispose();
                p2.Dispose();
            }            
            base.Dispose(disposing);
        }
        /// <summary>
        /// Formatted as yyyy年MM月dd日 into the caption during Load.
        /// </summary>
        public DateTime ExpireDate;
        private SolidBrush backBrush;
        private Pen p1;
        private Pen p2;
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormCAExpired));
            this.axWebBrowserShow = new AxSHDocVw.AxWebBrowser();
            this.linkLabelTuiChu = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowserShow)).BeginInit();
            this.SuspendLayout();
            // 
            // axWebBrowserShow
            // 
            this.axWebBrowserShow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.axWebBrowserShow.Enabled = true;
            this.axWebBrowserShow.Location = new System.Drawing.Point(0, 208);
            this.axWebBrowserShow.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserShow.OcxState")));
            this.axWebBrowserShow.Size = new System.Drawing.Size(466, 344);
            this.axWebBrowserShow.TabIndex = 1;
            // 
            // linkLabelTuiChu
            // 
            this.linkLabelTuiChu.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelTuiChu.Location = new System.Drawing.Point(416, 184);
            this.linkLabelTuiChu.Name = "linkLabelTuiChu";
            this.linkLabelTuiChu.Size = new System.Drawing.Size(32, 16);
            this.linkLabelTuiChu.TabIndex = 3;
            this.linkLabelTuiChu.TabStop = true;
            this.linkLabelTuiChu.Text = "关闭";
            this.linkLabelTuiChu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTuiChu_LinkClicked);
            // 
            // FormCAExpired
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(466, 552);
            this.Controls.Add(this.linkLabelTuiChu);
            this.Controls.Add(this.axWebBrowserShow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCAExpired";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CA证书过期提示";
            this.Load += new System.EventHandler(this.FormCAExpired_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowserShow)).EndInit();
            this.ResumeLayout(false);

        }
        private void FormCAExpired_Load(object sender, EventArgs e)
        {

            // canUpdateCAOnline always returns true, so the longer online-update caption is the
            // one used.
            if (!canUpdateCAOnline)
                titleCaption = "    您的CA证书已于" + ExpireDate.ToString("yyyy年MM月dd日") + "过期，请您及时就近前往上海CA授权的受理点办理CA证书更新手续。更新CA证书前必须先完成收取回执、下载电子缴款凭证等操作。";
            else
            {
                titleCaption = "    您的CA证书于" + ExpireDate.ToString("yyyy年MM月dd日") + "过期，请您及时办理CA证书更新手续。\r\n    上海CA中心网站为税务证书用户提供免费自助在线更新服务，您可选择此方式便捷更新您的CA证书，更新前请务必先完成收取回执、下载电子缴款凭证等操作，请点击链接根据提示操作，如遇问题请与您的服务公司联系。";
                // Makes room for the longer caption: caption height goes from 45 to 100, and the
                // comment top from 115 to 175. The close link and the form move down 60 pixels.
                titleCaptionHeight += 55;
                titleCommentTop += 60;
                linkLabelTuiChu.Top += 60;
                this.Height += 60;
            }
            // Built only for the first form shown; later instances reuse it even if their height
            // differs. The height is taken after the 60-pixel growth, so it covers the area above
            // the docked browser.
            if (backGroundBitmap == null)
            {
                backGroundBitmap = new Bitmap(Screen.PrimaryScreen.Bounds.Width, this.Height - axWebBrowserShow.Height);
                Graphics g = Graphics.FromImage(backGroundBitmap);
                g.FillRectangle(backBrush, 0, 0, backGroundBitmap.Width, backGroundBitmap.Height);
                // Each 4-pixel step draws two adjacent diagonals from the top edge to the left
                // edge, one with each pen. The loop runs 40 past the width.
                for (int i = 0; i < backGroundBitmap.Width + 40; i += 4)
                {
                    g.DrawLine(p1, i, 0, 0, i);
                    g.DrawLine(p2, i + 1, 0, 0, i + 1);
                }

                Application.ApplicationExit += new EventHandler(this.Application_ApplicationExit);
            }
            // The COM Navigate call takes its optional arguments by ref, so one null object is
            // passed for all four.
            object o = null;
            axWebBrowserShow.Navigate(this.ServerURL + "/ralnevio/tz/" + WZDM + "/cagq.htm", ref o, ref o, ref o, ref o);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws the cached background at its own size, so the area above the browser is
            // covered regardless of this form's width.
            e.Graphics.DrawImage(backGroundBitmap, 0, 0, backGroundBitmap.Width, backGroundBitmap.Height);

            // The GIF is reopened from the assembly on every paint and disposed straight after
            // drawing.
            using (System.IO.Stream imStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Ralnevio.UIControl.Resources.CAExpire.GIF"))
            using (Image im = new Bitmap(imStream))
            {
                e.Graphics.DrawImage(im, 10, 20, im.Width, im.Height);
            }

            // The font and brush are created per paint and disposed at the end of the method.
            Font titleFont = new Font(Font.Name, 12, FontStyle.Bold);
            Brush textBrush = new SolidBrush(Color.Black);
            e.Graphics.DrawString(titleCaption, titleFont, textBrush, new RectangleF(75, 20, 355, titleCaptionHeight));

            e.Graphics.DrawString(titleComment, Font, textBrush, new Rectangle(75, titleCommentTop, 350, 100));
            if (canUpdateCAOnline)
            {
                Font f = new Font("宋体", 12, FontStyle.Bold | FontStyle.Underline);
                e.Graphics.DrawString("在线更新CA", f, Brushes.Blue, updateRectangle);
                f.Dispose();
            }
            titleFont.Dispose();
            textBrush.Dispose();
        }

        private void linkLabelTuiChu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
        }

        private void linkCA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        public string ServerURL;
        public string WZDM;
        string titleCaption;
        string titleComment;
        int titleCaptionHeight = 45;
        int titleCommentTop = 115;
        /// <summary>
        /// The tests use strict inequalities, so points on the rectangle's border count as outside.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (canUpdateCAOnline)
            {
                if (e.X > updateRectangle.X && e.X < updateRectangle.X + updateRectangle.Width && e.Y > updateRectangle.Y && e.Y < updateRectangle.Y + updateRectangle.Height)
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                else
                    this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private bool canUpdateCAOnline
        {
            get
            {
                return true;
            }
        }
        Rectangle updateRectangle;
        string updateCAURL;
        /// <summary>
        /// Tries Internet Explorer, maximized, with the URL as its argument. If that start throws,
        /// the URL is handed to the shell instead; an exception from the fallback propagates.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (canUpdateCAOnline)
            {
                if (e.X > updateRectangle.X && e.X < updateRectangle.X + updateRectangle.Width && e.Y > updateRectangle.Y && e.Y < updateRectangle.Y + updateRectangle.Height)
                {
                    try
                    {
                        ProcessStartInfo p = new ProcessStartInfo("IExplore.exe");
                        p.WindowStyle = ProcessWindowStyle.Maximized;
                        p.Arguments = updateCAURL;
                        Process.Start(p);
                    }
                    catch
                    {
                        Process.Start(updateCAURL);
                    }
                }
            }
        }

    }
	
}
