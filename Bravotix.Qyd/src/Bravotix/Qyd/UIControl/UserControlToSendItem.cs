/*
 * One outbox row: an edit icon, the "code name" label and the tax amount in "n" format. The row
 * behaves as a single target. The constructor hooks Click, MouseEnter and MouseLeave on every
 * child control. Child clicks are raised as the row's own Click. Hover is tracked for the whole
 * row, so moving between children does not make the highlight flicker. Hover state lives only in
 * the hovered flag and BackColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 帐户概况发件箱中的一份报表：修改按钮（ControlMetroImage）、“代码 名称”和税额。
	/// 鼠标在这一行上时整行用 HoverBrush 着色（Hovered），点击任何地方修改这份报表（Click）。
	/// </summary>
	public class UserControlToSendItem : UserControl
	{
		private ControlMetroImage imageEdit;
		private Label labelName;
		private Label labelSE;
		private bool hovered;
		/// <summary>
		/// Owned by the row and disposed in Dispose, so anyone holding HoverBrush must not use it
		/// after the row is disposed.
		/// </summary>
		private SolidBrush hoverBrush = new SolidBrush(Color.FromArgb(232, 239, 247));

		/// <summary>申报项目代码</summary>
		public string SBXMDM;

		public UserControlToSendItem(string sbxmdm, string sbxmmc, decimal se)
		{
			SBXMDM = sbxmdm;
			imageEdit = new ControlMetroImage();
			labelName = new Label();
			labelSE = new Label();
			SuspendLayout();
			imageEdit.Dock = DockStyle.Left;
			imageEdit.Image = imageEdit.HoverImage = imageEdit.DownImage = Resources.ToolBarImages[0];
			imageEdit.Small = true;
			imageEdit.Width = 32;
			labelName.AutoEllipsis = true;
			labelName.BackColor = Color.Transparent;
			labelName.Dock = DockStyle.Fill;
			labelName.Font = new Font("宋体", 9F, FontStyle.Underline);
			labelName.ForeColor = Color.Blue;
			labelName.Text = sbxmdm + " " + sbxmmc;
			labelName.TextAlign = ContentAlignment.MiddleLeft;
			labelSE.BackColor = Color.Transparent;
			labelSE.Dock = DockStyle.Right;
			labelSE.Text = se.ToString("n");
			labelSE.TextAlign = ContentAlignment.MiddleRight;
			labelSE.Width = 120;
			BackColor = Color.White;
			Cursor = Cursors.Hand;
			Controls.Add(labelName);
			Controls.Add(labelSE);
			Controls.Add(imageEdit);
			Height = 32;
			// Runs after the children are added, so all three children forward their events. A
			// child added later would get no forwarding.
			foreach(Control control in Controls)
			{
				control.Click += new EventHandler(child_Click);
				control.MouseEnter += new EventHandler(child_MouseEnter);
				control.MouseLeave += new EventHandler(child_MouseLeave);
			}
			ResumeLayout(false);
		}

		/// <summary>鼠标在这一行上时的底色</summary>
		public SolidBrush HoverBrush
		{
			get { return hoverBrush; }
		}

		/// <summary>鼠标在这一行上</summary>
		public bool Hovered
		{
			get { return hovered; }
			set
			{
				// Skips the repaint when nothing changed. MouseEnter fires for the row and for
				// each child it crosses.
				if(hovered == value)
					return;
				hovered = value;
				BackColor = value ? hoverBrush.Color : Color.White;
				// Invalidating with children included repaints the labels too. Their backgrounds
				// are transparent, so they show the new BackColor.
				Invalidate(true);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
				hoverBrush.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			Hovered = true;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			// Moving from the row onto a child raises MouseLeave on the row. The highlight is
			// cleared only if the cursor has really left the row's client rectangle.
			if(!ClientRectangle.Contains(PointToClient(Cursor.Position)))
				Hovered = false;
			base.OnMouseLeave(e);
		}

		private void child_Click(object sender, EventArgs e)
		{
			OnClick(e);
		}

		private void child_MouseEnter(object sender, EventArgs e)
		{
			Hovered = true;
		}

		private void child_MouseLeave(object sender, EventArgs e)
		{
			if(!ClientRectangle.Contains(PointToClient(Cursor.Position)))
				Hovered = false;
		}
	}
}
