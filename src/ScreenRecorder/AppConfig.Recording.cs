namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Recording values kept with the settings: the preferred codec per format and the audio
    /// levels and devices chosen in the volume dialog.
    /// </summary>
    public static partial class AppConfig
    {
        internal static string GetPreferredCodec(string format)
        {
            return Get<string>("RecPreferredCodec_" + format, "");
        }

        internal static void SetPreferredCodec(string format, string codec)
        {
            Set<string>("RecPreferredCodec_" + format, codec);
        }

        /// <summary>System sound level, 0..100.</summary>
        public static int RecSystemVolume
        {
            get { return Get<int>("RecSystemVolume", 100); }
            set { Set<int>("RecSystemVolume", value); }
        }

        /// <summary>Microphone level, 0..100.</summary>
        public static int RecMicrophoneVolume
        {
            get { return Get<int>("RecMicrophoneVolume", 100); }
            set { Set<int>("RecMicrophoneVolume", value); }
        }

        /// <summary>Name of the chosen system sound device; "" is the default device.</summary>
        public static string RecSystemSoundDevice
        {
            get { return Get<string>("RecSystemSoundDevice", ""); }
            set { Set<string>("RecSystemSoundDevice", value ?? ""); }
        }

        /// <summary>Name of the chosen microphone; "" is the default device.</summary>
        public static string RecMicrophoneDevice
        {
            get { return Get<string>("RecMicrophoneDevice", ""); }
            set { Set<string>("RecMicrophoneDevice", value ?? ""); }
        }
    }
}
