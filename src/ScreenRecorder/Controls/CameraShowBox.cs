using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Box that shows the webcam picture (its child player) over the recorded region. The user
    /// drags it with the mouse; it always stays inside ParentBounds, and the first time it is
    /// shown it goes to the bottom-right corner of that area.
    /// </summary>
    public class CameraShowBox : PictureBox
    {
        private Rectangle parentBounds = Rectangle.Empty;
        private bool placed;
        private bool dragging;
        private Point dragStartScreen;
        private Point dragStartLocation;

        public CameraShowBox()
        {
            Cursor = Cursors.SizeAll;
        }

        /// <summary>
        /// Area, in the parent's client coordinates, that the box must stay inside.
        /// </summary>
        public Rectangle ParentBounds
        {
            get { return parentBounds; }
            set
            {
                parentBounds = value;
                if (placed)
                {
                    Location = Clamp(Location);
                }
                else if (Visible)
                {
                    PlaceInitially();
                }
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible && !placed)
            {
                PlaceInitially();
            }
            base.OnVisibleChanged(e);
        }

        private void PlaceInitially()
        {
            if (parentBounds.Width <= 0 || parentBounds.Height <= 0)
            {
                return;
            }
            placed = true;
            Location = Clamp(new Point(parentBounds.Right - Width, parentBounds.Bottom - Height));
        }

        private Point Clamp(Point p)
        {
            if (parentBounds.Width <= 0 || parentBounds.Height <= 0)
            {
                return p;
            }
            int x = Math.Max(parentBounds.Left, Math.Min(p.X, parentBounds.Right - Width));
            int y = Math.Max(parentBounds.Top, Math.Min(p.Y, parentBounds.Bottom - Height));
            return new Point(x, y);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The player fills the box and gets the mouse, so its events move the box too.
            e.Control.MouseDown += (s, a) => BeginDrag(a);
            e.Control.MouseMove += (s, a) => Drag();
            e.Control.MouseUp += (s, a) => dragging = false;
            e.Control.Cursor = Cursor;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            BeginDrag(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Drag();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        private void BeginDrag(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragging = true;
                dragStartScreen = Control.MousePosition;
                dragStartLocation = Location;
            }
        }

        private void Drag()
        {
            if (!dragging)
            {
                return;
            }
            Point p = Control.MousePosition;
            Location = Clamp(new Point(dragStartLocation.X + p.X - dragStartScreen.X, dragStartLocation.Y + p.Y - dragStartScreen.Y));
        }
    }
}
