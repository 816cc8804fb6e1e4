/*
 * A user control that, on each Paint, draws one black line from its top-left corner to its
 * bottom-right corner.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 画斜线的用户控件。
	/// </summary>
	public class UserControlSlash : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlSlash()
		{
			// 该调用是 Windows.Forms 设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "UserControlSlash";
			this.Size = new System.Drawing.Size(150, 80);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserControlSlash_Paint);

		}
		#endregion

		#region UserControlSlash_Paint
		private void UserControlSlash_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Pen pen_case_slash = new Pen(Color.Black);
			// The line ends at x = Width but at y = Height-1, the last pixel row; a new pen is
			// created and disposed on each paint.
			e.Graphics.DrawLine(pen_case_slash, 0, 0, this.Width, this.Height-1);
			pen_case_slash.Dispose();
		}
		#endregion


	}
}
