/*
 * Reads the display DPI once, in the static constructor, and turns it into X and Y scale factors
 * against 96 dpi that every helper multiplies by. Sizes and paddings scale widths and left/right
 * by X, and heights and top/bottom by Y. A single value uses X.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Scales layout values from the 96-dpi design to the display's DPI.
    /// </summary>
    public static class DpiProcessor
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DpiProcessor));

        public static readonly float ScaleX;
        public static readonly float ScaleY;

        static DpiProcessor()
        {
            // Defaults to 1, so a failed read below leaves layouts unscaled.
            ScaleX = ScaleY = 1f;
            try
            {
                // A Graphics for the zero handle reports the screen's DPI; 144 dpi gives a scale
                // of 1.5.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    ScaleX = g.DpiX / 96f;
                    ScaleY = g.DpiY / 96f;
                }
            }
            catch (Exception ex)
            {
                log.Warn("Cannot read the display DPI; using 96.", ex);
            }
            log.InfoFormat("Display scale {0} x {1}.", ScaleX, ScaleY);
        }

        /// <summary>The display is larger than 96 dpi: the double-size images are used.</summary>
        public static bool NeedScale
        {
            // Below 96 dpi this stays false while NeedDpiAdjust is true.
            get { return ScaleX > 1f || ScaleY > 1f; }
        }

        /// <summary>The display is not 96 dpi, so layouts must be scaled.</summary>
        public static bool NeedDpiAdjust
        {
            get { return ScaleX != 1f || ScaleY != 1f; }
        }

        public static bool Scaled
        {
            get { return NeedDpiAdjust; }
        }

        public static int GetScaledValue(int value)
        {
            return GetScaledValue(value, ScaleXY.X);
        }

        public static int GetScaledValue(int value, ScaleXY xy)
        {
            // Math.Round rounds halves to even: 3 at 1.5 gives 4.5, which becomes 4, while 5 at
            // 1.5 gives 7.5, which becomes 8.
            return (int)Math.Round(value * (xy == ScaleXY.X ? ScaleX : ScaleY));
        }

        public static Size GetScaledSize(int width, int height)
        {
            return new Size(GetScaledValue(width, ScaleXY.X), GetScaledValue(height, ScaleXY.Y));
        }

        public static Size GetScaledSize(Size size)
        {
            return GetScaledSize(size.Width, size.Height);
        }

        public static Padding GetScaledPadding(int left, int top, int right, int bottom)
        {
            return new Padding(GetScaledValue(left, ScaleXY.X), GetScaledValue(top, ScaleXY.Y),
                GetScaledValue(right, ScaleXY.X), GetScaledValue(bottom, ScaleXY.Y));
        }

        public static Padding GetScaledPadding(Padding padding)
        {
            return GetScaledPadding(padding.Left, padding.Top, padding.Right, padding.Bottom);
        }
    }
}
