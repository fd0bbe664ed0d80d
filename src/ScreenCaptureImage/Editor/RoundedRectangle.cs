using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCaptureImage
{
    public static class RoundedRectangle
    {
        /// <summary>
        /// A rectangle path with all four corners rounded by radius.
        /// </summary>
        public static GraphicsPath Create(int x, int y, int width, int height, int radius)
        {
            int d = radius * 2;
            GraphicsPath path = new GraphicsPath();
            if (d <= 0 || d > width || d > height)
            {
                path.AddRectangle(new System.Drawing.Rectangle(x, y, width, height));
                return path;
            }
            path.AddArc(x, y, d, d, 180, 90);
            path.AddArc(x + width - d, y, d, d, 270, 90);
            path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
            path.AddArc(x, y + height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
