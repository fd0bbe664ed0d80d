/*
 * Provides a base popup form for recording controls that shows elapsed recording time in its
 * caption and offers DPI and audio-volume helpers for derived forms. Setting LastUpdateTime or
 * Paused to a new value raises a virtual hook, and derived forms can override these hooks. The
 * Paused hook rebuilds the caption through UpdateRecordingTime. Volume reads and writes go through
 * RecordEnv and only touch the device that the current audio input mode uses.
 */
namespace Zenvitor.ScreenRecorder
{
    using Zenvitor.CommUtilities;
    using Zenvitor.Utils.Record;
    using log4net;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class RecControlBaseForm : PopupFrameForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Negative means no time has been recorded yet; both caption builders fall back to
        /// placeholder text in that case.
        /// </summary>
        private long lastUpdateTime = -1L;

        private bool paused;

        protected long LastUpdateTime
        {
            get
            {
                return this.lastUpdateTime;
            }
            set
            {
                // Assigning the current value again does nothing, so the hook runs only on a real
                // change.
                if (this.lastUpdateTime != value)
                {
                    this.lastUpdateTime = value;
                    this.OnLastUpdateTimeChanged();
                }
            }
        }

        protected bool Paused
        {
            get
            {
                return this.paused;
            }
            set
            {
                if (this.paused != value)
                {
                    this.paused = value;
                    this.OnPausedChanged();
                }
            }
        }

        protected string DefaultText { get; set; }

        public RecControlBaseForm()
        {
            this.InitializeComponent();
            this.DefaultText = "";
        }

        protected void UpdateRecordingTime()
        {
            // A negative time leaves the caption as DefaultText, which the constructor sets to
            // empty.
            var text = this.DefaultText;
            if (this.lastUpdateTime >= 0L)
            {
                long hour, min, sec;
                TimeProcessor.MillisecondToHourMinSec(this.lastUpdateTime, out hour, out min, out sec);
                // Each part is zero-padded to two digits; for example, hour 1, min 2 and sec 3
                // give the status label followed by 01:02:03.
                text = string.Format("{0} {1:d2}:{2:d2}:{3:d2}", (this.paused ? Lang.Get("RecordPaused", false, false) : Lang.Get("RecordRecording", false, false)), hour, min, sec);
            }

            // The lambda captures text, so the caption is assigned only through
            // SafeInvokeCallback.
            this.SafeInvokeCallback(() => { this.Text = text; });
        }

        /// <summary>
        /// Unlike UpdateRecordingTime, this caption has no paused or recording label, and it shows
        /// 00:00:00 rather than DefaultText when the time is negative.
        /// </summary>
        protected virtual void OnLastUpdateTimeChanged()
        {
            var text = "00:00:00";
            if (this.LastUpdateTime >= 0L)
            {
                long hour, min, sec;
                TimeProcessor.MillisecondToHourMinSec(this.LastUpdateTime, out hour, out min, out sec);
                text = string.Format("{0:d2}:{1:d2}:{2:d2}", hour, min, sec);
            }

            this.SafeInvokeCallback(() => { this.Text = text; });
        }

        /// <summary>
        /// A pause toggle rebuilds the labelled caption even when the time has not changed.
        /// </summary>
        protected virtual void OnPausedChanged()
        {
            this.UpdateRecordingTime();
        }

        protected void AdjustToolStripItemSizes(ToolStrip toolstrip, bool imageScalingSize)
        {
            // Sizes are scaled from their current values, so a second call on the same strip
            // scales them again.
            if (!DpiProcessor.NeedDpiAdjust || toolstrip == null)
            {
                return;
            }

            if (imageScalingSize)
            {
                toolstrip.ImageScalingSize = DpiProcessor.GetScaledSize(toolstrip.ImageScalingSize);
            }

            foreach (ToolStripItem item in toolstrip.Items)
            {
                // AutoSize items size themselves, so only fixed-size items are scaled.
                if (!item.AutoSize)
                {
                    item.Size = DpiProcessor.GetScaledSize(item.Size);
                }
            }
        }

        /// <summary>
        /// 获取设备音量大小
        /// </summary>
        /// <param name="getMicrophone">true:设备为麦克风，false:设备为扬声器</param>
        protected int GetAudioVolume(bool getMicrophone)
        {
            // Returns 0 when the requested device is not in use: the mode is NoAudio, a microphone
            // is requested in System mode, or a speaker is requested in Device mode.
            if (RecordEnv.UsingAudioInput == enumAudioInput.NoAudio
                || (getMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.System)
                || (!getMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.Device))
            {
                return 0;
            }

            if (!getMicrophone)
            {
                return RecordEnv.SystemVolume;
            }
            return RecordEnv.MicrophoneVolume;
        }
        /// <summary>
        /// 设置设备音量大小
        /// </summary>
        /// <param name="volume">音量大小</param>
        /// <param name="setMicrophone">true:设备为麦克风，false:设备为扬声器</param>
        /// <param name="log">ILog</param>
        protected void SetAudioVolume(int volume, bool setMicrophone, ILog log)
        {
            // Volumes outside 0 to 100 and devices that are not in use are ignored without any
            // message.
            if (volume < 0 || volume > 100 || RecordEnv.UsingAudioInput == enumAudioInput.NoAudio
                || (setMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.System)
                || (!setMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.Device))
            {
                return;
            }

            try
            {
                if (setMicrophone)
                {
                    RecordEnv.MicrophoneVolume = volume;
                }
                else
                {
                    RecordEnv.SystemVolume = volume;
                }
            }
            catch (Exception e)
            {
                // If no log is given, the exception is swallowed silently.
                if (log != null)
                {
                    log.ErrorFormat("Error in setting volume, {0}.", e.Message);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(278, 244);
            this.Name = "RecControlBaseForm";
            this.Padding = new Padding(0, 30, 0, 0);
            this.Text = "RecControlBaseForm";
            this.ResumeLayout(false);
        }
    }
}
