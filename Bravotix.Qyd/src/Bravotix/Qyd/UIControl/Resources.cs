/*
 * Holds the UI's shared toolbar captions and images as static read-only fields, created once when
 * the class is first used. The toolbar image arrays are sized from the captions: ButtonCount
 * counts the non-empty captions and Blanks makes that many bitmaps. Each image array therefore
 * lines up with the buttons rather than with the caption list.
 */
using System.Drawing;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 界面的资源：工具栏按钮的标题和图像、向导和各面板的图像。没有随程序提供图像，
	/// 所有图像都是大小合适的空白（透明）占位图。
	/// </summary>
	public class Resources
	{
		/// <summary>
		/// 工具栏按钮的标题，按从左到右的次序；空串为分隔线。主窗口按标题分派点击（FormMainFrame.button_Click），
		/// 图像数组只对非空标题各有一项（收取回执为第 4 项）。
		/// </summary>
		public static readonly string[] ToolBarCaptions = new string[] {
			"填写报表", "涉税事项", "发送报表", "撤销申报", "收取回执", "下载核定", "下载凭证", "",
			"删除", "账户属性", "", "帮助", "退出" };

		/// <summary>工具栏按钮的图像（正常、按下、不可用），与非空标题一一对应</summary>
		public static readonly Bitmap[] ToolBarImages = Blanks(ButtonCount, 32, 32);
		/// <summary>
		/// The D and B arrays have the same length as ToolBarImages and are indexed the same way.
		/// </summary>
		public static readonly Bitmap[] ToolBarImagesD = Blanks(ButtonCount, 32, 32);
		public static readonly Bitmap[] ToolBarImagesB = Blanks(ButtonCount, 32, 32);

		/// <summary>向导各步的序号图像（未完成、已完成）</summary>
		public static readonly Bitmap[] NumberImages = Blanks(4, 24, 24);
		public static readonly Bitmap[] NumberFImages = Blanks(4, 24, 24);

		public static readonly Bitmap Wizard1 = new Bitmap(48, 48);
		public static readonly Bitmap Wizard2 = new Bitmap(48, 48);
		public static readonly Bitmap Wizard3 = new Bitmap(48, 48);
		public static readonly Bitmap Wizard4 = new Bitmap(48, 48);

		public static readonly Bitmap DataFolder = new Bitmap(32, 32);
		public static readonly Bitmap support = new Bitmap(32, 32);
		public static readonly Bitmap accountDetail = new Bitmap(32, 32);

		public static readonly Bitmap sentTitle = new Bitmap(75, 23);
		public static readonly Bitmap sentTitleH = new Bitmap(75, 23);
		public static readonly Bitmap sentTitleImage = new Bitmap(32, 32);
		public static readonly Bitmap sentTitleImageH = new Bitmap(32, 32);
		public static readonly Bitmap receivedTitle = new Bitmap(75, 23);
		public static readonly Bitmap receivedTitleH = new Bitmap(75, 23);
		public static readonly Bitmap receivedTitleImage = new Bitmap(32, 32);
		public static readonly Bitmap receivedTitleImageH = new Bitmap(32, 32);
		public static readonly Bitmap receiveH = new Bitmap(32, 32);

		public static readonly Bitmap right = new Bitmap(32, 32);
		public static readonly Bitmap rightH = new Bitmap(32, 32);
		public static readonly Bitmap rightD = new Bitmap(32, 32);
		public static readonly Bitmap arrowright = new Bitmap(10, 10);
		public static readonly Bitmap arrowdown = new Bitmap(10, 10);

		/// <summary>
		/// This runs while the image arrays are being initialised. Static initialisers run in
		/// textual order, so ToolBarCaptions must stay declared above them, or this loop meets
		/// null. With the thirteen captions shown, two are empty and the count is 11.
		/// </summary>
		private static int ButtonCount
		{
			get
			{
				int count = 0;
				foreach(string caption in ToolBarCaptions)
					if(caption.Length > 0)
						count++;
				return count;
			}
		}

		/// <summary>
		/// Returns count new bitmaps of width by height; a count of zero gives an empty array.
		/// </summary>
		private static Bitmap[] Blanks(int count, int width, int height)
		{
			Bitmap[] images = new Bitmap[count];
			for(int i = 0; i < count; i++)
				images[i] = new Bitmap(width, height);
			return images;
		}
	}
}
