using System.Drawing;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The program's fonts, one shared instance each (do not dispose them). FontN is the sans
    /// serif family at N pixels on a 96-dpi display (N * 0.75 points, so it grows with the DPI);
    /// FixedFont13 is 13 pixels at any DPI. TimeFontN is Nimbus Sans Narrow (Debian's
    /// fonts-urw-base35) at N pixels, narrow enough for the elapsed time in the recording
    /// toolbars' time labels at their designer widths.
    /// </summary>
    public class Fonts
    {
        protected Fonts()
        {
        }

        private static readonly FontFamily Family = FontFamily.GenericSansSerif;

        private static Font Make(float pixels, FontStyle style = FontStyle.Regular)
        {
            return new Font(Family, pixels * 0.75f, style, GraphicsUnit.Point);
        }

        public static readonly Font FixedFont13 = new Font(Family, 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        public static readonly Font Font11 = Make(11);
        public static readonly Font Font12 = Make(12);
        public static readonly Font Font12Bold = Make(12, FontStyle.Bold);
        public static readonly Font Font12Underline = Make(12, FontStyle.Underline);
        public static readonly Font Font13 = Make(13);
        public static readonly Font Font14 = Make(14);
        public static readonly Font Font14Bold = Make(14, FontStyle.Bold);
        public static readonly Font Font16 = Make(16);
        public static readonly Font Font17 = Make(17);
        public static readonly Font Font18 = Make(18);
        public static readonly Font Font20 = Make(20);
        public static readonly Font Font22Bold = Make(22, FontStyle.Bold);
        public static readonly Font Font32 = Make(32);
        public static readonly Font TimeFont17 = new Font("Nimbus Sans Narrow", 17 * 0.75f, FontStyle.Regular, GraphicsUnit.Point);
        public static readonly Font TimeFont20 = new Font("Nimbus Sans Narrow", 20 * 0.75f, FontStyle.Regular, GraphicsUnit.Point);
    }
}

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>The same fonts under the name the controls use.</summary>
    public class Fonts : Zenvitor.ScreenRecorder.Fonts
    {
        protected Fonts()
        {
        }
    }
}
