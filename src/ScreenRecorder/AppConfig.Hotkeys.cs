namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Global hotkey settings: whether hotkeys are on, and one combination per action written as
    /// KeysConverter text ("Ctrl+F7"). An empty text means the action has no hotkey.
    /// </summary>
    public static partial class AppConfig
    {
        public const string DefaultHotkeyStartStop = "Ctrl+F7";
        public const string DefaultHotkeyPauseResume = "Ctrl+F8";
        public const string DefaultHotkeyShowHide = "Ctrl+F9";
        public const string DefaultHotkeyScreenshot = "Ctrl+Q";
        public const string DefaultHotkeyRecordRegion = "Ctrl+F10";
        public const string DefaultHotkeyRecordFullscreen = "Ctrl+F11";

        public static bool HotkeyEnabled
        {
            get { return Get<bool>("HotkeyEnabled", true); }
            set { Set<bool>("HotkeyEnabled", value); }
        }

        /// <summary>Starts a quick record, or stops the running recording.</summary>
        public static string HotkeyStartStop
        {
            get { return Get<string>("HotkeyStartStop", DefaultHotkeyStartStop); }
            set { Set<string>("HotkeyStartStop", value ?? ""); }
        }

        public static string HotkeyPauseResume
        {
            get { return Get<string>("HotkeyPauseResume", DefaultHotkeyPauseResume); }
            set { Set<string>("HotkeyPauseResume", value ?? ""); }
        }

        /// <summary>Shows or hides the main window.</summary>
        public static string HotkeyShowHide
        {
            get { return Get<string>("HotkeyShowHide", DefaultHotkeyShowHide); }
            set { Set<string>("HotkeyShowHide", value ?? ""); }
        }

        public static string HotkeyScreenshot
        {
            get { return Get<string>("HotkeyScreenshot", DefaultHotkeyScreenshot); }
            set { Set<string>("HotkeyScreenshot", value ?? ""); }
        }

        public static string HotkeyRecordRegion
        {
            get { return Get<string>("HotkeyRecordRegion", DefaultHotkeyRecordRegion); }
            set { Set<string>("HotkeyRecordRegion", value ?? ""); }
        }

        public static string HotkeyRecordFullscreen
        {
            get { return Get<string>("HotkeyRecordFullscreen", DefaultHotkeyRecordFullscreen); }
            set { Set<string>("HotkeyRecordFullscreen", value ?? ""); }
        }
    }
}
