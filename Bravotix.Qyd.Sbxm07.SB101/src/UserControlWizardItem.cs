/*
 * A wizard step row drawn as a skinned strip from three embedded images, showing its step number
 * and, when the matching step on FormSB101.Instance is complete, a finished image. An Excel icon
 * can also appear at the right end. Clicking the title link raises OnWizard, while pressing inside
 * the Excel icon box raises OnImportExcel only when the current folder is RBB. Painting is skipped
 * until the main form reports its controls loaded. The images are loaded once from manifest
 * resources and shared by every instance.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Bravotix.Qyd;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;

namespace Bravotix.Qyd.Sbxm07.SB101
{
	public class UserControlWizardItem : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.LinkLabel linkLabelTitle;
		/// <summary>
		/// Step number drawn at the left of the row; it starts at 1 unless a caller sets Index.
		/// </summary>
		private int index = 1;
		private bool showExcel = false;

		/// <summary>
		/// Lazily filled by the matching static properties, so one bitmap of each kind serves all
		/// rows.
		/// </summary>
		private static Image finishedImage = null;
		private static Image excelImage = null;
		private static Image itemLeftImage = null;
		private static Image itemRightImage = null;
		private static Image itemImage = null;

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlWizardItem()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		public int Index
		{
			get { return index; }
			set { index = value; }
		}

		public string Title
		{
			get { return this.linkLabelTitle.Text; }
			set { this.linkLabelTitle.Text = value; }
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.linkLabelTitle = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// linkLabelTitle
			// 
			this.linkLabelTitle.AutoSize = true;
			this.linkLabelTitle.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.linkLabelTitle.LinkColor = System.Drawing.Color.Navy;
			this.linkLabelTitle.Location = new System.Drawing.Point(48, 16);
			this.linkLabelTitle.Name = "linkLabelTitle";
			this.linkLabelTitle.Size = new System.Drawing.Size(246, 19);
			this.linkLabelTitle.TabIndex = 0;
			this.linkLabelTitle.TabStop = true;
			this.linkLabelTitle.Text = "填写FB107固定资产进项税额抵扣情况表";
			this.linkLabelTitle.Click += new System.EventHandler(this.linkLabelTitle_Click);
			// 
			// UserControlWizardItem
			// 
			this.Controls.Add(this.linkLabelTitle);
			this.Name = "UserControlWizardItem";
			this.Size = new System.Drawing.Size(376, 40);
			this.ResumeLayout(false);

		}
		#endregion

		private Bravotix.Qyd.Data.Zenmetor07.Zzs.TypeFj fj
		{
			get { return FormSB101.Instance.Fj; }
		}

		/// <summary>
		/// Refresh repaints at once, so OnPaint re-reads the finished flags from the main form.
		/// </summary>
		public void RefreshStatus()
		{
			this.Refresh();
		}

		protected override void OnLoad(EventArgs e)
		{
			RefreshStatus();
		}

		private FormSB101 mainForm
		{
			get { return FormSB101.Instance; }
		}

		/// <summary>
		/// Picks the main form flag by the first keyword found in Title, so order matters. For
		/// example, "填写FB107固定资产进项税额抵扣情况表" has none of the earlier keywords and is decided by
		/// FB107Finished. "审核" must equal the whole title. "品目核定" uses &gt; 0, so it does not match
		/// at the start of the title.
		/// </summary>
		bool finished
		{
			get
			{
				if (this.Title.IndexOf("品目核定") > 0 && FormSB101.Instance.PMModified) return true;
				else if (this.Title == "审核" && FormSB101.Instance.Checked) return true;
				else if (this.Title.IndexOf("保存") >= 0 && FormSB101.Instance.Saved) return true;
				else if (this.Title.IndexOf("附件") >= 0 && FormSB101.Instance.FjFinished) return true;
				
				else if (this.Title.IndexOf("FB104") >= 0 && mainForm.FB104Finished) return true;
				else if (this.Title.IndexOf("FB101") >= 0 && mainForm.FB101Finished) return true;
				else if (this.Title.IndexOf("FB103") >= 0 && mainForm.FB103Finished) return true;
				else if (this.Title.IndexOf("FB106") >= 0 && mainForm.FB106Finished) return true;
				else if (this.Title.IndexOf("FB107") >= 0 && mainForm.FB107Finished) return true;
				else if (this.Title.IndexOf("SB101") >= 0 && mainForm.SB101Finished) return true;

				else return false;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!FormSB101.Instance.ZenmetorControlLoaded) return;
			
			// Tile wrap keeps the one-pixel source column from fading at its edges when it is
			// stretched across the middle.
			ImageAttributes imgAttr = new ImageAttributes();
			imgAttr.SetWrapMode(System.Drawing.Drawing2D.WrapMode.Tile);
			e.Graphics.DrawImage(ItemLeftImage,
				new Rectangle(0, 0, ItemLeftImage.Width, Height),
				0,0,ItemLeftImage.Width,Height,GraphicsUnit.Pixel);
			
			// The middle spans the width left between the two caps, one pixel of ItemImage
			// stretched across it; with 10 px caps on a 376 px row it would be 356 px wide.
			e.Graphics.DrawImage(ItemImage, 
				new Rectangle(ItemLeftImage.Width, 0, Width-ItemLeftImage.Width-ItemRightImage.Width, Height),
				0, 0, 1, Height,GraphicsUnit.Pixel,imgAttr);

			e.Graphics.DrawImage(ItemRightImage,
				new Rectangle(Width-ItemRightImage.Width,0,ItemRightImage.Width,Height),
				0,0,ItemRightImage.Width,Height,GraphicsUnit.Pixel);
			
			// A finished step shows the check image with a small navy number over it; an
			// unfinished one shows a larger gray number alone.
			if (finished)
			{
				Font font = new Font(this.Font.FontFamily.Name, 12.0f, FontStyle.Bold | FontStyle.Italic);
				e.Graphics.DrawImage(FinishedImage,new Rectangle(8,8,32,32));
				e.Graphics.DrawString(this.Index.ToString(),font,Brushes.Navy,10.0f,6.0f);
				font.Dispose();
			}
			else
			{
				Font font = new Font(this.Font.FontFamily.Name, 18f, FontStyle.Bold | FontStyle.Italic);
				e.Graphics.DrawString(this.Index.ToString(),font,Brushes.Gray,8.0f,8.0f);
				font.Dispose();
			}

			// The icon occupies x from Width-38 to Width-6 and y from 6 to 38, which on a 376 px
			// row is x 338 to 370. The mouse handlers hit-test this same box.
			if (ShowExcel) e.Graphics.DrawImage(ExcelImage,new Rectangle(Width-38,6,32,32));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			// The box test matches the painted icon: the right edge is excluded and the bottom
			// edge at y 38 is included.
			if (ShowExcel && e.X >= Width-38 && e.X < Width-6 && e.Y >= 6 && e.Y <= 38)
				this.Cursor = Cursors.Hand;
			else
				this.Cursor = Cursors.Default;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// The click is accepted only in the RBB folder, and the event is raised with null
			// arguments.
			if (mainForm.NsrEnvironment.CurFolder == FolderType.RBB && ShowExcel && e.X >= Width-38 && e.X < Width-6 && e.Y >= 6 && e.Y <= 38)
				if (OnImportExcel != null) OnImportExcel(this,null);
		}

		public static Image FinishedImage
		{
			get
			{
				// The image is built on first use from the embedded stream and kept for the life
				// of the process.
				if (finishedImage == null)
					finishedImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.SB101.Finished.png"));
				return finishedImage;
			}
		}

		public static Image ExcelImage
		{
			get
			{
				if (excelImage == null)
					excelImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.SB101.Excel.gif"));
				return excelImage;
			}
		}

		public static Image ItemLeftImage
		{
			get
			{
				if (itemLeftImage == null)
					itemLeftImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.SB101.ItemLeft.jpg"));
				return itemLeftImage;
			}
		}

		public static Image ItemRightImage
		{
			get
			{
				if (itemRightImage == null)
					itemRightImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.SB101.ItemRight.jpg"));
				return itemRightImage;
			}
		}

		/// <summary>
		/// Both events are raised with this control as sender and null EventArgs.
		/// </summary>
		public event EventHandler OnImportExcel;
		public event EventHandler OnWizard;

		public static Image ItemImage
		{
			get
			{
				if (itemImage == null)
					itemImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.SB101.Item.jpg"));
				return itemImage;
			}
		}

		private void linkLabelTitle_Click(object sender, System.EventArgs e)
		{
			if (OnWizard != null) OnWizard(this,null);
		}

		/// <summary>
		/// The setter only stores the flag, so RefreshStatus must be called before the icon appears
		/// or disappears.
		/// </summary>
		public bool ShowExcel
		{
			get{ return showExcel;}
			set{ showExcel = value;}
		}

	}
}
