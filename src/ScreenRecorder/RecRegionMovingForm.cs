using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The gripper in the middle of a paused recording region: dragging it moves the region.
    /// </summary>
    class RecRegionMovingForm : BaseForms.BaseForm
    {
        private Point mouseDownScreen = Point.Empty;
        private bool mouseIsDown;

        /// <summary>
        /// Raised on every mouse move while the left button is held on the gripper.
        /// </summary>
        public event EventHandler MouseDownMoving = (s, e) => { };

        public RecRegionMovingForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            DoubleBuffered = true;
            BackColor = Color.FromArgb(0, 156, 255);
            Cursor = Cursors.SizeAll;
            DisableUserClose = true;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// The region moved by as much as the cursor has moved since the button went down, kept on
        /// the screens. startScreenBounds is the region at that moment, in screen coordinates.
        /// </summary>
        public Rectangle CalculateNewRegion(Rectangle startScreenBounds)
        {
            Point now = Cursor.Position;
            var rect = startScreenBounds;
            rect.Offset(now.X - mouseDownScreen.X, now.Y - mouseDownScreen.Y);

            Rectangle all = ScreenProcessor.GetAllScreenBounds();
            rect.X = Math.Max(all.Left, Math.Min(rect.X, all.Right - rect.Width));
            rect.Y = Math.Max(all.Top, Math.Min(rect.Y, all.Bottom - rect.Height));
            return rect;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseIsDown = true;
                mouseDownScreen = PointToScreen(e.Location);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mouseIsDown)
            {
                MouseDownMoving(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mouseIsDown = false;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A four-way arrow.
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var c = new Point(ClientSize.Width / 2, ClientSize.Height / 2);
            int r = Math.Min(ClientSize.Width, ClientSize.Height) / 2 - 6;
            using (var pen = new Pen(Color.White, 2))
            {
                g.DrawLine(pen, c.X - r, c.Y, c.X + r, c.Y);
                g.DrawLine(pen, c.X, c.Y - r, c.X, c.Y + r);
                int a = 5;
                g.DrawLines(pen, new[] { new Point(c.X - r + a, c.Y - a), new Point(c.X - r, c.Y), new Point(c.X - r + a, c.Y + a) });
                g.DrawLines(pen, new[] { new Point(c.X + r - a, c.Y - a), new Point(c.X + r, c.Y), new Point(c.X + r - a, c.Y + a) });
                g.DrawLines(pen, new[] { new Point(c.X - a, c.Y - r + a), new Point(c.X, c.Y - r), new Point(c.X + a, c.Y - r + a) });
                g.DrawLines(pen, new[] { new Point(c.X - a, c.Y + r - a), new Point(c.X, c.Y + r), new Point(c.X + a, c.Y + r - a) });
            }
        }
    }
}
