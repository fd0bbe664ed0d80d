/*
 * Shows a live webcam preview, lets the user pick a camera and one of its resolutions, and starts,
 * pauses, resumes and stops a webcam recording through RecordProcessor. One form exists at a time
 * through a lock-guarded static property, and closing the form clears it so the next read builds a
 * new one. Choosing a camera stops the old preview, previews the new one into a UCWebcamPlayer
 * hosted inside picCamShow, and refills the resolution list, whose selection changes the device
 * resolution and resizes the form. The recording and Paused state follows Rec callbacks, which
 * change controls only through SafeInvokeCallback, and the stopping callback closes the form. When
 * a device equal to WebcamToAutoRecord reports ready, recording starts by itself a second later
 * using AutoRecTag and AutoRecDuration, which are then reset.
 */
using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.Utils.MouseHook;
using Zenvitor.Utils.Record;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    public partial class WebcamRecordForm : RecControlBaseForm
    {
        /// <summary>
        /// Raised by StartRecording only after RecordProcessor.StartRecording reports success; the
        /// empty delegate initializer lets it be invoked without a null check.
        /// </summary>
        public static event EventHandler OnRecordStarted = delegate { };
        
        private ILog log = LogManager.GetLogger(typeof(WebcamRecordForm));
        /// <summary>
        /// Set true in OnRecStart and false in OnRecError, OnRecStopping and OnCloseButtonClicked;
        /// while true, changes in both combo boxes are ignored.
        /// </summary>
        private bool recording;
        /// <summary>
        /// Assigned in StartRecording before the start call, so it holds the last created record
        /// whether or not starting succeeded.
        /// </summary>
        private IRecord startedRecord;
        private static object instMutexObj = new object();
        private static WebcamRecordForm instance = null;

        private WebCamDevice selectedWebCamDevice;
        private WebCamDevice.DeviceProperty selectedDevicePropterty;
        private Dictionary<string, string> resolutions = new Dictionary<string, string>();

        /// <summary>
        /// Set true in OnShown and set false on every FormClosing, including a cancelled close.
        /// </summary>
        public static bool ShowWebcamRecordForm { get; set; }
        /// <summary>
        /// Lazy single instance: the getter creates the form on first read, and setting null
        /// (ResetInstance, OnClosed) makes the next read construct a fresh form.
        /// </summary>
        public static WebcamRecordForm Instance
        {
            get
            {
                lock (instMutexObj)
                {
                    if (instance == null)
                    {
                        instance = new WebcamRecordForm();
                    }
                    return instance;
                }
            }
            private set
            {
                lock (instMutexObj)
                {
                    instance = value;
                }
            }
        }

        /// <summary>
        /// If showing the current form throws, the reference is dropped so the getter builds a new
        /// form, which is shown instead; a second failure is not caught.
        /// </summary>
        public static void ShowForm()
        {
            try
            {
                Instance.Show();
            }
            catch
            {
                Instance = null;
                Instance.Show();
            }
            Instance.BringToFront();
        }

        public static void HideForm()
        {
            Instance.Hide();
        }

        /// <summary>
        /// Auto-record settings read by OnWebcamDeviceReady and StartRecording and reset after an
        /// automatic start that did not throw.
        /// </summary>
        public static WebCamDevice WebcamToAutoRecord { get; set; }
        public static string AutoRecTag { get; set; }
        public static int AutoRecDuration { get; set; }

        /// <summary>
        /// Gets current started record
        /// </summary>
        internal static IRecord Record
        {
            // Reads the field rather than Instance, so asking for the record never creates a form;
            // returns null when no form exists.
            get
            {
                if (instance != null)
                    return instance.startedRecord;
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets or sets current selected webcam device
        /// </summary>
        public WebCamDevice SelectedWebCamDevice
        {
            get { return selectedWebCamDevice; }
            // The change handler runs only when the reference differs, so picking the same device
            // again does not restart its preview.
            private set
            {
                if (selectedWebCamDevice != value)
                {
                    var oldDevice = selectedWebCamDevice;
                    selectedWebCamDevice = value;
                    OnSelectedWebcamDeviceChanged(oldDevice, selectedWebCamDevice);
                }
            }
        }

        private WebCamDevice.DeviceProperty SelectedDevicePropterty
        {
            get { return selectedDevicePropterty; }
            // Same guard as the device setter; a real change applies the resolution to the device
            // and resizes the form.
            set
            {
                if (selectedDevicePropterty != value)
                {
                    selectedDevicePropterty = value;
                    OnSelectedDeviceProptertyChanged();
                }
            }
        }

        public static void ResetInstance()
        {
            Instance = null;
        }

        /// <summary>
        /// Private, so forms are only made through Instance.
        /// </summary>
        private WebcamRecordForm()
        {
            InitializeComponent();

            // Turns on the cross-thread check even without a debugger, so touching a control off
            // the UI thread throws; the Rec handlers below change controls only inside
            // SafeInvokeCallback.
            Control.CheckForIllegalCrossThreadCalls = true;
            this.Text = DefaultText;
            this.Font = Fonts.Font12;
            lblConnectCam.Font = Fonts.Font18;
            tsOperToolbar.Renderer = new RecControlToolStripRender();
            tsOperToolbar.LinePen = new Pen(Color.FromArgb(0xf8, 0xf8, 0xf8));
            // This bound is later used by UpdateFormSizeByResolution to clamp sizes derived from a
            // camera resolution.
            this.MaximumSize = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size;
            this.MinimumSize = DpiProcessor.GetScaledSize(600, 510);
            // The hosted player's window handle is the preview target;
            // OnSelectedWebcamDeviceChanged finds it again by type.
            picCamShow.Controls.Add(new Utils.Record.UCWebcamPlayer() { Dock = DockStyle.Fill, Margin = Padding.Empty, Padding = Padding.Empty });
            picAudioShow.WaveWidth = DpiProcessor.GetScaledValue(2, ScaleXY.X);
            // Bound here and unbound in OnFormClosing only when the close is not cancelled.
            BindRecEvents();
            AdjustToolStripItemSizes(tsOperToolbar, true);
            LoadVisualStyle();
            LangProcessor.LanguageChanged += OnLanguageChanged;
            // Called once now so all texts and the layout are set before the form is first shown.
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.picAudioShow.Visible = RecordEnv.UsingAudioInput != RecordEnv.AudioInputType.NONE;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Reloading the list selects a device, which raises SelectedIndexChanged and starts
            // the preview.
            LoadWebcmaList();
            ShowWebcamRecordForm = true;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Refresh();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Preview, device handler, Rec events and language handler are released only when the
            // close goes ahead.
            if (!e.Cancel)
            {
                RecordProcessor.StopWebcamDevicePreview(SelectedWebCamDevice);
                if (SelectedWebCamDevice != null)
                {
                    SelectedWebCamDevice.onDeviceReady -= OnWebcamDeviceReady;
                }
                UnBindRecEvents();
                LangProcessor.LanguageChanged -= OnLanguageChanged;
            }
            ShowWebcamRecordForm = false;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Clearing the instance makes the next ShowForm build a new form, and the main window
            // is shown again.
            Instance = null;
            RecorderMainForm.Instance.Visible = true;
        }

        protected override void OnCloseButtonClicked()
        {
            // After Close the Rec handlers are unbound if the close went ahead, so the stop is
            // requested here and the flag reset directly instead of waiting for OnRecStopping.
            Close();
            if (recording)
            {
                RecordProcessor.StopRecording();
                recording = false;
            }
        }

        private void ibtnOptions_Click(object sender, EventArgs e)
        {
            if (SelectedWebCamDevice != null)
            {
                SelectedWebCamDevice.DisplayPropertyPage(this.Handle);
            }
        }

        /// <summary>
        /// One button does three jobs chosen by recording and Paused: start when idle, pause when
        /// running, resume when paused. It is disabled while a pause or resume is pending and
        /// re-enabled by OnRecPaused or OnRecResumed.
        /// </summary>
        private void tsbtnStart_Click(object sender, EventArgs e)
        {
            ShowStopButton();
            if (recording && Paused)
            {
                tsbtnStart.Enabled = false;
                RecordProcessor.ResumeRecording();
            }
            else if (recording && !Paused)
            {
                tsbtnStart.Enabled = false;
                RecordProcessor.PauseRecording();
            }
            else
            {
                StartRecording();
            }
        }

        /// <summary>
        /// Only requests the stop; the form closes later in OnRecStopping. The main window is made
        /// visible even when nothing is recording.
        /// </summary>
        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            if (recording)
            {
                RecordProcessor.StopRecording();                
            }
            RecorderMainForm.Instance.Visible = true;
        }
        private void cboCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!recording)
            {
                // Index -1 maps to null, which stops the current preview and empties the
                // resolution list.
                SelectedWebCamDevice = cboCameras.SelectedIndex != -1 ? cboCameras.SelectedItem as WebCamDevice : null;
            }
        }

        private void cboOutputReso_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!recording)
            {
                if (SelectedWebCamDevice != null)
                {
                    // A null result makes the property change handler do nothing.
                    SelectedDevicePropterty = cboOutputReso.SelectedItem as WebCamDevice.DeviceProperty;
                }
            }
        }

        private void BindRecEvents()
        {
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onRecording += OnRecRecording;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResumed;
            Rec.onStopping += OnRecStopping;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onRecording -= OnRecRecording;
            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResumed;
            Rec.onStopping -= OnRecStopping;
        }

        private void OnRecStart(string identify)
        {
            log.DebugFormat("OnRecStart: {0}.", identify);
            // Recording state and button texts switch to the running form only when the framework
            // confirms the start.
            this.SafeInvokeCallback(() =>
            {
                recording = true;
                Paused = false;

                tsbtnStart.Text = Lang.Get("RecordPause");
                tsbtnStart.Image = ResMgr.Table.Pause24;
                tsbtnStop.Enabled = true;

                // The wave display runs only when the record was configured with an audio input.
                if (Rec.Options.AudioInput != RecordEnv.AudioInputType.NONE)
                {
                    this.picAudioShow.Image = null;
                    this.picAudioShow.StartWave();
                }
            });
        }

        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            log.DebugFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);
            // Returns the UI to idle and re-enables the selectors that StartRecording disabled.
            this.SafeInvokeCallback(() =>
            {
                recording = false;
                Paused = false;

                tsbtnStart.Enabled = true;
                tsbtnStart.Text = Lang.Get("RecordStart");
                tsbtnStart.Image = ResMgr.Table.Start24;
                tsbtnStop.Enabled = false;

                this.cboCameras.Enabled = true;
                this.cboOutputReso.Enabled = true;
            });
        }

        private void OnRecRecording(string identify, long millisecond, long dataSize)
        {
            // Not marshalled because it only stores the time and touches no control.
            LastUpdateTime = millisecond;
        }

        private void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);
            this.SafeInvokeCallback(() =>
            {
                Paused = true;
                LastUpdateTime = millisecond;
                tsbtnStart.Enabled = true;
                tsbtnStart.Text = Lang.Get("RecordResume");
                tsbtnStart.Image = ResMgr.Table.Start24;
            });
        }

        private void OnRecResumed(string identify)
        {
            log.DebugFormat("OnRecResumed: {0}.", identify);
            this.SafeInvokeCallback(() =>
            {
                Paused = false;
                tsbtnStart.Enabled = true;

                tsbtnStart.Text = Lang.Get("RecordPause");
                tsbtnStart.Image = ResMgr.Table.Pause24;
            });
        }

        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.DebugFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);
            // Resets state, stops the wave and closes the form; OnClosed then clears Instance and
            // shows the main window.
            this.SafeInvokeCallback(() =>
            {
                recording = false;
                Paused = false;
                this.picAudioShow.StopWave();
                Close();
            });
        }

        /// <summary>
        /// Devices are added in RecordEnv order; one equal to WebcamToAutoRecord is preselected,
        /// otherwise the first. With no devices, Start and the camera controls are disabled and a
        /// connect image is shown.
        /// </summary>
        private void LoadWebcmaList()
        {
            cboCameras.Items.Clear();
            foreach (WebCamDevice device in RecordEnv.WebCamDevices)
            {
                int index = cboCameras.Items.Add(device);
                if (WebcamToAutoRecord == device)
                {
                    cboCameras.SelectedIndex = index;
                }
            }
            if (cboCameras.Items.Count > 0)
            {
                lblConnectCam.Visible = false;
                tsbtnStart.Enabled = true;
                if (cboCameras.SelectedIndex == -1)
                {
                    cboCameras.SelectedIndex = 0;
                }
            }
            else
            {
                tsbtnStart.Enabled = false;
                lblConnectCam.Visible = true;
                cboCameras.Enabled = ibtnOptions.Enabled = false;

                picCamShow.SizeMode = PictureBoxSizeMode.CenterImage;
                picCamShow.Image = ResMgr.Table.ConnectWebcam;
            }
        }

        /// <summary>
        /// The old preview is stopped and its ready handler detached before the new one starts.
        /// Start stays disabled until OnWebcamDeviceReady enables it, and the preview starts only
        /// if the hosted player is found.
        /// </summary>
        private void OnSelectedWebcamDeviceChanged(WebCamDevice oldDevice, WebCamDevice newDevice)
        {
            if (oldDevice != null)
            {
                RecordProcessor.StopWebcamDevicePreview(oldDevice);
                oldDevice.onDeviceReady -= OnWebcamDeviceReady;
            }
            this.tsbtnStart.Enabled = this.tsbtnStop.Enabled = this.ibtnOptions.Enabled = false;

            if (newDevice != null)
            {
                this.ibtnOptions.Enabled = true;
                this.picCamShow.SizeMode = PictureBoxSizeMode.Zoom;

                var player = picCamShow.Controls.OfType<UCWebcamPlayer>().FirstOrDefault();
                newDevice.onDeviceReady += OnWebcamDeviceReady;
                if (player != null)
                {
                    RecordProcessor.StartWebcamDevicePreview(newDevice, player.Handle);
                }
            }
            // Runs for a null device too, which clears and disables the resolution list.
            UpdateResolutionList();
        }

        private void OnSelectedDeviceProptertyChanged()
        {
            if (SelectedDevicePropterty != null)
            {
                // Index selects the property on the device; FrameSize becomes the target form
                // size.
                SelectedWebCamDevice.ChangeResolution(SelectedDevicePropterty.Index);
                UpdateFormSizeByResolution(SelectedDevicePropterty.FrameSize);
            }
        }

        /// <summary>
        /// Event callback from rec framework, invokes when the current selected webcam device is ready.
        /// </summary>
        /// <param name="webcamDevice"></param>
        private void OnWebcamDeviceReady(WebCamDevice webcamDevice)
        {
            this.SafeInvokeCallback(() =>
            {
                tsbtnStart.Enabled = true;
                pnlControl.Refresh();
            });

            // Matched by reference. A background thread waits 1000 ms, then runs StartRecording on
            // the UI thread; the auto-record settings are reset only if it did not throw,
            // otherwise the error is logged and they remain.
            if (WebcamToAutoRecord != null && webcamDevice == WebcamToAutoRecord)
            {
                var startRecThread = new Thread(() =>
                {
                    Thread.Sleep(1000);
                    this.SafeInvokeCallback(() =>
                    {
                        try
                        {
                            StartRecording();
                            WebcamToAutoRecord = null;
                            AutoRecTag = "";
                            AutoRecDuration = 0;
                        }
                        catch (Exception ex)
                        {
                            log.ErrorFormat("Error in auto start rec, {0}.", ex.Message);
                        }
                    });
                });
                startRecThread.Start();
            }
        }

        private void StartRecording()
        {
            var selCamDevice = SelectedWebCamDevice;
            // With no device nothing happens, and the selectors stay enabled.
            if (selCamDevice == null)
            {
                return;
            }

            // Disabled during recording; re-enabled below on a failed start or by OnRecError.
            this.cboCameras.Enabled = false;
            this.cboOutputReso.Enabled = false;

            var record = RecordFactory.CreateRecord(enumRecType.Record_Webcam);
            startedRecord = record;
            record.FileFormat = AppConfig.OutputVideoFileFormat;
            record.RecOptions.WebcamDevice = selCamDevice;
            record.RecOptions.AudioInput = RecordEnv.UsingAudioInput;
            // The recorded area starts at 0,0 and takes the device's SelectedProperty frame size.
            record.RecOptions.RecordRect = new Rectangle(Point.Empty, selCamDevice.SelectedProperty.FrameSize);
            // An empty tag gives the default file name; otherwise the tag and configured format
            // are passed.
            if (string.IsNullOrEmpty(AutoRecTag))
            {
                record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName();
            }
            else
            {
                record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName(AutoRecTag, AppConfig.OutputVideoFileFormat);
            }
            // A positive duration, for example 60, sets StopAfterSomeTime with StopForDuration 60;
            // zero or less means no automatic stop.
            if (AutoRecDuration > 0)
            {
                record.RecOptions.StopType = enumRecStopType.StopAfterSomeTime;
                record.RecOptions.StopForDuration = AutoRecDuration;
            }
            else
            {
                record.RecOptions.StopType = enumRecStopType.None;
            }
            // Success only raises OnRecordStarted; the recording flag and button texts change
            // later in OnRecStart.
            var success = RecordProcessor.StartRecording(record);
            if (success)
            {
                OnRecordStarted(this, EventArgs.Empty);
            }
            else
            {
                this.cboCameras.Enabled = true;
                this.cboOutputReso.Enabled = true;
            }
        }

        /// <summary>
        /// Refills the list from the device properties and selects the first, which raises
        /// SelectedIndexChanged and so applies that resolution and resizes the form. If the device
        /// reports none, the list stays empty and its Enabled state is left as it was.
        /// </summary>
        private void UpdateResolutionList()
        {
            cboOutputReso.Items.Clear();
            if (SelectedWebCamDevice == null)
            {
                cboOutputReso.Enabled = false;
                return;
            }

            var propertyList = SelectedWebCamDevice.DeviceProperties;
            if (propertyList != null)
            {
                foreach (WebCamDevice.DeviceProperty prop in propertyList)
                {
                    cboOutputReso.Items.Add(prop);
                }
            }
            if (cboOutputReso.Items.Count > 0)
            {
                cboOutputReso.SelectedIndex = 0;
                cboOutputReso.Enabled = true;
            }
        }

        /// <summary>
        /// Results are cached by the full property text. The first match of digits, x, digits is
        /// returned, so "MJPG 1280x720" yields and caches "1280x720"; no match or an empty input
        /// gives "".
        /// </summary>
        private string GetResolutionText(string devicePropText)
        {
            if (!string.IsNullOrEmpty(devicePropText))
            {
                if (resolutions.ContainsKey(devicePropText))
                {
                    return resolutions[devicePropText];
                }
                else
                {
                    Regex regex = new Regex(@"\d*x\d*");
                    var match = regex.Match(devicePropText);
                    if (match.Success)
                    {
                        var reso = devicePropText.Substring(match.Index, match.Length);
                        resolutions.Add(devicePropText, reso);
                        return reso;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Size.Empty means no change. If either side is below the minimum the whole minimum size
        /// is used, otherwise if either side exceeds the maximum the whole maximum is used; with a
        /// 600x510 minimum a 640x480 frame becomes 600x510.
        /// </summary>
        private void UpdateFormSizeByResolution(Size newSize)
        {
            if (newSize == Size.Empty)
            {
                return;
            }

            if (newSize.Width < this.MinimumSize.Width || newSize.Height < this.MinimumSize.Height)
            {
                newSize = this.MinimumSize;
            }
            else if (newSize.Width > this.MaximumSize.Width || newSize.Height > this.MaximumSize.Height)
            {
                newSize = this.MaximumSize;
            }

            // Hidden while resized and moved, then shown again.
            this.Visible = false;

            this.Size = newSize;
            // Before a handle exists the primary screen is used. Centering example: a
            // 0,0,1920x1040 working area and an 800-wide form give Left = 960 - 400 = 560.
            var workingArea = this.IsHandleCreated ? System.Windows.Forms.Screen.FromHandle(this.Handle).WorkingArea : System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            this.Left = workingArea.Left + workingArea.Width / 2 - this.Width / 2;
            this.Top = workingArea.Top + workingArea.Height / 2 - this.Height / 2;

            picCamShow.Invalidate();
            UpdateLayout();

            this.Visible = true;
        }

        /// <summary>
        /// Parses "WxH" and adds the height of everything except the preview; for "1280x720" with a
        /// 622-high form and a 445-high preview this gives 1280x897. Bad text returns Size.Empty,
        /// which UpdateFormSizeByResolution ignores.
        /// </summary>
        private Size GetSizeForResolution(string resolutionText)
        {
            if (string.IsNullOrEmpty(resolutionText))
            {
                return Size.Empty;
            }

            var elements = resolutionText.Split('x');
            if (elements.Length < 2)
            {
                return Size.Empty;
            }

            int width, height;
            if (!int.TryParse(elements[0], out width) || !int.TryParse(elements[1], out height))
            {
                return Size.Empty;
            }

            return new Size(width, height + this.Height - this.picCamShow.Height);
        }

        private void LoadVisualStyle()
        {
            tsbtnStart.Image = ResMgr.Table.Start24;
            tsbtnStop.Image = ResMgr.Table.Stop24;

            this.ibtnOptions.ImageNormal = ResMgr.Table.CameraOptionsNormal;
            this.ibtnOptions.ImageHover = ResMgr.Table.CameraOptionsHover;
            this.ibtnOptions.ImageDown = ResMgr.Table.CameraOptionsHover;
        }

        /// <summary>
        /// Both labels take the wider preferred width so the two combo boxes line up, each centred
        /// vertically on its label; the audio wave sits 10 scaled pixels from the top panel's right
        /// edge.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            int maxLabelWidth = Math.Max(lblSelCam.PreferredWidth, lblOutputReso.PreferredWidth);
            lblSelCam.Width = lblOutputReso.Width = maxLabelWidth;

            cboCameras.Left = lblSelCam.Right + 4;
            ibtnOptions.Left = cboCameras.Right + 8;
            cboCameras.Top = lblSelCam.Top + lblSelCam.Height / 2 - cboCameras.PreferredHeight / 2;

            cboOutputReso.Top = lblOutputReso.Top + lblOutputReso.Height / 2 - cboOutputReso.PreferredHeight / 2;
            cboOutputReso.Left = lblOutputReso.Right + 4;

            this.tsOperToolbar.Width = DpiProcessor.GetScaledValue(200, ScaleXY.X);

            UIHelper.GetControlVerticalCenter(picAudioShow, pnlCtrlTop);
            picAudioShow.Left = pnlCtrlTop.Width - DpiProcessor.GetScaledValue(10, ScaleXY.X) - picAudioShow.Width;

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            DefaultText = App.Name;
            UpdateRecordingTime();
            // Idle shows Start, running shows Pause, paused shows Resume, matching
            // tsbtnStart_Click.
            tsbtnStart.Text = recording ? (Paused ? Lang.Get("RecordResume") : Lang.Get("RecordPause")) : Lang.Get("RecordStart");
            tsbtnStop.Text = Lang.Get("RecordStop");
            lblConnectCam.Text = Lang.Get("RecordConnectCameraTip");
            lblSelCam.Text = Lang.Get("RecordSelectCamera");
            lblOutputReso.Text = Lang.Get("RecordOutputResolution");
            // Relaid out because translated label texts change the preferred widths.
            UpdateLayout();
        }

        /// <summary>
        /// Invoked at the start of every Start button click; a no-op unless replaced.
        /// </summary>
        public static Action ShowStopButton = delegate { };

        /// <summary>
        /// Hides the main window while this form is shown; it is made visible again by the Stop
        /// button and OnClosed.
        /// </summary>
        private void WebcamRecordForm_Shown(object sender, EventArgs e)
        {
            RecorderMainForm.Instance.Visible = false;
        }
    }
}
