namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Options for one screenshot; a null flag means the setting in AppConfig.
    /// </summary>
    public class CaptureArguments
    {
        public CaptureMode Mode = CaptureMode.AllInOne;
        public bool? IncludeCursor;
        public bool? HideInterface;
    }
}
