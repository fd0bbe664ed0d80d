/*
 * Draws part of a source image onto a Graphics surface and frames it with a border that fades
 * outward. Draw copies only the pixels inside drawingRect, at the same coordinates, and then
 * DrawRectBorder draws one-pixel rectangles around it. Each rectangle is one pixel larger and,
 * after the first four, more transparent than the one inside it.
 */
using System.Drawing;

namespace Zenvitor.ScreenCaptureImage
{
    public class CaptureRectangle
    {
        private static readonly Color BorderBaseColor = ResMgr.Table.RegionSelectionBorderBaseColor;

        /// <summary>
        /// Alpha for each ring, from the inside out: four opaque rings, then a fall from 190 to 10
        /// in steps of 20, all tinted with BorderBaseColor. The 14 entries give a border 14 pixels
        /// wide.
        /// </summary>
        private Color[] boarderColors = 
        {
            Color.FromArgb(255, BorderBaseColor),
            Color.FromArgb(255, BorderBaseColor),
            Color.FromArgb(255, BorderBaseColor),
            Color.FromArgb(255, BorderBaseColor),
            Color.FromArgb(190, BorderBaseColor),
            Color.FromArgb(170, BorderBaseColor),
            Color.FromArgb(150, BorderBaseColor),
            Color.FromArgb(130, BorderBaseColor),
            Color.FromArgb(110, BorderBaseColor), 
            Color.FromArgb(90, BorderBaseColor), 
            Color.FromArgb(70, BorderBaseColor),
            Color.FromArgb(50, BorderBaseColor), 
            Color.FromArgb(30, BorderBaseColor), 
            Color.FromArgb(10, BorderBaseColor)
        };

        public Image SourceImage { get; set; }

        public void Draw(Graphics graphics, Rectangle drawingRect)
        {
            if (SourceImage != null)
            {
                // Source and destination rectangles are the same, so the image is drawn unscaled,
                // aligned with the region it came from.
                graphics.DrawImage(SourceImage, drawingRect, drawingRect, GraphicsUnit.Pixel);
                DrawRectBorder(graphics, drawingRect);
            }
        }

        private void DrawRectBorder(Graphics graphics, Rectangle drawingRect)
        {
            var rect = drawingRect;
            // DrawRectangle covers width+1 by height+1 pixels. For rect 10,10,100,50 this gives 99
            // by 49, and the first Inflate makes it 9,9,101,51, whose outline runs from x 9 to
            // 110, just outside the image pixels 10 to 109.
            rect.Width -= 1;
            rect.Height -= 1;
            using (var borderPen = new Pen(Color.Empty, 1))
                for (int i = 0; i < boarderColors.Length; i++)
                {
                    borderPen.Color = boarderColors[i];
                    rect.Inflate(1, 1);
                    graphics.DrawRectangle(borderPen, rect);
                }
        }
    }
}
