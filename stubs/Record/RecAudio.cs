// Device stand-in for the audio part of the maker's recording library (Zenvitor.Utils.Record): the
// two generated-tone devices, their volume monitoring and the recording levels.
using System;
using Zenvitor.Utils.Record.Mgr;

namespace Zenvitor.Utils.Record
{
    public static class RecAudio
    {
        private static readonly AudioDevice playback = new AudioDevice("Virtual Speakers", enumAudioDeviceType.SystemPlayback, 440);
        private static readonly AudioDevice recording = new AudioDevice("Virtual Microphone", enumAudioDeviceType.Microphone, 880);
        private static int systemLevel = 100;
        private static int microphoneLevel = 100;

        public static AudioDevice DefaultPlaybackDevice
        {
            get { return playback; }
        }

        public static AudioDevice DefaultRecordingDevice
        {
            get { return recording; }
        }

        /// <summary>Every device; the same instances on every call.</summary>
        public static AudioDevice[] AudioDevices
        {
            get { return new[] { playback, recording }; }
        }

        public static void StartMonitorDeviceVolume(AudioDevice device)
        {
            if (device != null)
            {
                device.Monitored = true;
            }
        }

        public static void StopMonitorDeviceVolume(AudioDevice device, bool stopTimer = true)
        {
            if (device != null)
            {
                device.Monitored = false;
            }
        }

        /// <summary>
        /// Sets the level (0..100) of a device type; a running recording takes it at once.
        /// </summary>
        public static void VolumeSet(enumAudioDeviceType type, int level)
        {
            level = Math.Max(0, Math.Min(100, level));
            if (type == enumAudioDeviceType.SystemPlayback)
            {
                systemLevel = level;
            }
            else
            {
                microphoneLevel = level;
            }
            Rec.SetLevel(type, level);
        }

        internal static int GetLevel(enumAudioDeviceType type)
        {
            return type == enumAudioDeviceType.SystemPlayback ? systemLevel : microphoneLevel;
        }
    }
}
