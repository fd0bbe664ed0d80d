namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The two stages of the capture form: picking a region, then editing it.
    /// </summary>
    public enum CaptureState
    {
        CAPTURING,
        EDITING
    }
}
