/*
 * Paints a volume meter and a drag slider in one control. The live level fills the segment row
 * from the left, and the set volume places a round marker on the line below. Both are fractions
 * 0..1 of the same track, which spans the client width less one marker radius on each side and the
 * optional percent label on the right. A left press starts a drag, and each mouse move maps the x
 * position back to SettingVolumeValue. The value setters clamp their input and repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Volume bar of the audio settings: a row of Count small segments lit up to the live level
    /// (RealtimeVolumeValue, 0..1), and under it a line with a marker the user drags to set the
    /// volume (SettingVolumeValue, 0..1).
    /// </summary>
    public class VolumeLevelingProgressBar : UserControl
    {
        private static readonly Color litColor = Color.FromArgb(0, 156, 255);
        private static readonly Color unlitColor = Color.FromArgb(221, 221, 221);
        private static readonly Color lineColor = Color.FromArgb(204, 204, 204);

        /// <summary>
        /// The number of segments in the row; Count keeps it at least 1, so the divisions in
        /// OnPaint never divide by zero.
        /// </summary>
        private int count = 40;
        private float realtimeVolumeValue;
        private float settingVolumeValue;
        private bool showPercentValue;
        private bool showSmallRect = true;
        private int verticalLineSpace = 32;
        private bool dragging;

        public VolumeLevelingProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Cursor = Cursors.Hand;
        }

        public int Count
        {
            get { return count; }
            set { count = Math.Max(1, value); Invalidate(); }
        }

        public float RealtimeVolumeValue
        {
            get { return realtimeVolumeValue; }
            set { realtimeVolumeValue = Clamp(value); Invalidate(); }
        }

        public float SettingVolumeValue
        {
            get { return settingVolumeValue; }
            set { settingVolumeValue = Clamp(value); Invalidate(); }
        }

        public bool ShowPercentValue
        {
            get { return showPercentValue; }
            set { showPercentValue = value; Invalidate(); }
        }

        public bool ShowSmallRect
        {
            get { return showSmallRect; }
            set { showSmallRect = value; Invalidate(); }
        }

        /// <summary>
        /// Distance from the top of the segment row to the marker line.
        /// </summary>
        public int VerticalLineSpace
        {
            get { return verticalLineSpace; }
            set { verticalLineSpace = value; Invalidate(); }
        }

        private static float Clamp(float v)
        {
            // NaN becomes 0 and any other value is held to 0..1, so 1.3 becomes 1.
            return float.IsNaN(v) ? 0 : Math.Max(0f, Math.Min(1f, v));
        }

        private int PercentWidth
        {
            // Leaves room for the widest label, "100%", plus 4 pixels, so the track does not move
            // as the number changes.
            get { return showPercentValue ? TextRenderer.MeasureText("100%", Font).Width + 4 : 0; }
        }

        private int MarkerRadius
        {
            get { return DpiProcessor.GetScaledValue(6); }
        }

        /// <summary>
        /// Left and width of the part used by the segments and the marker line.
        /// </summary>
        private int TrackLeft
        {
            // The track starts one marker radius in, so a marker at 0 is not cut off at the left
            // edge.
            get { return MarkerRadius; }
        }

        private int TrackWidth
        {
            // Example at 96 dpi: a control 200 wide with no label and radius 6 gives 188, so a
            // marker at 1 is centred at 194 and its edge reaches 200.
            get { return Math.Max(1, ClientSize.Width - PercentWidth - MarkerRadius * 2); }
        }

        private int LineY
        {
            // Keeps the marker circle inside a short control; otherwise the line sits at the
            // scaled VerticalLineSpace below the top.
            get { return Math.Min(ClientSize.Height - MarkerRadius - 1, DpiProcessor.GetScaledValue(verticalLineSpace)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int left = TrackLeft;
            int width = TrackWidth;
            // At 96 dpi, with the line at 32 and radius 6, this is min(14, 24) = 14. The row
            // shrinks to leave room above the marker, but never below 2 pixels.
            int rowHeight = Math.Max(2, Math.Min(DpiProcessor.GetScaledValue(14), LineY - MarkerRadius - 2));

            // With 40 segments, a level of 0.5 lights 20; the clamp keeps this between 0 and
            // count.
            int lit = (int)Math.Round(realtimeVolumeValue * count);
            if (showSmallRect)
            {
                float step = width / (float)count;
                // Each segment steps by width/count and is 2 pixels narrower to leave a gap, but
                // at least 1 pixel wide. For example, 188/40 = 4.7 gives 2-pixel segments.
                int segWidth = Math.Max(1, (int)step - 2);
                using (Brush on = new SolidBrush(Enabled ? litColor : Color.Gray))
                using (Brush off = new SolidBrush(unlitColor))
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Each segment's left is multiplied from the fractional step before
                        // truncation, so rounding errors do not add up across the row.
                        g.FillRectangle(i < lit ? on : off, left + (int)(i * step), 0, segWidth, rowHeight);
                    }
                }
            }
            else
            {
                using (Brush off = new SolidBrush(unlitColor))
                using (Brush on = new SolidBrush(litColor))
                {
                    g.FillRectangle(off, left, 0, width, rowHeight);
                    // Without segments, the level is one continuous bar over the grey track.
                    g.FillRectangle(on, left, 0, (int)(width * realtimeVolumeValue), rowHeight);
                }
            }

            int y = LineY;
            int markerX = left + (int)(width * settingVolumeValue);
            using (Pen line = new Pen(lineColor, 2))
            using (Pen done = new Pen(litColor, 2))
            using (Brush marker = new SolidBrush(Enabled ? litColor : Color.Gray))
            {
                g.DrawLine(line, left, y, left + width, y);
                // The part of the line left of the marker is drawn in the lit colour to show the
                // set volume.
                g.DrawLine(done, left, y, markerX, y);
                // Antialiasing is turned on only after the straight lines, so only the marker
                // circle is smoothed.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                int r = MarkerRadius;
                g.FillEllipse(marker, markerX - r, y - r, r * 2, r * 2);
            }

            if (showPercentValue)
            {
                // Rounded to a whole percent, so 0.456 shows 46%.
                string text = ((int)Math.Round(settingVolumeValue * 100)).ToString() + "%";
                // The label is centred vertically on the marker line, at the right end.
                Rectangle rect = new Rectangle(ClientSize.Width - PercentWidth, y - Font.Height / 2 - 2, PercentWidth, Font.Height + 4);
                TextRenderer.DrawText(g, text, Font, rect, ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A drag starts only for the left button and while enabled; the press itself already
            // moves the marker.
            if (e.Button == MouseButtons.Left && Enabled)
            {
                dragging = true;
                SetFromX(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                SetFromX(e.X);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends a drag.
            dragging = false;
        }

        private void SetFromX(int x)
        {
            // The inverse of the marker position: with the track left at 6 and width 188, x = 100
            // gives 0.5. Points outside the track are clamped by the setter to 0 or 1.
            SettingVolumeValue = (x - TrackLeft) / (float)TrackWidth;
        }
    }
}
