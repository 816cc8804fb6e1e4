// Stand-in for the HWPostil format-file viewer (the ActiveX control that AxHWPOSTILLib wraps),
// for its caller, the voucher view FormPZ. The control itself does not exist here and an
// AxHost cannot run under Mono, so this is a plain Windows Forms control with the members the
// caller uses, under the control's own names: it loads a file (an XML document is shown as its
// elements' text, one "name：value" line each; any other file as its text) and prints what it
// shows.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace HWPostil
{
	/// <summary>
	/// 版式文件阅读控件：显示所给文件的文本，并打印它。
	/// </summary>
	public class HWPostilControl : Panel
	{
		private TextBox view;
		private string fileName;

		public HWPostilControl()
		{
			view = new TextBox();
			view.Multiline = true;
			view.ReadOnly = true;
			view.ScrollBars = ScrollBars.Both;
			view.WordWrap = false;
			view.BackColor = SystemColors.Window;
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
		}

		/// <summary>打开文件：1 成功，0 文件不存在或读不出</summary>
		public int LoadFile(string pcFileName)
		{
			try
			{
				view.Text = ToText(File.ReadAllBytes(pcFileName));
				fileName = pcFileName;
				return 1;
			}
			catch(IOException)
			{
			}
			catch(UnauthorizedAccessException)
			{
			}
			CloseDoc(0);
			return 0;
		}

		/// <summary>关闭文件</summary>
		public int CloseDoc(int blReqSaved)
		{
			fileName = null;
			view.Text = string.Empty;
			return 1;
		}

		/// <summary>
		/// 打印显示的文本（blShowDlg 非 0 时先选打印机）：1 已打印，0 没有打开文件或取消了打印。
		/// </summary>
		public int PrintDoc(int blPrintNote, int blShowDlg)
		{
			if(fileName == null)
				return 0;
			using(PrintDocument printDocument = CreatePrintDocument())
			{
				if(blShowDlg != 0)
				{
					using(PrintDialog dialog = new PrintDialog())
					{
						dialog.Document = printDocument;
						dialog.UseEXDialog = true;
						if(dialog.ShowDialog(FindForm()) != DialogResult.OK)
							return 0;
					}
				}
				printDocument.Print();
			}
			return 1;
		}

		/// <summary>XML 文件为各元素的“名称：值”，其他文件为其文本（按字节顺序标记或系统默认编码）</summary>
		private static string ToText(byte[] data)
		{
			string text = Decode(data);
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(text);
				StringBuilder sb = new StringBuilder();
				AppendElement(sb, doc.DocumentElement, string.Empty);
				return sb.ToString();
			}
			catch(XmlException)
			{
				return text;
			}
		}

		private static void AppendElement(StringBuilder sb, XmlElement element, string indent)
		{
			bool hasChildElements = false;
			foreach(XmlNode child in element.ChildNodes)
				if(child is XmlElement)
					hasChildElements = true;
			if(!hasChildElements)
			{
				sb.Append(indent).Append(element.Name).Append("：").Append(element.InnerText.Trim()).Append(Environment.NewLine);
				return;
			}
			sb.Append(indent).Append(element.Name).Append(Environment.NewLine);
			foreach(XmlNode child in element.ChildNodes)
				if(child is XmlElement)
					AppendElement(sb, (XmlElement)child, indent + "  ");
		}

		private static string Decode(byte[] data)
		{
			if(data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
				return Encoding.UTF8.GetString(data, 3, data.Length - 3);
			if(data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE)
				return Encoding.Unicode.GetString(data, 2, data.Length - 2);
			return Encoding.Default.GetString(data);
		}

		/// <summary>按页打印显示的文本，长行在页宽内折行</summary>
		private PrintDocument CreatePrintDocument()
		{
			string[] lines = view.Lines;
			Font font = Font;
			int next = 0;
			string rest = null;
			PrintDocument printDocument = new PrintDocument();
			printDocument.DocumentName = Path.GetFileName(fileName);
			printDocument.BeginPrint += delegate { next = 0; rest = null; };
			printDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				RectangleF area = e.MarginBounds;
				// 打印时以磅为单位排版：Mono 的打印机画布总以磅画文字，按页边（1/100 英寸）排的长行会超出页宽
				if(!printDocument.PrintController.IsPreview)
				{
					e.Graphics.PageUnit = GraphicsUnit.Point;
					area = new RectangleF(area.X * 0.72f, area.Y * 0.72f, area.Width * 0.72f, area.Height * 0.72f);
				}
				float y = area.Top;
				while(next < lines.Length)
				{
					string line = rest != null ? rest : lines[next];
					SizeF size = e.Graphics.MeasureString(line, font, (int)area.Width);
					float height = Math.Max(size.Height, font.GetHeight(e.Graphics));
					// 放不下的行留到下一页；本页第一行比一页还长时，印下放得下的部分，其余接到下一页
					if(y + height > area.Bottom)
					{
						if(y == area.Top)
						{
							int chars, filled;
							StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
							e.Graphics.MeasureString(line, font, area.Size, format, out chars, out filled);
							e.Graphics.DrawString(line.Substring(0, chars), font, Brushes.Black, area, format);
							rest = line.Substring(chars);
						}
						e.HasMorePages = true;
						return;
					}
					e.Graphics.DrawString(line, font, Brushes.Black, new RectangleF(area.Left, y, area.Width, height));
					y += height;
					next++;
					rest = null;
				}
				e.HasMorePages = false;
			};
			return printDocument;
		}
	}
}
