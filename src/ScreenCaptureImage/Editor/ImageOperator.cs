using System.Drawing;
using System.Drawing.Imaging;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// Copies and derived images for the capture surface.
    /// </summary>
    public static class ImageOperator
    {
        public static Image Clone(Image image)
        {
            if (image == null)
                return null;
            return new Bitmap(image);
        }

        public static Bitmap Clone(Image image, PixelFormat format)
        {
            if (image == null)
                return null;
            return AsBitmap(image).Clone(new Rectangle(Point.Empty, image.Size), format);
        }

        public static Image CloneArea(Image image, Rectangle area)
        {
            return image == null ? null : CloneArea(image, area, image.PixelFormat);
        }

        /// <summary>
        /// The part of the rectangle outside the image is left out; null when nothing is left.
        /// </summary>
        public static Image CloneArea(Image image, Rectangle area, PixelFormat format)
        {
            if (image == null)
                return null;
            area.Intersect(new Rectangle(Point.Empty, image.Size));
            if (area.Width <= 0 || area.Height <= 0)
                return null;
            return AsBitmap(image).Clone(area, format);
        }

        /// <summary>
        /// A grey copy at about half brightness, the backdrop outside the selection.
        /// </summary>
        public static Image CreateGrayscaleDark(Bitmap source)
        {
            if (source == null)
                return null;
            const float dark = 0.5f;
            ColorMatrix matrix = new ColorMatrix(new float[][]
            {
                new float[] { 0.3f * dark, 0.3f * dark, 0.3f * dark, 0, 0 },
                new float[] { 0.59f * dark, 0.59f * dark, 0.59f * dark, 0, 0 },
                new float[] { 0.11f * dark, 0.11f * dark, 0.11f * dark, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            });
            Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height),
                    0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }

        public static Image ApplyEffect(Image image, IEffect effect, out Point offset)
        {
            offset = Point.Empty;
            if (image == null || effect == null)
                return null;
            return effect.Apply(image, out offset);
        }

        private static Bitmap AsBitmap(Image image)
        {
            return image as Bitmap ?? new Bitmap(image);
        }
    }
}
