using System;
using System.Windows.Forms;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder.Recording
{
    /// <summary>
    /// Records sound only (the chosen audio input) into an audio file, with AudioRecControlForm as
    /// its toolbar (pause, stop, mute, level, time).
    /// </summary>
    class AudioRecord : RecordBase
    {
        private AudioRecControlForm toolbar;

        public AudioRecord()
        {
            HasToolbar = true;
        }

        public override bool ToolbarVisible
        {
            get { return toolbar != null && !toolbar.IsDisposed && toolbar.Visible && toolbar.WindowState == FormWindowState.Normal; }
        }

        public override bool DoRecording()
        {
            if (RecordEnv.UsingAudioInput == enumAudioInput.None)
            {
                log.Error("No audio input to record.");
                return false;
            }
            if (string.IsNullOrEmpty(RecOptions.AudioFormat))
            {
                RecOptions.AudioFormat = string.IsNullOrEmpty(FileFormat) ? RecordEnv.UsingAudioFormat : FileFormat;
            }
            if (string.IsNullOrEmpty(FileFormat))
            {
                FileFormat = RecOptions.AudioFormat;
            }
            FillOptions();
            // The main window was hidden for the recording (for a scheduled run, by PreRecording);
            // it comes back when it ends.
            ResotoreInterface |= !RunInBackground;

            toolbar = new AudioRecControlForm();
            // The form hides itself while loading, so it is shown first and then made visible as
            // the settings say.
            toolbar.Show();
            toolbar.Visible = AppConfig.RecShowRecordingToolbar && !RunInBackground;

            bool started = TryStartEngine();
            if (!started)
            {
                AbortBeforeStart();
            }
            return started;
        }

        public override void ShowToolbar(bool show)
        {
            OnUi(toolbar, () => toolbar.Visible = show);
        }

        public override void MinimizeToolbar(bool mini)
        {
            OnUi(toolbar, () =>
            {
                if (!mini)
                {
                    toolbar.Visible = true;
                }
                toolbar.WindowState = mini ? FormWindowState.Minimized : FormWindowState.Normal;
            });
        }

        internal override void AbortBeforeStart()
        {
            OnUi(toolbar, () =>
            {
                if (!toolbar.IsDisposed)
                {
                    toolbar.DoClose();
                }
            });
        }
    }
}
