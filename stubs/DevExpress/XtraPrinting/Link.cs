// Stand-in for DevExpress (DevExpress.XtraPrinting): a link builds a
// printing system's document area by area, asking its printable component (and its own
// overrides) to draw each area.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
	public interface ILink
	{
	}

	/// <summary>能把自己画进打印文档的对象</summary>
	public interface IPrintable
	{
		void Initialize(IPrintingSystem ps, ILink link);

		void CreateArea(string areaName, IBrickGraphics graph);
	}

	/// <summary>
	/// 把 Component 画进打印系统的链接。各区依次为 PageHeader、PageFooter、ReportHeader、
	/// DetailHeader、Detail、DetailFooter、ReportFooter，坐标以屏幕像素计。
	/// </summary>
	public class PrintableComponentLink : ILink
	{
		private PrintingSystem printingSystem;
		private IPrintable component;
		private bool landscape;
		private PaperKind paperKind = PaperKind.A4;
		private Margins margins = new Margins(100, 100, 100, 100);

		public PrintableComponentLink(PrintingSystem printingSystem)
		{
			this.printingSystem = printingSystem;
		}

		public IPrintable Component
		{
			get { return component; }
			set { component = value; }
		}

		public bool Landscape
		{
			get { return landscape; }
			set { landscape = value; }
		}

		public PaperKind PaperKind
		{
			get { return paperKind; }
			set { paperKind = value; }
		}

		/// <summary>页边距（百分之一英寸）</summary>
		public Margins Margins
		{
			get { return margins; }
			set { margins = value; }
		}

		/// <summary>按链接的页面设置在打印系统中建立文档</summary>
		public void CreateDocument(PrintingSystem ps)
		{
			printingSystem = ps;
			ps.PageSettings.Landscape = landscape;
			ps.PageSettings.PaperKind = paperKind;
			ps.PageSettings.LeftMargin = margins.Left;
			ps.PageSettings.RightMargin = margins.Right;
			ps.PageSettings.TopMargin = margins.Top;
			ps.PageSettings.BottomMargin = margins.Bottom;
			if (component != null)
				component.Initialize(ps, this);
			ps.Begin();
			BrickGraphics graph = ps.Graph;
			GraphicsUnit unit = graph.PageUnit;
			graph.PageUnit = GraphicsUnit.Pixel;
			try
			{
				graph.Modifier = BrickModifier.MarginalHeader;
				CreatePageHeader(graph);
				graph.Modifier = BrickModifier.MarginalFooter;
				CreatePageFooter(graph);
				graph.Modifier = BrickModifier.ReportHeader;
				CreateArea("ReportHeader", graph);
				graph.Modifier = BrickModifier.DetailHeader;
				CreateArea("DetailHeader", graph);
				graph.Modifier = BrickModifier.Detail;
				CreateDetail(graph);
				graph.Modifier = BrickModifier.ReportFooter;
				CreateArea("DetailFooter", graph);
				CreateArea("ReportFooter", graph);
			}
			finally
			{
				graph.PageUnit = unit;
			}
			ps.End();
			ps.DocumentLink = this;
		}

		private void CreateArea(string areaName, BrickGraphics graph)
		{
			if (component != null)
				component.CreateArea(areaName, graph);
		}

		protected virtual void CreatePageHeader(BrickGraphics graph)
		{
			CreateArea("PageHeader", graph);
		}

		protected virtual void CreatePageFooter(BrickGraphics graph)
		{
			CreateArea("PageFooter", graph);
		}

		protected virtual void CreateDetail(BrickGraphics graph)
		{
			CreateArea("Detail", graph);
		}
	}
}
