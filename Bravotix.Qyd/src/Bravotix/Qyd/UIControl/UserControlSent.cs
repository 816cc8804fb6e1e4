/*
 * Lists the current year's months that have sent items for the current account, each with a
 * message count, and raises events so a host form can browse them. LoadAccountData subscribes to
 * the account's OnSentChanged and fills the list at once; each later change rebuilds it. Clicking
 * a month row stores that month in SBNY and raises OnBrowseSentByMonth. Clicking the arrow image,
 * or the title while the pointer is over it, raises OnBrowseSent. The onTitle flag tracks hover
 * over the two title pictures and drives their cursor and artwork.
 */
namespace Bravotix.Qyd.UIControl
{
    using Bravotix.Qyd;
    using Bravotix.Qyd.Manager;
    using Bravotix.Qyd.Util;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class UserControlSent : UserControl
    {
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// True while the pointer is inside either title picture. It gates title clicks and selects
        /// hover images through RefreshTitle.
        /// </summary>
        private bool onTitle = false;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private System.Windows.Forms.PictureBox pictureBoxTitleImage;
        /// <summary>
        /// Month of the row last clicked, set just before OnBrowseSentByMonth is raised so handlers
        /// can read it.
        /// </summary>
        public DateTime SBNY;
        private ControlMetroImage pictureBoxRight;
        /// <summary>
        /// Column 0 stays blank at zero width, column 1 shows the label with its count, and column
        /// 2 holds the raw month string.
        /// </summary>
        private const int sbnyColumnIndex = 2;
        private const int sbnymcColumnIndex = 1;
        private ControlLinkListView listView1;
        private EventHandler OnBrowseSentEvent;
        private EventHandler OnBrowseSentByMonthEvent;

        public event EventHandler OnBrowseSent
        {
            // Synchronized locks the instance during Combine, so concurrent subscribers cannot
            // overwrite each other's delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnBrowseSentEvent = (EventHandler)Delegate.Combine(this.OnBrowseSentEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnBrowseSentEvent = (EventHandler)Delegate.Remove(this.OnBrowseSentEvent, value);
            }
        }

        public event EventHandler OnBrowseSentByMonth
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnBrowseSentByMonthEvent = (EventHandler)Delegate.Combine(this.OnBrowseSentByMonthEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnBrowseSentByMonthEvent = (EventHandler)Delegate.Remove(this.OnBrowseSentByMonthEvent, value);
            }
        }

        public UserControlSent()
        {
            this.InitializeComponent();
            // Column 1 is drawn as a link in an underlined font; the other columns use the
            // control's normal font.
            this.listView1.LinkColumnFont = new Font(this.Font, FontStyle.Underline);
            this.listView1.ContentColumnFont = this.Font;
            this.listView1.LinkColumnIndexs = new int[] { 1 };
            this.listView1.MouseUp += new MouseEventHandler(this.listView1_MouseUp);
            // The arrow button swaps between normal, hover and pressed images.
            this.pictureBoxRight.Image = Resources.right;
            this.pictureBoxRight.HoverImage = Resources.rightH;
            this.pictureBoxRight.DownImage = Resources.rightD;
            this.pictureBoxRight.Click += new EventHandler(this.pictureBoxRight_Click);
            // Both title pictures share the same hover, leave and click handlers, so they behave
            // as one target.
            this.pictureBoxTitle.MouseMove += new MouseEventHandler(this.pictureBoxTitle_MouseMove);
            this.pictureBoxTitleImage.MouseMove += new MouseEventHandler(this.pictureBoxTitle_MouseMove);
            this.pictureBoxTitle.MouseLeave += new EventHandler(this.pictureBoxTitle_MouseLeave);
            this.pictureBoxTitleImage.MouseLeave += new EventHandler(this.pictureBoxTitle_MouseLeave);
            this.pictureBoxTitle.Paint += new PaintEventHandler(this.pictureBoxTitle_Paint);
            this.pictureBoxTitleImage.Paint += new PaintEventHandler(this.pictureBoxTitleImage_Paint);
            this.pictureBoxTitle.Click += new EventHandler(this.pictureBoxTitle_Click);
            this.pictureBoxTitleImage.Click += new EventHandler(this.pictureBoxTitle_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.listView1 = new ControlLinkListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.pictureBoxTitleImage = new PictureBox();
            this.panelTitle = new Panel();
            this.pictureBoxTitle = new PictureBox();
            this.pictureBoxRight = new ControlMetroImage();
            this.label1 = new Label();
            this.panelTitle.SuspendLayout();
            base.SuspendLayout();
            this.listView1.BackColor = Color.White;
            this.listView1.BorderStyle = BorderStyle.None;
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.listView1.Cursor = Cursors.Hand;
            this.listView1.Font = new Font("宋体", 9f, FontStyle.Underline, GraphicsUnit.Point, 0x86);
            this.listView1.ForeColor = Color.Blue;
            this.listView1.HeaderStyle = ColumnHeaderStyle.None;
            this.listView1.Location = new Point(0x48, 80);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(0x9c, 0xb8);
            this.listView1.TabIndex = 1;
            this.listView1.View = View.Details;
            this.listView1.MouseMove += new MouseEventHandler(this.listView1_MouseMove);
            this.columnHeader1.Width = 0;
            this.columnHeader2.Width = 150;
            this.columnHeader3.Width = 0;
            this.pictureBoxTitleImage.Location = new Point(0x18, 4);
            this.pictureBoxTitleImage.Name = "pictureBoxTitleImage";
            this.pictureBoxTitleImage.Size = new Size(0x20, 0x20);
            this.pictureBoxTitleImage.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxTitleImage.TabIndex = 2;
            this.pictureBoxTitleImage.TabStop = false;
            this.panelTitle.BackColor = Color.FromArgb(0x4d, 0x63, 0x84);
            this.panelTitle.Controls.Add(this.pictureBoxTitle);
            this.panelTitle.Controls.Add(this.pictureBoxTitleImage);
            this.panelTitle.Dock = DockStyle.Top;
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(360, 40);
            this.panelTitle.TabIndex = 4;
            this.pictureBoxTitle.Location = new Point(0x38, 12);
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.Size = new Size(0x4b, 0x17);
            this.pictureBoxTitle.TabIndex = 3;
            this.pictureBoxTitle.TabStop = false;
            this.pictureBoxRight.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBoxRight.Disabled = false;
            this.pictureBoxRight.Down = false;
            this.pictureBoxRight.Hover = false;
            this.pictureBoxRight.Location = new Point(0x138, 360);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new Size(0x20, 0x20);
            this.pictureBoxRight.TabIndex = 5;
            this.pictureBoxRight.TabStop = false;
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.ForeColor = Color.FromArgb(0x4d, 0x63, 0x84);
            this.label1.Location = new Point(200, 360 + 8);
            this.label1.Name = "label1";
            this.label1.TabIndex = 11;
            this.label1.Text = "更早";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.BackColor = Color.White;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBoxRight);
            base.Controls.Add(this.panelTitle);
            base.Controls.Add(this.listView1);
            base.Name = "UserControlSent";
            base.Size = new Size(360, 0x198);
            this.panelTitle.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Resolved through the manager singleton on every access, so it always follows whichever
        /// account is current.
        /// </summary>
        private Account account{
            get{ 
                return this.manager.CurrentAccount;
            }
        }

        private Bravotix.Qyd.Manager.Manager manager{
            get{
                return Bravotix.Qyd.Manager.Manager.GetManagerInstance();
            }
        }

        /// <summary>
        /// Call this once a current account exists. Calling it twice subscribes twice, and each
        /// change then rebuilds the list twice.
        /// </summary>
        public void LoadAccountData(){
            this.account.OnSentChanged += new EventHandler(this.account_OnSentChanged);
            // Invoked directly with null arguments to fill the list without waiting for a change.
            this.account_OnSentChanged(null, null);
        }

        private void account_OnSentChanged(object sender, EventArgs e){
            this.listView1.Items.Clear();
            // Concatenating with "" turns a null Dzbszhh into a string. Single quotes are then
            // doubled so the value is a valid DataTable.Select literal.
            string filterExpression = "Dzbszhh='" + (this.account.Dzbszhh + "").Replace("'", "''") + "'";
            // Months are listed only when the sent-list table has at least one row for this
            // account.
            if (this.manager.DataSetManager.DataTableSentList.Select(filterExpression).Length > 0){
                foreach (string str2 in this.account.GetSentSBNYStringList()){
                    // Keeps only months starting with the server date's four-digit year. With a
                    // 2024 server date, "2024年3月" is listed and "2023年12月" is skipped.
                    if (str2.StartsWith(this.manager.ServerDate.ToString("yyyy"))){
                        // Column 0 is left empty; column 1 joins the month and its count, and
                        // column 2 keeps the bare month for the click handler.
                        ListViewItem item = this.listView1.Items.Add("");
                        item.SubItems.Add(str2 + "    " + this.account.GetSentRowCount(DateTime.Parse(str2)).ToString() + "封");
                        item.SubItems.Add(str2);
                    }
                }
            }
        }

        private void listView1_MouseUp(object sender, MouseEventArgs e){
            // Acts only while the containing form shows the hand cursor; otherwise the mouse-up is
            // ignored.
            if (base.FindForm().Cursor == Cursors.Hand) {
                ListViewItem selectedItem = this.listView1.SelectedItem;
                // Parses the hidden column 2 with the same pattern it was listed in; for example,
                // "2024年3月" becomes 1 March 2024.
                this.SBNY = DateTime.ParseExact(selectedItem.SubItems[2].Text, "yyyy年M月", null);
                if (this.OnBrowseSentByMonthEvent != null){
                    this.OnBrowseSentByMonthEvent(sender, e);
                }
            }
        }

        private void pictureBoxRight_Click(object sender, EventArgs e){
            // The arrow button raises OnBrowseSent with no hover check, unlike the title.
            if (this.OnBrowseSentEvent != null) {
                this.OnBrowseSentEvent(sender, e);
            }
        }

        private void pictureBoxTitle_Click(object sender, EventArgs e){
            // A title click counts only while the pointer is over it.
            if (this.onTitle && (this.OnBrowseSentEvent != null)) {
                this.OnBrowseSentEvent(sender, e);
            }
        }

        private void pictureBoxTitle_MouseLeave(object sender, EventArgs e){
            // Clears hover only if it was set, which avoids needless repaints.
            if (this.onTitle){
                this.onTitle = false;
                this.RefreshTitle();
            }
        }

        private void pictureBoxTitle_MouseMove(object sender, MouseEventArgs e){
            Control control = sender as Control;
            // Hover is recomputed from the live cursor position, and the title is repainted only
            // when the state flips.
            bool flag = control.ClientRectangle.Contains(control.PointToClient(Cursor.Position));
            if (flag != this.onTitle){
                this.onTitle = flag;
                this.RefreshTitle();
            }
        }

        private void pictureBoxTitle_Paint(object sender, PaintEventArgs e){
            Control control = sender as Control;
            // The cursor set by RefreshTitle doubles as hover state: the hand cursor selects the
            // highlighted image. This image is right-aligned in its box.
            Image image = (control.Cursor == Cursors.Hand) ? Resources.sentTitleH : Resources.sentTitle;
            e.Graphics.DrawImage(image, control.Width - image.Width, 0, image.Width, image.Height);
        }

        private void pictureBoxTitleImage_Paint(object sender, PaintEventArgs e){
            Control control = sender as Control;
            // Same hover rule as the title text, but drawn at the top-left corner.
            Image image = (control.Cursor == Cursors.Hand) ? Resources.sentTitleImageH : Resources.sentTitleImage;
            e.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
        }

        private void RefreshTitle()
        {
            // Both pictures get the same cursor and are invalidated, so their Paint handlers
            // redraw with matching images.
            this.pictureBoxTitle.Cursor = this.pictureBoxTitleImage.Cursor = this.onTitle ? Cursors.Hand : Cursors.Default;
            this.pictureBoxTitle.Invalidate();
            this.pictureBoxTitleImage.Invalidate();
        }
    }
}
