using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Volume slider of the recording toolbars.
    /// </summary>
    public class VolumeTrackbar : TrackBar
    {
    }
}
