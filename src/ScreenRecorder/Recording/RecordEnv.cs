using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.Record.Mgr;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The recording environment the menus, settings and toolbars read: formats, frame rates,
    /// bitrates, preset sizes, the audio input and devices with their levels, and the webcams.
    /// </summary>
    static class RecordEnv
    {
        /// <summary>
        /// Names for audio inputs used by the webcam window.
        /// </summary>
        public static class AudioInputType
        {
            public const enumAudioInput NONE = enumAudioInput.None;
        }

        /// <summary>
        /// A preset size of "around the mouse"; Text "0" marks a separator.
        /// </summary>
        public class SizeInfo
        {
            public string Text { get; set; }
            public Size Size { get; set; }
        }

        private static readonly object sync = new object();
        private static AudioDevice[] audioDevices;
        private static WebCamDevice[] webCamDevices;
        private static string usingAudioFormat = "MP3";

        /// <summary>
        /// Video formats offered (the encoder writes each); MP4 is the default.
        /// </summary>
        public static string[] VideoFileFormats
        {
            get { return new[] { "MP4", "MKV", "AVI", "MOV", "FLV" }; }
        }

        /// <summary>
        /// Audio formats offered for audio-only recording; MP3 is the default.
        /// </summary>
        public static string[] AudioFileFormats
        {
            get { return new[] { "MP3", "AAC", "WAV", "FLAC", "OGG" }; }
        }

        /// <summary>
        /// Frame rates offered in Settings, within its 0..60 bounds; 0 is "Auto".
        /// </summary>
        public static int[] FrameRates
        {
            get { return new[] { 0, 5, 10, 15, 20, 24, 25, 30, 50, 60 }; }
        }

        /// <summary>
        /// Video bitrates in kbps offered in Settings, within its 0..20000 bounds; 0 is "Auto".
        /// </summary>
        public static int[] Bitrates
        {
            get { return new[] { 0, 500, 1000, 2000, 3000, 5000, 8000, 12000, 16000, 20000 }; }
        }

        /// <summary>
        /// Preset sizes for recording around the mouse that fit on the primary screen: the 4:3
        /// sizes, a separator, then the wide ones.
        /// </summary>
        public static IEnumerable<SizeInfo> KnowSizes
        {
            get
            {
                var screen = Screen.PrimaryScreen.Bounds.Size;
                Func<Size, bool> fits = s => s.Width <= screen.Width && s.Height <= screen.Height;
                var standard = new[] { new Size(320, 240), new Size(640, 480), new Size(800, 600), new Size(1024, 768) }.Where(fits).ToList();
                var wide = new[] { new Size(640, 360), new Size(854, 480), new Size(1280, 720), new Size(1920, 1080) }.Where(fits).ToList();

                var sizes = new List<SizeInfo>();
                sizes.AddRange(standard.Select(s => new SizeInfo { Text = s.Width + "x" + s.Height, Size = s }));
                if (standard.Count > 0 && wide.Count > 0)
                {
                    sizes.Add(new SizeInfo { Text = "0", Size = Size.Empty });
                }
                sizes.AddRange(wide.Select(s => new SizeInfo { Text = s.Width + "x" + s.Height, Size = s }));
                return sizes;
            }
        }

        /// <summary>
        /// The audio input chosen in the main window (AppConfig.RecAudioInput); None when the
        /// stored text names no input.
        /// </summary>
        public static enumAudioInput UsingAudioInput
        {
            get
            {
                enumAudioInput input;
                if (Enum.TryParse(AppConfig.RecAudioInput ?? "", true, out input) && Enum.IsDefined(typeof(enumAudioInput), input))
                {
                    return input;
                }
                return enumAudioInput.None;
            }
        }

        /// <summary>
        /// The names of the audio inputs, as enumAudioInput.X.ToString() gives them.
        /// </summary>
        public static IEnumerable<string> AudioInputs
        {
            get
            {
                return new[] { enumAudioInput.None, enumAudioInput.SystemSound, enumAudioInput.Microphone, enumAudioInput.SysSoundAndMic }
                    .Select(i => i.ToString());
            }
        }

        /// <summary>
        /// The audio format of the next audio-only recording.
        /// </summary>
        public static string UsingAudioFormat
        {
            get { return usingAudioFormat; }
            set { usingAudioFormat = string.IsNullOrEmpty(value) ? "MP3" : value; }
        }

        /// <summary>
        /// Every audio device, the same instances on each call.
        /// </summary>
        public static AudioDevice[] AudioDevices
        {
            get
            {
                lock (sync)
                {
                    if (audioDevices == null)
                    {
                        audioDevices = (RecAudio.AudioDevices ?? new AudioDevice[0]).Where(d => d != null).ToArray();
                    }
                    return audioDevices;
                }
            }
        }

        public static bool HasPlaybackDevice
        {
            get { return AudioDevices.Any(d => d.Type == enumAudioDeviceType.SystemPlayback); }
        }

        public static bool HasRecordingDevice
        {
            get { return AudioDevices.Any(d => d.Type == enumAudioDeviceType.Microphone); }
        }

        /// <summary>
        /// The system sound device chosen in the volume dialog, or the default one.
        /// </summary>
        public static AudioDevice UsingSystemSoundDevice
        {
            get { return FindDevice(enumAudioDeviceType.SystemPlayback, AppConfig.RecSystemSoundDevice) ?? RecAudio.DefaultPlaybackDevice; }
            set { AppConfig.RecSystemSoundDevice = value == null || value == RecAudio.DefaultPlaybackDevice ? "" : value.Name; }
        }

        /// <summary>
        /// The microphone chosen in the volume dialog, or the default one.
        /// </summary>
        public static AudioDevice UsingMicrophoneDevice
        {
            get { return FindDevice(enumAudioDeviceType.Microphone, AppConfig.RecMicrophoneDevice) ?? RecAudio.DefaultRecordingDevice; }
            set { AppConfig.RecMicrophoneDevice = value == null || value == RecAudio.DefaultRecordingDevice ? "" : value.Name; }
        }

        public static bool IsUsingCustomSystemSoundDevice
        {
            get { return FindDevice(enumAudioDeviceType.SystemPlayback, AppConfig.RecSystemSoundDevice) != null; }
        }

        public static bool IsUsingCustomMicrophoneDevice
        {
            get { return FindDevice(enumAudioDeviceType.Microphone, AppConfig.RecMicrophoneDevice) != null; }
        }

        /// <summary>
        /// System sound level 0..100. Setting it also changes the level of a running recording.
        /// </summary>
        public static int SystemVolume
        {
            get { return AppConfig.RecSystemVolume; }
            set
            {
                value = Math.Max(0, Math.Min(100, value));
                AppConfig.RecSystemVolume = value;
                RecAudio.VolumeSet(enumAudioDeviceType.SystemPlayback, value);
            }
        }

        /// <summary>
        /// Microphone level 0..100. Setting it also changes the level of a running recording.
        /// </summary>
        public static int MicrophoneVolume
        {
            get { return AppConfig.RecMicrophoneVolume; }
            set
            {
                value = Math.Max(0, Math.Min(100, value));
                AppConfig.RecMicrophoneVolume = value;
                RecAudio.VolumeSet(enumAudioDeviceType.Microphone, value);
            }
        }

        /// <summary>
        /// The system sound level kept while it is muted.
        /// </summary>
        public static int SavedSystemVolume { get; set; }

        /// <summary>
        /// The microphone level kept while it is muted.
        /// </summary>
        public static int SavedMicrophoneVolume { get; set; }

        /// <summary>
        /// The webcams, the same instances on each call.
        /// </summary>
        public static WebCamDevice[] WebCamDevices
        {
            get
            {
                lock (sync)
                {
                    if (webCamDevices == null)
                    {
                        webCamDevices = WebCamDevice.GetDevices() ?? new WebCamDevice[0];
                    }
                    return webCamDevices;
                }
            }
        }

        /// <summary>
        /// Hardware encoding: the ffmpeg engine of this build encodes in software only, so the
        /// Settings option stays hidden.
        /// </summary>
        public static bool SupportHardCoding
        {
            get { return false; }
        }

        private static AudioDevice FindDevice(enumAudioDeviceType type, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            return AudioDevices.FirstOrDefault(d => d.Type == type && d.Name == name);
        }
    }
}
