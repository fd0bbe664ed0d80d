/*
 * Draws a magnifier at an offset from the cursor. A square of source pixels centred on the cursor
 * is enlarged by a fixed factor into the box, with a translucent crosshair and a white frame. When
 * ShowSize is set, a label with the canvas size goes below the box. Size gives the total area so a
 * caller can place it. The graphics settings are saved and restored around the drawing, so the
 * caller's Graphics is left as it was.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// A magnifier: the pixels around the cursor, enlarged, with a crosshair and optionally the
    /// canvas size below.
    /// </summary>
    public class Zoomer
    {
        private const int ZOOM = 4;
        private const int BOX = 120;
        private const int LABEL_HEIGHT = 18;
        private readonly Font font = new Font(FontFamily.GenericSansSerif, 8f);

        public bool ShowSize { get; set; }

        public Image SourceImage { get; set; }

        public Size Size
        {
            get { return new Size(BOX, BOX + (ShowSize ? LABEL_HEIGHT : 0)); }
        }

        /// <summary>
        /// Draws at displayRectRelativeToCursor moved by cursor; the source pixels share the
        /// coordinates of graphics.
        /// </summary>
        public void Draw(Graphics graphics, Point cursor, Rectangle displayRectRelativeToCursor, Size canvasSize)
        {
            if (SourceImage == null)
                return;
            Rectangle dest = displayRectRelativeToCursor;
            dest.Offset(cursor);
            Rectangle zoomArea = new Rectangle(dest.X, dest.Y, BOX, BOX);
            // The source square is 120 / 4 = 30 pixels wide. For a cursor at (100, 100) it is (85,
            // 85, 30, 30), so the cursor pixel lands at the box centre.
            int srcSide = BOX / ZOOM;
            Rectangle source = new Rectangle(cursor.X - srcSide / 2, cursor.Y - srcSide / 2, srcSide, srcSide);

            GraphicsState state = graphics.Save();
            // Nearest-neighbour keeps each source pixel a sharp 4x4 block, and the half pixel
            // offset keeps those blocks aligned to the box edges.
            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            graphics.PixelOffsetMode = PixelOffsetMode.Half;
            // The black fill is what shows wherever the source square runs past the image edge.
            graphics.FillRectangle(Brushes.Black, zoomArea);
            graphics.DrawImage(SourceImage, zoomArea, source, GraphicsUnit.Pixel);
            graphics.PixelOffsetMode = PixelOffsetMode.Default;
            // A pen ZOOM wide makes the crosshair as thick as one enlarged pixel.
            using (Pen cross = new Pen(Color.FromArgb(160, 84, 170, 212), ZOOM))
            {
                int mid = BOX / 2;
                graphics.DrawLine(cross, zoomArea.X + mid, zoomArea.Y, zoomArea.X + mid, zoomArea.Bottom);
                graphics.DrawLine(cross, zoomArea.X, zoomArea.Y + mid, zoomArea.Right, zoomArea.Y + mid);
            }
            // BOX - 1 is used because DrawRectangle covers width + 1 pixels.
            graphics.DrawRectangle(Pens.White, zoomArea.X, zoomArea.Y, BOX - 1, BOX - 1);
            if (ShowSize)
            {
                Rectangle label = new Rectangle(dest.X, zoomArea.Bottom, BOX, LABEL_HEIGHT);
                using (Brush back = new SolidBrush(Color.FromArgb(220, 30, 30, 30)))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    graphics.FillRectangle(back, label);
                    graphics.DrawString(canvasSize.Width + " x " + canvasSize.Height, font, Brushes.White, label, format);
                }
            }
            graphics.Restore(state);
        }
    }
}
