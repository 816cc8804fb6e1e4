// Stand-in for DevExpress (DevExpress.XtraPrinting.Native): the
// document the printing system builds from bricks, laid out into pages, and drawn on a page.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraPrinting.Native
{
	/// <summary>放入文档的一个砖块及其区域、单位与分组</summary>
	internal class DocumentBrick
	{
		internal Brick Brick;
		internal BrickModifier Area;
		internal float Scale;
		internal int Union;

		/// <summary>以百分之一英寸计的位置</summary>
		internal RectangleF Bounds
		{
			get
			{
				RectangleF r = Brick.Rect;
				return new RectangleF(r.X * Scale, r.Y * Scale, r.Width * Scale, r.Height * Scale);
			}
		}
	}

	/// <summary>页上的一个砖块：位置与剪裁区（纸面坐标，百分之一英寸）</summary>
	internal class PlacedBrick
	{
		internal Brick Brick;
		internal RectangleF Bounds;
		internal RectangleF Clip;
	}

	/// <summary>一页</summary>
	internal class DocumentPage
	{
		internal ArrayList Bricks = new ArrayList();
		internal SizeF PaperSize;

		/// <summary>
		/// 让 g 以百分之一英寸为单位：页单位取像素，再按设备分辨率缩放（文字也随之缩放）。
		/// zoom 为预览的缩放比例。
		/// </summary>
		internal static void Prepare(Graphics g, float dpiX, float dpiY, float zoom)
		{
			g.PageUnit = GraphicsUnit.Pixel;
			g.ScaleTransform(dpiX / 100f * zoom, dpiY / 100f * zoom);
		}

		/// <summary>在 g 上画这一页（g 已由 Prepare 设为百分之一英寸，原点在纸的左上角）</summary>
		internal void Draw(Graphics g)
		{
			foreach (PlacedBrick p in Bricks)
			{
				GraphicsState state = g.Save();
				g.SetClip(p.Clip, CombineMode.Intersect);
				p.Brick.Draw(g, p.Bounds);
				g.Restore(state);
			}
		}
	}

	/// <summary>砖块的集合，按区域排成若干页</summary>
	internal class Document
	{
		private ArrayList bricks = new ArrayList();
		private int unions;

		internal void Add(Brick brick, BrickModifier area, float scale, int union)
		{
			DocumentBrick db = new DocumentBrick();
			db.Brick = brick;
			db.Area = area;
			db.Scale = scale;
			db.Union = union;
			bricks.Add(db);
		}

		internal int NewUnion()
		{
			return ++unions;
		}

		internal bool IsEmpty
		{
			get { return bricks.Count == 0; }
		}

		private static bool IsFlow(BrickModifier area)
		{
			return area == BrickModifier.Detail || area == BrickModifier.UnGrouped || area == BrickModifier.None;
		}

		private ArrayList Select(BrickModifier area)
		{
			ArrayList list = new ArrayList();
			foreach (DocumentBrick b in bricks)
				if (b.Area == area)
					list.Add(b);
			return list;
		}

		private ArrayList SelectFlow()
		{
			ArrayList list = new ArrayList();
			foreach (DocumentBrick b in bricks)
				if (IsFlow(b.Area))
					list.Add(b);
			return list;
		}

		private static float Bottom(ArrayList list)
		{
			float bottom = 0;
			foreach (DocumentBrick b in list)
				bottom = Math.Max(bottom, b.Bounds.Bottom);
			return bottom;
		}

		private static float Right(ArrayList list)
		{
			float right = 0;
			foreach (DocumentBrick b in list)
				right = Math.Max(right, b.Bounds.Right);
			return right;
		}

		/// <summary>一段连续内容中的一块（单个砖块或一组）</summary>
		private class Block : IComparable
		{
			internal float Start;
			internal float End;
			internal bool Separable;

			public int CompareTo(object o)
			{
				return Start.CompareTo(((Block)o).Start);
			}
		}

		private static ArrayList Blocks(ArrayList list, bool vertical)
		{
			Hashtable groups = new Hashtable();
			ArrayList blocks = new ArrayList();
			foreach (FlowItem f in list)
			{
				float start = vertical ? f.Bounds.Top : f.Bounds.Left;
				float end = vertical ? f.Bounds.Bottom : f.Bounds.Right;
				bool separable = vertical ? f.Brick.Brick.Separable : f.Brick.Brick.SeparableHorz;
				Block block = f.Brick.Union > 0 ? groups[f.Brick.Union] as Block : null;
				if (block == null)
				{
					block = new Block();
					block.Start = start;
					block.End = end;
					block.Separable = separable;
					blocks.Add(block);
					if (f.Brick.Union > 0)
						groups[f.Brick.Union] = block;
				}
				else
				{
					block.Start = Math.Min(block.Start, start);
					block.End = Math.Max(block.End, end);
				}
			}
			blocks.Sort();
			return blocks;
		}

		/// <summary>
		/// 分段：段首在砖块的起点处，使砖块不被切开；砖块比一段还长时才切开。
		/// firstLength 为第一段的长度，otherLength 为其后各段的长度。
		/// </summary>
		private static ArrayList Breaks(ArrayList blocks, float firstLength, float otherLength)
		{
			ArrayList breaks = new ArrayList();
			float start = 0;
			float length = firstLength;
			bool empty = true;
			breaks.Add(start);
			foreach (Block b in blocks)
			{
				if (b.End - start <= length + 0.01f)
				{
					empty = false;
					continue;
				}
				if (!b.Separable && b.Start > start && b.End - b.Start <= otherLength)
				{
					start = b.Start;
					// 本段尚无内容时只把段首移到砖块处，不留空白页
					if (empty)
						breaks[breaks.Count - 1] = start;
					else
					{
						breaks.Add(start);
						length = otherLength;
					}
				}
				while (b.End - start > length + 0.01f)
				{
					start += length;
					breaks.Add(start);
					length = otherLength;
				}
				empty = false;
			}
			return breaks;
		}

		/// <summary>流动内容中的一项：砖块及其在流中的位置</summary>
		private class FlowItem
		{
			internal DocumentBrick Brick;
			internal RectangleF Bounds;

			internal FlowItem(DocumentBrick brick, float dy)
			{
				Brick = brick;
				RectangleF r = brick.Bounds;
				r.Offset(0, dy);
				Bounds = r;
			}
		}

		/// <summary>
		/// 排页。每页上方为 MarginalHeader，下方为 MarginalFooter；中间依次流动
		/// ReportHeader、明细、DetailBand 与 ReportFooter，DetailHeader 在每页明细之上重复。
		/// 页眉页脚合起来占去大半页时，页眉改作报表头只出现一次。内容比纸宽时横向分页。
		/// </summary>
		internal ArrayList Layout(SizeF paper, System.Drawing.Printing.Margins margins)
		{
			float left = margins.Left, top = margins.Top;
			float width = Math.Max(10f, paper.Width - margins.Left - margins.Right);
			float height = Math.Max(10f, paper.Height - margins.Top - margins.Bottom);

			ArrayList marginalHeader = Select(BrickModifier.MarginalHeader);
			ArrayList marginalFooter = Select(BrickModifier.MarginalFooter);
			ArrayList reportHeader = Select(BrickModifier.ReportHeader);
			ArrayList detailHeader = Select(BrickModifier.DetailHeader);
			ArrayList detailBand = Select(BrickModifier.DetailBand);
			ArrayList reportFooter = Select(BrickModifier.ReportFooter);
			ArrayList detail = SelectFlow();

			float mh = Bottom(marginalHeader);
			float mf = Bottom(marginalFooter);
			ArrayList flow = new ArrayList();
			float y = 0;
			if (mh + mf > height / 2)
			{
				foreach (DocumentBrick b in marginalHeader)
					flow.Add(new FlowItem(b, y));
				y += mh;
				marginalHeader = new ArrayList();
				mh = 0;
			}
			foreach (DocumentBrick b in reportHeader)
				flow.Add(new FlowItem(b, y));
			float reportHeaderHeight = Bottom(reportHeader);
			y += reportHeaderHeight;
			float detailTop = y;
			foreach (DocumentBrick b in detail)
				flow.Add(new FlowItem(b, y));
			y += Bottom(detail);
			foreach (DocumentBrick b in detailBand)
				flow.Add(new FlowItem(b, y));
			y += Bottom(detailBand);
			foreach (DocumentBrick b in reportFooter)
				flow.Add(new FlowItem(b, y));

			float dh = Bottom(detailHeader);
			float flowHeight = Math.Max(10f, height - mh - mf - dh);
			ArrayList vBreaks = Breaks(Blocks(flow, true), flowHeight, flowHeight);

			ArrayList all = new ArrayList(flow);
			foreach (DocumentBrick b in marginalHeader)
				all.Add(new FlowItem(b, 0));
			foreach (DocumentBrick b in marginalFooter)
				all.Add(new FlowItem(b, 0));
			foreach (DocumentBrick b in detailHeader)
				all.Add(new FlowItem(b, 0));
			ArrayList hBreaks = Breaks(Blocks(all, false), width, width);
			if (Right(bricks) <= width + 0.5f)
			{
				hBreaks.Clear();
				hBreaks.Add(0f);
			}

			ArrayList pages = new ArrayList();
			for (int p = 0; p < vBreaks.Count; p++)
			{
				float vStart = (float)vBreaks[p];
				float vEnd = p + 1 < vBreaks.Count ? (float)vBreaks[p + 1] : float.MaxValue;
				for (int q = 0; q < hBreaks.Count; q++)
				{
					float hStart = (float)hBreaks[q];
					float hEnd = q + 1 < hBreaks.Count ? (float)hBreaks[q + 1] : hStart + width;
					DocumentPage page = new DocumentPage();
					page.PaperSize = paper;
					RectangleF pageClip = new RectangleF(left, top, Math.Min(width, hEnd - hStart), height);
					// 页眉、页脚
					Place(page, marginalHeader, left - hStart, top, new RectangleF(pageClip.X, top, pageClip.Width, mh));
					Place(page, marginalFooter, left - hStart, top + height - mf, new RectangleF(pageClip.X, top + height - mf, pageClip.Width, mf));
					// 明细表头（第一页的明细之前有报表头时排在报表头之后）
					float flowTop = top + mh;
					bool headerHere = dh > 0 && !(p == 0 && vEnd <= detailTop);
					float detailHeaderY = flowTop + (p == 0 ? Math.Min(detailTop, vEnd) - vStart : 0);
					if (headerHere)
					{
						Place(page, detailHeader, left - hStart, detailHeaderY, new RectangleF(pageClip.X, detailHeaderY, pageClip.Width, dh));
					}
					// 流动内容
					float clipHeight = Math.Min(vEnd - vStart, flowHeight);
					foreach (FlowItem f in flow)
					{
						if (f.Bounds.Bottom <= vStart || f.Bounds.Top >= vEnd)
							continue;
						if (f.Bounds.Right <= hStart || f.Bounds.Left >= hEnd)
							continue;
						float shift = headerHere && f.Bounds.Top >= detailTop - 0.01f ? dh : 0;
						PlacedBrick pb = new PlacedBrick();
						pb.Brick = f.Brick.Brick;
						RectangleF r = f.Bounds;
						r.Offset(left - hStart, flowTop - vStart + shift);
						pb.Bounds = r;
						pb.Clip = RectangleF.Intersect(pageClip, new RectangleF(left, flowTop, width, clipHeight + dh));
						page.Bricks.Add(pb);
					}
					pages.Add(page);
				}
			}
			return pages;
		}

		private static void Place(DocumentPage page, ArrayList list, float dx, float dy, RectangleF clip)
		{
			foreach (DocumentBrick b in list)
			{
				PlacedBrick pb = new PlacedBrick();
				pb.Brick = b.Brick;
				RectangleF r = b.Bounds;
				r.Offset(dx, dy);
				pb.Bounds = r;
				pb.Clip = clip;
				page.Bricks.Add(pb);
			}
		}
	}
}
