/*
 * Gives an image's display size through DpiProcessor, halving its pixel width and height first
 * whenever DpiProcessor.NeedScale is set.
 */
using System.Drawing;

namespace Zenvitor.ScreenRecorder
{
    static class ImageExtensions
    {
        public static int GetScaledWidth(this Image image)
        {
            // For example, with NeedScale set, a 64-pixel-wide image passes 32 to the X-axis
            // scaling.
            return DpiProcessor.GetScaledValue(DpiProcessor.NeedScale?image.Width/2:image.Width, ScaleXY.X);
        }

        public static int GetScaledHeight(this Image image)
        {
            return DpiProcessor.GetScaledValue(DpiProcessor.NeedScale ? image.Height / 2 : image.Height, ScaleXY.Y);
        }

        public static Size GetScaledSize(this Image image)
        {
            return DpiProcessor.GetScaledSize(DpiProcessor.NeedScale ? image.Width / 2 : image.Width, DpiProcessor.NeedScale ? image.Height / 2 : image.Height);
        }
    }
}
