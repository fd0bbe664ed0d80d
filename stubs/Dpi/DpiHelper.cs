// Replacement for the maker's DPI helper (Zenvitor.CommUtilities.DpiHelper): hands on to the
// program's DpiProcessor.
using System.Drawing;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.CommUtilities
{
    public static class DpiHelper
    {
        public enum ScaleXY
        {
            X = 0,
            Y = 1,
        }

        public static Size GetScaledSize(int width, int height)
        {
            return DpiProcessor.GetScaledSize(width, height);
        }

        public static int GetScaledValue(int value, ScaleXY xy)
        {
            return DpiProcessor.GetScaledValue(value, xy == ScaleXY.X ? Zenvitor.ScreenRecorder.ScaleXY.X : Zenvitor.ScreenRecorder.ScaleXY.Y);
        }
    }
}
