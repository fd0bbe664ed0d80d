/*
 * Runs the floating toolbar shown while audio is recorded: pause/resume and stop buttons that call
 * RecordProcessor, a time label, a wave meter, mute toggles for system and microphone volume kept
 * in RecordEnv, and dragging the form by its toolbar panel. The constructor subscribes to five Rec
 * events, OnShown adds onRecording, and OnFormClosing removes all six unless the close is
 * cancelled. Every event handler that changes the UI does so inside SafeInvokeCallback. The Paused
 * property ties the pause button, the event handlers and OnPausedChanged together, and that
 * override relabels the button and redoes the layout.
 */
using Zenvitor.Utils.Record;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using log4net;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Funcion: 声音界面展示
    /// </summary>
    internal partial class AudioRecControlForm : Zenvitor.ScreenRecorder.RecControlBaseForm
    {
        /// <summary>
        /// True from a MouseDown on pnlToolbar until the next MouseUp; MouseMove moves the form
        /// only while it is set.
        /// </summary>
        private bool formMove;

        /// <summary>
        /// Press position in pnlToolbar client coordinates; each move shifts the form by the
        /// cursor's offset from this point, so the grabbed spot stays under the cursor.
        /// </summary>
        private Point originMousePoint = Point.Empty;
        private readonly ILog log = LogManager.GetLogger(typeof(AudioRecControlForm));

        public AudioRecControlForm()
        {
            this.InitializeComponent();

            this.HeaderHeight = 0;

            this.Font = Fonts.Font12;

            this.DisableUserClose = true;

            // Image sets are assigned here, before OnLoad, because UpdateLayout reads
            // btnSystemSound and btnMicrophone ImageNormal sizes and the designer leaves them
            // null.
            this.LoadVisualStyle();

            // Subscribed at construction, so start, error, pause, resume and stop events reach the
            // form even while it is hidden.
            this.BindRecEvents();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs after LoadVisualStyle, so for an input not in use its closed icons replace the
            // mute-state images set in the constructor.
            this.InitVolumeTrackbars();

            this.OnLanguageChanged();

            // The form ends loading hidden, with its texts and layout already prepared.
            this.Visible = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Progress ticks are subscribed only once the form has been shown; UnBindRecEvents
            // removes this handler together with the others.
            Rec.onRecording += this.OnRecRecording;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // A cancelled close keeps every subscription, so the form keeps following the
            // recording.
            if (!e.Cancel)
            {
                this.UnBindRecEvents();
            }
        }

        protected override void OnCloseButtonClicked()
        {
            // The base close button only hides the form, so its event subscriptions stay in place.
            this.Visible = false;
        }

        protected override void OnLastUpdateTimeChanged()
        {
            base.OnLastUpdateTimeChanged();

            // The label mirrors the form's Text rather than formatting LastUpdateTime here; the
            // update is marshaled because LastUpdateTime is set from recording callbacks.
            this.SafeInvokeCallback(() =>
            {
                this.lblTime.Text = this.Text;
                this.lblTime.Invalidate();
            });
        }


        private void tsbtnPause_Click(object sender, EventArgs e)
        {
            // Paused is flipped before the processor call; the onPaused or onResume handler then
            // sets it again and swaps the button images, which this click does not change.
            if (this.Paused)
            {
                this.Paused = false;

                RecordProcessor.ResumeRecording();
            }
            else
            {
                this.Paused = true;

                RecordProcessor.PauseRecording();
            }
        }

        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled together so a second click cannot request another stop;
            // OnRecStart enables them again.
            this.tsbtnPause.Enabled = this.tsbtnStop.Enabled = false;

            RecordProcessor.StopRecording();
        }



        private void btnSetClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }


        private void BindRecEvents()
        {
            Rec.onStart += this.OnRecStart;
            Rec.onError += this.OnRecError;
            Rec.onPaused += this.OnRecPaused;
            Rec.onResume += this.OnRecResumed;
            Rec.onStopping += this.OnRecStopping;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= this.OnRecStart;
            Rec.onError -= this.OnRecError;
            Rec.onRecording -= this.OnRecRecording;
            Rec.onPaused -= this.OnRecPaused;
            Rec.onResume -= this.OnRecResumed;
            Rec.onStopping -= this.OnRecStopping;
        }

        private void OnRecStart(string identify)
        {
            this.log.DebugFormat("OnRecStart: {0}.", identify);

            this.SafeInvokeCallback(() =>
            {
                this.tsbtnPause.Enabled = this.tsbtnStop.Enabled = true;

                this.tsbtnPause.SetImages(ResMgr.Table.RecordingSuspend, ResMgr.Table.RecordingSuspendHover, ResMgr.Table.RecordingSuspendDown);

                // Buttons follow RecordEnv.UsingAudioInput: with Microphone only, the system
                // button is disabled and the microphone one enabled; MicrophoneAndSystem enables
                // both, NoAudio neither.
                this.btnSystemSound.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.SystemSound || RecordEnv.UsingAudioInput == enumAudioInput.MicrophoneAndSystem;

                this.btnMicrophone.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.Microphone || RecordEnv.UsingAudioInput == enumAudioInput.MicrophoneAndSystem;

                // This test reads Rec.Options.AudioInput, not RecordEnv, and clears any image left
                // in the painter before starting the wave.
                if (Rec.Options.AudioInput != enumAudioInput.NoAudio)
                {
                    this.picVuMeter.Image = null;
                    this.picVuMeter.StartWave();
                }

            });
        }


        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            this.log.DebugFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

            this.SafeInvokeCallback(() =>
            {
                // Any error code closes the form; the error details reach only the log.
                this.DoClose();  
            });
        }

        private void OnRecRecording(string identify, long millisecond, long dataSize)
        {
            // Stored directly, without marshaling; OnLastUpdateTimeChanged does its own UI-thread
            // update.
            this.LastUpdateTime = millisecond;
        }

        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            this.log.DebugFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);

            this.SafeInvokeCallback(() =>
            {
                // Cleared before closing so a recording stopped while paused does not leave the
                // form in the paused state.
                this.Paused = false;

                this.DoClose(); 

                this.picVuMeter.StopWave();
             
            });
        }

        private void OnRecResumed(string identify)
        {
            this.log.DebugFormat("OnRecResumed: {0}.", identify);

            this.SafeInvokeCallback(() =>
            {
                this.Paused = false;

                // Resuming restores the same suspend image set used by OnRecStart and
                // LoadVisualStyle.
                this.tsbtnPause.SetImages(ResMgr.Table.RecordingSuspend, ResMgr.Table.RecordingSuspendHover, ResMgr.Table.RecordingSuspendDown);

            });
        }

        private void OnRecPaused(string identify, long millisecond)
        {
            this.log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);

            this.SafeInvokeCallback(() =>
            {
                this.Paused = true;

                // The pause event carries the elapsed milliseconds, so the time shown matches the
                // moment of pausing.
                this.LastUpdateTime = millisecond;

                // The RecordedBroadcast images stay on the button until a resume or a new start
                // puts the suspend set back.
                this.tsbtnPause.SetImages(ResMgr.Table.RecordedBroadcastNew, ResMgr.Table.RecordedBroadcastHoverNew, ResMgr.Table.RecordedBroadcastDownNew);
            });
        }

        protected override void OnPausedChanged()
        {
            base.OnPausedChanged();

            if (this.Paused)
            {
                this.tsbtnPause.Text = Lang.Get("RecordResume");
            }
            else
            {
                this.tsbtnPause.Text = Lang.Get("RecordPause");
            }

            // Layout is redone on every pause-state change, after the button text is replaced.
            this.UpdateLayout();
        }


        /// <summary>
        /// 初始化 系统声音和 麦克风 的 图案
        /// </summary>
        private void InitVolumeTrackbars()
        {
            // MicrophoneAndSystem matches no branch and keeps the images from LoadVisualStyle; the
            // closed icons use one image for normal, hover and down, so they give no hover
            // feedback.
            if (RecordEnv.UsingAudioInput == enumAudioInput.NoAudio)
            {   //系统声音和 麦克风 图案 都是 关闭

                this.btnSystemSound.SetImages(ResMgr.Table.RecordingVoiceClose, ResMgr.Table.RecordingVoiceClose, ResMgr.Table.RecordingVoiceClose);
                this.btnMicrophone.SetImages(ResMgr.Table.RecordingMicrophoneClose, ResMgr.Table.RecordingMicrophoneClose, ResMgr.Table.RecordingMicrophoneClose);
            }
            else if (RecordEnv.UsingAudioInput == enumAudioInput.Microphone)
            {   //系统声音图案 关闭
                this.btnSystemSound.SetImages(ResMgr.Table.RecordingVoiceClose, ResMgr.Table.RecordingVoiceClose, ResMgr.Table.RecordingVoiceClose);
            }
            else if (RecordEnv.UsingAudioInput == enumAudioInput.SystemSound)
            {   //麦克风 图案 关闭
                this.btnMicrophone.SetImages(ResMgr.Table.RecordingMicrophoneClose, ResMgr.Table.RecordingMicrophoneClose, ResMgr.Table.RecordingMicrophoneClose);
            }
        }


        /// <summary>
        /// 把音量限制在滑块的范围内后赋值
        /// </summary>
        /// <param name="trackbar"></param>
        /// <param name="volume"></param>
        private void SetVolueTrackbarValue(Controls.VolumeTrackbar trackbar, int volume)
        {
            // A null trackbar is ignored.
            if (trackbar == null)
            {
                return;
            }

            // Out-of-range volumes are clamped with a warning: with a range of 0 to 100, 120
            // becomes 100 and -5 becomes 0.
            if (volume < trackbar.Minimum)
            {
                this.log.WarnFormat("Volume got is smaller than min, {0}, {1}, {2}.", volume, trackbar.Minimum, trackbar.Name);
                trackbar.Value = trackbar.Minimum;
            }
            else if (volume > trackbar.Maximum)
            {
                this.log.WarnFormat("Volume got is larger than min, {0}, {1}, {2}.", volume, trackbar.Maximum, trackbar.Name);
                trackbar.Value = trackbar.Maximum;
            }
            else
            {
                trackbar.Value = volume;
            }
        }

        private void LoadVisualStyle()
        {
            this.tsbtnPause.SetImages(ResMgr.Table.RecordingSuspend, ResMgr.Table.RecordingSuspendHover, ResMgr.Table.RecordingSuspendDown);

            this.tsbtnStop.SetImages(ResMgr.Table.StopRecording, ResMgr.Table.StopRecordingHover, ResMgr.Table.StopRecordingDown);

            this.SetSystemVolumeImage();

            this.SetMicrophoneVolumeImage();

            this.btnHide.SetImages(ResMgr.Table.RecordingToNarrow, ResMgr.Table.RecordingToNarrowHover, ResMgr.Table.RecordingToNarrowDown);

            // Replaces the designer's WaveWidth of 4 with 2, scaled on the X axis for the current
            // DPI.
            this.picVuMeter.WaveWidth = DpiProcessor.GetScaledValue(2, ScaleXY.X);
        }

        private void UpdateLayout()
        {
            this.lblTime.Font = Fonts.TimeFont20;

            foreach (Controls.ImageButton btn in new Controls.ImageButton[]
            {
                this.btnSystemSound, this.btnMicrophone
            })
            {
                if (btn != null)
                {
                    // Sizes come from each button's ImageNormal, so SetImages must already have
                    // run; when DpiProcessor.NeedScale is set the image is halved first, so a
                    // 36x36 image becomes 18x18 before scaling.
                    btn.Size = DpiProcessor.GetScaledSize(
                        DpiProcessor.NeedScale ? (btn.ImageNormal.Width / 2) : btn.ImageNormal.Width,
                        DpiProcessor.NeedScale ? (btn.ImageNormal.Height / 2) : btn.ImageNormal.Height
                        );
                }
            }

            // The hide button gets a fixed 20 by 30 size, scaled for DPI.
            this.btnHide.Size = DpiProcessor.GetScaledSize(20, 30);

            UIHelper.GetControlVerticalCenter(this.tsbtnPause, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.tsbtnStop, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.lblTime, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.pnlPicbox, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.btnSystemSound, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.btnMicrophone, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.btnHide, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.picVuMeter, this.pnlToolbar);

            // The sound buttons and hide button sit in a chain right of pnlPicbox with equal gaps;
            // where the scaled gap stays 14, Right 329 gives system at 343, an 18-wide button puts
            // the microphone at 375, hide at 407, and a 20-wide hide makes the form 437 wide.
            int space = DpiProcessor.GetScaledValue(14, ScaleXY.X);
            this.btnSystemSound.Left = this.pnlPicbox.Right + space;
            this.btnMicrophone.Left = this.btnSystemSound.Right + space;

            this.btnHide.Left = this.btnMicrophone.Right + space;
            this.Width = this.btnHide.Right + 10;
        }

        private void OnLanguageChanged()
        {
            this.UpdateRecordingTime();

            // The pause label depends on the current Paused state, so a language change while
            // paused still shows the resume text.
            this.tsbtnPause.Text = this.Paused ? Lang.Get("RecordResume") : Lang.Get("RecordPause");
            this.tsbtnStop.Text = Lang.Get("RecordStop");

            // Only the two sound buttons get tooltips, sharing the volume title.
            this.toolTip.SetToolTip(this.btnSystemSound, Lang.Get("RecordSystemSound"));
            this.toolTip.SetToolTip(this.btnMicrophone, Lang.Get("RecordMicrophone"));
            this.toolTip.ToolTipTitle = Lang.Get("RecordVolume");

            this.UpdateLayout();
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            RecordProcessor.MinimizeToolbar(true);
        }

        private void tsbtnPause_Click_1(object sender, EventArgs e)
        {

        }

        private void separator1_Load(object sender, EventArgs e)
        {

        }

        private void btnHide_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A nonzero volume means the source is unmuted. Muting saves the level in
        /// RecordEnv.SavedMicrophoneVolume and zeroes the volume. Unmuting restores it and clears the saved
        /// value: 60 becomes 0 (saved 60), then goes back to 60. If both are 0, the click leaves
        /// the volume at 0.
        /// </summary>
        private void btnMicrophone_Click(object sender, EventArgs e)
        {
            if (RecordEnv.MicrophoneVolume != 0)
            {
                RecordEnv.SavedMicrophoneVolume = RecordEnv.MicrophoneVolume;
                RecordEnv.MicrophoneVolume = 0;
            }
            else
            {
                RecordEnv.MicrophoneVolume = RecordEnv.SavedMicrophoneVolume;
                RecordEnv.SavedMicrophoneVolume = 0;
            }
            // The image is picked from the new volume, so a click that leaves it at 0 still shows
            // the closed icon.
            this.SetMicrophoneVolumeImage();
        }

        private void SetMicrophoneVolumeImage()
        {
            // Zero volume selects the closed image set, in the same way as SetSystemVolumeImage.
            if (RecordEnv.MicrophoneVolume == 0)
            {
                this.btnMicrophone.SetImages(ResMgr.Table.RecordingMicrophoneClose, ResMgr.Table.RecordingMicrophoneCloseHover, ResMgr.Table.RecordingMicrophoneCloseDown);
            }
            else
            {
                this.btnMicrophone.SetImages(ResMgr.Table.RecordingMicrophone, ResMgr.Table.RecordingMicrophoneHover, ResMgr.Table.RecordingMicrophoneDown);
            }
        }

        /// <summary>
        /// Uses the same mute rule as the microphone, with RecordEnv.SavedSystemVolume holding the saved
        /// level.
        /// </summary>
        private void btnSystemSound_Click(object sender, EventArgs e)
        {
            if (RecordEnv.SystemVolume != 0)
            {
                RecordEnv.SavedSystemVolume = RecordEnv.SystemVolume;
                RecordEnv.SystemVolume = 0;
            }
            else
            {
                RecordEnv.SystemVolume = RecordEnv.SavedSystemVolume;
                RecordEnv.SavedSystemVolume = 0;
            }
            this.SetSystemVolumeImage();
        }

        private void SetSystemVolumeImage()
        {
            //设置系统声音的图案
            if (RecordEnv.SystemVolume == 0)
            {
                this.btnSystemSound.SetImages(ResMgr.Table.RecordingVoiceClose, ResMgr.Table.RecordingVoiceCloseHover, ResMgr.Table.RecordingVoiceCloseDown);
            }
            else
            {
                this.btnSystemSound.SetImages(ResMgr.Table.RecordingVoice, ResMgr.Table.RecordingVoiceHover, ResMgr.Table.RecordingVoiceDown);
            }
        }

        private void separator2_Load(object sender, EventArgs e)
        {

        }

        private void tsbtnStop_Click_1(object sender, EventArgs e)
        {

        }

        private void lblTime_Load(object sender, EventArgs e)
        {

        }

        private void pnlToolbar_MouseUp(object sender, MouseEventArgs e)
        {
            this.formMove = false;
        }

        private void pnlToolbar_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = e.Location;
            // Moves happen only during a press that began on pnlToolbar, and only while the
            // cursor's X is less than the form width.
            if (this.formMove == true && p.X < this.Width)
            {
                // e.Location is relative to the panel, which moves with the form: form at
                // (500,300), pressed at (40,20), cursor now at (55,18) gives (515,298).
                int x = this.Location.X + e.Location.X - this.originMousePoint.X;
                int y = this.Location.Y + e.Location.Y - this.originMousePoint.Y;
                this.Location = new Point(x, y);
            }
        }

        private void pnlToolbar_MouseDown(object sender, MouseEventArgs e)
        {
            // A press with any mouse button starts a drag and records the anchor point.
            this.formMove = true;
            this.originMousePoint = e.Location;
        }

    }
}
