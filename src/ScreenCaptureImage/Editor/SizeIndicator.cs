using System.Drawing;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// A small dark label with white text, used for the canvas position and size.
    /// </summary>
    public class SizeIndicator
    {
        public readonly int WIDTH = 140;
        public readonly int HEIGHT = 20;
        private readonly Font font = new Font(FontFamily.GenericSansSerif, 8f);

        public void Draw(Graphics graphics, Point location, string text)
        {
            Rectangle rect = new Rectangle(location, new Size(WIDTH, HEIGHT));
            using (Brush back = new SolidBrush(Color.FromArgb(200, 30, 30, 30)))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
            {
                graphics.FillRectangle(back, rect);
                rect.X += 4;
                graphics.DrawString(text, font, Brushes.White, rect, format);
            }
        }
    }
}
