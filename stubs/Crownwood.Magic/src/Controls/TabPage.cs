// Stand-in for Crownwood.Magic (Crownwood.Magic.Controls.TabPage), as its callers
// in the declaration parts use it; built on a Windows Forms Panel.
using System;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
	/// <summary>
	/// 选项卡页：一个面板，持有页上的控件；Title 是选项卡上的文字，
	/// MyVisible 决定选项卡是否出现在选项卡条上（页仍留在 TabPages 中）。
	/// </summary>
	public class TabPage : Panel
	{
		private string title = string.Empty;
		private bool myVisible = true;
		internal TabControl owner;

		public TabPage()
		{
		}

		public TabPage(string title)
		{
			this.title = title == null ? string.Empty : title;
		}

		/// <summary>
		/// 选项卡上显示的标题
		/// </summary>
		public string Title
		{
			get { return title; }
			set
			{
				title = value == null ? string.Empty : value;
				if (owner != null)
					owner.Recalculate();
			}
		}

		/// <summary>
		/// 选项卡是否显示在选项卡条上
		/// </summary>
		public bool MyVisible
		{
			get { return myVisible; }
			set
			{
				if (myVisible == value)
					return;
				myVisible = value;
				if (owner != null)
					owner.Recalculate();
			}
		}
	}
}
