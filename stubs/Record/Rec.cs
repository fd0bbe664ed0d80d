// Replacement for Rec, the recording engine of the maker's recording library
// (Zenvitor.Utils.Record). The work is handed to Debian's ffmpeg (see RecSession): x11grab records
// the chosen rectangle of the X display, lavfi stands in for the webcam and the audio devices;
// pause/resume close and open segments that stopping joins and encodes into the chosen format.
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using log4net;
using Zenvitor.Utils.Record.Mgr;

namespace Zenvitor.Utils.Record
{
    public static class Rec
    {
        public delegate void StartEventHandler(string sid);
        public delegate void RecordingEventHandler(string sid, long millisecond, long dataSize);
        public delegate void PausedEventHandler(string sid, long millisecond);
        public delegate void ResumeEventHandler(string sid);
        public delegate void StoppingEventHandler(string sid, enumRecStopType stopType, string outputFile, long millisecond);
        public delegate void StoppedEventHandler(string sid, enumRecStopType stopType, string outputFile);
        public delegate void ErrorEventHandler(string sid, enumErrorCode errorCode, string message);
        public delegate void ProcessingEventHandler(string sid, int percent, string videoFile, string audioFile, string outputFile);
        public delegate void CompletedEventHandler(string sid, MediaInfo mi);

        /// <summary>
        /// The options of one recording. Sizes and offsets are in screen pixels; StopForDuration is
        /// in seconds; VideoBitrate in kbps (0 = by Priority); VideoFramerate 0 means 24;
        /// SystemLevel/MicrophoneLevel 0..100; Watermark (when set) is drawn in the bottom-right corner
        /// of every video frame.
        /// </summary>
        public class Option
        {
            public Option()
            {
                AudioFormat = "MP3";
                Priority = "Balance";
                IncludeMouse = true;
                SystemLevel = 100;
                MicrophoneLevel = 100;
            }

            public enumRecType RecordType { get; set; }
            public Rectangle RecordRect { get; set; }
            public string OutputFile { get; set; }
            public string AudioFormat { get; set; }
            public enumAudioInput AudioInput { get; set; }
            public WebCamDevice WebcamDevice { get; set; }
            public enumRecStopType StopType { get; set; }
            public int StopForDuration { get; set; }
            public string VideoCodec { get; set; }
            public int VideoBitrate { get; set; }
            public int VideoFramerate { get; set; }
            public string Priority { get; set; }
            public bool IncludeMouse { get; set; }
            public bool FollowMouse { get; set; }
            public int SystemLevel { get; set; }
            public int MicrophoneLevel { get; set; }
            public AudioDevice SystemDevice { get; set; }
            public AudioDevice MicrophoneDevice { get; set; }
            public bool PlaySoundTip { get; set; }
            public Image Watermark { get; set; }
        }

        public static event StartEventHandler onStart = delegate { };
        public static event RecordingEventHandler onRecording = delegate { };
        public static event PausedEventHandler onPaused = delegate { };
        public static event ResumeEventHandler onResume = delegate { };
        public static event StoppingEventHandler onStopping = delegate { };
        public static event StoppedEventHandler onStopped = delegate { };
        public static event ErrorEventHandler onError = delegate { };
        public static event ProcessingEventHandler onProcessing = delegate { };
        public static event CompletedEventHandler onCompleted = delegate { };

        /// <summary>Free space needed to start a recording.</summary>
        internal static long MinFreeBytes = 10L * 1024 * 1024;

        private static readonly ILog log = LogManager.GetLogger(typeof(Rec));
        private static readonly BlockingCollection<Action> events = new BlockingCollection<Action>();
        private static readonly object sync = new object();
        private static RecSession current;
        private static Option lastOptions = new Option();

        static Rec()
        {
            // Events are raised in order on one background thread; every handler marshals by itself.
            var thread = new Thread(() =>
            {
                foreach (Action action in events.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true, Name = "Rec events" };
            thread.Start();
            // A running ffmpeg would outlive the program.
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                RecSession session = current;
                if (session != null)
                {
                    session.Kill();
                }
            };
        }

        public static enumRecStatus Status
        {
            get
            {
                RecSession session = current;
                return session == null ? enumRecStatus.Stopped : session.Status;
            }
        }

        /// <summary>The options of the current (or last) recording.</summary>
        public static Option Options
        {
            get { return lastOptions; }
        }

        /// <summary>
        /// Starts recording. False (after onError) when ffmpeg is missing or fails, the output
        /// folder cannot be made or has too little space; false without an event while another
        /// recording runs.
        /// </summary>
        public static bool Start(Option o)
        {
            if (o == null || string.IsNullOrEmpty(o.OutputFile))
            {
                return false;
            }
            lock (sync)
            {
                if (current != null && current.Status != enumRecStatus.Stopped)
                {
                    log.Warn("Start refused: a recording is running.");
                    return false;
                }
                lastOptions = o;
                string sid = Guid.NewGuid().ToString("N");
                log.InfoFormat("Start {0}: {1} {2} audio {3} -> {4}", sid, o.RecordType, o.RecordRect, o.AudioInput, o.OutputFile);

                string ffmpeg = FFmpegTool.Find("ffmpeg");
                if (ffmpeg == null)
                {
                    RaiseError(sid, enumErrorCode.StartFailed, "ffmpeg not found");
                    return false;
                }
                string folder = Path.GetDirectoryName(Path.GetFullPath(o.OutputFile));
                try
                {
                    Directory.CreateDirectory(folder);
                }
                catch (Exception ex)
                {
                    RaiseError(sid, enumErrorCode.StartFailed, ex.Message);
                    return false;
                }
                string mount;
                long free = FFmpegTool.GetFreeSpace(folder, out mount);
                if (free >= 0 && free < MinFreeBytes)
                {
                    RaiseError(sid, enumErrorCode.NotEnoughSpace, string.Format("{0} ({1} MB free)", mount, free / 1024 / 1024));
                    return false;
                }

                var session = new RecSession(sid, o, ffmpeg);
                string error;
                if (!session.Begin(out error))
                {
                    RaiseError(sid, enumErrorCode.StartFailed, error);
                    return false;
                }
                current = session;
                Raise(() => onStart, sid);
                return true;
            }
        }

        public static void Pause()
        {
            RecSession session = current;
            if (session != null)
            {
                session.Pause();
            }
        }

        public static void Resume()
        {
            RecSession session = current;
            if (session != null)
            {
                session.Resume();
            }
        }

        public static void Stop()
        {
            RecSession session = current;
            if (session != null)
            {
                session.Stop(enumRecStopType.None);
            }
        }

        /// <summary>Ends the recording without keeping anything.</summary>
        public static void Cancel()
        {
            RecSession session = current;
            if (session != null)
            {
                session.Cancel();
            }
        }

        /// <summary>
        /// Moves the recorded rectangle (screen coordinates of its top-left corner); a running
        /// recording goes on at the new place.
        /// </summary>
        public static void MoveRegionLocation(int x, int y)
        {
            RecSession session = current;
            if (session != null)
            {
                session.Move(x, y);
            }
        }

        /// <summary>Sets the level of a source in the running recording (from RecAudio.VolumeSet).</summary>
        internal static void SetLevel(enumAudioDeviceType type, int level)
        {
            RecSession session = current;
            if (session != null)
            {
                session.SetLevel(type, level);
            }
        }

        /// <summary>
        /// Queues the event. Each handler is called by itself, so one that throws does not keep the
        /// event from the others.
        /// </summary>
        internal static void Raise(Func<Delegate> handlers, params object[] args)
        {
            events.Add(() =>
            {
                foreach (Delegate handler in handlers().GetInvocationList())
                {
                    try
                    {
                        handler.DynamicInvoke(args);
                    }
                    catch (TargetInvocationException ex)
                    {
                        log.Error("Error in a recording event handler.", ex.InnerException);
                    }
                }
            });
        }

        internal static void RaiseError(string sid, enumErrorCode code, string message)
        {
            log.ErrorFormat("Recording {0} error {1}: {2}", sid, code, message);
            Raise(() => onError, sid, code, message);
        }

        internal static void RaiseRecording(string sid, long ms, long bytes) { Raise(() => onRecording, sid, ms, bytes); }
        internal static void RaisePaused(string sid, long ms) { Raise(() => onPaused, sid, ms); }
        internal static void RaiseResume(string sid) { Raise(() => onResume, sid); }
        internal static void RaiseStopping(string sid, enumRecStopType t, string file, long ms) { Raise(() => onStopping, sid, t, file, ms); }
        internal static void RaiseStopped(string sid, enumRecStopType t, string file) { Raise(() => onStopped, sid, t, file); }
        internal static void RaiseProcessing(string sid, int percent, string video, string file) { Raise(() => onProcessing, sid, percent, video, "", file); }
        internal static void RaiseCompleted(string sid, MediaInfo mi) { Raise(() => onCompleted, sid, mi); }
    }
}
