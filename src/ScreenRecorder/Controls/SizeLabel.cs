using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Slider for the mouse hotspot size: a track in BackColor, filled in ForeColor up to a round
    /// thumb. Dragging raises OnImageTipsShow on each change and OnImageTipsClose on release.
    /// </summary>
    public class SizeLabel : UserControl
    {
        /// <summary>
        /// Smallest and largest hotspot size in pixels; the preview circle of the largest still
        /// fits its 66x74 frame.
        /// </summary>
        public const int MinSize = 10;
        public const int MaxSize = 60;

        private int objectSize = 20;
        private bool dragging;

        public event EventHandler OnImageTipsShow;
        public event EventHandler OnImageTipsClose;

        public SizeLabel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        public int ObjectSize
        {
            get { return objectSize; }
            set
            {
                // Clamped to 10..60, e.g. 75 becomes 60 and 3 becomes 10.
                objectSize = Math.Max(MinSize, Math.Min(MaxSize, value));
                Invalidate();
            }
        }

        /// <summary>
        /// X of the thumb centre in client coordinates, kept in step with ObjectSize.
        /// </summary>
        public int SlipperLeft
        {
            // Maps 10..60 onto the track. Width 200, height 20: radius 10, track 180; size 35
            // gives 10 + round(25 * 180 / 50) = 100.
            get { return ThumbRadius + (int)Math.Round((objectSize - MinSize) * (double)TrackLength / (MaxSize - MinSize)); }
            set
            {
                // 0 or less is the designer's "not set" and leaves ObjectSize alone.
                if (value > 0)
                {
                    ObjectSize = SizeFromX(value);
                }
            }
        }

        private int ThumbRadius
        {
            // At least 2, so a very short control still draws a thumb.
            get { return Math.Max(2, ClientSize.Height / 2); }
        }

        private int TrackLength
        {
            // At least 1, so the divisions below never divide by zero when the control is no wider
            // than it is tall.
            get { return Math.Max(1, ClientSize.Width - ThumbRadius * 2); }
        }

        private int SizeFromX(int x)
        {
            // Inverse of SlipperLeft: x = 100 gives 90 / 180 = 0.5, size 35. Clamping maps drags
            // past either end to 10 or 60.
            double ratio = (x - ThumbRadius) / (double)TrackLength;
            ratio = Math.Max(0, Math.Min(1, ratio));
            return MinSize + (int)Math.Round(ratio * (MaxSize - MinSize));
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Filled with the parent's colour, because BackColor is used for the track and the
            // round thumb leaves corners exposed.
            if (Parent != null)
            {
                using (Brush b = new SolidBrush(Parent.BackColor))
                {
                    e.Graphics.FillRectangle(b, ClientRectangle);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int r = ThumbRadius;
            int trackHeight = Math.Max(2, ClientSize.Height / 3);
            int trackTop = (ClientSize.Height - trackHeight) / 2;
            int thumbX = SlipperLeft;

            Color fill = Enabled ? ForeColor : Color.FromArgb(204, 204, 204);
            using (Brush track = new SolidBrush(BackColor))
            using (Brush done = new SolidBrush(fill))
            {
                g.FillRectangle(track, r, trackTop, TrackLength, trackHeight);
                // The filled part runs from the start of the track to the thumb centre.
                g.FillRectangle(done, r, trackTop, thumbX - r, trackHeight);
                // The thumb's diameter is the control's height.
                g.FillEllipse(done, thumbX - r, 0, r * 2 - 1, ClientSize.Height - 1);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A disabled slider ignores presses.
            if (e.Button == MouseButtons.Left && Enabled)
            {
                dragging = true;
                MoveThumbTo(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                MoveThumbTo(e.X);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragging)
            {
                dragging = false;
                // Raised only when a drag was started here, so every close follows at least one
                // show.
                OnImageTipsClose?.Invoke(this, EventArgs.Empty);
            }
        }

        private void MoveThumbTo(int x)
        {
            ObjectSize = SizeFromX(x);
            OnImageTipsShow?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling mid-drag ends the drag without raising OnImageTipsClose.
            dragging = false;
            Invalidate();
        }
    }
}
