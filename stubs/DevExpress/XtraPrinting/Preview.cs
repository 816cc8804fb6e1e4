// Stand-in for DevExpress (DevExpress.XtraPrinting): the print
// preview window of a printing system, with its tool bar.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting
{
	/// <summary>打印预览窗口</summary>
	public class PrintPreviewFormEx : Form
	{
		private PrintingSystem printingSystem;
		private PrintPreviewBarEx bar;
		private PreviewPanel panel;
		private StatusBar status;

		internal PrintPreviewFormEx(PrintingSystem printingSystem)
		{
			this.printingSystem = printingSystem;
			Text = "打印预览";
			Size = new Size(800, 600);
			StartPosition = FormStartPosition.CenterScreen;
			panel = new PreviewPanel(printingSystem);
			panel.Dock = DockStyle.Fill;
			bar = new PrintPreviewBarEx();
			bar.ButtonClick += new ToolBarButtonClickEventHandler(BarButtonClick);
			status = new StatusBar();
			Controls.Add(panel);
			Controls.Add(bar);
			Controls.Add(status);
			panel.PageChanged += new EventHandler(PanelPageChanged);
		}

		public PrintPreviewBarEx PrintPreviewBar
		{
			get { return bar; }
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			RefreshPages();
		}

		internal void RefreshPages()
		{
			panel.Reload();
		}

		private void PanelPageChanged(object sender, EventArgs e)
		{
			status.Text = string.Format("第 {0} 页，共 {1} 页", panel.PageIndex + 1, panel.PageCount);
		}

		private void BarButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			ToolBarButton b = e.Button;
			// The Header/Footer and Customize buttons only open page setup here, while the real
			// preview opens its own header/footer editor and customization dialog for them. The
			// Magnifier button toggles between 100% and fit-to-width zoom, while in the real
			// preview it turns the mouse into a click-to-zoom tool. Multiple Pages toggles between
			// one and two columns, while the real button drops down a grid for choosing the page
			// layout.
			if (b == bar.btnPrint)
				printingSystem.PrintDlg();
			else if (b == bar.btnPrintDirect)
				printingSystem.Print();
			else if (b == bar.btnPageSetup || b == bar.btnCustomize || b == bar.btnHeaderFooter)
				printingSystem.PageSetup();
			else if (b == bar.btnFirstPage)
				panel.PageIndex = 0;
			else if (b == bar.btnPrevPage)
				panel.PageIndex = panel.PageIndex - 1;
			else if (b == bar.btnNextPage)
				panel.PageIndex = panel.PageIndex + 1;
			else if (b == bar.btnLastPage)
				panel.PageIndex = panel.PageCount - 1;
			else if (b == bar.btnZoomIn)
				panel.Zoom = panel.Zoom * 1.25f;
			else if (b == bar.btnZoomOut)
				panel.Zoom = panel.Zoom / 1.25f;
			else if (b == bar.btnZoom || b == bar.btnMagnifier)
				panel.Zoom = panel.Zoom == 1f ? panel.FitZoom : 1f;
			else if (b == bar.btnMultiplePage)
				panel.Columns = panel.Columns == 1 ? 2 : 1;
			else if (b == bar.btnBackgr)
			{
				using (ColorDialog dialog = new ColorDialog())
				{
					dialog.Color = panel.PageColor;
					if (dialog.ShowDialog(this) == DialogResult.OK)
						panel.PageColor = dialog.Color;
				}
			}
			else if (b == bar.btnClosePreview)
				Close();
		}
	}

	/// <summary>预览窗口的工具栏</summary>
	public class PrintPreviewBarEx : ToolBar
	{
		public readonly ToolBarButton btnPrint = new ToolBarButton("打印");
		public readonly ToolBarButton btnPrintDirect = new ToolBarButton("直接打印");
		public readonly ToolBarButton btnPageSetup = new ToolBarButton("页面设置");
		public readonly ToolBarButton btnHeaderFooter = new ToolBarButton("页眉页脚");
		public readonly ToolBarButton btnCustomize = new ToolBarButton("自定义");
		internal readonly ToolBarButton btnSeparator = new ToolBarButton();
		public readonly ToolBarButton btnSeparator2 = new ToolBarButton();
		public readonly ToolBarButton btnMagnifier = new ToolBarButton("放大镜");
		public readonly ToolBarButton btnZoomOut = new ToolBarButton("缩小");
		public readonly ToolBarButton btnZoom = new ToolBarButton("缩放");
		public readonly ToolBarButton btnZoomIn = new ToolBarButton("放大");
		public readonly ToolBarButton btnFirstPage = new ToolBarButton("首页");
		public readonly ToolBarButton btnPrevPage = new ToolBarButton("上一页");
		public readonly ToolBarButton btnNextPage = new ToolBarButton("下一页");
		public readonly ToolBarButton btnLastPage = new ToolBarButton("最后一页");
		public readonly ToolBarButton btnMultiplePage = new ToolBarButton("多页");
		public readonly ToolBarButton btnBackgr = new ToolBarButton("背景");
		public readonly ToolBarButton btnClosePreview = new ToolBarButton("关闭");

		internal PrintPreviewBarEx()
		{
			Appearance = ToolBarAppearance.Flat;
			TextAlign = ToolBarTextAlign.Right;
			btnSeparator.Style = ToolBarButtonStyle.Separator;
			btnSeparator2.Style = ToolBarButtonStyle.Separator;
			Buttons.AddRange(new ToolBarButton[] { btnPrint, btnPrintDirect, btnPageSetup, btnHeaderFooter, btnCustomize, btnSeparator,
				btnMagnifier, btnZoomOut, btnZoom, btnZoomIn, btnSeparator2, btnFirstPage, btnPrevPage, btnNextPage, btnLastPage, btnMultiplePage,
				btnBackgr, btnClosePreview });
		}
	}

	/// <summary>画出文档各页的面板</summary>
	internal class PreviewPanel : Panel
	{
		private PrintingSystem printingSystem;
		private ArrayList pages = new ArrayList();
		private int pageIndex;
		private float zoom = 1f;
		private int columns = 1;
		private Color pageColor = Color.White;

		internal event EventHandler PageChanged;

		internal PreviewPanel(PrintingSystem printingSystem)
		{
			this.printingSystem = printingSystem;
			AutoScroll = true;
			BackColor = SystemColors.AppWorkspace;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		internal void Reload()
		{
			pages = printingSystem.Pages;
			PageIndex = pageIndex;
			UpdateScrollSize();
			Invalidate();
		}

		internal int PageCount
		{
			get { return pages.Count; }
		}

		internal int PageIndex
		{
			get { return pageIndex; }
			set
			{
				pageIndex = Math.Max(0, Math.Min(value, pages.Count - 1));
				AutoScrollPosition = Point.Empty;
				Invalidate();
				if (PageChanged != null)
					PageChanged(this, EventArgs.Empty);
			}
		}

		internal float Zoom
		{
			get { return zoom; }
			set
			{
				zoom = Math.Max(0.1f, Math.Min(value, 8f));
				UpdateScrollSize();
				Invalidate();
			}
		}

		internal int Columns
		{
			get { return columns; }
			set
			{
				columns = value;
				UpdateScrollSize();
				Invalidate();
			}
		}

		internal Color PageColor
		{
			get { return pageColor; }
			set
			{
				pageColor = value;
				Invalidate();
			}
		}

		/// <summary>一页整宽放入窗口的比例</summary>
		internal float FitZoom
		{
			get
			{
				SizeF paper = printingSystem.PageSettings.PaperSizeF;
				return Math.Max(0.1f, (ClientSize.Width - 40) / (paper.Width * 0.96f * columns));
			}
		}

		private Size PagePixels
		{
			get
			{
				SizeF paper = printingSystem.PageSettings.PaperSizeF;
				return new Size((int)(paper.Width * 0.96f * zoom), (int)(paper.Height * 0.96f * zoom));
			}
		}

		private void UpdateScrollSize()
		{
			Size p = PagePixels;
			AutoScrollMinSize = new Size(p.Width * columns + 20 * (columns + 1), p.Height + 40);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Size p = PagePixels;
			for (int c = 0; c < columns && pageIndex + c < pages.Count; c++)
			{
				int x = 20 + c * (p.Width + 20) + AutoScrollPosition.X;
				int y = 20 + AutoScrollPosition.Y;
				Rectangle r = new Rectangle(x, y, p.Width, p.Height);
				e.Graphics.FillRectangle(Brushes.Gray, new Rectangle(r.X + 3, r.Y + 3, r.Width, r.Height));
				using (Brush b = new SolidBrush(pageColor))
					e.Graphics.FillRectangle(b, r);
				e.Graphics.DrawRectangle(Pens.Black, r);
				System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
				e.Graphics.TranslateTransform(x, y);
				DocumentPage.Prepare(e.Graphics, 96f, 96f, zoom);
				SizeF paper = printingSystem.PageSettings.PaperSizeF;
				e.Graphics.SetClip(new RectangleF(0, 0, paper.Width, paper.Height));
				((DocumentPage)pages[pageIndex + c]).Draw(e.Graphics);
				e.Graphics.Restore(state);
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if ((ModifierKeys & Keys.Control) != 0)
				Zoom = e.Delta > 0 ? zoom * 1.1f : zoom / 1.1f;
			else
				base.OnMouseWheel(e);
		}
	}
}
