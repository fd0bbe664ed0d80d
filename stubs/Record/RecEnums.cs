// Replacement for the enums of the maker's recording library (Zenvitor.Utils.Record):
// recording types, states, stop reasons, error codes and audio inputs. The aliases exist because
// the forms compare the same values under different names.

namespace Zenvitor.Utils.Record
{
    /// <summary>
    /// What is recorded. Stored as an int in the settings (0 means no last record), so the
    /// values are fixed. Record_Webcam is the same value as WebCamera.
    /// </summary>
    public enum enumRecType
    {
        Region = 1,
        FullScreen = 2,
        AroundMouse = 3,
        WebCamera = 4,
        Record_Webcam = 4,
        Audio = 5,
    }

    public enum enumRecStatus
    {
        Stopped,
        Recording,
        Paused,
        Stopping,
    }

    public enum enumRecStopType
    {
        /// <summary>Stopped by the user.</summary>
        None,
        /// <summary>Stopped by itself after Option.StopForDuration seconds.</summary>
        StopAfterSomeTime,
    }

    public enum enumErrorCode
    {
        Unknown,
        /// <summary>The message starts with the mount point (the "drive") that is full.</summary>
        NotEnoughSpace,
        /// <summary>ffmpeg is missing or exited right after it was started.</summary>
        StartFailed,
    }

    /// <summary>
    /// The audio sources of a recording. Persist only through ToString()/Enum.Parse.
    /// </summary>
    public enum enumAudioInput
    {
        None = 0,
        NoAudio = 0,
        Empty = 0,
        SystemSound = 1,
        System = 1,
        RecordSysSound = 1,
        Microphone = 2,
        Device = 2,
        RecordMic = 2,
        SysSoundAndMic = 3,
        MicrophoneAndSystem = 3,
        RecordMicAndSysSound = 3,
    }
}
