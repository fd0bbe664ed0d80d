using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder.Recording
{
    /// <summary>
    /// What every record shares: its engine options, format, screen and toolbar state, and filling
    /// the options from the settings just before the engine starts.
    /// </summary>
    abstract class RecordBase : IRecord
    {
        protected readonly ILog log;
        private readonly Rec.Option options = new Rec.Option();

        protected RecordBase()
        {
            log = LogManager.GetLogger(GetType());
        }

        public Rec.Option RecOptions
        {
            get { return options; }
        }

        public string FileFormat { get; set; }

        public string ScreenDevice { get; set; }

        public bool HasToolbar { get; set; }

        public virtual bool ToolbarVisible
        {
            get { return false; }
        }

        public virtual bool IntersectInterface
        {
            get { return false; }
        }

        public virtual bool NeedShowHotkeyReminder
        {
            get { return false; }
        }

        public bool RunInBackground { get; set; }

        public bool ResotoreInterface { get; set; }

        public abstract bool DoRecording();

        public virtual void ShowToolbar(bool show)
        {
        }

        public virtual void MinimizeToolbar(bool mini)
        {
        }

        public virtual void HideMovingGripper()
        {
        }

        /// <summary>
        /// Closes what the record shows when it ends before (or instead of) the engine running:
        /// the countdown was stopped or the start failed.
        /// </summary>
        internal virtual void AbortBeforeStart()
        {
        }

        /// <summary>
        /// Starts the engine with RecOptions; false when it refuses or throws.
        /// </summary>
        protected bool TryStartEngine()
        {
            try
            {
                return Rec.Start(RecOptions);
            }
            catch (Exception ex)
            {
                log.Error("Engine failed to start.", ex);
                return false;
            }
        }

        /// <summary>
        /// Fills the engine options from the settings and the chosen format.
        /// </summary>
        protected void FillOptions()
        {
            string ext = Path.GetExtension(RecOptions.OutputFile ?? "").TrimStart('.');
            if (string.IsNullOrEmpty(FileFormat))
            {
                FileFormat = ext.ToUpperInvariant();
            }
            else if (!string.IsNullOrEmpty(RecOptions.OutputFile) && !string.Equals(ext, FileFormat, StringComparison.OrdinalIgnoreCase))
            {
                RecOptions.OutputFile = Path.ChangeExtension(RecOptions.OutputFile, FileFormat.ToLowerInvariant());
            }

            RecOptions.VideoCodec = CodecProcessor.GetPreferredCodec(FileFormat);
            RecOptions.VideoFramerate = AppConfig.RecVideoFrameRate;
            RecOptions.VideoBitrate = AppConfig.RecVideoBitrate;
            RecOptions.Priority = AppConfig.RecPriority;
            RecOptions.IncludeMouse = AppConfig.RecIncludeMouse;
            RecOptions.AudioInput = RecordEnv.UsingAudioInput;
            RecOptions.SystemLevel = RecordEnv.SystemVolume;
            RecOptions.MicrophoneLevel = RecordEnv.MicrophoneVolume;
            RecOptions.SystemDevice = RecordEnv.UsingSystemSoundDevice;
            RecOptions.MicrophoneDevice = RecordEnv.UsingMicrophoneDevice;
            RecOptions.PlaySoundTip = AppConfig.RecBeepOnStartStop;

            // The limits of an unregistered copy: a shorter stop the user set is kept.
            if (!RegisterMgr.IsRegistered)
            {
                if (RecOptions.StopType != enumRecStopType.StopAfterSomeTime || RecOptions.StopForDuration > RegisterMgr.TrialRecordSeconds)
                {
                    RecOptions.StopType = enumRecStopType.StopAfterSomeTime;
                    RecOptions.StopForDuration = RegisterMgr.TrialRecordSeconds;
                }
                RecOptions.Watermark = ResMgr.Table.WatermarkNew;
            }
        }

        /// <summary>
        /// Runs the action on the UI thread of the form: at once when already there, otherwise
        /// queued (the engine may raise its events while the UI thread waits on it).
        /// </summary>
        protected static void OnUi(Form form, Action action)
        {
            if (form == null || form.IsDisposed)
            {
                return;
            }
            if (form.InvokeRequired)
            {
                try
                {
                    form.BeginInvoke(action);
                }
                catch (InvalidOperationException)
                {
                    // The window is closing on its own thread and has no handle left.
                }
            }
            else
            {
                action();
            }
        }
    }
}
