using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Zenvitor.ScreenRecorder.Recording;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Runs one recording at a time: starts an IRecord, controls the engine (pause, resume, stop,
    /// cancel) and forgets the record when the engine stops or fails.
    /// </summary>
    static class RecordProcessor
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(RecordProcessor));
        private static readonly object sync = new object();
        private static readonly HashSet<string> endedSessions = new HashSet<string>();
        private static volatile IRecord curRecord;
        private static string curSession;

        static RecordProcessor()
        {
            Rec.onStart += OnRecStart;
            Rec.onStopped += OnRecStopped;
            Rec.onError += OnRecError;
        }

        /// <summary>
        /// Raised (synchronously, CurRecord already set) before a recording starts; Cancel stops it.
        /// </summary>
        public static event EventHandler<RecStartingEventArgs> StartingRec;

        /// <summary>
        /// The record being recorded, from its start (countdown included) until the engine stops.
        /// </summary>
        public static IRecord CurRecord
        {
            get { return curRecord; }
        }

        public static bool IsRecording
        {
            get { return curRecord != null; }
        }

        /// <summary>
        /// Hides the main window before a screen recording (so it is not recorded), and marks the
        /// record to bring it back afterwards.
        /// </summary>
        public static void PreRecording(IRecord record)
        {
            if (record == null)
            {
                return;
            }
            var main = MainForm;
            if (main != null && main.Visible)
            {
                RecorderMainForm.HideForm();
                record.ResotoreInterface = true;
            }
        }

        /// <summary>
        /// Starts the record. False when a recording is already running, the start was cancelled
        /// by a StartingRec handler, or the record could not start.
        /// </summary>
        public static bool StartRecording(IRecord record)
        {
            lock (sync)
            {
                if (record == null || curRecord != null)
                {
                    return false;
                }
                curRecord = record;
                curSession = null;
            }

            var args = new RecStartingEventArgs();
            StartingRec?.Invoke(null, args);
            // A record dropped while the handlers ran (Start/Stop during the reminder) never starts.
            if (args.Cancel || curRecord != record)
            {
                log.Info("Recording start cancelled.");
                EndRecord(record);
                return false;
            }

            bool started;
            try
            {
                started = record.DoRecording();
            }
            catch (Exception ex)
            {
                log.Error("Recording failed to start.", ex);
                started = false;
            }

            if (!started)
            {
                EndRecord(record);
            }
            return started;
        }

        public static void PauseRecording()
        {
            if (Rec.Status == enumRecStatus.Recording)
            {
                Rec.Pause();
            }
        }

        public static void ResumeRecording()
        {
            if (Rec.Status == enumRecStatus.Paused)
            {
                Rec.Resume();
            }
        }

        /// <summary>
        /// Stops the recording and has the file made; during the countdown it drops the record.
        /// </summary>
        public static void StopRecording()
        {
            var record = curRecord;
            if (Rec.Status == enumRecStatus.Recording || Rec.Status == enumRecStatus.Paused)
            {
                Rec.Stop();
            }
            else if (record != null && Rec.Status == enumRecStatus.Stopped)
            {
                AbortBeforeStart(record);
            }
        }

        /// <summary>
        /// Drops the recording without making a file.
        /// </summary>
        public static void CancelRecording()
        {
            var record = curRecord;
            if (Rec.Status != enumRecStatus.Stopped)
            {
                Rec.Cancel();
            }
            else if (record != null)
            {
                AbortBeforeStart(record);
            }
        }

        public static void MinimizeToolbar(bool mini)
        {
            var record = curRecord;
            if (record != null)
            {
                record.MinimizeToolbar(mini);
            }
        }

        public static string GetDefaultOutputFileName()
        {
            return GetDefaultOutputFileName("", AppConfig.OutputVideoFileFormat);
        }

        public static string GetDefaultOutputFileName(string tag)
        {
            return GetDefaultOutputFileName(tag, AppConfig.OutputVideoFileFormat);
        }

        /// <summary>
        /// A new file in the output folder: "[tag_]yyyyMMdd_HHmmss.format", with "(n)" added when the
        /// name is taken. The folder is created.
        /// </summary>
        public static string GetDefaultOutputFileName(string tag, string format)
        {
            string dir = AppConfig.OutputAutoSaveDir;
            if (string.IsNullOrEmpty(dir))
            {
                dir = FileDirectoryProcessor.DefaultOutputDirectory;
            }
            Directory.CreateDirectory(dir);

            if (string.IsNullOrEmpty(format))
            {
                format = string.IsNullOrEmpty(AppConfig.OutputVideoFileFormat) ? "MP4" : AppConfig.OutputVideoFileFormat;
            }
            string ext = "." + format.Trim().TrimStart('.').ToLowerInvariant();

            string name = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            if (!string.IsNullOrEmpty(tag))
            {
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    tag = tag.Replace(c, '_');
                }
                name = tag + "_" + name;
            }

            string path = Path.Combine(dir, name + ext);
            for (int n = 1; File.Exists(path) || RecordAVFileMgr.GetFile(path) != null; n++)
            {
                path = Path.Combine(dir, string.Format("{0}({1}){2}", name, n, ext));
            }
            return path;
        }

        public static void StartWebcamDevicePreview(WebCamDevice device, IntPtr playerHandle)
        {
            if (device != null)
            {
                device.StartPreview(playerHandle);
            }
        }

        public static void StopWebcamDevicePreview(WebCamDevice device)
        {
            if (device != null)
            {
                device.StopPreview();
            }
        }

        /// <summary>
        /// Called by a record whose engine never started (countdown closed, start refused).
        /// </summary>
        internal static void EndRecord(IRecord record)
        {
            lock (sync)
            {
                if (record == null || curRecord != record)
                {
                    return;
                }
                curRecord = null;
                curSession = null;
            }
            if (record.ResotoreInterface && MainForm != null)
            {
                RecorderMainForm.ShowForm();
            }
        }

        /// <summary>
        /// The main window when it has been made (never makes it).
        /// </summary>
        private static RecorderMainForm MainForm
        {
            get
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray().OfType<RecorderMainForm>().FirstOrDefault();
                }
                catch (InvalidOperationException)
                {
                    // The list changed while it was read on another thread; ask again.
                    return Application.OpenForms.Cast<Form>().ToArray().OfType<RecorderMainForm>().FirstOrDefault();
                }
            }
        }

        private static void AbortBeforeStart(IRecord record)
        {
            var rb = record as RecordBase;
            if (rb != null)
            {
                rb.AbortBeforeStart();
            }
            EndRecord(record);
            // No Rec callback follows a record dropped before its engine started.
            var main = MainForm;
            if (main != null)
            {
                main.SafeInvokeCallback(main.OnRecordDropped);
            }
        }

        private static void OnRecStart(string sessionID)
        {
            lock (sync)
            {
                if (curRecord != null && curSession == null)
                {
                    curSession = sessionID;
                }
            }
        }

        private static void OnRecStopped(string sessionID, enumRecStopType stopType, string outputFile)
        {
            IRecord record;
            lock (sync)
            {
                if (!string.IsNullOrEmpty(sessionID))
                {
                    endedSessions.Add(sessionID);
                }
                record = curRecord;
            }
            EndRecord(record);
        }

        private static void OnRecError(string sessionID, enumErrorCode code, string message)
        {
            IRecord record;
            lock (sync)
            {
                // An error about a recording that has already stopped (its file failed to encode)
                // does not end the one running now.
                if (!string.IsNullOrEmpty(sessionID) && (endedSessions.Contains(sessionID) || (curSession != null && curSession != sessionID)))
                {
                    return;
                }
                record = curRecord;
            }
            var rb = record as RecordBase;
            if (rb != null)
            {
                rb.AbortBeforeStart();
            }
            EndRecord(record);
        }
    }
}
