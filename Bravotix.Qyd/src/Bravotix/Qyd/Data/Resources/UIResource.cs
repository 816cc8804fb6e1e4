/*
 * Supplies blank images: one 32×32 window icon, made on first use, and one 16×16 bitmap per menu
 * item name. Each bitmap is cached, so every caller asking for the same name gets the same
 * instance.
 */
using System.Collections;
using System.Drawing;

namespace Bravotix.Qyd.Data.Resources
{
	/// <summary>
	/// 主窗口的资源：窗口图标和菜单项的图标。没有随程序提供图像，都是空白（透明）占位图。
	/// </summary>
	public class UIResource
	{
		private static Icon sbxmIcon;
		private static readonly Hashtable menuItemImages = new Hashtable();

		/// <summary>程序的窗口图标</summary>
		public static Icon SBXMIcon
		{
			get
			{
				if(sbxmIcon == null)
					sbxmIcon = Icon.FromHandle(new Bitmap(32, 32).GetHicon());
				return sbxmIcon;
			}
		}

		/// <summary>按菜单项的名称（如“填写报表”“收取回执”）取它的 16×16 图标，同名取同一个图像</summary>
		public static Image GetMenuItemImageByName(string name)
		{
			// The lock makes lookup and insert one step, so two threads never create two bitmaps
			// for one name. A null name throws from the Hashtable.
			lock(menuItemImages)
			{
				Image image = menuItemImages[name] as Image;
				if(image == null)
				{
					image = new Bitmap(16, 16);
					menuItemImages[name] = image;
				}
				return image;
			}
		}
	}
}
