// Stand-in for the web browser control (AxSHDocVw.AxWebBrowser).
// No HTML renderer runs here: a plain Windows Forms control that loads the page or file it is
// given (about:blank, a local path, a file:// or http:// URL), keeps its document, shows its
// text, and prints that text. A control deriving from AxHost cannot run under Mono, so this is a
// plain Control that offers the members the designer code calls (OcxState, ISupportInitialize).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using mshtml;
using SHDocVw;

namespace AxSHDocVw
{
	/// <summary>
	/// 网页浏览控件：显示所给页面的文本。
	/// </summary>
	public class AxWebBrowser : Control, ISupportInitialize
	{
		private TextBox view;
		private HTMLDocument document;
		private AxHost.State ocxState;
		private ContainerControl containingControl;
		private bool busy;
		/// <summary>
		/// 导航的序号：较早的导航迟到的结果不再显示。
		/// </summary>
		private int navigation;
		private static readonly Regex charset = new Regex(@"charset\s*=\s*[""']?([\w\-]+)", RegexOptions.IgnoreCase);

		public AxWebBrowser()
		{
			view = new TextBox();
			view.Multiline = true;
			view.ReadOnly = true;
			view.WordWrap = true;
			view.ScrollBars = ScrollBars.Vertical;
			view.BackColor = SystemColors.Window;
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
		}

		/// <summary>
		/// 设计器保存的控件状态，只保存，不使用。
		/// </summary>
		[Browsable(false)]
		public AxHost.State OcxState
		{
			get { return ocxState; }
			set { ocxState = value; }
		}

		[Browsable(false)]
		public ContainerControl ContainingControl
		{
			get { return containingControl; }
			set { containingControl = value; }
		}

		// 没有要创建的 ActiveX 控件，初始化无事可做
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// 当前文档（mshtml.HTMLDocument）；第一次导航之前为 null。
		/// </summary>
		[Browsable(false)]
		public object Document
		{
			get { return document; }
		}

		/// <summary>
		/// 页面仍在载入时为 true。
		/// </summary>
		[Browsable(false)]
		public bool Busy
		{
			get { return busy; }
		}

		/// <summary>
		/// 打开 URL：about:blank 给出一个空文档；本地文件立即载入；网络地址在后台载入，载入期间 Busy 为 true。
		/// </summary>
		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			// Flags, TargetFrameName, PostData and Headers are ignored here, so every navigation
			// is a plain download of the whole page. The real control uses them to target frames,
			// post data and send extra headers. Local files also load synchronously here, while
			// the real control completes every navigation asynchronously.
			int id = ++navigation;
			if(URL == null || URL.Length == 0 || string.Compare(URL, "about:blank", true) == 0)
			{
				SetDocument(new HTMLDocument());
				return;
			}
			Uri uri;
			if(!Uri.TryCreate(URL, UriKind.Absolute, out uri))
				uri = new Uri(Path.GetFullPath(URL));
			if(uri.IsFile || !IsHandleCreated)
			{
				SetDocument(Load(uri));
				return;
			}
			busy = true;
			ThreadPool.QueueUserWorkItem(delegate
			{
				HTMLDocument loaded = Load(uri);
				try
				{
					BeginInvoke((MethodInvoker)delegate
					{
						if(id == navigation)
							SetDocument(loaded);
					});
				}
				catch(InvalidOperationException)
				{
					// 控件已关闭，结果无处显示
				}
			});
		}

		/// <summary>
		/// 执行浏览器命令：打印或打印预览显示的文本（用默认打印机）。
		/// </summary>
		public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			// Only print and print preview do anything here, and cmdexecopt, pvaIn and pvaOut are
			// ignored. Printing therefore never shows a print dialog, while the real control
			// prompts the user when the option asks for it and carries out many other commands.
			if(cmdID == OLECMDID.OLECMDID_PRINT)
				PrintText();
			else if(cmdID == OLECMDID.OLECMDID_PRINTPREVIEW)
			{
				using(PrintDocument printDocument = CreatePrintDocument())
				using(PrintPreviewDialog dialog = new PrintPreviewDialog())
				{
					dialog.Document = printDocument;
					// Mono's preview leaves its print button (the tool bar button tagged 0) undone: it prints here.
					foreach(Control control in dialog.Controls)
						if(control is ToolBar)
							((ToolBar)control).ButtonClick += delegate(object sender, ToolBarButtonClickEventArgs e)
							{
								if(e.Button.Tag is int && (int)e.Button.Tag == 0)
									PrintText();
							};
					dialog.ShowDialog(FindForm());
				}
			}
		}

		/// <summary>
		/// 用默认打印机打印显示的文本（预览过的文档只画到预览里，所以另建一个）。
		/// </summary>
		private void PrintText()
		{
			using(PrintDocument printDocument = CreatePrintDocument())
				printDocument.Print();
		}

		private void SetDocument(HTMLDocument doc)
		{
			if(document != null)
				document.Changed -= new EventHandler(document_Changed);
			document = doc;
			document.Changed += new EventHandler(document_Changed);
			busy = false;
			ShowDocument();
		}

		private void document_Changed(object sender, EventArgs e)
		{
			ShowDocument();
		}

		private void ShowDocument()
		{
			view.Text = HtmlText.ToText(document.Html);
		}

		/// <summary>
		/// 读入页面；读不到时给出一页说明原因的文档。
		/// </summary>
		private static HTMLDocument Load(Uri uri)
		{
			try
			{
				byte[] data;
				string contentType = null;
				if(uri.IsFile)
					data = File.ReadAllBytes(uri.LocalPath);
				else
				{
					using(WebClient client = new WebClient())
					{
						data = client.DownloadData(uri);
						contentType = client.ResponseHeaders[HttpResponseHeader.ContentType];
					}
				}
				return new HTMLDocument(Decode(data, contentType));
			}
			catch(Exception e)
			{
				if(!(e is WebException || e is IOException || e is UnauthorizedAccessException || e is NotSupportedException))
					throw;
				return new HTMLDocument("<html><body>无法显示该网页：" + WebUtility.HtmlEncode(uri.ToString())
					+ "<br>" + WebUtility.HtmlEncode(e.Message) + "</body></html>");
			}
		}

		/// <summary>
		/// 按字节顺序标记、HTTP 头或页面中写明的字符集解码，都没有时用系统默认编码。
		/// </summary>
		private static string Decode(byte[] data, string contentType)
		{
			Encoding enc = null;
			if(data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
				enc = Encoding.UTF8;
			else if(data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE)
				enc = Encoding.Unicode;
			else if(data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF)
				enc = Encoding.BigEndianUnicode;
			else
			{
				Match m = charset.Match(contentType == null ? "" : contentType);
				if(!m.Success)
					m = charset.Match(Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 1024)));
				if(m.Success)
				{
					try
					{
						enc = Encoding.GetEncoding(m.Groups[1].Value);
					}
					catch(ArgumentException)
					{
					}
				}
			}
			if(enc == null)
				enc = Encoding.Default;
			return enc.GetString(data).TrimStart('\uFEFF');
		}

		/// <summary>
		/// 按页打印显示的文本，长行在页宽内折行。
		/// </summary>
		private PrintDocument CreatePrintDocument()
		{
			string[] lines = view.Lines;
			Font font = Font;
			int next = 0;
			string rest = null;
			PrintDocument printDocument = new PrintDocument();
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
