/*
 * The main recorder window, created once on demand, turns menu, tray and hotkey actions into
 * IRecord objects and hands them to RecordProcessor. Each screen or audio mode builds a record,
 * fills in its format, rectangle and output file, and passes it to DoRecord, which makes it
 * LastRecord when the start succeeds. LastRecord is saved to AppConfig and restored at load, so
 * the Start button, quick record and auto-start can repeat it. Progress arrives through static Rec
 * events, bound in the constructor and unbound on the final close. Their handlers keep the start
 * button, tray menu, blinking tray icon, status text and file list in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Native;
using Zenvitor.CommUtilities.Native.Passport;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenRecorder.CaptureSetting;
using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.ScreenRecorder.Properties;
using Zenvitor.ScreenRecorder.Recording;
using Zenvitor.Utils.Record;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    public partial class RecorderMainForm : AppMainForm, ScheduleTaskProcessor.IScheduleTaskNotifyObserver
    {
        /// <summary>
        /// Creates the one form with double-checked locking. The unlocked null test skips the lock
        /// once the form exists. The second test, inside the lock, stops two threads that both saw
        /// null from each building a form. The constructor is private, so every caller goes through
        /// here.
        /// </summary>
        public static RecorderMainForm Instance
        {
            get
            {
                if (null == instance)
                {
                    lock (instMutexOjb)
                    {
                        if (null == instance)
                        {
                            instance = new RecorderMainForm();
                        }
                    }
                }
                return instance;
            }
        }

        public static void ShowForm()
        {
            // WindowState is set to Normal before Show, so a minimized window comes back at its
            // normal size. BringToFront then raises it.
            Instance.SafeInvokeCallback(() => 
            {
                Instance.WindowState = FormWindowState.Normal;
                Instance.Show();
                Instance.BringToFront();
            });
        }

        /// <summary>
        /// Does nothing and returns false when the form is already hidden, so a caller can tell
        /// whether this call hid it.
        /// </summary>
        public static bool HideForm()
        {
            if (!Instance.Visible)
            {
                return false;
            }
            Instance.Hide();
            return true;
        }

        /// <summary>
        /// NotCare lets DoRecord(QuickRecordType) choose: it repeats the last record when there is
        /// one, and otherwise asks for a region.
        /// </summary>
        public static void QuickRecord()
        {
            DoRecord(QuickRecordType.NotCare);
        }

        public static void StartOrStopRecord()
        {
            if (!RecordProcessor.IsRecording)
            {
                QuickRecord();
            }
            else
            {
                RecordProcessor.StopRecording();
            }
        }

        /// <summary>
        /// Maps a quick-record type to a capture path. Fullscreen reuses the screen device of the
        /// last record, or passes an empty string when there is none. AllInOne always starts region
        /// selection. NotCare and any other value repeat the last record if one exists and fall
        /// back to region selection.
        /// </summary>
        public static void DoRecord(QuickRecordType type)
        {
            switch (type)
            {
                case QuickRecordType.RepeatLast:
                {
                    Instance.RepeatLastRecord();
                    break;
                }
                case QuickRecordType.Fullscreen:
                {
                    Instance.RecordFullscreen(Instance.LastRecord != null ? Instance.LastRecord.ScreenDevice : "");
                    break;
                }
                case QuickRecordType.AllInOne:
                {
                    Instance.RecordRegion();
                    break;
                }
                default:
                {
                    if (Instance.LastRecord != null)
                    {
                        Instance.RepeatLastRecord();
                    }
                    else
                    {
                        Instance.RecordRegion();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The setter compares references and calls OnLastRecordChanged only when a different
        /// object is assigned. When RepeatLastRecord passes LastRecord back into DoRecord, that
        /// reassignment neither restyles the start button nor rewrites the saved settings.
        /// </summary>
        private IRecord LastRecord
        {
            get { return lastRecord; }
            set
            {
                if (lastRecord != value)
                {
                    lastRecord = value;
                    OnLastRecordChanged();
                }
            }
        }

        public bool ShowMask { get; set; }

        /// <summary>
        /// Observer callback from ScheduleTaskProcessor. With no task, or with a task already
        /// running, the schedule button's time label is cleared.
        /// </summary>
        public void OnScheduleTaskNotify(bool hasTask, int countDown, string taskName, bool running)
        {
            if (!hasTask)
            {
                tsbtnSchedule.TimeText = "";
                return;
            }

            //没有显示倒计时
            if (running)
            {
                tsbtnSchedule.TimeText = "";
                return;
            }

            // A positive countdown is shown in parentheses: countDown 90 gives "(" +
            // SecondToFormattedTime(90, false) + ")". A waiting task with a countdown of zero or
            // less leaves the previous label in place.
            if (countDown > 0)
            {
                tsbtnSchedule.TimeText = @"(" + TimeProcessor.SecondToFormattedTime(countDown, false) + @")";
            }
        }

        private ILog log = LogManager.GetLogger(typeof(RecorderMainForm));
        /// <summary>
        /// Lock object used only to guard creation of instance in the Instance getter.
        /// </summary>
        private static object instMutexOjb = new object();
        private static RecorderMainForm instance = null;

        /// <summary>
        /// Quick-record choices read by DoRecord(QuickRecordType). NotCare is handled by that
        /// switch's default branch.
        /// </summary>
        public enum QuickRecordType
        {
            NotCare,
            RepeatLast,
            AllInOne,
            Fullscreen
        }

        /// <summary>
        /// Look of the main record button. In SetStartButtonStyle, Record and Start share images
        /// and caption; only Stop swaps both.
        /// </summary>
        public enum StartButtonStyle
        {
            Record,
            Start,
            Stop
        }

        /// <summary>
        /// Backing field of LastRecord. Write through the property so that change handling and
        /// persistence run.
        /// </summary>
        private IRecord lastRecord = null;
        /// <summary>
        /// Kept so OnLanguageChanged can redraw the caption of whatever style is current.
        /// </summary>
        private StartButtonStyle currentStartButtonStyle = StartButtonStyle.Record;
        /// <summary>
        /// Counts blink ticks. UpdateNotifyIcon picks the tray icon from its parity, and
        /// StopNotifyIconTimer resets it to zero.
        /// </summary>
        private int notifyIconTimerTickCount = 0;
        /// <summary>
        /// Non-null only between StartNotifyIconTimer and StopNotifyIconTimer. The tick handler
        /// compares its sender with this field.
        /// </summary>
        private System.Timers.Timer notifyIconTimer = null;

        private RecorderMainForm()
        {
            // Designer setup must run first, because every call below works on the controls it
            // creates.
            InitializeComponent();

            // Replaces the designer's maximum size with the primary screen's working area. The
            // minimum becomes 800×450, scaled for the current DPI.
            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            MinimumSize = DpiProcessor.GetScaledSize(800, 450);
            MainNotifyIcon = notifyIcon;

            this.CanResize = true;
            this.TitleAlign = TextAlign.Center;

            // Order matters. LoadVisualStyle ends by moving the audio and record items into their
            // drop-downs, and AdjustDpiLayout pads only drop-down items that already exist, so
            // swapping these two would leave those items unscaled. LoadPresetSizes must run before
            // OnLoad's LoadLastRecord, which ticks a preset item by size.
            LoadVisualStyle();
            AdjustDpiLayout();
            LoadShareItems();
            LoadPresetSizes();
            BindRecEvents();
            BindSecondLevelRecordEvents();

            // A scheduled task starting makes the tray Stop item visible, even though OnLoad hides
            // it at startup.
            ScheduleTaskProcessor.TaskStart += () =>
            { 
                this.tsmiNiStopRec.Visible = true; 
            };

            // Lets a change to RecShowRecordingToolbar take effect on the running record, through
            // OnAppConfigPropertyChanged.
            AppConfig.PropertyChanged += OnAppConfigPropertyChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Replaces the designer padding with the base form's header and status heights, so the
            // docked content sits between them.
            this.Padding = new Padding(0, this.HeaderHeight, 0, this.STATUS_HEIGHT);

            // UpdateLayout reruns on every resize and reapplies the edition-dependent visibility
            // of the tools menu.
            SizeChanged += (a, b) =>
            {
                UpdateLayout();
            };

            // The device check runs only here. Items for missing audio devices are disabled, and a
            // saved choice that needs a missing device falls back to None.
            UpdateAudioInput(true);
            // Runs after the constructor's LoadPresetSizes, so an around-mouse last record can
            // tick its matching size item.
            LoadLastRecord();

            // The iOS record item and its separator depend on the edition, and Feedback is hidden
            // in the VideoPower edition. Support gets its sub-menu here, not in the designer.
            tsmiRecordiOS.Enabled = tsmiRecordiOS.Visible = !App.IsTelvevioVersion;
            tsmiFeedback.Visible = !App.IsVideoPowerVersion;
            toolStripSeparator1.Visible = tsmiRecordiOS.Visible;
            tsmiSupport.DropDown = this.supportMenu;

            // Registers this form for OnScheduleTaskNotify. OnFormClosing detaches it on the final
            // close.
            ScheduleTaskProcessor.AttacthObserver(this);

            if (!this.DesignMode)
            {
                // UseAccount is read before and after Account.Initialize. If initialization
                // changed it, the order and renew URLs are switched to this app's purchase pages.
                var useAccount = Account.UseAccount;
                
                Account.Initialize(this);
                Account.PassportWillExpire += (a, b) => { this.SafeInvokeCallback(() => this.ShowAccountAlert = true); };
                Account.NewMessage += (int newMessageCount) => { this.SafeInvokeCallback(() => this.NewMessageCount = newMessageCount); };

                if (useAccount != Account.UseAccount)
                {
                    Zenvitor.CommUtilities.CommInfo.UrlInfo.Order = Urls.PurchaseBuyNow;
                    Zenvitor.CommUtilities.CommInfo.UrlInfo.Renew = Urls.PurchaseRenew;
                }

                // LoadLastRecord above may already have chosen Start through OnLastRecordChanged.
                // Record and Start look the same, so this call changes only the stored style.
                SetStartButtonStyle(StartButtonStyle.Record);
                // Applies all texts once now, then again on every language change.
                OnLanguageChanged();

                LangProcessor.LanguageChanged += OnLanguageChanged;
                WebcamRecordForm.ShowStopButton += () => { tsmiNiStopRec.Visible = true; };

                // The tray Stop item starts hidden. Recording start, a scheduled task or the
                // webcam form's ShowStopButton event shows it. Buy visibility is read again each
                // time the tray menu opens.
                tsmiNiStopRec.Visible = false;
                tsmiNiBuy.Visible = this.ShowBuyButton;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // When the app was launched with Windows, the form hides right after its first show,
            // and the tray icon stays.
            if (Program.StartedWithWindows)
            {
                this.Hide();
            }

            // RegisterHotkey reports failure through the ref flag. On failure the Settings form
            // opens on the Hotkeys tab, except when the app was started with Windows.
            var hotkeyFailed = false;
            this.RegisterHotkey(ref hotkeyFailed, false);
            if (hotkeyFailed && !Program.StartedWithWindows)
            {
                SettingForm.ShowForm(this, SettingForm.LeftTabIndex.Hotkeys);
            }

            // Instance is this form, so the passport UI gets this window's handle. Limits and the
            // license are checked after that.
            Zenvitor.CommUtilities.Native.Passport.Passport.UIInit(Instance.Handle, false);
            Account.InitLimites();
            CheckLicense();

            // The silent update check is skipped in design mode, when started with Windows, and in
            // the Telvevio edition.
            if (!this.DesignMode && !Program.StartedWithWindows && !App.IsTelvevioVersion)
            {
                Zenvitor.CommUtilities.Native.Updater.CheckSilent();
            }

            // With RecRecordOnStart set, AutoStartRecord repeats the last screen recording, if
            // there is one.
            if (AppConfig.RecRecordOnStart)
            {
                AutoStartRecord();
            }
        }

        protected override void OnMoreButtonClicked()
        {
            // Each header button opens its menu at the button's left edge, just below the header.
            moreMenu.Show(this, GetMoreButtonRect().Left, HeaderHeight);
        }

        protected override void OnToolsButtonClicked()
        {
            toolsMenu.Show(this, GetToolsButtonRect().Left, HeaderHeight);
        }

        protected override void OnShareButtonClicked()
        {
            shareMenu.Show(this, GetShareButtonRect().Left, HeaderHeight);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // base.OnFormClosing may cancel the close; in that case nothing below runs.
            log.DebugFormat("Form closing, {0}.", e.CloseReason.ToString());
            base.OnFormClosing(e);

            if (e.Cancel)
            {
                return;
            }

            // The tray Exit item sets directExiting, which skips both the confirm dialog and
            // hide-to-tray. Close reasons other than UserClosing also skip them and go straight to
            // teardown.
            var userClosing = e.CloseReason == CloseReason.UserClosing;
            if (!directExiting && userClosing && AppConfig.AppExitConfirm)
            { 
                //close confirm
                using(var form = new CloseActionForm())
                {
                    // When this window is minimized, the dialog is centered on the screen instead
                    // of opening at its default position.
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        form.StartPosition = FormStartPosition.CenterScreen;
                    }

                    // Any result other than OK keeps the form open.
                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Close-to-tray cancels the close and hides the app. Nothing is torn down, so a
            // running recording keeps going.
            if (!directExiting && userClosing && AppConfig.AppCloseToTray)
            {
                e.Cancel = true;
                AppHideToTray();
            }
            else
            {
                // Final close: an active recording is cancelled rather than stopped, then
                // RestoreIconsAndTray is called.
                if (RecordProcessor.IsRecording)
                {
                    RecordProcessor.CancelRecording();
                    SystemOperation.RestoreIconsAndTray();
                }

                // Unhooks the Rec and RecordProcessor events, the language event and the schedule
                // observer, so they stop reaching this closing form. The tray icon is then hidden.
                this.UnBindRecEvents();
                this.fileListView.ClearAllFilesStates();
                LangProcessor.LanguageChanged -= OnLanguageChanged;

                ScheduleTaskProcessor.DetacthObserver(this);

                this.notifyIcon.Visible = false;
                this.Hide();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // OnClosed follows only a close that was not cancelled, so AppExit runs only on a real
            // exit.
            this.AppExit();
        }

        /// <summary>
        /// Hover colouring for share-menu items; LoadShareItems attaches this handler and
        /// OnMouseLeaveMenuItem. Senders that are not menu items are ignored.
        /// </summary>
        private void OnMouseEnterMenuItem(object sender, EventArgs e)
        {
            var tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                tsmi.ForeColor = ResMgr.Table.MenuItemHoverForeColor;
            }
        }

        private void OnMouseLeaveMenuItem(object sender, EventArgs e)
        {
            var tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                tsmi.ForeColor = ResMgr.Table.MenuItemNormalForeColor;
            }
        }

        /// <summary>
        /// Runs each time the record drop-down opens, so the list follows the monitors connected at
        /// that moment. With one screen, the full-screen item gets no sub-menu. With three screens
        /// it gets items numbered 1 to 3: the primary one is ticked and carries the PrimaryScreen
        /// suffix, and each Tag holds its Screen for OnScreenItemClicked.
        /// </summary>
        private void LoadScreens()
        {
            tsmiRecordFullScreen.DropDownItems.Clear();

            if (Screen.AllScreens.Length == 1)
            {
                return;
            }

            for (var i = 0; i < Screen.AllScreens.Length; i++)
            {
                var screen = Screen.AllScreens[i];
                var tsmiScreen = new ToolStripMenuItemEx();
                tsmiScreen.Tag = screen;

                if (screen.Primary)
                {
                    // The primary screen is ticked again on every rebuild, so an earlier pick from
                    // this list is not kept.
                    tsmiScreen.Checked = true;
                    tsmiScreen.Text = string.Format("{0}{1}({2})", LangEx.Get("Screen"), i + 1, LangEx.Get("PrimaryScreen"));

                    log.InfoFormat("Screen {0} add, {1}.", i + 1, screen.DeviceName);
                }
                else
                {
                    tsmiScreen.Text = string.Format("{0}{1}", LangEx.Get("Screen"), i + 1);
                }

                tsmiScreen.Click += new EventHandler(OnScreenItemClicked);
                tsmiScreen.ForeColor = ResMgr.Table.MenuItemNormalForeColor;

                this.tsmiRecordFullScreen.DropDownItems.Add(tsmiScreen);
            }
        }

        /// <summary>
        /// Clears the share menu and refills it through ShareTo in the current language. Only
        /// ToolStripMenuItem entries are then restyled with font, colour, hover handlers and
        /// DPI-scaled padding. Runs at construction and on each language change.
        /// </summary>
        private void LoadShareItems()
        {
            this.shareMenu.Items.Clear();
            ShareTo.LoadShareTo(shareMenu, App.ShareText, Urls.HomePage, AppConfig.AppLanguage);

            foreach (System.Windows.Forms.ToolStripItem item in shareMenu.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    item.Font = Fonts.Font12;
                    item.ForeColor = ResMgr.Table.MenuItemNormalForeColor;
                    item.MouseEnter += new EventHandler(OnMouseEnterMenuItem);
                    item.MouseLeave += new EventHandler(OnMouseLeaveMenuItem);
                    item.Padding = DpiProcessor.GetScaledPadding(0, 5, 0, 5);
                }
            }
        }

        /// <summary>
        /// Adds one item per known size, tagged with its SizeInfo for OnPresetItemClicked. An entry
        /// whose Text is "0" becomes a separator.
        /// </summary>
        private void LoadPresetSizes()
        {
            tsmiRecordAroundMouse.DropDownItems.Clear();

            //default sizes
            foreach (var info in RecordEnv.KnowSizes)
            {
                if (info.Text != "0")
                {
                    var tsmi = new ToolStripMenuItemEx
                    {
                        Text = info.Text,
                        Image = Resources.blank_transparent,
                        ForeColor = ResMgr.Table.MenuItemNormalForeColor,
                        Tag = info
                    };
                    tsmi.Margin = DpiProcessor.GetScaledPadding(0, 3, 0, 3);
                    tsmi.Click += new EventHandler(OnPresetItemClicked);

                    tsmiRecordAroundMouse.DropDownItems.Add(tsmi);
                }
                else
                {
                    tsmiRecordAroundMouse.DropDownItems.Add(new ToolStripSeparator());
                }
            }
        }

        /// <summary>
        /// Ticks the item that matches RecordEnv.UsingAudioInput, and enables Record Audio only
        /// when that input is not None. With checkDevice, each input is enabled only if
        /// RecordEnv.AudioInputs lists its name and the playback or recording device it needs
        /// exists. If the saved AppConfig.RecAudioInput names a disabled input, it is reset to None
        /// and None is ticked.
        /// </summary>
        private void UpdateAudioInput(bool checkDevice = false)
        {
            tsmiAudioNone.Checked = RecordEnv.UsingAudioInput == enumAudioInput.None;
            tsmiAudioSysSound.Checked = RecordEnv.UsingAudioInput == enumAudioInput.SystemSound;
            tsmiAudioMicrophone.Checked = RecordEnv.UsingAudioInput == enumAudioInput.Microphone;
            tsmiAudioSysAndMic.Checked = RecordEnv.UsingAudioInput == enumAudioInput.SysSoundAndMic;
            tsmiRecordAudio.Enabled = RecordEnv.UsingAudioInput != enumAudioInput.None;
            SetAudioImage();

            if (!checkDevice)
            {
                return;
            }

            //check devices
            List<string> inputs = new List<string>();
            // Gathers the available input names; each item below is matched by its enumAudioInput
            // name.
            inputs.AddRange(RecordEnv.AudioInputs);

            tsmiAudioNone.Enabled = inputs.Contains(enumAudioInput.None.ToString());

            //System sound
            tsmiAudioSysSound.Enabled = RecordEnv.HasPlaybackDevice && inputs.Contains(enumAudioInput.SystemSound.ToString());
            if (!tsmiAudioSysSound.Enabled)
            {
                if (AppConfig.RecAudioInput == enumAudioInput.SystemSound.ToString())
                {
                    tsmiAudioSysSound.Checked = false;
                    AppConfig.RecAudioInput = enumAudioInput.None.ToString();
                    tsmiAudioNone.Checked = true;
                }
            }

            //Microphone
            tsmiAudioMicrophone.Enabled = RecordEnv.HasRecordingDevice && inputs.Contains(enumAudioInput.Microphone.ToString());
            if (!tsmiAudioMicrophone.Enabled)
            {
                if (AppConfig.RecAudioInput == enumAudioInput.Microphone.ToString())
                {
                    tsmiAudioMicrophone.Checked = false;
                    AppConfig.RecAudioInput = enumAudioInput.None.ToString();
                    tsmiAudioNone.Checked = true;
                }
            }

            //System sound and microphone
            tsmiAudioSysAndMic.Enabled = RecordEnv.HasPlaybackDevice && RecordEnv.HasRecordingDevice && inputs.Contains (enumAudioInput.SysSoundAndMic.ToString());
            if (!tsmiAudioSysAndMic.Enabled)
            {
                if (AppConfig.RecAudioInput == enumAudioInput.SysSoundAndMic.ToString())
                {
                    tsmiAudioSysAndMic.Checked = false;
                    AppConfig.RecAudioInput = enumAudioInput.None.ToString();
                    tsmiAudioNone.Checked = true;
                }
            }

            //Record audio
            tsmiRecordAudio.Enabled = RecordEnv.UsingAudioInput != enumAudioInput.None;
        }

        /// <summary>
        /// Picks the audio button's three images from the ticked item. The checks are independent,
        /// so if several items were ticked the last match would win, with None checked last. If no
        /// item is ticked, the current images stay.
        /// </summary>
        private void SetAudioImage()
        {
            if (tsmiAudioSysSound.Checked)
            {
                tsbtnAudioInput.HasImage = true;
                tsbtnAudioInput.SetImages(ResMgr.Table.AudioInput, ResMgr.Table.AudioInputHover, ResMgr.Table.AudioInputDown);
            }

            if (tsmiAudioMicrophone.Checked)
            {
                tsbtnAudioInput.HasImage = true;
                tsbtnAudioInput.SetImages(ResMgr.Table.Microphone, ResMgr.Table.MicrophoneHover, ResMgr.Table.MicrophoneDown);
            }

            if (tsmiAudioSysAndMic.Checked)
            {
                tsbtnAudioInput.HasImage = true;
                tsbtnAudioInput.SetImages(ResMgr.Table.SoundSystem, ResMgr.Table.SoundSystemHover, ResMgr.Table.SoundSystemDown);
            }

            if (tsmiAudioNone.Checked)
            {
                tsbtnAudioInput.HasImage = true;
                tsbtnAudioInput.SetImages(ResMgr.Table.NotHave, ResMgr.Table.NotHaveHover, ResMgr.Table.NotHaveDown);
            }

            tsbtnAudioInput.Invalidate();
        }

        /// <summary>
        /// Screens are reloaded on every opening so monitor changes show up.
        /// </summary>
        private void tsbtnStartRecord_DropDownOpening(object sender, EventArgs e)
        {
            LoadScreens();
        }

        private void tsbtnStartRecord_ButtonClick(object sender, EventArgs e)
        {
            LoadScreens();
        }

        private void tsmiRecordRegion_Click(object sender, EventArgs e)
        {
            RecordRegion();
        }

        /// <summary>
        /// Uses the last record's screen device, or an empty string when there is no last record.
        /// </summary>
        private void tsmiRecordFullScreen_Click(object sender, EventArgs e)
        {
            RecordFullscreen(LastRecord != null ? LastRecord.ScreenDevice : "");
        }

        private void tsmiRecordWindow_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Records around the mouse at the ticked preset's size. The loop stops at the first ticked
        /// item. If none is ticked, the variable ends up holding the last drop-down entry cast to a
        /// menu item; that is null when the entry is a separator, and then nothing happens.
        /// </summary>
        private void tsmiRecordAroundMouse_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmiSelectedSize = null;
            foreach (var item in tsmiRecordAroundMouse.DropDownItems)
            {
                tsmiSelectedSize = item as ToolStripMenuItem;
                if (tsmiSelectedSize != null)
                {
                    if (tsmiSelectedSize.Checked)
                    {
                        break;
                    }
                }
            }

            if (tsmiSelectedSize == null || tsmiSelectedSize.Tag == null)
            {
                return;
            }

            try
            {
                // A Tag that is not a SizeInfo, or an empty size, starts nothing. An exception is
                // logged with the item's text.
                var info = tsmiSelectedSize.Tag as RecordEnv.SizeInfo;
                if (info != null && info.Size != Size.Empty)
                {
                    // An item with its own drop-down does not close the menu when clicked.
                    tsbtnStartRecord.HideDropDown();
                    RecordAroundMouse(info.Size);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in getting tsmi size from tag, {0}, {1}", tsmiSelectedSize.Text, ex.Message);
            }
        }

        private void tsmiRecordWebcam_Click(object sender, EventArgs e)
        {
            RecordWebcam();
        }

        private void tsmiRecordiOS_Click(object sender, EventArgs e)
        {
            RecordiOS();
        }

        private void tsmiRecordAudio_Click(object sender, EventArgs e)
        {
            // Copies the configured audio file format into RecordEnv before RecordAudio reads it
            // for the file format and the output name.
            RecordEnv.UsingAudioFormat = AppConfig.RecAudioFileFormat;
            RecordAudio();            
        }

        /// <summary>
        /// Each audio choice stores its enum name in AppConfig.RecAudioInput, then refreshes the
        /// ticks and images without checking devices again.
        /// </summary>
        private void tsmiAudioNone_Click(object sender, EventArgs e)
        {
            AppConfig.RecAudioInput = enumAudioInput.None.ToString();
            UpdateAudioInput(false);
        }

        private void tsmiAudioSysSound_Click(object sender, EventArgs e)
        {
            AppConfig.RecAudioInput = enumAudioInput.SystemSound.ToString();
            UpdateAudioInput(false);
        }

        private void tsmiAudioMicrophone_Click(object sender, EventArgs e)
        {
            AppConfig.RecAudioInput = enumAudioInput.Microphone.ToString();
            UpdateAudioInput(false);
        }

        private void tsmiAudioSysAndMic_Click(object sender, EventArgs e)
        {
            AppConfig.RecAudioInput = enumAudioInput.SysSoundAndMic.ToString();
            UpdateAudioInput(false);
        }

        /// <summary>
        /// Opens the audio settings dialog modally, and only while an input other than None is in
        /// use. The drop-down also disables this item in that case whenever it opens.
        /// </summary>
        private void tsmiAudioVolume_Click(object sender, EventArgs e)
        {
            if (RecordEnv.UsingAudioInput != enumAudioInput.None)
            {
                using (var form = new AudioSettingForm { StartPosition = FormStartPosition.CenterParent })
                {
                    form.ShowDialog();
                }
            }
        }

        private void tsbtnAudioInput_DropDownOpening(object sender, EventArgs e)
        {
            tsmiAudioVolume.Enabled = RecordEnv.UsingAudioInput != enumAudioInput.None;
        }

        private void tsbtnScreenshot_ButtonClick(object sender, EventArgs e)
        {
            CaptureProcessor.ScreenCapture(this, null);
        }

        /// <summary>
        /// Tool and help links each open a fixed Urls address through FileManager.OpenWebUrl.
        /// </summary>
        private void tsmiZenvitorStore_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.ZenvitorStore);
        }

        private void tsmiApowerMirror_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.ApowerMirror);
        }

        private void tsmiVideoConverter_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.VideoConverter);
        }

        private void tsmiOnlineVideoEditor_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.OnlineVideoEditor);
        }

        private void tsmiIPhoneScreenRecorder_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.VelreDexIPhoneScreenRecorder);
        }

        private void tsmiVelreDexPDFConverter_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.VelreDexPDFConverter);
        }

        private void tsmiVelreDexVideoKeeper_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.VelreDexVideoKeeper);
        }

        private void tsmiVelreDexVideoMaster_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.VelreDexVideoMaster);
        }

        private void tsmiRegister_Click(object sender, EventArgs e)
        {
            // Shows RegisterForm2 modally when RegisterMgr.OnlyLicenseCode is set, and
            // RegisterForm otherwise.
            Form form = null;
            if (!RegisterMgr.OnlyLicenseCode)
            {
                form = new RegisterForm();
            }
            else
            {
                form = new RegisterForm2();
            }
            form.ShowDialog(this);
        }

        private void tsmiUpdate_Click(object sender, EventArgs e)
        {
            // Once the update check returns, the disable mask is turned off.
            Zenvitor.CommUtilities.Native.Updater.Check();
            this.ShowDisableMaskManual(false);
        }

        private void tsmiTechSupport_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Support);
        }

        private void tsmiFeedback_Click(object sender, EventArgs e)
        {
            // The mask stays on for the whole ShowFeedback call and is cleared afterwards.
            // Purchase in tsmiBuy_Click uses the same pattern.
            this.ShowDisableMaskManual(true);
            ShowFeedback();
            this.ShowDisableMaskManual(false);
        }

        private void tsmiFAQ_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Tutorial);
        }

        private void tsmiForum_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Forum);
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            AboutForm.ShowForm(this);
        }

        private void OnScreenItemClicked(object sender, EventArgs e)
        {
            // Makes the screen items act like radio buttons, leaving only the clicked one ticked.
            // Every entry in this drop-down is a menu item made by LoadScreens, so the cast holds.
            // It then records the tagged Screen by its device name.
            var tsmi = sender as ToolStripMenuItem;
            if (tsmi == null) return;

            //check
            foreach (ToolStripItem item in tsmiRecordFullScreen.DropDownItems)
            {
                ((ToolStripMenuItem)item).Checked = item == tsmi;
            }

            //screen device
            var screen = tsmi.Tag as Screen;
            if (screen != null)
            {
                RecordFullscreen(screen.DeviceName);
            }
        }

        private void OnPresetItemClicked(object sender, EventArgs e)
        {
            // Ticks only the clicked preset; tsmiRecordAroundMouse_Click and LoadLastRecord read
            // that tick later. It then records around the mouse at this size.
            var tsmi = sender as ToolStripMenuItem;
            if (tsmi == null) return;

            foreach (var item in tsmiRecordAroundMouse.DropDownItems)
            {
                var tsmiSize = item as ToolStripMenuItem;
                if (tsmiSize != null)
                {
                    tsmiSize.Checked = tsmiSize == sender;
                }
            }

            try
            {
                var info = tsmi.Tag as RecordEnv.SizeInfo;
                if (info != null && info.Size != Size.Empty)
                {
                    RecordAroundMouse(info.Size);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in getting tsmi size from tag, {0}, {1}", tsmi.Text, ex.Message);
            }
        }

        private void tsmiSetting_Click(object sender, EventArgs e)
        {
            SettingForm.ShowForm(this, SettingForm.LeftTabIndex.None);
        }

        private void tsmiBuy_Click(object sender, EventArgs e)
        {
            // The VelreDex edition opens the purchase page. Other editions show the account
            // purchase UI with the main window masked.
            if (App.IsVelreDexVersion)
            {
                FileManager.OpenWebUrl(Urls.PurchaseOnMainUI);
            }
            else
            {
                ShowDisableMaskManual(true);
                Account.DisplayPurchase();
                ShowDisableMaskManual(false);
            }
        }

        private void tsmiIOS_Click(object sender, EventArgs e)
        {
            RecordiOS();
        }

        private void tsbtnSchedule_Click(object sender, EventArgs e)
        {
            ScheduleForm.ShowForm(this);
        }

        /// <summary>
        /// Reads ShowBuyButton again every time the tray menu opens.
        /// </summary>
        private void notifyIconMenu_Opening(object sender, CancelEventArgs e)
        {
            tsmiNiBuy.Visible = this.ShowBuyButton;
        }

        /// <summary>
        /// Subscribes to the static Rec lifecycle events and to RecordProcessor.StartingRec.
        /// UnBindRecEvents removes exactly these handlers on the final close, so the two lists must
        /// stay in step.
        /// </summary>
        private void BindRecEvents()
        {
            Rec.onStart += OnRecStart;
            Rec.onRecording += OnRecRecording;
            Rec.onError += OnRecError;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResumed;
            Rec.onStopping += OnRecStopping;
            Rec.onStopped += OnRecStopped;
            Rec.onProcessing += OnRecProcessing;
            Rec.onCompleted += OnRecCompleted;
            RecordProcessor.StartingRec += OnRecordProcessorStartingRec;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onRecording -= OnRecRecording;
            Rec.onError -= OnRecError;
            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResumed;
            Rec.onStopping -= OnRecStopping;
            Rec.onStopped -= OnRecStopped;
            Rec.onProcessing -= OnRecProcessing;
            Rec.onCompleted -= OnRecCompleted;
            RecordProcessor.StartingRec -= OnRecordProcessorStartingRec;
        }

        /// <summary>
        /// 另一种录制方式：摄像机等
        /// </summary>
        private void BindSecondLevelRecordEvents()
        {
            // A webcam recording started from its own form becomes LastRecord. Start and quick
            // record then repeat it through the webcam branch of RepeatLastRecord.
            WebcamRecordForm.OnRecordStarted += (a, b) =>
            {
                if (WebcamRecordForm.Record != null)
                {
                    LastRecord = WebcamRecordForm.Record;
                }
            };
        }

        /// <summary>
        /// Rec callbacks
        /// </summary>
        /// <param name="identify"></param>
        private void OnRecStart(string identify)
        {
            // Switches the UI to recording: the button takes the Stop style, the tray start item
            // reads Pause, tray Stop is shown and enabled, the main window hides and the tray icon
            // starts blinking.
            log.InfoFormat("OnRecStart, {0}.", identify);
            MethodInvoker invoker = () =>
            {
                SetStartButtonStyle(StartButtonStyle.Stop);
                tsbtnStartRecord.Enabled = true;

                tsmiNiStartRec.Text = LangEx.Get("Pause");
                tsmiNiStartRec.SetImages(ResMgr.Table.RecordingToSuspend, ResMgr.Table.RecordingToSuspendHover);
                tsmiNiStartRec.Enabled = true;
                tsmiNiStopRec.Enabled = true;
                tsmiNiStopRec.Visible = true;

                this.Visible = false;

                StartNotifyIconTimer();
            };

            this.SafeInvokeCallback(invoker);
        }

        /// <summary>
        /// A record dropped before its engine started gives the Record button back, as a failed
        /// start does, and answers an open hotkey reminder with Cancel.
        /// </summary>
        internal void OnRecordDropped()
        {
            tsbtnStartRecord.Enabled = true;
            // ToArray copies the list first, because Application.OpenForms can change as forms
            // close. Setting DialogResult on a form shown with ShowDialog closes it, so
            // ShowHotkeyReminder returns false and OnRecordProcessorStartingRec cancels the start.
            foreach (var reminder in Application.OpenForms.OfType<RecConfirmForm>().ToArray())
            {
                reminder.DialogResult = DialogResult.Cancel;
            }
        }

        private void OnRecRecording(string sessionID, long millisecond, long dataSize)
        {
            // The elapsed milliseconds go straight to UpdateStatus.
            this.SafeInvokeCallback(() => { UpdateStatus(millisecond); });
        }

        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            // Restores the idle UI. The button takes the Start style if a last record exists and
            // Record otherwise, the tray start item reads Record again, tray Stop is hidden, and
            // blinking stops with the icon reset. Only then is an error with a user message shown.
            log.ErrorFormat("Rec error: {0}, {1}, {2}.", identify, erroCode.ToString(), message);
            MethodInvoker invoker = () =>
            {
                SetStartButtonStyle(LastRecord == null ? StartButtonStyle.Record : StartButtonStyle.Start);
                tsbtnStartRecord.Enabled = true;
                tsmiNiStartRec.Enabled = true;
                tsmiNiStartRec.Text = LangEx.Get("RecordRecord");
                tsmiNiStartRec.SetImages(ResMgr.Table.Recording, ResMgr.Table.RecordingHover);
                tsmiNiStopRec.Enabled = false;
                tsmiNiStopRec.Visible = false;

                StopNotifyIconTimer();
                UpdateNotifyIcon();
                UpdateStatus();
                ShowRecErrorMessage(erroCode, message);
            };

            this.SafeInvokeCallback(invoker);
        }

        private void OnRecResumed(string sessionID)
        {
            // The tray start item goes back to Pause, so tsmiNiStartRec_Click pauses on the next
            // click; UpdateNotifyIcon leaves the paused icon.
            log.Info("OnRecResumed...");
            this.SafeInvokeCallback(() =>
            {
                tsmiNiStartRec.Text = LangEx.Get("Pause");
                tsmiNiStartRec.SetImages(ResMgr.Table.RecordingToSuspend, ResMgr.Table.RecordingToSuspendHover);
                UpdateNotifyIcon();
                UpdateStatus();
            });
        }

        private void OnRecPaused(string sessionID, long millisecond)
        {
            // The tray start item reads RecordRestore while paused, and UpdateNotifyIcon shows the
            // paused icon whatever the tick count is.
            log.Info("OnRecPaused...");
            this.SafeInvokeCallback(() =>
            {
                tsmiNiStartRec.Text = LangEx.Get("RecordRestore");
                tsmiNiStartRec.SetImages(ResMgr.Table.Recording, ResMgr.Table.RecordingHover);
                UpdateNotifyIcon();
                UpdateStatus(millisecond);
            });
        }

        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            // While the output is being finalised, the start button and both tray record items are
            // disabled and blinking stops. The output file gets its file-list entry now;
            // OnRecProcessing and OnRecCompleted fill in its details later.
            log.InfoFormat("OnRecStopping, {0}, {1}, {2}, {3}.", sessionID, stopType.ToString(), outputFile, millisecond);
            MethodInvoker invoker = () =>
            {
                this.StopNotifyIconTimer();
                this.tsbtnStartRecord.Enabled = false;
                this.tsmiNiStopRec.Enabled = false;
                this.tsmiNiStartRec.Enabled = false;
                
                UpdateNotifyIcon();

                this.fileListView.CreateNewFile(outputFile);
            };

            this.SafeInvokeCallback(invoker);
        }

        private void OnRecStopped(string identify, enumRecStopType stopType, string outputFile)
        {
            // Re-enables the start button and the tray start item. Tray Stop is hidden but stays
            // disabled until OnRecStart enables it again.
            log.InfoFormat("OnRecStopped, {0}, {1}, {2}.", identify, stopType.ToString(), outputFile);
            MethodInvoker invoker = () =>
            {
                SetStartButtonStyle(LastRecord == null ? StartButtonStyle.Record : StartButtonStyle.Start);
                tsbtnStartRecord.Enabled = true;

                tsmiNiStartRec.Text = LangEx.Get("RecordRecord");
                tsmiNiStartRec.Enabled = true;
                tsmiNiStartRec.SetImages(ResMgr.Table.Recording, ResMgr.Table.RecordingHover);
                tsmiNiStopRec.Visible = false;

                UpdateStatus();
            };

            this.SafeInvokeCallback(invoker);
        }

        private void OnRecProcessing(string identify, int percent, string videoFile, string audioFile, string outputFile)
        {
            log.DebugFormat("OnRecProcessing, {0}, {1}, {2}, {3}, {4}.", identify, percent, videoFile, audioFile, outputFile);

            // Progress for an empty output path is logged and dropped, because the file entry is
            // looked up by that path.
            if (string.IsNullOrEmpty(outputFile))
            {
                log.ErrorFormat("OnRecProcessing got empty output file path.");
                return;
            }

            // During processing, Size and Duration show the same text: percent 40 gives the
            // RecordProcessing text followed by " 40%". Paths that RecordAVFileMgr does not know
            // are skipped.
            var file = RecordAVFileMgr.GetFile(outputFile);
            if (file != null)
            {
                this.SafeInvokeCallback(() => 
                {
                    file.Size = string.Format("{0} {1}%", LangEx.Get("RecordProcessing"), percent);
                    file.Duration = string.Format("{0} {1}%", LangEx.Get("RecordProcessing"), percent);
                });
            }
        }

        private void OnRecCompleted(string identify, MediaInfo mi)
        {
            log.InfoFormat("OnRecCompleted, {0}: {1}.", identify, mi?.ToString() ?? "");

            // A null media info is logged and otherwise ignored.
            if (mi == null)
            {
                return;
            }

            this.SafeInvokeCallback(() => 
            {
                // The start button is re-enabled only if no new recording has started in the
                // meantime.
                if (!RecordProcessor.IsRecording)
                {
                    tsbtnStartRecord.Enabled = true;
                }

                // The real size and duration replace the progress text, the entry becomes
                // operable, and RecordAVFileMgr saves the list.
                var file = RecordAVFileMgr.GetFile(mi.FileName);
                if (file != null)
                {
                    file.Size = mi.SizeString;
                    file.Duration = mi.DurationString;
                    file.CanOperate = true;

                    RecordAVFileMgr.Save();
                }
            });
        }

        private void OnRecordProcessorStartingRec(object sender, RecStartingEventArgs e)
        {
            this.SafeInvokeCallback(() =>
            {
                // The start is cancelled when the hotkey reminder is not accepted. OnRecordDropped
                // can close an open reminder with Cancel to the same effect.
                e.Cancel = !this.ShowHotkeyReminder(RecordProcessor.CurRecord);
            });
        }
        
        /// <summary>
        /// PreRecording runs on the new record before the region picker opens. A selection with
        /// zero width or height counts as cancelled: nothing starts, and the window comes back only
        /// if the record's ResotoreInterface is set.
        /// </summary>
        private void RecordRegion()
        {
            if (RecordProcessor.IsRecording)
            {
                return;
            }

            var record = RecordFactory.CreateRecord(enumRecType.Region);
            RecordProcessor.PreRecording(record);

            var rec = CaptureRegionProcessor.SelectScreenRegion(this, true);
            if (rec.Width == 0 || rec.Height == 0)
            {
                if (record.ResotoreInterface)
                {
                    this.Show();
                    this.BringToFront();
                }
            }
            else
            {
                record.FileFormat = AppConfig.OutputVideoFileFormat;
                record.RecOptions.RecordRect = rec;
                record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                DoRecord(record);
            }
        }

        private void RecordFullscreen(string screenDevice)
        {
            if (RecordProcessor.IsRecording)
            {
                return;
            }

            // RecordRect is the bounds of the monitor that holds this form, while ScreenDevice
            // carries the chosen device name, which is empty when none was given.
            var record = RecordFactory.CreateRecord(enumRecType.FullScreen);
            RecordProcessor.PreRecording(record);
            record.FileFormat = AppConfig.OutputVideoFileFormat;
            record.ScreenDevice = screenDevice;
            record.RecOptions.RecordRect = Screen.FromHandle(this.Handle).Bounds;
            record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
            DoRecord(record);
        }

        private void RecordAroundMouse(Size size)
        {
            if (RecordProcessor.IsRecording)
            {
                return;
            }

            // A size with a width or height that is not positive starts nothing. The rectangle
            // sits at the origin, so 640×480 gives (0, 0, 640, 480).
            if (size.Width > 0 && size.Height > 0)
            {
                var record = RecordFactory.CreateRecord(enumRecType.AroundMouse);
                RecordProcessor.PreRecording(record);
                record.FileFormat = AppConfig.OutputVideoFileFormat;
                record.RecOptions.RecordRect = new Rectangle(Point.Empty, size);
                record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                DoRecord(record);
            }
        }

        //web camera
        private void RecordWebcam()
        {
            if (RecordProcessor.IsRecording)
            {
                return;
            }
            // The webcam form runs its own recording; LastRecord is set from its OnRecordStarted
            // event.
            WebcamRecordForm.ShowForm();
        }

        //audio
        private void RecordAudio()
        {
            if (RecordProcessor.IsRecording)
            {
                return;
            }
            // Needs an input other than None. Unlike the screen modes, no PreRecording call is
            // made here, and the main window hides before the start.
            if (RecordEnv.UsingAudioInput == enumAudioInput.None)
            {
                return;
            }

            var record = RecordFactory.CreateRecord(enumRecType.Audio);
            record.FileFormat = RecordEnv.UsingAudioFormat;
            record.RecOptions.AudioFormat = RecordEnv.UsingAudioFormat;
            record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("", record.RecOptions.AudioFormat);

            this.Visible = false;
            DoRecord(record);
        }

        private void RecordiOS()
        {
            // iOS recording only warns unregistered users and starts the plugin. It does not check
            // IsRecording and does not go through DoRecord.
            if (!RegisterMgr.IsRegistered)
            {
                RegisterMgr.WarnTrial(this);
            }

            iOSRecorderPlugin.Start(this, "");
        }

        /// <summary>
        /// Common start path. Returns false for null or a failed start. The start button is
        /// disabled during the attempt. On success the record becomes LastRecord. On failure the
        /// button is re-enabled and, if the record's ResotoreInterface is set, the window is shown
        /// again. Unregistered users see the trial warning on every start.
        /// </summary>
        private bool DoRecord(IRecord record)
        {
            if (record == null)
            {
                return false;
            }

            if (!RegisterMgr.IsRegistered)
            {
                RegisterMgr.WarnTrial(this);
            }

            tsbtnStartRecord.Enabled = false;

            if (RecordProcessor.StartRecording(record))
            {
                this.LastRecord = record;
                return true;
            }
            else
            {
                tsbtnStartRecord.Enabled = true;

                if (record.ResotoreInterface)
                {
                    ShowForm();
                }
            }

            return false;
        }

        //last record
        private void RepeatLastRecord()
        {
            // Repeats LastRecord by its type. Each branch except webcam sets the current format
            // and asks GetDefaultOutputFileName for a new output name. Webcam only reopens the
            // webcam form.
            if (this.LastRecord != null)
            {
                switch (LastRecord.RecOptions.RecordType)
                {
                    case enumRecType.WebCamera:
                    {
                        LastRecord.FileFormat = AppConfig.OutputVideoFileFormat;
                        RecordWebcam();
                        break;
                    }
                    case enumRecType.Audio:
                    {
                        LastRecord.FileFormat = RecordEnv.UsingAudioFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("", RecordEnv.UsingAudioFormat);
                        DoRecord(LastRecord);
                        break;
                    }
                    case enumRecType.Region:
                    {
                        LastRecord.FileFormat = AppConfig.OutputVideoFileFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                        // A region is reused only if it still lies inside
                        // ScreenProcessor.GetAllScreenBounds(). With bounds (0, 0, 1920, 1080), a
                        // saved (1900, 0, 100, 100) reaches x = 2000 and fails Contains, so the
                        // user picks a new region.
                        if (ScreenProcessor.GetAllScreenBounds().Contains(LastRecord.RecOptions.RecordRect))
                        {
                            RecordProcessor.PreRecording(LastRecord);
                            DoRecord(LastRecord);
                        }
                        else
                        {
                            RecordRegion();
                        }
                        break;
                    }
                    case enumRecType.AroundMouse:
                    {
                        LastRecord.FileFormat = AppConfig.OutputVideoFileFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                        RecordProcessor.PreRecording(LastRecord);
                        DoRecord(LastRecord);
                        break;
                    }
                    case enumRecType.FullScreen:
                    {
                        LastRecord.FileFormat = AppConfig.OutputVideoFileFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                        RecordProcessor.PreRecording(LastRecord);
                        DoRecord(LastRecord);
                        break;
                    }
                    default:
                    {
                        // Any other type restarts without a PreRecording call.
                        LastRecord.FileFormat = AppConfig.OutputVideoFileFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                        DoRecord(LastRecord);
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Starts a new 400 ms timer on each call; its ticks flip the tray icon through
        /// UpdateNotifyIcon.
        /// </summary>
        private void StartNotifyIconTimer()
        {
            this.notifyIconTimer = new System.Timers.Timer();
            this.notifyIconTimer.Interval = 400;
            // The ticks run on the UI thread: Mono's tray icon redraws its image when the icon
            // changes, and a redraw from a pool thread races with the UI thread's.
            this.notifyIconTimer.SynchronizingObject = this;
            this.notifyIconTimer.Elapsed += (a, b) =>
            {
                // A tick queued before StopNotifyIconTimer is dropped, so the reset count stays.
                if (a != this.notifyIconTimer)
                {
                    return;
                }
                this.notifyIconTimerTickCount++;
                this.UpdateNotifyIcon();
            };
            this.notifyIconTimer.Start();
        }

        private void StopNotifyIconTimer()
        {
            if (notifyIconTimer != null)
            {
                // The field is cleared before Stop and Dispose, and the tick handler's sender test
                // depends on that order. Resetting the count makes the next UpdateNotifyIcon show
                // the normal app icon.
                var timer = this.notifyIconTimer;
                notifyIconTimer = null;

                timer.Stop();
                timer.Dispose();
            }
            notifyIconTimerTickCount = 0;
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Reacts only to a left click; the designer assigns the context menu for the right
            // button. When stopped, the webcam form is hidden and the main window is shown.
            // Otherwise MinimizeToolbar(false) is called.
            if (e.Button == MouseButtons.Left)
            {
                if (Rec.Status == enumRecStatus.Stopped)
                {
                    WebcamRecordForm.Instance.Hide();
                    ShowForm();
                }
                else
                {
                    RecordProcessor.MinimizeToolbar(false);
                }
            }
        }

        private void tsmiNiStartRec_Click(object sender, EventArgs e)
        {
            // One tray item starts, pauses or resumes depending on Rec.Status. OnRecStart,
            // OnRecPaused and OnRecResumed keep its label in step. Other statuses do nothing.
            switch (Rec.Status)
            {
                case enumRecStatus.Stopped:
                    {
                        DoRecord(QuickRecordType.NotCare);
                        break;
                    }
                case enumRecStatus.Recording:
                    {
                        RecordProcessor.PauseRecording();
                        break;
                    }
                case enumRecStatus.Paused:
                    {
                        RecordProcessor.ResumeRecording();
                        break;
                    }
            }

        }

        private void tsmiNiStopRec_Click(object sender, EventArgs e)
        {
            // Stops the recording and shows the main window again, which OnRecStart hid.
            RecordProcessor.StopRecording();
            RecorderMainForm.Instance.Visible = true;
        }

        private void tsmiNiShowRecToolbar_Click(object sender, EventArgs e)
        {
            RecordProcessor.MinimizeToolbar(false);
        }

        private void tsmiNiShowMainWin_Click(object sender, EventArgs e)
        {
            // While recording, a record whose toolbar is hidden gets the toolbar back when
            // RecShowRecordingToolbar is on. In every other case the main window is shown.
            if (Rec.Status == enumRecStatus.Stopped)
            {
                WebcamRecordForm.Instance.Hide();
                // In the VelreDex edition, this item opens the home page instead of the main
                // window.
                if (App.IsVelreDexVersion)
                {
                    FileManager.OpenWebUrl(Urls.HomePage);
                }
                else
                {
                    ShowForm();
                }
            }
            else
            {
                var record = RecordProcessor.CurRecord;
                if (record != null && record.HasToolbar && !record.ToolbarVisible)
                {
                    if (AppConfig.RecShowRecordingToolbar)
                    {
                        RecordProcessor.MinimizeToolbar(false);
                        return;
                    }
                }

                ShowForm();
            }
        }

        private void tsmiNiBuy_Click(object sender, EventArgs e)
        {
            if (App.IsVelreDexVersion)
            {
                FileManager.OpenWebUrl(Urls.PurchaseOnMainUI);
            }
            else
            {
                ShowDisableMaskManual(true);
                Account.DisplayPurchase();
                ShowDisableMaskManual(false);
            }
        }

        private void tsmiNiExit_Click(object sender, EventArgs e)
        {
            // The flag makes OnFormClosing skip confirmation and close-to-tray, so Close really
            // exits.
            this.directExiting = true;
            this.Close();
        }

        private void UpdateNotifyIcon()
        {
            // While paused, the tray shows the paused icon. Otherwise the tick count's parity
            // decides: even ticks, including 0 after a reset, show the app icon and odd ticks the
            // recording icon, so at 400 ms per tick the icon flips every 400 ms.
            if (Rec.Status == enumRecStatus.Paused)
            {
                notifyIcon.Icon = ResMgr.Table.PausedIcon;
            }
            else
            {
                if (this.notifyIconTimerTickCount % 2 == 0)
                {
                    this.notifyIcon.Icon = ResMgr.Table.AppIcon;
                }
                else
                {
                    this.notifyIcon.Icon = ResMgr.Table.RecordingIcon;
                }
            }
        }

        //return true to continue next step,
        //return false to cancel operation
        private bool ShowHotkeyReminder(IRecord record)
        {
            // Returns true with no dialog when there is no record, the record needs no reminder,
            // it runs in the background, or reminders are switched off. Otherwise returns true
            // only when the dialog ends with OK.
            if (record == null || !record.NeedShowHotkeyReminder || record.RunInBackground || !AppConfig.RecShowHotkeyReminder)
            {
                return true;
            }

            using (var form = new RecConfirmForm())
            {
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Builds the status text from Rec.Status. Recording and Paused show the state name and the
        /// elapsed time as two-digit hh:mm:ss, so hour 1, min 2, sec 5 gives "01:02:05". Any other
        /// status shows CommReady and ignores millisecond.
        /// </summary>
        private void UpdateStatus(long millisecond = 0)
        {
            switch(Rec.Status)
            {
                case enumRecStatus.Recording:
                {
                    long hour, min, sec;
                    TimeProcessor.MillisecondToHourMinSec(millisecond, out hour, out min, out sec);
                    RecStatusStr = string.Format("{0} {1:d2}:{2:d2}:{3:d2}", LangEx.Get("RecordRecording"), hour, min, sec);
                    break;
                }
                case enumRecStatus.Paused:
                {
                    long hour, min, sec;
                    TimeProcessor.MillisecondToHourMinSec(millisecond, out hour, out min, out sec);
                    RecStatusStr = string.Format("{0} {1:d2}:{2:d2}:{3:d2}", LangEx.Get("RecordPaused"), hour, min, sec);
                    break;
                } 
                default:
                {
                    RecStatusStr = LangEx.Get("CommReady");
                    break;
                }
            }
        }

        private void ShowRecErrorMessage(enumErrorCode erroCode, string message)
        {
            //show error message for user
            if (erroCode == enumErrorCode.NotEnoughSpace)
            {
                // Only NotEnoughSpace shows a message. [#part#] is replaced with the first
                // character of message, or removed when message is empty.
                var errorMsg = LangEx.Get("NotEnoughSpace").Replace("[#part#]", string.IsNullOrEmpty(message) ? "" : message.Substring(0, 1));
                MessageBoxForm.Show(this, errorMsg, LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Rebuilds the last record from AppConfig at load. Region and AroundMouse parse
        /// RecLastRecordRegion, which OnLastRecordChanged writes as "Left,Top,Width,Height", and
        /// drop the record if its width or height is not positive. FullScreen and WebCamera keep
        /// their default rectangle, Audio takes the saved format, and any other type loads nothing.
        /// </summary>
        private void LoadLastRecord()
        {
            IRecord record = null;
            switch (AppConfig.RecLastRecordType)
            {
                case (int)enumRecType.Region:
                {
                    record = RecordFactory.CreateRecord(enumRecType.Region);
                    record.FileFormat = AppConfig.OutputVideoFileFormat;
                    record.RecOptions.RecordRect = RectangleHelper.RectangleFromString(AppConfig.RecLastRecordRegion);
                    if (record.RecOptions.RecordRect.Width <= 0 || record.RecOptions.RecordRect.Height <= 0)
                    {
                        log.ErrorFormat("Failed to parse last recgion, region, {0}.", AppConfig.RecLastRecordRegion);
                        record = null;
                    }
                    break;
                }
                case (int)enumRecType.FullScreen:
                {
                    record = RecordFactory.CreateRecord(enumRecType.FullScreen);
                    record.FileFormat = AppConfig.OutputVideoFileFormat;
                    break;
                }
                case (int)enumRecType.AroundMouse:
                {
                    record = RecordFactory.CreateRecord(enumRecType.AroundMouse);
                    record.FileFormat = AppConfig.OutputVideoFileFormat;
                    record.RecOptions.RecordRect = RectangleHelper.RectangleFromString(AppConfig.RecLastRecordRegion);
                    if (record.RecOptions.RecordRect.Width <= 0 || record.RecOptions.RecordRect.Height <= 0)
                    {
                        log.ErrorFormat("Failed to parse last recgion, around mouse, {0}.", AppConfig.RecLastRecordRegion);
                        record = null;
                    }
                    break;
                }
                case (int)enumRecType.WebCamera:
                {
                    record = RecordFactory.CreateRecord(enumRecType.WebCamera);
                    record.FileFormat = AppConfig.OutputVideoFileFormat;
                    break;
                }
                case (int)enumRecType.Audio:
                {
                    record = RecordFactory.CreateRecord(enumRecType.Audio);
                    record.RecOptions.AudioFormat = AppConfig.RecLastRecordAudioFormat;
                    record.FileFormat = record.RecOptions.AudioFormat;
                    break;
                }
            }

            if (record == null)
            {
                return;
            }

            // The assignment fires OnLastRecordChanged, which sets the Start style, ticks the
            // type's menu item and writes the settings back.
            LastRecord = record;
            log.InfoFormat("Loaded last record, {0}, {1}.", LastRecord.RecOptions.RecordType.ToString(), LastRecord.RecOptions.RecordRect.ToString());
            if (LastRecord.RecOptions.RecordType == enumRecType.AroundMouse)
            {
                try
                {
                    // Ticks the first preset whose size equals the saved rectangle's size and
                    // unticks the rest. The flag stops a second preset of the same size from also
                    // being ticked.
                    bool checkedAroundMouse = false;
                    foreach (var item in this.tsmiRecordAroundMouse.DropDownItems)
                    {
                        var tsmi = item as ToolStripMenuItem;
                        if (tsmi != null)
                        {
                            var info = tsmi.Tag as RecordEnv.SizeInfo;
                            tsmi.Checked = !checkedAroundMouse && info != null && LastRecord.RecOptions.RecordRect.Size == info.Size;
                            checkedAroundMouse |= tsmi.Checked;
                        }
                    }
                    if (!checkedAroundMouse)
                    {
                        log.WarnFormat("Last around mouse sizenot found, {0}.", LastRecord.RecOptions.RecordRect.Size.ToString());
                    }
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in finding around mouse menu item, {0}.", ex.Message);
                }
            }
            else if (LastRecord.RecOptions.RecordType == enumRecType.Audio)
            {
                // For audio, the record's audio format and the saved setting both become "MP3"
                // here, after OnLastRecordChanged has already stored the earlier value. FileFormat
                // keeps the value read above.
                LastRecord.RecOptions.AudioFormat = AppConfig.RecLastRecordAudioFormat = "MP3";
            }
        }

        private void OnLastRecordChanged()
        {   
            // With no last record, the button takes the Record style and no record-type item is
            // ticked.
            if (LastRecord == null)
            {
                SetStartButtonStyle(StartButtonStyle.Record);

                tsmiRecordRegion.Checked = false;
                tsmiRecordFullScreen.Checked = false;
                tsmiRecordAroundMouse.Checked = false;
                tsmiRecordWebcam.Checked = false;
                tsmiRecordAudio.Checked = false;
                return;
            }

            // During a recording the button keeps its Stop style.
            if (!RecordProcessor.IsRecording)
            {
                SetStartButtonStyle(StartButtonStyle.Start);
            }

            var recordType = LastRecord.RecOptions.RecordType;
            tsmiRecordRegion.Checked = recordType == enumRecType.Region;
            tsmiRecordFullScreen.Checked = recordType == enumRecType.FullScreen;
            tsmiRecordAroundMouse.Checked = recordType == enumRecType.AroundMouse;
            tsmiRecordWebcam.Checked = recordType == enumRecType.WebCamera;
            tsmiRecordAudio.Checked = recordType == enumRecType.Audio;

            //save last record info
            if (LastRecord != null)
            {
                // Saves the type and rectangle so LoadLastRecord can rebuild them; Rectangle(100,
                // 50, 640, 480) is saved as "100,50,640,480". Audio saves its format and an empty
                // region, and other types save an empty region.
                AppConfig.RecLastRecordType = (int)recordType;
                switch (recordType)
                {
                    case enumRecType.Region:
                    case enumRecType.AroundMouse:
                    case enumRecType.FullScreen:
                    {
                        Rectangle rect = LastRecord.RecOptions.RecordRect;
                        AppConfig.RecLastRecordRegion = string.Format("{0},{1},{2},{3}", rect.Left, rect.Top, rect.Width, rect.Height);
                        break;
                    }
                    case enumRecType.Audio:
                    {
                        AppConfig.RecLastRecordRegion = "";
                        AppConfig.RecLastRecordAudioFormat = LastRecord.RecOptions.AudioFormat;
                        break;
                    }
                    default:
                    {
                        AppConfig.RecLastRecordRegion = "";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only region, full-screen and around-mouse last records start automatically; webcam and
        /// audio ones do not.
        /// </summary>
        private void AutoStartRecord()
        {
            if (this.LastRecord != null)
            {
                if (this.LastRecord.RecOptions.RecordType == enumRecType.Region ||
                    this.LastRecord.RecOptions.RecordType == enumRecType.FullScreen ||
                    this.LastRecord.RecOptions.RecordType == enumRecType.AroundMouse)
                {
                    log.InfoFormat("Trying to autoly start recording...");
                    RepeatLastRecord();
                }
            }
        }

        /// <summary>
        /// Record and Start use the same images and caption. Stop uses the stop image for all three
        /// states and the RecordStop caption.
        /// </summary>
        private void SetStartButtonStyle(StartButtonStyle style)
        {
            switch (style)
            {
                case StartButtonStyle.Start:
                {
                    tsbtnStartRecord.SetImages(ResMgr.Table.MainMenuRecordNormal, ResMgr.Table.MainMenuRecordHover, ResMgr.Table.MainMenuRecordDown);
                    break;
                }
                case StartButtonStyle.Stop:
                {
                    tsbtnStartRecord.SetImages(ResMgr.Table.Stop16, ResMgr.Table.Stop16, ResMgr.Table.Stop16);
                    break;
                }
                default:
                {
                    tsbtnStartRecord.SetImages(ResMgr.Table.MainMenuRecordNormal, ResMgr.Table.MainMenuRecordHover, ResMgr.Table.MainMenuRecordDown);
                    break;
                }
            }
            tsbtnStartRecord.Text = LangEx.Get(style == StartButtonStyle.Stop ? "RecordStop" : "RecordRecord");
            this.currentStartButtonStyle = style;
        }

        /// <summary>
        /// Scales the existing padding of the main menu items, and gives their drop-down menu items
        /// a fixed scaled padding, one level deep only. More-menu items get scaled padding and
        /// margin and have AutoSize switched back on. The tray menu's image size and item padding
        /// are scaled too.
        /// </summary>
        private void AdjustDpiLayout()
        {
            mainMenu.ImageScalingSize = DpiProcessor.GetScaledSize(16, 16);
            foreach (ToolStripItem item in mainMenu.Items)
            {
                if (item != null)
                {
                    item.Padding = DpiProcessor.GetScaledPadding(item.Padding);
                }

                var tsmiDrop = item as ToolStripDropDownItem;
                if (tsmiDrop != null)
                {
                    if (tsmiDrop.HasDropDownItems)
                    { 
                        foreach (ToolStripItem tsmi in tsmiDrop.DropDownItems)
                        {
                            if(tsmi is ToolStripMenuItem)
                            {
                                tsmi.Padding = DpiProcessor.GetScaledPadding(0, 5, 0, 5);
                            }
                        }
                    }
                }
            }

            moreMenu.ImageScalingSize = DpiProcessor.GetScaledSize(16, 16);
            foreach (ToolStripItem item in moreMenu.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    item.Padding = DpiProcessor.GetScaledPadding(0, 5, 0, 5);
                    item.Margin = DpiProcessor.GetScaledPadding(0, 3, 0, 3);
                    item.AutoSize = true;
                }
            }

            notifyIconMenu.ImageScalingSize = DpiProcessor.GetScaledSize(notifyIconMenu.ImageScalingSize);
            foreach (ToolStripItem item in notifyIconMenu.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    item.Padding = DpiProcessor.GetScaledPadding(0, 4, 0, 4);
                }
            }
        }

        /// <summary>
        /// Shows or hides the toolbar of the current record when RecShowRecordingToolbar changes.
        /// Other properties are ignored.
        /// </summary>
        private void OnAppConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "RecShowRecordingToolbar")
            {
                var record = RecordProcessor.CurRecord;
                if (record != null && record.HasToolbar)
                {
                    record.ShowToolbar(AppConfig.RecShowRecordingToolbar);
                }
            }
        }

        private void UpdateLayout()
        {
            // Suspending layout groups the visibility changes below into a single layout pass.
            this.SuspendLayout();

            // The VelreDex edition shows its own tools and hides the general ones, and other
            // editions do the opposite. This runs on every resize and language change.
            tsmiVelreDexVideoKeeper.Visible =
            tsmiVelreDexPDFConverter.Visible = 
            this.tsmiVelreDexVideoMaster.Visible =
            this.tsmiVelreDexIPhoneScreenRecorder.Visible =
                App.IsVelreDexVersion;

            this.tsmiApowerMirror.Visible = 
            this.tsmiIOS.Visible =
            this.tsmiVideoConverter.Visible = 
            this.tsmiOnlineVideoEditor.Visible =
                !App.IsVelreDexVersion;

            this.pnlMainMenu.Invalidate();

            this.ResumeLayout();
        }

        private void LoadVisualStyle()
        {
            this.Font = Fonts.Font12;

            foreach (ToolStripItem tsmi in this.mainMenu.Items)
            {
                tsmi.Font = Fonts.Font12Bold;
            }

            notifyIcon.Icon = ResMgr.Table.AppIcon;

            // One renderer instance serves every listed strip, with item images of 20×20 scaled
            // for DPI.
            var renderer = new MainToolstripRender()
            {
                ItemImageSize = DpiProcessor.GetScaledSize(new Size(20, 20))
            };
            foreach (var menu in new ToolStrip[] { mainMenu, moreMenu, supportMenu, toolsMenu, shareMenu, notifyIconMenu, tsmiRecordAroundMouse.DropDown })
            {
                menu.Renderer = renderer;
            }

            foreach (var dropDown in new ToolStripDropDown[] { this.tsbtnStartRecord.DropDown, this.tsmiRecordAroundMouse.DropDown, this.tsbtnAudioInput.DropDown })
            {
                dropDown.DropShadowEnabled = true;
            }

            pnlMainMenu.BackColor = ResMgr.Table.MainMenuNormalBackColor;
            pnlMainMenu.ForeColor = ResMgr.Table.MainMenuNormalForeColor;
            mainMenu.BackColor = ResMgr.Table.MainMenuNormalBackColor;

            //toolbar
            tsbtnAudioInput.MarginLeft = 12;
            tsbtnStartRecord.MarginLeft = 26;
            // SetStartButtonStyle and SetAudioImage replace these images later. SetAudioImage
            // below keeps the audio ones, because no audio item is ticked yet; UpdateAudioInput
            // runs in OnLoad.
            tsbtnStartRecord.SetImages(ResMgr.Table.Recording, ResMgr.Table.RecordingHover, ResMgr.Table.RecordingDown);
            tsbtnAudioInput.SetImages(ResMgr.Table.AudioInput, ResMgr.Table.AudioInputHover, ResMgr.Table.AudioInputDown);

            tsbtnScreenshot.SetImages(ResMgr.Table.ScreenCapture, ResMgr.Table.ScreenCaptureHover, ResMgr.Table.ScreenCaptureDown);
            tsbtnSchedule.SetImages(ResMgr.Table.ScheduleaTask, ResMgr.Table.ScheduleaTaskHover, ResMgr.Table.ScheduleaTaskDown);
            tsbtnScreenshot.MarginLeft = 8;
            tsbtnSchedule.MarginLeft = 12;
            tsbtnScreenshot.Font = tsbtnSchedule.Font = Fonts.Font13;
            tsbtnScreenshot.ShowIcon = true;
            tsbtnScreenshot.BackColorTheme = ImageButtonEx.ColorTheme.White;
            tsbtnSchedule.ShowIcon = true;
            tsbtnSchedule.BackColorTheme = ImageButtonEx.ColorTheme.White;

            tsmiRecordRegion.SetImages(ResMgr.Table.CustomArea, ResMgr.Table.CustomAreaHover);
            tsmiRecordFullScreen.SetImages(ResMgr.Table.FullScreen, ResMgr.Table.FullScreenHover);
            tsmiRecordAroundMouse.SetImages(ResMgr.Table.AroundTheMouse, ResMgr.Table.AroundTheMouseHover);
            tsmiRecordWebcam.SetImages(ResMgr.Table.Camera, ResMgr.Table.CameraHover);
            tsmiRecordAudio.SetImages(ResMgr.Table.Audio, ResMgr.Table.AudioHover);

            tsmiSetting.SetImages(ResMgr.Table.SetUpThe, ResMgr.Table.SetUpTheHover);
            tsmiFAQ.SetImages(ResMgr.Table.Tutorial, ResMgr.Table.TutorialHover);
            tsmiForum.SetImages(ResMgr.Table.Community, ResMgr.Table.CommunityHover);
            tsmiSupport.SetImages(ResMgr.Table.Help, ResMgr.Table.HelpHover);
            tsmiBuy.SetImages(ResMgr.Table.ShoppingBlack, ResMgr.Table.ShoppingBlackHover);
            tsmiUpdate.SetImages(ResMgr.Table.CheckTheUpdate, ResMgr.Table.CheckTheUpdateHover);
            tsmiAbout.SetImages(ResMgr.Table.About, ResMgr.Table.Abouthover);

            tsmiTechSupport.SetImages(ResMgr.Table.TechnicalSupport, ResMgr.Table.TechnicalSupportHover);
            tsmiFeedback.SetImages(ResMgr.Table.Feedback, ResMgr.Table.FeedbackHover);

            tsmiIOS.SetImages(ResMgr.Table.LogoSmall, ResMgr.Table.LogoSmall);

            tsmiZenvitorStore.SetImages(ResMgr.Table.MoreBlack, ResMgr.Table.MoreBlackHover);
            tsmiApowerMirror.SetImages(ResMgr.Table.ApowerMirror, ResMgr.Table.ApowerMirror);
            tsmiVideoConverter.SetImages(ResMgr.Table.VideoSwitchKing, ResMgr.Table.VideoSwitchKing);
            tsmiOnlineVideoEditor.SetImages(ResMgr.Table.VideoEditorWang, ResMgr.Table.VideoEditorWang);
            tsmiVelreDexPDFConverter.SetImages(ResMgr.Table.PDFConverterIcon, ResMgr.Table.PDFConverterIcon);
            tsmiVelreDexVideoKeeper.SetImages(ResMgr.Table.VideoKeeper, ResMgr.Table.VideoKeeper);
            tsmiVelreDexVideoMaster.SetImages(ResMgr.Table.VideoMaster, ResMgr.Table.VideoMaster);

            tsmiVelreDexIPhoneScreenRecorder.SetImages(ResMgr.Table.IPhoneScreenRecorder, ResMgr.Table.IPhoneScreenRecorder);

            tsmiNiStartRec.SetImages(ResMgr.Table.Recording, ResMgr.Table.RecordingHover);
            tsmiNiStopRec.SetImages(ResMgr.Table.ToStopRecording, ResMgr.Table.ToStopRecordingHover);
            tsmiNiShowMainWin.SetImages(ResMgr.Table.OpentTheRecordingKing, ResMgr.Table.OpentTheRecordingKingHover);
            tsmiNiBuy.SetImages(ResMgr.Table.ShoppingBlack, ResMgr.Table.ShoppingBlackHover);
            tsmiNiExit.SetImages(ResMgr.Table.Exit, ResMgr.Table.ExitHover);

            // Must stay last. SetDropDownItems fills the drop-downs that AdjustDpiLayout scales
            // afterwards in the constructor.
            SetAudioImage();
            SetDropDownItems();
            SetMenuItems();
        }

        /// <summary>
        /// Places the designer-created items in the audio and record drop-downs; list order is
        /// display order. The around-mouse drop-down is still empty at this point, because
        /// LoadPresetSizes runs afterwards.
        /// </summary>
        private void SetDropDownItems()
        {
            tsbtnAudioInput.DropDownItems.AddRange(new ToolStripItem[] 
            { 
                tsmiAudioSysSound, 
                tsmiAudioMicrophone, 
                tsmiAudioSysAndMic, 
                tsmiAudioNone,
                toolStripSeparator3, 
                tsmiAudioVolume 
            });
            SetMenuItemsSize(tsbtnAudioInput.DropDownItems);

            tsbtnStartRecord.DropDownItems.AddRange(new ToolStripItem[] 
            { 
                tsmiRecordFullScreen,
                tsmiRecordRegion,
                tsmiRecordAudio,
                tsmiRecordWebcam,
                tsmiRecordAroundMouse
            });
            SetMenuItemsSize(tsbtnStartRecord.DropDownItems);

            SetMenuItemsSize(tsmiRecordAroundMouse.DropDownItems);
        }

        private void SetMenuItems()
        {
            SetMenuItemsSize(toolsMenu.Items);
            SetMenuItemsSize(shareMenu.Items);
        }

        /// <summary>
        /// Every item, separators included, gets the autoSize value (true by default) and a scaled
        /// margin of 0, 3, 0, 2.
        /// </summary>
        private void SetMenuItemsSize(ToolStripItemCollection items, bool autoSize = true)
        {
            foreach (ToolStripItem tsmi in items)
            {
                tsmi.AutoSize = autoSize;
                if (tsmi is ToolStripSeparator)
                {
                    tsmi.Margin = DpiProcessor.GetScaledPadding(0, 3, 0, 2);
                }
                else
                {
                    tsmi.Margin = DpiProcessor.GetScaledPadding(0, 3, 0, 2);
                }
            }
        }
        /// <summary>
        /// Reapplies every visible string in the current language. Runs from OnLoad and on each
        /// LanguageChanged.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = App.Name;
            notifyIcon.Text = App.Name;
            ToolsStr = LangEx.Get("CommTools");
            ShareStr = LangEx.Get("ButtonShare");

            // Rebuilds the record button caption for whatever style is current.
            SetStartButtonStyle(this.currentStartButtonStyle);
            tsmiRecordRegion.Text = LangEx.Get("CommRegion");
            tsmiRecordFullScreen.Text = LangEx.Get("CommRegionFullScreen");
            tsmiRecordAroundMouse.Text = LangEx.Get("RecordAroundMouse");
            tsmiRecordWebcam.Text = LangEx.Get("RecordWebCamera");
            tsmiRecordAudio.Text = LangEx.Get("RecordAudio");
            tsmiRecordiOS.Text = LangEx.Get("iOSRecorder");
            tsbtnAudioInput.Text = LangEx.Get("RecordAudioInput");
            tsmiAudioNone.Text = LangEx.Get("RecordNone");
            tsmiAudioSysSound.Text = LangEx.Get("RecordSystemSound");
            tsmiAudioMicrophone.Text = LangEx.Get("RecordMicrophone");
            tsmiAudioSysAndMic.Text = LangEx.Get("RecordSysSoundAndMicrophone");
            tsmiAudioVolume.Text = LangEx.Get("CommOptions");
            tsbtnScreenshot.Text = LangEx.Get("CommScreenshot");
            tsbtnSchedule.Text = LangEx.Get("SchedulerTaskTitle");

            this.tsmiZenvitorStore.Text = LangEx.Get("More");
            this.tsmiApowerMirror.Text = ProductHelper.GetProductName(CommProduct.enumProductID.ApowerMirror);
            this.tsmiVideoConverter.Text = ProductHelper.GetProductName(CommProduct.enumProductID.OnlineVideoConvert);
            this.tsmiOnlineVideoEditor.Text = ProductHelper.GetProductName(CommProduct.enumProductID.OnlineVideoEditor);
            this.tsmiVelreDexPDFConverter.Text = ProductHelper.GetProductName(CommProduct.enumProductID.VelreDexPDFConverter);
            this.tsmiVelreDexVideoKeeper.Text = ProductHelper.GetProductName(CommProduct.enumProductID.VelreDexVideoKeeper);
            this.tsmiVelreDexVideoMaster.Text = ProductHelper.GetProductName(CommProduct.enumProductID.VelreDexVideoMaster);
            this.tsmiVelreDexIPhoneScreenRecorder.Text = ProductHelper.GetProductName(CommProduct.enumProductID.VelreDexIPhoneScreenRecorder);

            tsmiUpdate.Text = LangEx.Get("CommUpdates");
            tsmiFAQ.Text = LangEx.Get("Tutorial");
            tsmiForum.Text = LangEx.Get("CommCommunity");
            tsmiSupport.Text = LangEx.Get("CommHelp");
            tsmiTechSupport.Text = LangEx.Get("TechSupport");
            tsmiFeedback.Text = LangEx.Get("Feedback");
            tsmiAbout.Text = LangEx.Get("CommAbout");
            tsmiIOS.Text = LangEx.Get("iOSRecorder");

            tsmiSetting.Text = LangEx.Get("ButtonSettings");
            tsmiBuy.Text = LangEx.Get("ButtonOrderNow");

            // Status texts are reset only when idle or when no task is scheduled; otherwise the
            // current text is left alone.
            if (Rec.Status == enumRecStatus.Stopped)
            {
                this.RecStatusStr = LangEx.Get("CommReady");
            }
            if (!ScheduleTaskProcessor.HasTask())
            {
                this.TaskStatusStr = LangEx.Get("SchedulerTaskNoScheduleTask");
            }

            // The tray start item is relabelled Record whatever the recording state is.
            tsmiNiStartRec.Text = LangEx.Get("RecordRecord");
            tsmiNiStopRec.Text = LangEx.Get("Stop");
            tsmiNiShowMainWin.Text = LangEx.Get("CommOpenMainWindow").Replace("[#AppName#]", App.Name);
            tsmiNiBuy.Text = LangEx.Get("ButtonOrderNow");
            tsmiNiExit.Text = LangEx.Get("CommExit");

            // The share menu is rebuilt for the new language before the tools visibility is
            // reapplied.
            LoadShareItems();
            UpdateLayout();
        }
    }
}
