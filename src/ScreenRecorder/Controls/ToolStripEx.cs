using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Tool strip with an optional line along its bottom edge, drawn with LinePen.
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        public ToolStripEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Pen of the bottom line; null draws no line.
        /// </summary>
        public Pen LinePen { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (LinePen != null)
            {
                e.Graphics.DrawLine(LinePen, 0, Height - 1, Width, Height - 1);
            }
        }
    }
}
