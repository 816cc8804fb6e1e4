// Stand-in for DevExpress (DevExpress.XtraEditors.Mask): the input
// mask of a text editor, checked when the editor's text is accepted.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, RegEx, Simple }

	/// <summary>
	/// 输入掩码。RegEx 时 EditMask 是正则表达式；其余类型按简单掩码读：
	/// 0 为必填数字，9 为可选数字，# 为可选数字或符号，L 为字母，其余字符原样。
	/// </summary>
	public class MaskData
	{
		private MaskType maskType = MaskType.None;
		private string editMask = "";
		private string blank = "";

		public MaskType MaskType
		{
			get { return maskType; }
			set { maskType = value; }
		}

		public string EditMask
		{
			get { return editMask; }
			set { editMask = value == null ? "" : value; }
		}

		public string Blank
		{
			get { return blank; }
			set { blank = value == null ? "" : value; }
		}

		/// <summary>文字是否合乎掩码；无掩码或空文字总是合乎</summary>
		internal bool IsMatch(string text)
		{
			if (maskType == MaskType.None || editMask.Length == 0 || text == null || text.Length == 0)
				return true;
			// DateTime and DateTimeAdvancingCaret masks are read here as simple masks, unlike
			// DevExpress, where such a mask is a date format string.
			string pattern = maskType == MaskType.RegEx ? editMask : SimpleMaskToRegex(editMask);
			try
			{
				return Regex.IsMatch(text, "^(?:" + pattern + ")$");
			}
			catch (ArgumentException)
			{
				return true;
			}
		}

		private static string SimpleMaskToRegex(string mask)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in mask)
			{
				switch (c)
				{
					case '0':
						sb.Append("[0-9]");
						break;
					case '9':
						sb.Append("[0-9 ]?");
						break;
					case '#':
						sb.Append("[0-9 +\\-]?");
						break;
					case 'L':
						sb.Append("\\p{L}");
						break;
					default:
						sb.Append(Regex.Escape(c.ToString()));
						break;
				}
			}
			return sb.ToString();
		}
	}
}
