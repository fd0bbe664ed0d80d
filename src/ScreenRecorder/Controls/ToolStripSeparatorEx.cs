using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Separator of the custom tool strips; the strip's renderer draws it in the strip's
    /// separator colour.
    /// </summary>
    public class ToolStripSeparatorEx : ToolStripSeparator
    {
    }
}
