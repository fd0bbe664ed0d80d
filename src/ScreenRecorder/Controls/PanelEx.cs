using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Panel that paints double-buffered and repaints whole on resize, so drawn backgrounds do not
    /// flicker or smear.
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }
    }
}
