/*
 * A menu item that, when owner-drawn, reserves a 24-pixel icon column, draws its text after that
 * column and puts any shortcut at the right edge; the text "-" becomes a separator line.
 * OnMeasureItem and OnDrawItem must agree on this layout. Measuring reserves the icon column,
 * padding, the text and an optional shortcut gap, and drawing places the same columns inside that
 * width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.WinControls
{
	/// <summary>
	/// 带图标的菜单项。ownerDraw 为 true 时自己画：左边一栏画图标（可为 null），其后是文字，右边是快捷键；
	/// 文字“-”为分隔线。keys 给出访问键（如顶层菜单“文件”的 F，显示为“文件(F)”）。
	/// </summary>
	public class IconMenuItem : MenuItem
	{
		private const int IconWidth = 24;
		private Image icon;

		public IconMenuItem(string text, Image icon, bool ownerDraw, string[] keys)
			: base(text)
		{
			this.icon = icon;
			// Only the first key is used. For example, text "文件" with keys {"F"} becomes "文件(&F)",
			// where the ampersand marks F as the access key.
			if(keys != null && keys.Length > 0 && keys[0].Length > 0)
				Text = text + "(&" + keys[0] + ")";
			OwnerDraw = ownerDraw;
		}

		public Image Icon
		{
			get { return icon; }
			set { icon = value; }
		}

		private string ShortcutText
		{
			get
			{
				if(Shortcut == Shortcut.None || !ShowShortcut)
					return string.Empty;
				// Casting Shortcut to Keys lets KeysConverter produce readable text such as
				// Ctrl+S.
				return new KeysConverter().ConvertToString((Keys)Shortcut);
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			if(Text == "-")
			{
				e.ItemHeight = 8;
				e.ItemWidth = IconWidth;
				return;
			}
			Font font = SystemInformation.MenuFont;
			// Ampersands are removed before measuring, because they are not drawn as characters.
			SizeF text = e.Graphics.MeasureString(Text.Replace("&", ""), font);
			SizeF shortcut = e.Graphics.MeasureString(ShortcutText, font);
			e.ItemHeight = Math.Max(22, (int)text.Height + 6);
			// For example, text 60 pixels wide with no shortcut gives 24 + 8 + 60 = 92. A 40-pixel
			// shortcut adds a 24-pixel gap plus its own width, giving 156.
			e.ItemWidth = IconWidth + 8 + (int)text.Width + (shortcut.Width > 1 ? 24 + (int)shortcut.Width : 0);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = e.Bounds;
			bool selected = (e.State & DrawItemState.Selected) != 0;
			g.FillRectangle(SystemBrushes.Menu, r);
			if(Text == "-")
			{
				int y = r.Top + r.Height / 2;
				g.DrawLine(SystemPens.ControlDark, r.Left + IconWidth + 2, y, r.Right - 2, y);
				return;
			}
			if(selected && Enabled)
				g.FillRectangle(SystemBrushes.Highlight, r);
			if(icon != null)
				g.DrawImage(icon, r.Left + (IconWidth - 16) / 2, r.Top + (r.Height - 16) / 2, 16, 16);
			if(Checked)
				g.DrawString("√", SystemInformation.MenuFont, SystemBrushes.MenuText, r.Left + 4, r.Top + 3);
			Brush brush = !Enabled ? SystemBrushes.GrayText : (selected ? SystemBrushes.HighlightText : SystemBrushes.MenuText);
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			format.LineAlignment = StringAlignment.Center;
			Rectangle textRect = new Rectangle(r.Left + IconWidth + 4, r.Top, r.Width - IconWidth - 8, r.Height);
			g.DrawString(Text, SystemInformation.MenuFont, brush, textRect, format);
			string shortcut = ShortcutText;
			if(shortcut.Length > 0)
			{
				format.Alignment = StringAlignment.Far;
				// The same rectangle is reused with far alignment, so the shortcut sits at the
				// right edge on the same line as the text.
				g.DrawString(shortcut, SystemInformation.MenuFont, brush, textRect, format);
			}
		}
	}
}
