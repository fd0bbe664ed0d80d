using System.ComponentModel;

namespace Zenvitor.ScreenRecorder.Recording
{
    /// <summary>
    /// Raised by RecordProcessor.StartingRec before a recording starts; setting Cancel stops the
    /// start.
    /// </summary>
    public class RecStartingEventArgs : CancelEventArgs
    {
    }
}
