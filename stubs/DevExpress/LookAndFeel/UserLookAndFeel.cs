// Stand-in for DevExpress (DevExpress.LookAndFeel): the look-and-feel
// switches of a control, which only hold their value here.
namespace DevExpress.LookAndFeel
{
	public class UserLookAndFeel
	{
		private bool useDefaultLookAndFeel = true;
		private bool useWindowsXPTheme;

		public bool UseDefaultLookAndFeel
		{
			get { return useDefaultLookAndFeel; }
			set { useDefaultLookAndFeel = value; }
		}

		public bool UseWindowsXPTheme
		{
			get { return useWindowsXPTheme; }
			set { useWindowsXPTheme = value; }
		}
	}
}
