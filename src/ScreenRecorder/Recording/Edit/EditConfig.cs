using System.Drawing;

namespace Zenvitor.ScreenRecorder.Recording.Edit
{
    /// <summary>
    /// The pen settings of the on-screen drawing tools, shared by the recording toolbar (which
    /// writes them) and RecEditForm (which draws with them).
    /// </summary>
    public static class EditConfig
    {
        private static int? lineWidth;

        /// <summary>
        /// Line width in pixels; one of AppConfig.EditThin/Middle/ThickLineWidth. Thin at first.
        /// </summary>
        public static int LineWidth
        {
            get { return lineWidth ?? AppConfig.EditThinLineWidth; }
            set { lineWidth = value; }
        }

        public static Color LineColor { get; set; } = Color.Red;

        public static Color HighlightColor { get; set; } = Color.Yellow;

        public static int FontSize { get; set; } = 18;
    }
}
