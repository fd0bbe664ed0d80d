/*
 * Draws a rounded, filled label with localized tip text up and to the left of a given point, but
 * only when the whole label lies inside Bounds. Each draw sizes the label from the measured text
 * and wraps its drawing in a save and restore of the graphics state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenRecorder.Drawing
{
    public class CaptureTips
    {
        /// <summary>
        /// Screen bounds on multi screen
        /// </summary>
        public Rectangle Bounds { get; set; }

        private Font textFont = Fonts.FixedFont13;
        private Brush textBrush = new SolidBrush(Color.White);
        private Brush backgroundBrush = new SolidBrush(Color.FromArgb(255, 24, 104, 143));
        // A copy: the generic format is shared and Mono's text boxes draw with it; centred, it put
        // their typed text out of sight.
        private StringFormat textFormat = new StringFormat(StringFormat.GenericTypographic);

        private string text = CommUtilities.Lang.Get("CommCaptureImageTips", false, false);

        private Size size = new Size(1, 1);
        private bool needUpdateSize = true;

        private readonly int VERTICAL_PADDING = 9;
        private readonly int HORIZAL_PADDING = 4;
        private readonly int ROUND_RADIUS = 7;

        public CaptureTips()
        {
            Bounds = Rectangle.Empty;

            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;
            textFormat.FormatFlags |= StringFormatFlags.NoWrap;
            textFormat.FormatFlags |= StringFormatFlags.NoClip;
        }

        public void Draw(Graphics graphics, Point position)
        {
            if (textFont == null || textBrush == null || textFormat == null)
                return;

            // Saving the state keeps the high-quality smoothing mode from leaking into the
            // caller's later drawing.
            var state = graphics.Save();
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            if (needUpdateSize)
                UpdateTextSize(graphics);

            // Places the label's bottom-right corner padding away from position: position
            // (200,100) with size 80x30 gives a top-left of (116,61).
            Point point = new Point(position.X - HORIZAL_PADDING - size.Width,
                position.Y - VERTICAL_PADDING - size.Height);

            if (Bounds.Contains(point))
            {
                // Both corners must be inside Bounds; Rectangle.Contains excludes the right and
                // bottom edges, so (196,91) must lie strictly within them.
                if (Bounds.Contains(point.X + size.Width, point.Y + size.Height))
                {
                    graphics.FillPath(backgroundBrush, RoundedRectangle.Create(point.X, point.Y, size.Width, size.Height, ROUND_RADIUS));
                    graphics.DrawString(text, textFont, textBrush, new RectangleF(point, size), textFormat);
                }
            }

            graphics.Restore(state);
        }

        private void UpdateTextSize(Graphics graphics)
        {
            var bounds = graphics.MeasureString(text, textFont, Bounds.Width, textFormat);
            // Adding twice the corner radius keeps text clear of the rounded corners; ToSize
            // truncates, so 66.4x20 becomes 80x30.
            bounds.Width += ROUND_RADIUS * 2;
            bounds.Height *= 1.5f;

            size = bounds.ToSize();
        }
    }
}
