// Stand-in for DevExpress (DevExpress.XtraPrinting): the printing
// system, which collects what the callers draw between Begin and End, lays it out into pages
// of its page settings, and prints, previews or exports them through System.Drawing.Printing.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraExport;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting
{
	public interface IPrintingSystem
	{
	}

	/// <summary>打印系统</summary>
	public class PrintingSystem : Component, ISupportInitialize, IPrintingSystem
	{
		private BrickGraphics graph;
		private XtraPageSettings pageSettings = new XtraPageSettings();
		private LinkCollection links = new LinkCollection();
		private Document document = new Document();
		private ArrayList pages;
		private PrintPreviewFormEx previewForm;
		private PrintableComponentLink documentLink;

		/// <summary>在预览中改了页边距之后</summary>
		public event MarginsChangeEventHandler AfterMarginsChange;

		public PrintingSystem()
		{
			graph = new BrickGraphics(this);
		}

		public PrintingSystem(IContainer container)
			: this()
		{
			container.Add(this);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public BrickGraphics Graph
		{
			get { return graph; }
		}

		public XtraPageSettings PageSettings
		{
			get { return pageSettings; }
		}

		public LinkCollection Links
		{
			get { return links; }
		}

		/// <summary>预览窗口</summary>
		public PrintPreviewFormEx PreviewForm
		{
			get
			{
				if (previewForm == null || previewForm.IsDisposed)
					previewForm = new PrintPreviewFormEx(this);
				return previewForm;
			}
		}

		internal Document Document
		{
			get { return document; }
		}

		internal PrintableComponentLink DocumentLink
		{
			get { return documentLink; }
			set { documentLink = value; }
		}

		/// <summary>开始一个新文档（旧的丢弃）</summary>
		public void Begin()
		{
			document = new Document();
			pages = null;
			documentLink = null;
			graph.Reset();
		}

		/// <summary>文档画完：排页并刷新预览</summary>
		public void End()
		{
			pages = null;
			if (previewForm != null && !previewForm.IsDisposed)
				previewForm.RefreshPages();
		}

		/// <summary>按当前页面设置排出的页</summary>
		internal ArrayList Pages
		{
			get
			{
				if (pages == null)
				{
					pages = document.Layout(pageSettings.PaperSizeF, pageSettings.Margins);
				}
				return pages;
			}
		}

		/// <summary>改了页面设置：重新排页；页边距变了则引发 AfterMarginsChange</summary>
		internal void OnPageSettingsChanged(bool marginsChanged)
		{
			pages = null;
			if (marginsChanged)
			{
				if (documentLink != null)
				{
					documentLink.Margins = pageSettings.Margins;
					documentLink.CreateDocument(this);
				}
				if (AfterMarginsChange != null)
					AfterMarginsChange(this, new MarginsChangeEventArgs(pageSettings.Margins));
			}
			pages = null;
			if (previewForm != null && !previewForm.IsDisposed)
				previewForm.RefreshPages();
		}

		private PrintDocument CreatePrintDocument()
		{
			return new DocumentPrinter(this);
		}

		/// <summary>直接用默认打印机打印</summary>
		public void Print()
		{
			PrintDocument doc = CreatePrintDocument();
			try
			{
				doc.Print();
			}
			finally
			{
				doc.Dispose();
			}
		}

		/// <summary>选打印机后打印</summary>
		public void PrintDlg()
		{
			PrintDocument doc = CreatePrintDocument();
			try
			{
				PrintDialog dialog = new PrintDialog();
				dialog.Document = doc;
				dialog.AllowSomePages = true;
				dialog.UseEXDialog = true;
				if (dialog.ShowDialog() == DialogResult.OK)
					doc.Print();
				dialog.Dispose();
			}
			finally
			{
				doc.Dispose();
			}
		}

		/// <summary>页面设置对话框</summary>
		public void PageSetup()
		{
			PageSetupDialog dialog = new PageSetupDialog();
			System.Drawing.Printing.PageSettings ps = new System.Drawing.Printing.PageSettings();
			ps.Landscape = pageSettings.Landscape;
			ps.Margins = pageSettings.Margins;
			SizeF paper = XtraPageSettings.PortraitSize(pageSettings.PaperKind);
			ps.PaperSize = new PaperSize(pageSettings.PaperKind.ToString(), (int)paper.Width, (int)paper.Height);
			dialog.PageSettings = ps;
			dialog.AllowPrinter = false;
			dialog.EnableMetric = true;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				System.Drawing.Printing.Margins old = pageSettings.Margins;
				pageSettings.Landscape = dialog.PageSettings.Landscape;
				// A custom paper size chosen in the dialog is dropped here, and the previous paper
				// kind is kept. The real page settings can hold a custom paper size.
				if (dialog.PageSettings.PaperSize != null && dialog.PageSettings.PaperSize.Kind != PaperKind.Custom)
					pageSettings.PaperKind = dialog.PageSettings.PaperSize.Kind;
				System.Drawing.Printing.Margins m = dialog.PageSettings.Margins;
				pageSettings.LeftMargin = m.Left;
				pageSettings.RightMargin = m.Right;
				pageSettings.TopMargin = m.Top;
				pageSettings.BottomMargin = m.Bottom;
				OnPageSettingsChanged(!old.Equals(pageSettings.Margins));
			}
			dialog.Dispose();
		}

		/// <summary>导出为 HTML 文件</summary>
		public void ExportToHtml(string filePath, string htmlCharSet)
		{
			HtmlExporter.Export(Pages, filePath, htmlCharSet);
		}

		/// <summary>导出为 PDF</summary>
		public void ExportToPdf(Stream stream)
		{
			PdfExporter.Export(Pages, stream);
		}

		/// <summary>把页送给打印机</summary>
		private class DocumentPrinter : PrintDocument
		{
			private PrintingSystem ps;
			private int index;
			private int last;

			public DocumentPrinter(PrintingSystem ps)
			{
				this.ps = ps;
				DocumentName = "打印文档";
				ps.pageSettings.ApplyTo(DefaultPageSettings);
			}

			protected override void OnBeginPrint(PrintEventArgs e)
			{
				base.OnBeginPrint(e);
				index = 0;
				last = ps.Pages.Count - 1;
				if (PrinterSettings.PrintRange == PrintRange.SomePages)
				{
					index = Math.Max(0, PrinterSettings.FromPage - 1);
					last = Math.Min(last, PrinterSettings.ToPage - 1);
				}
			}

			protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
			{
				base.OnQueryPageSettings(e);
				ps.pageSettings.ApplyTo(e.PageSettings);
			}

			protected override void OnPrintPage(PrintPageEventArgs e)
			{
				base.OnPrintPage(e);
				if (index > last)
				{
					e.HasMorePages = false;
					return;
				}
				DocumentPage.Prepare(e.Graphics, e.Graphics.DpiX, e.Graphics.DpiY, 1f);
				e.Graphics.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
				((DocumentPage)ps.Pages[index]).Draw(e.Graphics);
				index++;
				e.HasMorePages = index <= last;
			}
		}
	}

	/// <summary>页面设置：纸张、方向与页边距（百分之一英寸）</summary>
	public class XtraPageSettings
	{
		private PaperKind paperKind = PaperKind.A4;
		private bool landscape;
		private int leftMargin = 100;
		private int rightMargin = 100;
		private int topMargin = 100;
		private int bottomMargin = 100;

		public PaperKind PaperKind
		{
			get { return paperKind; }
			set { paperKind = value; }
		}

		public bool Landscape
		{
			get { return landscape; }
			set { landscape = value; }
		}

		public int LeftMargin
		{
			get { return leftMargin; }
			set { leftMargin = value; }
		}

		public int RightMargin
		{
			get { return rightMargin; }
			set { rightMargin = value; }
		}

		public int TopMargin
		{
			get { return topMargin; }
			set { topMargin = value; }
		}

		public int BottomMargin
		{
			get { return bottomMargin; }
			set { bottomMargin = value; }
		}

		internal System.Drawing.Printing.Margins Margins
		{
			get { return new System.Drawing.Printing.Margins(leftMargin, rightMargin, topMargin, bottomMargin); }
		}

		/// <summary>纸张大小（按方向），百分之一英寸</summary>
		internal SizeF PaperSizeF
		{
			get
			{
				SizeF s = PortraitSize(paperKind);
				return landscape ? new SizeF(s.Height, s.Width) : s;
			}
		}

		/// <summary>可用的大小：纸张去掉页边距，百分之一英寸</summary>
		public SizeF UsefulPageSize
		{
			get
			{
				SizeF s = PaperSizeF;
				return new SizeF(s.Width - leftMargin - rightMargin, s.Height - topMargin - bottomMargin);
			}
		}

		internal void ApplyTo(System.Drawing.Printing.PageSettings ps)
		{
			SizeF s = PortraitSize(paperKind);
			ps.PaperSize = new PaperSize(paperKind.ToString(), (int)Math.Round(s.Width), (int)Math.Round(s.Height));
			ps.Landscape = landscape;
			ps.Margins = Margins;
		}

		/// <summary>纸张的纵向尺寸（宽、高，百分之一英寸）</summary>
		internal static SizeF PortraitSize(PaperKind kind)
		{
			switch (kind)
			{
				case PaperKind.A2: return Mm(420, 594);
				case PaperKind.A3: case PaperKind.A3Transverse: return Mm(297, 420);
				case PaperKind.A3Rotated: return Mm(420, 297);
				case PaperKind.A3Extra: case PaperKind.A3ExtraTransverse: return Mm(322, 445);
				case PaperKind.A4Rotated: return Mm(297, 210);
				case PaperKind.A4Extra: return Mm(236, 322);
				case PaperKind.A4Plus: return Mm(210, 330);
				case PaperKind.A5: case PaperKind.A5Transverse: return Mm(148, 210);
				case PaperKind.A5Rotated: return Mm(210, 148);
				case PaperKind.A5Extra: return Mm(174, 235);
				case PaperKind.A6: return Mm(105, 148);
				case PaperKind.A6Rotated: return Mm(148, 105);
				case PaperKind.APlus: return Mm(227, 356);
				case PaperKind.B4: return Mm(257, 364);
				case PaperKind.B4JisRotated: return Mm(364, 257);
				case PaperKind.B5: case PaperKind.B5Transverse: return Mm(182, 257);
				case PaperKind.B5JisRotated: return Mm(257, 182);
				case PaperKind.B5Extra: return Mm(201, 276);
				case PaperKind.B4Envelope: return Mm(250, 353);
				case PaperKind.B5Envelope: return Mm(176, 250);
				case PaperKind.B6Envelope: return Mm(176, 125);
				case PaperKind.B6Jis: return Mm(128, 182);
				case PaperKind.B6JisRotated: return Mm(182, 128);
				case PaperKind.BPlus: return Mm(305, 487);
				case PaperKind.IsoB4: return Mm(250, 353);
				case PaperKind.C3Envelope: return Mm(324, 458);
				case PaperKind.C4Envelope: return Mm(229, 324);
				case PaperKind.C5Envelope: return Mm(162, 229);
				case PaperKind.C6Envelope: return Mm(114, 162);
				case PaperKind.C65Envelope: return Mm(114, 229);
				case PaperKind.DLEnvelope: return Mm(110, 220);
				case PaperKind.Letter: case PaperKind.LetterSmall: case PaperKind.LetterTransverse: case PaperKind.Note: return new SizeF(850, 1100);
				case PaperKind.LetterRotated: return new SizeF(1100, 850);
				case PaperKind.LetterExtra: case PaperKind.LetterExtraTransverse: return new SizeF(950, 1200);
				case PaperKind.LetterPlus: return new SizeF(850, 1269);
				case PaperKind.Legal: return new SizeF(850, 1400);
				case PaperKind.LegalExtra: return new SizeF(950, 1500);
				case PaperKind.Executive: return new SizeF(725, 1050);
				case PaperKind.Folio: return new SizeF(850, 1300);
				case PaperKind.Ledger: return new SizeF(1700, 1100);
				case PaperKind.Tabloid: return new SizeF(1100, 1700);
				case PaperKind.Statement: return new SizeF(550, 850);
				case PaperKind.CSheet: return new SizeF(1700, 2200);
				case PaperKind.DSheet: return new SizeF(2200, 3400);
				case PaperKind.ESheet: return new SizeF(3400, 4400);
				case PaperKind.GermanStandardFanfold: return new SizeF(850, 1200);
				case PaperKind.GermanLegalFanfold: return new SizeF(850, 1300);
				case PaperKind.InviteEnvelope: return Mm(220, 220);
				case PaperKind.MonarchEnvelope: return new SizeF(387, 750);
				case PaperKind.Number10Envelope: return new SizeF(412, 950);
				default: return Mm(210, 297);
			}
		}

		private static SizeF Mm(float w, float h)
		{
			return new SizeF(w / 0.254f, h / 0.254f);
		}
	}

	/// <summary>PrintingSystem.Links</summary>
	public class LinkCollection : CollectionBase
	{
		public int Add(PrintableComponentLink link)
		{
			return List.Add(link);
		}
	}

	public class MarginsChangeEventArgs : EventArgs
	{
		private System.Drawing.Printing.Margins margins;

		internal MarginsChangeEventArgs(System.Drawing.Printing.Margins margins)
		{
			this.margins = margins;
		}
	}

	public delegate void MarginsChangeEventHandler(object sender, MarginsChangeEventArgs e);

	/// <summary>打印某一页时</summary>
	public class PageEventArgs : EventArgs
	{
	}

	/// <summary>开始打印时</summary>
	public class PrintDocumentEventArgs : EventArgs
	{
	}
}
