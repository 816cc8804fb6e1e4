/*
 * Draws a toolbar button: a 32×32 ControlMetroImage child shows the picture and the button's Text
 * is centred beneath it. The background changes with hover, pressed and disabled state. The hover,
 * down and disabled flags are kept both here and in the child, and the mouse handlers and property
 * setters update them before invalidating. Hover is made exclusive among sibling buttons, and
 * clicks on the child are raised as this button's own Click. Separator turns the control into a
 * narrow divider with no image or text.
 */
namespace Bravotix.Qyd.UIControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for ControlToolBarButton.
    /// </summary>
    public class ControlToolBarButton : Control
    {
        ControlMetroImage imageControl;

        SolidBrush backBrush,backBrushH,backBrushD;
        Pen penH, penD;
        SolidBrush brushDisabled;

        bool  separator=false;
        bool hovered = false;
        bool down = false;
        bool disabled = false;

        public ControlToolBarButton()
        {
            imageControl=new ControlMetroImage();
            // The child covers x 16–48 of the 68-pixel width and y 4–36, leaving the band from y
            // 40 for the text drawn in OnPaint.
            imageControl.Location=new Point(16,4);
            imageControl.Size=new Size(32,32);
            imageControl.ActivatedByParent=true;
            imageControl.Click+=new EventHandler(imageControl_Click);
            Controls.Add(imageControl);

            Width = 68;

            backBrush = new SolidBrush(Color.FromArgb(245, 246, 247));
            backBrushH = new SolidBrush(Color.FromArgb(232, 239, 247));
            backBrushD = new SolidBrush(Color.FromArgb(201, 224, 247));
            penD = new Pen(Color.FromArgb(98, 162, 228));
            penH = new Pen(Color.FromArgb(164, 206, 249));
            brushDisabled = new SolidBrush(Color.FromArgb (204,204,204));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(disposing);
                backBrush.Dispose();
                backBrushH.Dispose();
                backBrushD.Dispose();
                penD.Dispose();
                penH.Dispose();
            }
        }

        public bool Separator
        {
            get
            {
                return separator;
            }
            set
            {
                // Setting true shrinks the control to 19 pixels and hides the image; setting false
                // afterwards restores neither.
                separator = value;
                if(value)
                {
                    Width=19;
                    imageControl.Visible=false;
                }
            }
        }

        public bool Hover
        {
            get
            {
                return hovered;
            }
            set
            {
                if (hovered != value)
                {
                    hovered = imageControl.Hover = value;
                    Invalidate();
                }
            }
        }

        public bool Down
        {
            get
            {
                // Reads false while disabled, even if the pressed flag is set; the setter, unlike
                // the mouse handlers, does not update the child.
                return !Disabled && down;
            }
            set
            {
                if (down != value)
                {
                    down = value;
                    Invalidate();
                }
            }
        }

        public bool Disabled
        {
            get
            {
                return disabled;
            }
            set
            {
                if (disabled != value)
                {
                    disabled = imageControl.Disabled = value;
                    Invalidate();
                }
            }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown (e);
            // Pressed state is recorded even while disabled; the Down getter and the background
            // painting both ignore it then.
            down = imageControl.Down = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp (e);
            down = imageControl.Down = false;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // The pointer may have moved onto the child image, which lies inside this client area.
            // Hover is kept only if the cursor is still inside and the form has focus.
            bool isHover = FindForm().Focused && ClientRectangle.Contains(PointToClient(Cursor.Position));
            if (hovered != isHover)
            {
                hovered = imageControl.Hover = isHover;
                Invalidate();
            }
            base.OnMouseLeave (e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool isHover = ClientRectangle.Contains(PointToClient(Cursor.Position));
            if (hovered != isHover)
            {
                hovered = imageControl.Hover = isHover;
                Invalidate();
            }
            if (isHover)
            {
                // Clears hover on every other toolbar button in the same parent, so at most one
                // sibling shows the hover look at a time.
                foreach (Control ctrl in Parent.Controls)
                {
                    if (ctrl is  ControlToolBarButton && !ctrl.Equals(this) && (ctrl as ControlToolBarButton).Hover)
                        (ctrl as ControlToolBarButton).Hover = false;
                }
            }
            base.OnMouseMove (e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);
            if(!separator)
            {
                StringFormat fmt=new StringFormat();
                fmt.Alignment=StringAlignment.Center;
                // Text is centred in a band 62 pixels wide and 23 pixels tall starting at y 40,
                // below the image; disabled text uses the grey brush.
                e.Graphics.DrawString(Text, Font, Disabled ? brushDisabled : Brushes.Black, new RectangleF(0, 40, 62, 23), fmt);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground (pevent);
            if(separator)
            {
                pevent.Graphics.FillRectangle(backBrush, DisplayRectangle);
                // The separator draws a light-grey vertical line at x 10, from 2 pixels below the
                // top to 3 pixels above the bottom.
                pevent.Graphics.DrawLine(Pens.LightGray,10,2,10,Height-3);
            }
            else
            {
                // Disabled always gives the plain fill; otherwise pressed wins over hovered, so a
                // button that is both down and hovered gets backBrushD.
                pevent.Graphics.FillRectangle(Disabled || !down ? (Disabled || !hovered ? backBrush : backBrushH) : backBrushD, DisplayRectangle);
                if (!Disabled)
                {
                    // The border uses penH whenever hovered, even if also pressed, and penD only
                    // when pressed without hover. Width and height are reduced by one so the right
                    // and bottom edges fall inside the control.
                    if (hovered || down)
                        pevent.Graphics.DrawRectangle(hovered ? penH : penD, 0, 0, DisplayRectangle.Width - 1, DisplayRectangle.Height - 1);
                }
            }
        }

		

        /// <summary>
        /// These image properties only pass through to the child control.
        /// </summary>
        public Image Image
        {
            get
            {
                return imageControl.Image;
            }
            set
            {
                imageControl.Image=value;
            }
        }

        public Image DownImage
        {
            get
            {
                return imageControl.DownImage;
            }
            set
            {
                imageControl.DownImage=value;
            }
        }

        public Image DisableImage
        {
            get
            {
                return imageControl.DisableImage;
            }
            set
            {
                imageControl.DisableImage=value;
            }
        }
        public Image HoverImage
        {
            get
            {
                return imageControl.HoverImage;
            }
            set
            {
                imageControl.HoverImage=value;
            }
        }

        private void imageControl_Click(object sender, EventArgs e)
        {
            // Sends a click on the image to this control's OnClick, so Click subscribers see
            // clicks anywhere on the button.
            OnClick(e);
        }
		
		
        protected override void OnClick(EventArgs e)
        {
            // Fields are written directly rather than through the Hover property, so only one
            // Invalidate is issued. The button returns to its normal look even though the pointer
            // may still be over it.
            if (down || imageControl.Down || hovered || imageControl.Hover)
            {
                if (down) down = false;
                if (imageControl.Down) imageControl.Down = false;
                if (hovered) hovered = false;
                if (imageControl.Hover) imageControl.Hover = false;
                
                Invalidate();
            }
            
            base.OnClick (e);
        }
    }
}
