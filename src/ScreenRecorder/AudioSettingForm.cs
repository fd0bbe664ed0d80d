/*
 * Dialog for choosing the system-sound and microphone devices, watching their live levels and
 * saving the volume settings. OnLoad fills both combo boxes from RecordEnv.AudioDevices, then
 * starts a worker thread that resolves the selected devices on the UI thread, starts monitoring
 * them and refreshes the level bars every 300 ms. The selection handlers move monitoring from the
 * old device to the new one. OK writes volumes and devices to RecAudio and RecordEnv. Closing
 * aborts the worker and stops monitoring both devices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.Record.Mgr;
using Zenvitor.ScreenRecorder.Controls;

namespace Zenvitor.ScreenRecorder
{
    public partial class AudioSettingForm : PopupFrameForm
    {
        /// <summary>
        /// Equals Int16.MaxValue and divides raw GetVolume readings into a fraction. For example, a
        /// reading of 16384 gives about 0.5.
        /// </summary>
        private static readonly int VolumeMax = 32767;

        /// <summary>
        /// Runs ShowVolume until OnClosed aborts it.
        /// </summary>
        private Thread volumeThread;

        /// <summary>
        /// The playback device being monitored. It can be null, so UpdateControl and btnOk_Click
        /// check it first.
        /// </summary>
        private AudioDevice lastSysSound;

        private AudioDevice lastMicrophone;

        /// <summary>
        /// Maps a combo index to its device. Key 0 is the "default" entry with a null value, so
        /// lookups happen only for indexes above 0.
        /// </summary>
        private Dictionary<int, AudioDevice> SysAudioDictionary = new Dictionary<int, AudioDevice>();

        private Dictionary<int, AudioDevice> MicrophoneDictionary = new Dictionary<int, AudioDevice>();

        public AudioSettingForm()
        {
            this.InitializeComponent();

            this.LoadVisiualStyles();
            if (!App.IsVelreDexVersion)
            {
                this.IconImg = ResMgr.Table.NavigationHornNew;
            }

            // These handlers are subscribed before OnLoad, so the SelectedIndex assignments in
            // LoadAudioDevices also raise them.
            this.cboSysAudio.ComboBox.SelectedIndexChanged += new System.EventHandler(this.cboSysAudio_SelectedIndexChanged);
            this.cboMicrophone.ComboBox.SelectedIndexChanged += new System.EventHandler(this.cboMicrophone_SelectedIndexChanged);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Devices must be loaded before the thread starts, because ShowVolume reads the combo
            // selections and dictionaries.
            this.LoadAudioDevices();

            this.volumeThread = new Thread(new ThreadStart(this.ShowVolume));
            this.volumeThread.Start();

            // Sets the localized texts and then runs UpdateLayout, whose positions depend on the
            // label widths those texts produce.
            this.OnLanguageChanged();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (this.volumeThread != null && this.volumeThread.IsAlive)
            {
                // Join waits for the worker to end, so no UpdateControl call races with stopping
                // the monitors below.
                this.volumeThread.Abort();
                this.volumeThread.Join();
            }
            RecAudio.StopMonitorDeviceVolume(this.lastMicrophone, true);
            RecAudio.StopMonitorDeviceVolume(this.lastSysSound, true);
        }

        /// <summary>
        /// Runs on the worker thread. Selections are read through SafeInvokeCallback because the
        /// combo boxes belong to the UI thread.
        /// </summary>
        private void ShowVolume()
        {
            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                this.lastSysSound = this.cboSysAudio.ComboBox.SelectedIndex > 0 ? this.SysAudioDictionary[this.cboSysAudio.ComboBox.SelectedIndex] : RecAudio.DefaultPlaybackDevice;
            }));

            RecAudio.StartMonitorDeviceVolume(this.lastSysSound);

            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                this.lastMicrophone = this.cboMicrophone.ComboBox.SelectedIndex > 0 ? this.MicrophoneDictionary[this.cboMicrophone.ComboBox.SelectedIndex] : RecAudio.DefaultRecordingDevice;
            }));

            RecAudio.StartMonitorDeviceVolume(this.lastMicrophone);

            // Loops until the thread is aborted. Invoke blocks until UpdateControl finishes, then
            // the thread sleeps 300 ms.
            while (true)
            {
                this.Invoke(new Action(this.UpdateControl));
                Thread.Sleep(300);
            }
        }

        private void UpdateControl()
        {
            if (null != this.lastSysSound)
            {
                // Converts the reading to the fraction the bar expects, using VolumeMax.
                this.pgbSysAudio.RealtimeVolumeValue = this.lastSysSound.GetVolume() / (VolumeMax * 1.0f);
            }
            if (null != this.lastMicrophone)
            {
                this.pgbMicrophone.RealtimeVolumeValue = this.lastMicrophone.GetVolume() / (VolumeMax * 1.0f);
            }
        }

        /// <summary>
        /// Rebuilds both lists from scratch. Entry 0 is always "default", and the selection is
        /// restored from RecordEnv when a custom device is in use.
        /// </summary>
        private void LoadAudioDevices()
        {
            this.cboSysAudio.ComboBox.Items.Clear();
            this.cboMicrophone.ComboBox.Items.Clear();
            this.SysAudioDictionary.Clear();
            this.MicrophoneDictionary.Clear();
            this.cboSysAudio.ComboBox.Items.Add(LangEx.Get("CommDefault"));
            this.SysAudioDictionary.Add(0, null);
            this.cboMicrophone.ComboBox.Items.Add(LangEx.Get("CommDefault"));
            this.MicrophoneDictionary.Add(0, null);
            foreach (AudioDevice item in RecordEnv.AudioDevices)
            {
                if (null != item)
                {
                    if (enumAudioDeviceType.SystemPlayback == item.Type)
                    {
                        // Items.Add returns the new index, which becomes the dictionary key, so
                        // combo positions and dictionary keys stay aligned. For example, two
                        // playback devices get keys 1 and 2. Devices of any other type are
                        // skipped.
                        int order = this.cboSysAudio.ComboBox.Items.Add(item.Name);
                        this.SysAudioDictionary.Add(order, item);
                        if (RecordEnv.IsUsingCustomSystemSoundDevice
                            && RecordEnv.UsingSystemSoundDevice == item)
                        {
                            this.cboSysAudio.ComboBox.SelectedIndex = order;
                        }
                    }
                    else if (enumAudioDeviceType.Microphone == item.Type)
                    {
                        int order = this.cboMicrophone.ComboBox.Items.Add(item.Name);
                        this.MicrophoneDictionary.Add(order, item);
                        if (RecordEnv.IsUsingCustomMicrophoneDevice
                            && RecordEnv.UsingMicrophoneDevice == item)
                        {
                            this.cboMicrophone.ComboBox.SelectedIndex = order;
                        }
                    }
                }
            }

            // If no saved device matched, the selection is still -1, so it falls back to the
            // "default" entry.
            if (this.cboSysAudio.ComboBox.SelectedIndex == -1)
            {
                this.cboSysAudio.ComboBox.SelectedIndex = 0;
            }
            if (this.cboMicrophone.ComboBox.SelectedIndex == -1)
            {
                this.cboMicrophone.ComboBox.SelectedIndex = 0;
            }
            // A list holding only the "default" entry is disabled.
            this.cboSysAudio.Enabled = this.cboSysAudio.ComboBox.Items.Count > 1;
            this.cboMicrophone.Enabled = this.cboMicrophone.ComboBox.Items.Count > 1;
            // RecordEnv stores volume as 0 to 100, while the bar uses 0 to 1. For example, 75
            // becomes 0.75.
            this.pgbSysAudio.SettingVolumeValue = RecordEnv.SystemVolume / 100.0f;
            this.pgbMicrophone.SettingVolumeValue = RecordEnv.MicrophoneVolume / 100.0f;
        }

        private void Audio_Click(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            try
            {
            // Picks the control panel page by the sender's Name, so renaming either button stops
            // this dispatch.
            switch (btn.Name)
            {
                case "btnSysAudio":
                    System.Diagnostics.Process.Start("rundll32.exe", @"shell32.dll,Control_RunDLL mmsys.cpl @1");
                    break;
                case "btnMicrophone": 
                    System.Diagnostics.Process.Start("rundll32.exe", @"shell32.dll,Control_RunDLL mmsys.cpl,,1");
                    break;
            }
            }
            catch (Exception ex)
            {
                // rundll32 (the Windows sound control panel) does not exist on Linux.
                log4net.LogManager.GetLogger(typeof(AudioSettingForm)).Warn("Sound control panel not available.", ex);
            }
        }

        private void cboSysAudio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Stops the previous device before replacing it. Index 0 resolves to
            // RecAudio.DefaultPlaybackDevice instead of the dictionary's null.
            RecAudio.StopMonitorDeviceVolume(this.lastSysSound, true);
            this.lastSysSound = this.cboSysAudio.ComboBox.SelectedIndex > 0 ? this.SysAudioDictionary[this.cboSysAudio.ComboBox.SelectedIndex] : RecAudio.DefaultPlaybackDevice;
            RecAudio.StartMonitorDeviceVolume(this.lastSysSound);
        }

        private void cboMicrophone_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RecAudio.StopMonitorDeviceVolume(this.lastMicrophone, true);
            this.lastMicrophone = this.cboMicrophone.ComboBox.SelectedIndex > 0 ? this.MicrophoneDictionary[this.cboMicrophone.ComboBox.SelectedIndex] : RecAudio.DefaultRecordingDevice;
            RecAudio.StartMonitorDeviceVolume(this.lastMicrophone);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Converts the fraction back to 0 to 100 by truncation. For example, 0.756 becomes 75.
            RecAudio.VolumeSet(enumAudioDeviceType.SystemPlayback, (int)(this.pgbSysAudio.SettingVolumeValue * 100));
            RecAudio.VolumeSet(enumAudioDeviceType.Microphone, (int)(this.pgbMicrophone.SettingVolumeValue * 100));
            RecordEnv.MicrophoneVolume = (int)(this.pgbMicrophone.SettingVolumeValue * 100);
            RecordEnv.SystemVolume = (int)(this.pgbSysAudio.SettingVolumeValue * 100);

            // A null device leaves the previously stored RecordEnv device unchanged.
            if (this.lastSysSound != null)
            {
                RecordEnv.UsingSystemSoundDevice = this.lastSysSound;
            }
            if (this.lastMicrophone != null)
            {
                RecordEnv.UsingMicrophoneDevice = this.lastMicrophone;
            }

            // Close leads to OnClosed, which stops the worker and monitoring.
            this.Close();
        }

        private void LoadVisiualStyles()
        {
            this.Font = Fonts.Font12;

            this.cboSysAudio.ComboBox.ForeColor = this.cboMicrophone.ComboBox.ForeColor = Color.FromArgb(51, 51, 51);

            // Both icons are scaled to 16×16 logical pixels for the current DPI.
            this.btnMicrophone.ImageSize = this.btnSysAudio.ImageSize = DpiProcessor.GetScaledSize(16, 16);
            this.btnSysAudio.SetImages(ResMgr.Table.FindFiles, ResMgr.Table.FindFilesHover, ResMgr.Table.FindFilesDown, null);
            this.btnMicrophone.SetImages(ResMgr.Table.FindFiles, ResMgr.Table.FindFilesHover, ResMgr.Table.FindFilesDown, null);
        }

        /// <summary>
        /// Derives the whole layout from the label widths. Labels are centred vertically on their
        /// combos. Combos and bars start 4 scaled pixels right of the wider label, for example at
        /// 110 when that label ends at 106 at 96 DPI. The icon buttons sit 8 pixels past the bars.
        /// The form is widened so its right margin mirrors the labels' left margin. OK is
        /// right-aligned, and Cancel sits 20 pixels to its left.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            const int minLabelSpace = 4;

            int widthLblMax = Math.Max(this.lblSysAudio.Right, this.lblMicrophone.Right);

            this.lblSysAudio.Top = this.cboSysAudio.Top + (this.cboSysAudio.Height - this.lblSysAudio.Height) / 2;
            this.lblMicrophone.Top = this.cboMicrophone.Top + (this.cboMicrophone.Height - this.lblMicrophone.Height) / 2;

            this.pgbSysAudio.Left = this.pgbMicrophone.Left = this.cboMicrophone.Left = this.cboSysAudio.Left = widthLblMax + DpiProcessor.GetScaledValue(minLabelSpace, ScaleXY.X);
            this.btnSysAudio.Left = this.btnMicrophone.Left = this.pgbSysAudio.Right + DpiProcessor.GetScaledValue(8, ScaleXY.X);

            var left = this.lblSysAudio.Left;
            this.Width = this.btnSysAudio.Right + left;

            this.btnOk.Left = this.Width - this.btnOk.Width - left;
            this.btnCancel.Left = this.btnOk.Left - this.btnCancel.Width - DpiProcessor.GetScaledValue(20, ScaleXY.X);

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            // Must run before UpdateLayout, because AutoSize label widths change with the text.
            this.Text = LangEx.Get("RecordVolume");
            this.lblMicrophone.Text = LangEx.Get("OptionsMicrophone");
            this.lblSysAudio.Text = LangEx.Get("OptionsSystemSound");
            this.btnOk.Text = LangEx.Get("ButtonOK");
            this.btnCancel.Text = LangEx.Get("ButtonCancel");
            this.UpdateLayout();
        }
    }
}
