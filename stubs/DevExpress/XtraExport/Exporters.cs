// Stand-in for DevExpress (DevExpress.XtraExport): writes the pages
// of a printing system's document as an HTML file or as a PDF with one picture per page.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraExport
{
	/// <summary>把页写成 HTML：每页一个块，砖块按位置放置</summary>
	internal static class HtmlExporter
	{
		private const float PixelsPerHundredth = 0.96f;

		internal static void Export(ArrayList pages, string filePath, string charSet)
		{
			Encoding encoding;
			try
			{
				encoding = Encoding.GetEncoding(charSet == null || charSet.Length == 0 ? "utf-8" : charSet);
			}
			catch (ArgumentException)
			{
				encoding = Encoding.UTF8;
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("<!DOCTYPE html>\n<html>\n<head>\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=").Append(encoding.WebName).Append("\">\n");
			sb.Append("<style>\n.page{position:relative;margin:10px auto;background:#fff;border:1px solid #999;overflow:hidden}\n");
			sb.Append(".clip{position:absolute;overflow:hidden}\n.b{position:absolute;box-sizing:border-box;overflow:hidden;display:flex}\n</style>\n</head>\n<body style=\"background:#ddd\">\n");
			foreach (DocumentPage page in pages)
			{
				sb.AppendFormat(CultureInfo.InvariantCulture, "<div class=\"page\" style=\"width:{0:0}px;height:{1:0}px\">\n", page.PaperSize.Width * PixelsPerHundredth, page.PaperSize.Height * PixelsPerHundredth);
				foreach (PlacedBrick p in page.Bricks)
					AppendBrick(sb, p);
				sb.Append("</div>\n");
			}
			sb.Append("</body>\n</html>\n");
			if (encoding is UTF8Encoding)
				encoding = new UTF8Encoding(false);
			File.WriteAllText(filePath, sb.ToString(), encoding);
		}

		private static string Px(float hundredths)
		{
			return (hundredths * PixelsPerHundredth).ToString("0.#", CultureInfo.InvariantCulture) + "px";
		}

		private static string Css(Color c)
		{
			if (c.IsEmpty || c.A == 0)
				return "transparent";
			return string.Format("#{0:x2}{1:x2}{2:x2}", c.R, c.G, c.B);
		}

		private static void AppendBrick(StringBuilder sb, PlacedBrick p)
		{
			RectangleF clip = RectangleF.Intersect(p.Clip, p.Bounds);
			if (clip.Width <= 0 || clip.Height <= 0)
			{
				if (!(p.Brick is LineBrick))
					return;
				clip = p.Clip;
			}
			RectangleF r = p.Bounds;
			sb.Append("<div class=\"clip\" style=\"left:").Append(Px(clip.X)).Append(";top:").Append(Px(clip.Y))
				.Append(";width:").Append(Px(clip.Width)).Append(";height:").Append(Px(clip.Height)).Append("\">");
			string pos = "left:" + Px(r.X - clip.X) + ";top:" + Px(r.Y - clip.Y) + ";width:" + Px(r.Width) + ";height:" + Px(r.Height);
			LineBrick line = p.Brick as LineBrick;
			if (line != null)
			{
				float w = Math.Max(1f, r.Width * PixelsPerHundredth), h = Math.Max(1f, r.Height * PixelsPerHundredth);
				sb.Append("<svg style=\"position:absolute;").Append(pos).Append("\" viewBox=\"0 0 ")
					.Append(w.ToString("0.#", CultureInfo.InvariantCulture)).Append(' ').Append(h.ToString("0.#", CultureInfo.InvariantCulture))
					.Append("\"><line x1=\"0\" y1=\"").Append(line.Rising ? h.ToString("0.#", CultureInfo.InvariantCulture) : "0")
					.Append("\" x2=\"").Append(w.ToString("0.#", CultureInfo.InvariantCulture)).Append("\" y2=\"")
					.Append(line.Rising ? "0" : h.ToString("0.#", CultureInfo.InvariantCulture))
					.Append("\" stroke=\"").Append(Css(line.Color)).Append("\" stroke-width=\"").Append(line.Width.ToString(CultureInfo.InvariantCulture)).Append("\"/></svg>");
				sb.Append("</div>\n");
				return;
			}
			VisualBrick v = p.Brick as VisualBrick;
			sb.Append("<div class=\"b\" style=\"").Append(pos);
			if (v != null)
			{
				sb.Append(";background:").Append(Css(v.BackColor));
				string border = "1px solid " + Css(v.BorderColor);
				if ((v.Sides & BorderSide.Left) != 0) sb.Append(";border-left:").Append(border);
				if ((v.Sides & BorderSide.Top) != 0) sb.Append(";border-top:").Append(border);
				if ((v.Sides & BorderSide.Right) != 0) sb.Append(";border-right:").Append(border);
				if ((v.Sides & BorderSide.Bottom) != 0) sb.Append(";border-bottom:").Append(border);
			}
			TextBrick t = p.Brick as TextBrick;
			if (t != null && t.Font != null)
			{
				sb.Append(";font-family:'").Append(t.Font.Name).Append("';font-size:")
					.Append(t.Font.SizeInPoints.ToString("0.#", CultureInfo.InvariantCulture)).Append("pt;color:").Append(Css(t.ForeColor));
				if (t.Font.Bold) sb.Append(";font-weight:bold");
				if (t.Font.Italic) sb.Append(";font-style:italic");
				sb.Append(";justify-content:").Append(Flex(t.StringFormat.Alignment)).Append(";align-items:").Append(Flex(t.StringFormat.LineAlignment));
				sb.Append(";text-align:").Append(t.StringFormat.Alignment == StringAlignment.Far ? "right" : t.StringFormat.Alignment == StringAlignment.Center ? "center" : "left");
				if ((t.StringFormat.FormatFlags & StringFormatFlags.NoWrap) != 0)
					sb.Append(";white-space:nowrap");
				sb.Append("\"><span style=\"padding:0 2px\">").Append(Encode(t.Text)).Append("</span></div>");
			}
			else if (p.Brick is ImageBrick)
			{
				sb.Append("\">");
				Image image = ((ImageBrick)p.Brick).Image;
				if (image != null)
				{
					using (MemoryStream ms = new MemoryStream())
					{
						using (Bitmap copy = new Bitmap(image))
							copy.Save(ms, ImageFormat.Png);
						sb.Append("<img style=\"width:100%;height:100%\" src=\"data:image/png;base64,").Append(Convert.ToBase64String(ms.ToArray())).Append("\">");
					}
				}
				sb.Append("</div>");
			}
			else if (p.Brick is CheckBoxBrick)
				sb.Append(";justify-content:center;align-items:center\">").Append(((CheckBoxBrick)p.Brick).Checked ? "&#9745;" : "&#9744;").Append("</div>");
			else
				sb.Append("\"></div>");
			sb.Append("</div>\n");
		}

		private static string Flex(StringAlignment a)
		{
			return a == StringAlignment.Far ? "flex-end" : a == StringAlignment.Center ? "center" : "flex-start";
		}

		internal static string Encode(string s)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in s)
			{
				switch (c)
				{
					case '<': sb.Append("&lt;"); break;
					case '>': sb.Append("&gt;"); break;
					case '&': sb.Append("&amp;"); break;
					case '"': sb.Append("&quot;"); break;
					case '\n': sb.Append("<br>"); break;
					case '\r': break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}
	}

	/// <summary>把页写成 PDF：每页画成一张 150 dpi 的图片</summary>
	internal static class PdfExporter
	{
		private const float Dpi = 150f;

		internal static void Export(ArrayList pages, Stream stream)
		{
			PdfWriter w = new PdfWriter(stream);
			w.Write("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
			int pagesId = 2;
			int next = 3;
			int[] pageIds = new int[pages.Count];
			for (int i = 0; i < pages.Count; i++)
			{
				DocumentPage page = (DocumentPage)pages[i];
				int imageId = next++, contentId = next++, pageId = next++;
				pageIds[i] = pageId;
				int pw = Math.Max(1, (int)Math.Round(page.PaperSize.Width * Dpi / 100f));
				int ph = Math.Max(1, (int)Math.Round(page.PaperSize.Height * Dpi / 100f));
				// Each page becomes one JPEG picture, so the PDF's text cannot be selected or
				// searched, unlike the DevExpress PDF export, which writes text and vector
				// graphics.
				byte[] jpeg = RenderPage(page, pw, ph);
				w.BeginObject(imageId);
				w.Write(string.Format(CultureInfo.InvariantCulture,
					"<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>\nstream\n",
					pw, ph, jpeg.Length));
				w.Write(jpeg);
				w.Write("\nendstream\n");
				w.EndObject();
				float widthPt = page.PaperSize.Width * 0.72f, heightPt = page.PaperSize.Height * 0.72f;
				string content = string.Format(CultureInfo.InvariantCulture, "q {0:0.##} 0 0 {1:0.##} 0 0 cm /Im0 Do Q\n", widthPt, heightPt);
				w.BeginObject(contentId);
				w.Write("<< /Length " + content.Length + " >>\nstream\n" + content + "endstream\n");
				w.EndObject();
				w.BeginObject(pageId);
				w.Write(string.Format(CultureInfo.InvariantCulture,
					"<< /Type /Page /Parent {0} 0 R /MediaBox [0 0 {1:0.##} {2:0.##}] /Resources << /XObject << /Im0 {3} 0 R >> >> /Contents {4} 0 R >>\n",
					pagesId, widthPt, heightPt, imageId, contentId));
				w.EndObject();
			}
			w.BeginObject(1);
			w.Write("<< /Type /Catalog /Pages " + pagesId + " 0 R >>\n");
			w.EndObject();
			StringBuilder kids = new StringBuilder();
			foreach (int id in pageIds)
				kids.Append(id).Append(" 0 R ");
			w.BeginObject(pagesId);
			w.Write("<< /Type /Pages /Kids [" + kids.ToString() + "] /Count " + pageIds.Length + " >>\n");
			w.EndObject();
			w.Finish(next, 1);
		}

		private static byte[] RenderPage(DocumentPage page, int width, int height)
		{
			using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
			{
				bmp.SetResolution(Dpi, Dpi);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					DocumentPage.Prepare(g, Dpi, Dpi, 1f);
					page.Draw(g);
				}
				using (MemoryStream ms = new MemoryStream())
				{
					bmp.Save(ms, ImageFormat.Jpeg);
					return ms.ToArray();
				}
			}
		}

		/// <summary>记下各对象位置的写出器</summary>
		private class PdfWriter
		{
			private Stream stream;
			private long start;
			private Hashtable offsets = new Hashtable();

			internal PdfWriter(Stream stream)
			{
				this.stream = stream;
				start = stream.CanSeek ? stream.Position : 0;
			}

			private long position;

			internal void Write(string s)
			{
				byte[] bytes = Encoding.GetEncoding("ISO-8859-1").GetBytes(s);
				Write(bytes);
			}

			internal void Write(byte[] bytes)
			{
				stream.Write(bytes, 0, bytes.Length);
				position += bytes.Length;
			}

			internal void BeginObject(int id)
			{
				offsets[id] = position;
				Write(id + " 0 obj\n");
			}

			internal void EndObject()
			{
				Write("endobj\n");
			}

			internal void Finish(int objectCount, int rootId)
			{
				long xref = position;
				StringBuilder sb = new StringBuilder();
				sb.Append("xref\n0 ").Append(objectCount).Append("\n0000000000 65535 f \n");
				for (int i = 1; i < objectCount; i++)
				{
					long off = offsets.ContainsKey(i) ? (long)offsets[i] : 0;
					sb.Append(off.ToString("0000000000")).Append(" 00000 n \n");
				}
				sb.Append("trailer\n<< /Size ").Append(objectCount).Append(" /Root ").Append(rootId).Append(" 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
				Write(sb.ToString());
				stream.Flush();
			}
		}
	}
}

namespace DevExpress.XtraExport
{
	/// <summary>导出的目标</summary>
	public interface IExportProvider
	{
	}

	/// <summary>把一个视图导出到目标</summary>
	public interface IExportLink
	{
		void ExportTo(bool exportHeaders);
	}

	/// <summary>
	/// 导出为 HTML 表格：导出的行先存在缓存中，CommitStyles 写出样式表，CommitCache 写出表格。
	/// </summary>
	public class ExportHtmlProvider : IExportProvider
	{
		private Stream stream;
		private ArrayList widths = new ArrayList();
		private ArrayList rows = new ArrayList();

		private class Row
		{
			internal string[] Cells;
			internal StringAlignment[] Alignments;
			internal bool Header;
		}

		public ExportHtmlProvider(Stream stream)
		{
			this.stream = stream;
		}

		internal void SetColumnWidths(int[] columnWidths)
		{
			widths = new ArrayList(columnWidths);
		}

		internal void AddRow(string[] cells, StringAlignment[] alignments, bool header)
		{
			Row row = new Row();
			row.Cells = cells;
			row.Alignments = alignments;
			row.Header = header;
			rows.Add(row);
		}

		/// <summary>写出表格用的样式</summary>
		internal void CommitStyles(StreamWriter writer)
		{
			writer.Write("<style type=\"text/css\">\n");
			writer.Write(".xgtable{border-collapse:collapse;table-layout:fixed}\n");
			writer.Write(".xghead{border:1px solid #808080;background-color:#d4d0c8;text-align:center;font-weight:normal}\n");
			writer.Write(".xgcell{border:1px solid #808080;padding:0 2px;white-space:nowrap;overflow:hidden}\n");
			writer.Write("</style>\n");
		}

		/// <summary>写出缓存的表格</summary>
		public void CommitCache(StreamWriter writer)
		{
			writer.Write("<table class=\"xgtable\" cellspacing=\"0\" cellpadding=\"0\">\n");
			foreach (int w in widths)
				writer.Write("<col width=\"" + w + "\">\n");
			foreach (Row row in rows)
			{
				writer.Write("<tr>");
				for (int i = 0; i < row.Cells.Length; i++)
				{
					string align = row.Alignments[i] == StringAlignment.Far ? "right" : row.Alignments[i] == StringAlignment.Center ? "center" : "left";
					string text = HtmlExporter.Encode(row.Cells[i]);
					if (text.Length == 0)
						text = "&nbsp;";
					if (row.Header)
						writer.Write("<th class=\"xghead\">" + text + "</th>");
					else
						writer.Write("<td class=\"xgcell\" style=\"text-align:" + align + "\">" + text + "</td>");
				}
				writer.Write("</tr>\n");
			}
			writer.Write("</table>\n");
		}
	}
}
