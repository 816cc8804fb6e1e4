/*
 * A navigation bar item that paints its own background, icon, label and bottom line according to
 * its selected and hovered state. Mouse down selects it, and mouse movement updates the hover
 * state. Setting Selected to true clears the selection on every other item reachable through its
 * ancestors, then raises the bar's change event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
	public class UserControlNavBarItem : UserControl
	{
		/// <summary>
		/// Fill used while hovered; backBrushS is the fill used while selected.
		/// </summary>
		private readonly SolidBrush backBrushH;
		private bool hovered = false;
		private readonly SolidBrush backBrushS;
		private bool selected = false;
		private readonly Pen penH;
		private readonly Pen pen;
		/// <summary>
		/// When null, a built-in resource icon is drawn instead, at x 16 rather than x 8.
		/// </summary>
		public Image Image;
		private System.ComponentModel.Container components = null;
		public UserControlNavBarItem()
		{
			this.InitializeComponent();
			this.backBrushS = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(232, 246, 253));
			this.backBrushH = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(252, 240, 193));
			this.pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(217, 217, 217));
			this.penH = new System.Drawing.Pen(System.Drawing.Color.FromArgb(232, 221, 177));
		}
		/// <summary>
		/// The brushes and pens made in the constructor are released only on the disposing path.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(this.components != null) this.components.Dispose();
				this.backBrushS.Dispose();
				this.backBrushH.Dispose();
				this.penH.Dispose();
				this.pen.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "UserControlNavBarItem";
			this.Size = new System.Drawing.Size(272, 48);
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			base.OnPaint(e);
			
			System.Drawing.StringFormat s = new System.Drawing.StringFormat();
			s.Alignment = System.Drawing.StringAlignment.Near;
			// The label starts at x 46, to the right of the 32-pixel icon.
			e.Graphics.DrawString(this.Text, this.Font, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(46, 18, 300, 23), s);
		}
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent) {
			base.OnPaintBackground(pevent);
			System.Drawing.Graphics g = pevent.Graphics;
			// 背景
			System.Drawing.Brush bg = (this.selected ? this.backBrushS : (this.hovered ? this.backBrushH : System.Drawing.Brushes.White));
			g.FillRectangle(bg, this.DisplayRectangle);
			// 图标
			if (this.Image != null) pevent.Graphics.DrawImage(this.Image, 8, 8, 32, 32);
			else pevent.Graphics.DrawImage(Bravotix.Qyd.UIControl.Resources.accountDetail, 16, 8, 32, 32);
			// 线条
			pevent.Graphics.DrawLine((this.selected ? System.Drawing.Pens.White : (this.hovered ? this.penH : this.pen)), 1, this.Height - 1 , this.Width - 2, this.Height - 1);
		}
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
			base.OnMouseDown(e);
			this.Selected = true;
			this.Invalidate();
		}
		protected override void OnMouseLeave(System.EventArgs e) {
			// The cursor is checked again here. Hover stays on only if the pointer is still inside
			// the item and the form has focus.
			bool newHovered = this.FindForm().Focused && this.ClientRectangle.Contains(this.PointToClient(System.Windows.Forms.Cursor.Position));
			if (this.hovered != newHovered) {
				this.hovered = newHovered;
				this.Invalidate();
			}
			base.OnMouseLeave(e);
		}
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e) {
			// The control repaints only when hover actually changes, not on every move.
			bool newHovered = this.ClientRectangle.Contains(this.PointToClient(System.Windows.Forms.Cursor.Position));
			if (this.hovered != newHovered) {
				this.hovered = newHovered;
				this.Invalidate();
			}
			base.OnMouseMove(e);
		}

		public bool Hover {
			get => this.hovered;
			set {
				if (this.hovered != value) {
					this.hovered = value;
					this.Invalidate();
				}
			}
		}

		public bool Selected {
			get => this.selected;
			set {
				if (this.selected != value) {
					this.selected = value;
					this.Invalidate();
					// Only selecting an item spreads to the others. Siblings are cleared through
					// this same setter with false, so they raise no event and do not recurse.
					if (value) {
						// Items are expected to sit in the first child of each control three
						// levels up.
						foreach (Control ucTmp in this.Parent.Parent.Parent.Controls) {
							foreach (Control uc in ucTmp.Controls[0].Controls) {
								if (!uc.Equals(this) && uc is Bravotix.Qyd.UIControl.UserControlNavBarItem && (uc as Bravotix.Qyd.UIControl.UserControlNavBarItem).Selected) {
									(uc as Bravotix.Qyd.UIControl.UserControlNavBarItem).Selected = false;
								}
							}
						}
						(this.Parent.Parent as Bravotix.Qyd.UIControl.UserControlNavBar).TrigSelectChangedEvent(this, null);
					}
				}
			}
		}
	}
}
