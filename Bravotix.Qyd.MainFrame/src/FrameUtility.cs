using System.Drawing;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 启动界面的图像：the splash's 12 frames of the loading animation (20×20) and the icons of the
	/// website-login gate (登录, 直接进入软件, 网络设置, 退出; each with its hover image, 24×24).
	/// No images came with the program: all are blank (transparent) placeholders.
	/// </summary>
	public class FrameUtility
	{
		public static readonly Bitmap[] loadings = Blanks(12, 20, 20);

		public static readonly Bitmap login = new Bitmap(24, 24);
		public static readonly Bitmap open = new Bitmap(24, 24);
		public static readonly Bitmap openH = new Bitmap(24, 24);
		public static readonly Bitmap tool = new Bitmap(24, 24);
		public static readonly Bitmap toolH = new Bitmap(24, 24);
		public static readonly Bitmap logout = new Bitmap(24, 24);
		public static readonly Bitmap logoutH = new Bitmap(24, 24);

		private static Bitmap[] Blanks(int count, int width, int height)
		{
			Bitmap[] images = new Bitmap[count];
			for(int i = 0; i < count; i++)
				images[i] = new Bitmap(width, height);
			return images;
		}
	}
}
