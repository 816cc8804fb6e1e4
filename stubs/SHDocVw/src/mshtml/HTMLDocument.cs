// Stand-in for the web browser control's document (mshtml).
// The document keeps the HTML written into it or loaded by the browser; the browser shows its text.
using System;
using System.Text;

namespace mshtml
{
	/// <summary>
	/// 浏览器文档：write 写入 HTML，close 结束写入。
	/// </summary>
	public interface IHTMLDocument2
	{
		void write(params object[] psarray);
		void close();
	}

	/// <summary>
	/// 浏览器中的文档。write 接在已写内容之后；close 之后再 write 则开始一个新文档。
	/// </summary>
	public class HTMLDocument : IHTMLDocument2
	{
		private StringBuilder html = new StringBuilder();
		private bool open = true;

		/// <summary>
		/// 内容改变时通知显示它的浏览器。
		/// </summary>
		internal event EventHandler Changed;

		internal HTMLDocument()
		{
		}

		/// <summary>
		/// 浏览器载入的页面：内容已完整，文档已关闭。
		/// </summary>
		internal HTMLDocument(string content)
		{
			html.Append(content);
			open = false;
		}

		internal string Html
		{
			get { return html.ToString(); }
		}

		public void write(params object[] psarray)
		{
			if(!open)
			{
				html.Length = 0;
				open = true;
			}
			if(psarray != null)
				foreach(object o in psarray)
					html.Append(Convert.ToString(o));
			if(Changed != null)
				Changed(this, EventArgs.Empty);
		}

		public void close()
		{
			open = false;
		}
	}
}
