/*
 * Image button with four pictures for the normal, hover, pressed and disabled states, which can
 * also paint a solid backdrop. Its own mouse events track hover and pressed state and pass them on
 * to a ControlToolBarButton or UserControlToSendItem parent. Inside a UserControlToSendItem it
 * uses that parent's white and hover colours for the backdrop. When ActivatedByParent is set, the
 * backdrop is always painted, the hover picture is skipped, and leaving the control does not reset
 * its state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Bravotix.Qyd.UIControl
{
    public class ControlMetroImage : Control
    {
        private bool hover = false;
        private bool down = false;
        private bool disabled = false;

        /// <summary>
        /// When true, the picture is drawn 2 pixels lower and 6 pixels smaller in each dimension; a
        /// 30x30 control draws it into (0, 2, 24, 24).
        /// </summary>
        public bool Small = false;

        private SolidBrush backBrush;
        private SolidBrush backBrushH;
        private SolidBrush backBrushD;
        public Image Image;
        public Image HoverImage;
        public Image DownImage;
        public Image DisableImage;
        public bool ActivatedByParent = false;

        public ControlMetroImage()
        {
            // These three brushes are the normal, hover and pressed backdrops whenever the parent
            // is not a UserControlToSendItem.
            backBrush = new SolidBrush(Color.FromArgb(245,246,247));
            backBrushH = new SolidBrush(Color.FromArgb(232, 239, 247));
            backBrushD = new SolidBrush(Color.FromArgb(201, 224, 247));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            backBrush.Dispose();
            backBrushH.Dispose();
            backBrushD.Dispose();
        }

        /// <summary>
        /// Inside a UserControlToSendItem the normal backdrop is white, and the hover and pressed
        /// backdrops both use the parent's HoverBrush; otherwise the control's own three brushes
        /// apply.
        /// </summary>
        private Brush nomalBrush
        {
            get
            {
                if (Parent is UserControlToSendItem)
                    return Brushes.White;
                else
                    return backBrush;
            }
        }

        private SolidBrush hoverBrush
        {
            get
            {
                if (Parent is UserControlToSendItem)
                    return (Parent as UserControlToSendItem).HoverBrush;
                else
                    return backBrushH;
            }
        }

        private SolidBrush downBrush
        {
            get
            {
                if (Parent is UserControlToSendItem)
                    return (Parent as UserControlToSendItem).HoverBrush;
                else
                    return backBrushD;
            }
        }

        /// <summary>
        /// These setters repaint only when the value actually changes, and unlike the mouse
        /// handlers they never notify the parent.
        /// </summary>
        public bool Hover
        {
            get
            { 
                return hover; 
            }
            set
            {
                if (hover != value)
                {
                    hover = value;
                    Invalidate();
                }
            }
        }

        public bool Down
        {
            get { return down; }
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
            get { return disabled; }
            set
            {
                if (disabled != value)
                {
                    disabled = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            // The backdrop is filled only when ActivatedByParent is set or the parent is a
            // UserControlToSendItem; otherwise only the base background lies under the picture.
            if (ActivatedByParent || Parent is UserControlToSendItem)
            {
                Graphics g = pevent.Graphics;
                Brush b;
                // Pressed wins unless disabled. Otherwise the hover brush is used when the control
                // is enabled and either it or its UserControlToSendItem parent is hovered, and the
                // normal brush in every other case, so a disabled control always gets the normal
                // brush.
                if (Disabled || !down)
                    b = ((!Disabled && (hover || (Parent is UserControlToSendItem && (Parent as UserControlToSendItem).Hovered))) ? hoverBrush : nomalBrush);
                else
                    b = downBrush;
                g.FillRectangle(b, DisplayRectangle);
            }

            // Picture order is pressed, then hover (skipped when ActivatedByParent), then
            // DisableImage if it is set, then Image; a disabled control without a DisableImage
            // falls back to Image.
            if (!Disabled && down)
                pevent.Graphics.DrawImage(DownImage, new Rectangle(0,Small ? 2 : 0,Small ? Width - 6: Width,Small ? Height - 6: Height));
            else if (!Disabled && hover && !ActivatedByParent)
                pevent.Graphics.DrawImage(HoverImage, new Rectangle(0, Small ? 2 : 0, Small ? Width - 6 : Width, Small ? Height - 6 : Height));
            else if (Disabled && DisableImage != null)
                pevent.Graphics.DrawImage(DisableImage, new Rectangle(0, Small ? 2 : 0, Small ? Width - 6 : Width, Small ? Height - 6 : Height));
            else if (Image != null)
                pevent.Graphics.DrawImage(Image, new Rectangle(0, Small ? 2 : 0, Small ? Width - 6 : Width, Small ? Height - 6 : Height));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Only entering the control sets hover, tells the parent and repaints; clearing hover
            // is left to OnMouseLeave.
            bool bMoveIn = ClientRectangle.Contains(PointToClient(Cursor.Position));
            if (bMoveIn && !hover)
            {
                if (Parent is ControlToolBarButton)
                    (Parent as ControlToolBarButton).Hover = true;
                else if (Parent is UserControlToSendItem)
                    (Parent as UserControlToSendItem).Hovered = true;

                hover = true;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!down)
            {
                down = true;
                // Only a ControlToolBarButton parent is told about the press; a
                // UserControlToSendItem parent only ever hears about hover.
                if (Parent is ControlToolBarButton)
                    (Parent as ControlToolBarButton).Down = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // With ActivatedByParent set, hover and pressed state survive the pointer leaving, and
            // in no case is the parent told about the leave.
            if (!ActivatedByParent)
            {
                bool bNeedInvalidate = down || hover;

                down = false;
                hover = false;

                if (bNeedInvalidate)
                    Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Release clears the pressed state and the toolbar parent's Down flag, undoing what
            // OnMouseDown set.
            if (down)
            {
                down = false;
                if (Parent is ControlToolBarButton)
                    (Parent as ControlToolBarButton).Down = false;
                Invalidate();
            }
            base.OnMouseUp(e);
        }
    }
}
