/*
 * Drives the always-on-top control bar shown during a screen recording, together with a drawing
 * toolbar that edits an on-screen overlay form. Recording notifications from Rec reach handlers
 * bound in the constructor and unbound on stop, close or dispose. Those handlers update the pause
 * and stop buttons, the VU meter and the elapsed-time label, while button clicks go back out
 * through RecordProcessor. The Editing property switches between a toolbar-only height and a
 * taller layout, and shows or hides the owned RecEditForm overlay, whose mode, line width, color
 * and font size are kept in step with the buttons and stored in EditConfig. A webcam menu built
 * from RecordEnv.WebCamDevices supplies the device that the webcam button toggles into
 * SelectedWebcam. The constructor must register its handlers before OnLoad pushes the initial
 * state through them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using log4net;
using Zenvitor.Utils.Record;
using Zenvitor.ScreenRecorder.Properties;
using Zenvitor.ScreenRecorder.Recording.Edit;
using Zenvitor.ScreenRecorder.Controls;

namespace Zenvitor.ScreenRecorder
{
    public partial class VideoRecControlForm : RecControlBaseForm
    {
        #region Public Variables

        /// <summary>
        /// The webcam in use, or null when the camera is off. SelectedWebcamChanged fires only when
        /// the reference changes, but the button images are reset on every assignment, so the
        /// constructor's assignment of null, which changes nothing, still installs the
        /// closed-camera images.
        /// </summary>
        public WebCamDevice SelectedWebcam
        {
            get { return selectedWebcam; }
            set
            {
                if (selectedWebcam != value)
                {
                    // The previous device is captured before overwriting so the event can report
                    // both the old and the new device.
                    WebCamDevice oldDevice = selectedWebcam;
                    selectedWebcam = value;
                    OnSelectedWebcamChanged(oldDevice, selectedWebcam);
                }

                if (selectedWebcam != null)
                {
                    this.tsbtnWebcams.SetImages(
                        ResMgr.Table.RecordingCamera,
                        ResMgr.Table.RecordingCameraHover,
                        ResMgr.Table.RecordingCameraDown);
                }
                else
                {
                    this.tsbtnWebcams.SetImages(
                        ResMgr.Table.RecordingCameraCloseNew,
                        ResMgr.Table.RecordingCameraCloseHoverNew,
                        ResMgr.Table.RecordingCameraCloseDownNew);
                }
            }
        }

        /// <summary>
        /// When true, OnLoad hides the webcam, arrow and edit buttons, leaving a toolbar without
        /// camera or drawing controls.
        /// </summary>
        private bool IsAudio { get; set; }

        /// <summary>
        /// Whether the drawing toolbar and overlay are shown. The setter reacts only to a real
        /// change, which is why the backing field starts as true: the constructor's assignment of
        /// false then runs OnEditingChanged and collapses the form to its toolbar.
        /// </summary>
        public bool Editing
        {
            get { return editing; }
            set
            {
                if (editing != value)
                {
                    editing = value;
                    OnEditingChanged();
                }
            }
        }

        /// <summary>
        /// The area handed to the overlay for drawing; it is stored here, pushed to the overlay at
        /// once when one exists, and pushed again each time editing is switched on.
        /// </summary>
        public Rectangle EditRegion
        {
            get { return editRegion; }
            set 
            {
                editRegion = value;
                if (editForm != null)
                {
                    editForm.EditRegion = editRegion;
                }
            }
        }

        /// <summary>
        /// Each event starts with an empty handler, so raising it without a null check never
        /// throws, even when nothing else subscribes.
        /// </summary>
        public event SelectedWebcamChangedEventHandler SelectedWebcamChanged = (a, b) => { };
        public event EventHandler EditingStateChanged = (a, b) => { };
        public event Action WidthChange = () => { };
        /// <summary>
        /// The meter control for callers that feed audio levels, or null when RecordEnv reports no
        /// audio input at all.
        /// </summary>
        public PictureBox AudioVuMeter
        {
            get { return RecordEnv.UsingAudioInput != enumAudioInput.Empty ? this.picVuMeter : null; }
        }

        /// <summary>
        /// Asks the overlay to redraw only while it exists and is visible, so calls made while
        /// editing is off do nothing.
        /// </summary>
        public void UpdateEditingShow()
        {
            if (editForm != null && editForm.Visible)
            {
                editForm.UpdateShow();
            }
        }

        /// <summary>
        /// Payload of SelectedWebcamChanged, holding the device before and after the change; either
        /// one is null when the camera is being switched on or off.
        /// </summary>
        public class SelectedWebcamChangedEventArgs : EventArgs
        {
            public WebCamDevice OldDevice { get; private set; }

            public WebCamDevice NewDevice { get; private set; }

            public SelectedWebcamChangedEventArgs(WebCamDevice oldDevice, WebCamDevice newDevice)
            {
                OldDevice = oldDevice;
                NewDevice = newDevice;
            }
        }

        public delegate void SelectedWebcamChangedEventHandler(object sender, SelectedWebcamChangedEventArgs args);

        #endregion Public Variables

        #region Private Variables

        /// <summary>
        /// Height of the bar while editing, scaled for DPI; at the unscaled size, 148 equals the
        /// toolbar panel height (49) plus the edit panel height (99).
        /// </summary>
        private readonly int EDITING_HEIGHT = DpiProcessor.GetScaledValue(148, ScaleXY.Y);
        private readonly int UNEDITING_HEIGHT = DpiProcessor.GetScaledValue(76, ScaleXY.Y);
        /// <summary>
        /// The overlay is created with the form and owned by it after InitEdit; OnFormClosing
        /// closes it and sets this field to null, which is why every use checks for null.
        /// </summary>
        RecEditForm editForm = new RecEditForm();
        ILog log = LogManager.GetLogger(typeof(VideoRecControlForm));
        private bool editing = true;
        /// <summary>
        /// Drag state for moving the bar: formMove is set while the mouse button is held on the
        /// toolbar, and originMousePoint holds where it went down, in toolbar coordinates.
        /// </summary>
        private bool formMove = false;
        private WebCamDevice selectedWebcam = null;
        private Point originMousePoint = Point.Empty;
        private Rectangle editRegion = Rectangle.Empty;
        #endregion Private Variables

        #region Constuctors And Visual Styles Methods

        /// <summary>
        /// Order matters here. Controls must exist before DPI sizes and images are applied, and the
        /// panels must exist before the Editing assignment collapses them. The CheckedChanged and
        /// PropertyChanged handlers must be in place before OnLoad sets the initial button states,
        /// so that those states reach EditConfig.
        /// </summary>
        public VideoRecControlForm()
        {
            InitializeComponent();

            this.TopMost = true;
            this.HeaderHeight = 0;
            this.Font = Fonts.Font12;
            AdjustDpiSettings();
            LoadVisualStyle();
            SelectedWebcam = null;
            Editing = false;
            DisableUserClose = true;
            EditRegion = Rectangle.Empty;

            // Removed again in OnFormClosing and in Dispose, so a closed form stops receiving
            // language changes.
            LangProcessor.LanguageChanged += OnLanguageChanged;

            BindRecEvents();
            RegisterOperButtonCheckedEventHandlers();
            RegisterEditFormEvents();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Initial state is set in dependency order. Texts and layout come first, then the
        /// line-width, volume and edit buttons from EditConfig and RecordEnv, then the font list
        /// and webcam menu, and finally a second layout pass once button visibility is known.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLanguageChanged();
            UpdateEditCfgTriLocation(null);
            // Checking the thin button here fires its CheckedChanged handler, which writes the
            // thin width back to EditConfig; InitEdit then checks the button that matches the
            // stored width.
            tsbtnEditCfgThin.Checked = EditConfig.LineWidth == AppConfig.EditThinLineWidth;
            UpdateRecordingTime();
            InitVolume();
            InitEdit();
            LoadFontSizes();
            UpdateWebcamList();
            // Camera menu item images are drawn at a DPI-scaled 20x20.
            cmsCamera.Renderer = new MainToolstripRender() { ItemImageSize = DpiProcessor.GetScaledSize(new Size(20, 20)) };
            tsbtnWebcams.Visible = btnArrow.Visible = tsbtnEdit.Visible = !this.IsAudio;
            UpdateLayout();
        }

        /// <summary>
        /// Base processing runs first, then lblTime is refreshed from the form's Text through the
        /// label's invoke helper.
        /// </summary>
        protected override void OnLastUpdateTimeChanged()
        {
            base.OnLastUpdateTimeChanged();
            this.lblTime.SafeInvokeControlCallback(UpdateTimeControl);
        }

        /// <summary>
        /// Cleanup happens only when no handler cancelled the close. It detaches the language and
        /// recording handlers and closes the overlay; the null checks elsewhere rely on the field
        /// being cleared here.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (!e.Cancel)
            {
                LangProcessor.LanguageChanged -= OnLanguageChanged;

                UnBindRecEvents();

                if (editForm != null)
                {
                    editForm.DoClose();
                    editForm = null;
                }
            }
        }

        /// <summary>
        /// The close button hides the bar instead of closing it. Editing is switched off first, so
        /// the overlay is cleared and hidden along with the bar.
        /// </summary>
        protected override void OnCloseButtonClicked()
        {
            tsbtnEdit.Checked = false;
            Editing = false;
            Visible = false;
        }

        /// <summary>
        /// The button stays disabled until OnRecPaused or OnRecResume re-enables it, so a second
        /// click cannot be sent while the first request is pending. Paused decides whether a pause
        /// or a resume is requested.
        /// </summary>
        private void tsbtnPause_Click(object sender, EventArgs e)
        {
            tsbtnPause.Enabled = false;
            if (Paused)
            {
                RecordProcessor.ResumeRecording();
            }
            else
            {
                RecordProcessor.PauseRecording();
            }
        }

        /// <summary>
        /// Both buttons are disabled at once, and OnRecStopping keeps them disabled, so neither can
        /// be clicked again for this recording.
        /// </summary>
        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            tsbtnStop.Enabled = tsbtnPause.Enabled = false;
            RecordProcessor.StopRecording();
        }

        /// <summary>
        /// Checked is set from the old Editing value before the toggle, so the button shows the new
        /// state: with editing off, Checked becomes true and then Editing becomes true.
        /// </summary>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            tsbtnEdit.Checked = !Editing;
            Editing = !Editing;
        }

        /// <summary>
        /// Toggles the camera: when off, it becomes the device checked in the camera menu; when on,
        /// it becomes null. With no devices, GetSelectedCamera returns null and the camera stays
        /// off.
        /// </summary>
        private void tsbtnWebcams_ButtonClick(object sender, EventArgs e)
        {
            SelectedWebcam = (SelectedWebcam == null) ? GetSelectedCamera() : null; 
        }
        #endregion Constuctors And Visual Styles Methods

        #region Private Rec Event Methods

        /// <summary>
        /// Each handler is wrapped in a new delegate. Removal in UnBindRecEvents still works
        /// because delegates compare equal by target and method, and removing one that is not
        /// subscribed leaves the list unchanged, so unbinding several times is harmless.
        /// </summary>
        private void BindRecEvents()
        {
            Rec.onStart += new Rec.StartEventHandler(OnRecStart);
            Rec.onRecording += new Rec.RecordingEventHandler(OnRecRecording);
            Rec.onResume += new Rec.ResumeEventHandler(OnRecResume);
            Rec.onPaused += new Rec.PausedEventHandler(OnRecPaused);
            Rec.onStopping += new Rec.StoppingEventHandler(OnRecStopping);
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= new Rec.StartEventHandler(OnRecStart);
            Rec.onRecording -= new Rec.RecordingEventHandler(OnRecRecording);
            Rec.onResume -= new Rec.ResumeEventHandler(OnRecResume);
            Rec.onPaused -= new Rec.PausedEventHandler(OnRecPaused);
            Rec.onStopping -= new Rec.StoppingEventHandler(OnRecStopping);
        }

        /// <summary>
        /// A new recording resets the bar. The pause button gets its pause look, each sound button
        /// is enabled only if RecordEnv.UsingAudioInput includes that source, and the VU meter is
        /// cleared and started. Example: RecordMic enables btnMicrophone and leaves btnSystemSound
        /// disabled.
        /// </summary>
        private void OnRecStart(string identify)
        {
            log.DebugFormat("OnRecStart: {0}.", identify);
            this.SafeInvokeCallback(() =>
            {
                tsbtnPause.Enabled = true;
                tsbtnPause.Text = Lang.Get("RecordPause");
                tsbtnPause.SetImages(
                    ResMgr.Table.RecordingSuspend,
                    ResMgr.Table.RecordingSuspendHover,
                    ResMgr.Table.RecordingSuspendDown);
                Paused = false;

                btnSystemSound.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.RecordSysSound || RecordEnv.UsingAudioInput == enumAudioInput.RecordMicAndSysSound;
                btnMicrophone.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.RecordMic || RecordEnv.UsingAudioInput == enumAudioInput.RecordMicAndSysSound;
                picVuMeter.Image = null;
                picVuMeter.StartWave();
                UpdateLayout();
            });
        }

        /// <summary>
        /// Progress only records the elapsed milliseconds in the base class's LastUpdateTime; the
        /// identifier and data size are not used here.
        /// </summary>
        private void OnRecRecording(string identify, long millisecond, long dataSize)
        {
            LastUpdateTime = millisecond;
        }

        /// <summary>
        /// The Paused check turns a resume notice that arrives while the bar is not paused into a
        /// no-op, so the pause button is not reset twice.
        /// </summary>
        private void OnRecResume(string identify)
        {
            log.DebugFormat("OnRecResumed: {0}.", identify);
            this.SafeInvokeCallback(() =>
            {
                if (Paused)
                {
                    Paused = false;
                    tsbtnPause.Enabled = true;
                    tsbtnPause.Text = Lang.Get("RecordPause");
                    tsbtnPause.SetImages(
                        ResMgr.Table.RecordingSuspend,
                        ResMgr.Table.RecordingSuspendHover,
                        ResMgr.Table.RecordingSuspendDown);
                    UpdateLayout();
                }
            });
        }

        /// <summary>
        /// Switches the pause button to its resume text and images and re-enables it, ending the
        /// disabled period started in tsbtnPause_Click.
        /// </summary>
        private void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);
            this.SafeInvokeCallback(() =>
            {
                Paused = true;
                tsbtnPause.Enabled = true;
                tsbtnPause.Text = Lang.Get("RecordResume");
                tsbtnPause.SetImages(
                    ResMgr.Table.RecordedBroadcastNew,
                    ResMgr.Table.RecordedBroadcastHoverNew,
                    ResMgr.Table.RecordedBroadcastDownNew);
                UpdateLayout();
            });
        }

        /// <summary>
        /// Final notice for this recording: the buttons are frozen, the meter stops and the
        /// handlers are detached, so no later notices reach this form. The stop type and output
        /// file are only logged.
        /// </summary>
        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.DebugFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);
            this.SafeInvokeCallback(() =>
            {
                this.tsbtnPause.Enabled = false;
                this.tsbtnStop.Enabled = false;
                this.picVuMeter.StopWave();
                UnBindRecEvents();
            });
        }

        #endregion Private Rec Event Methods

        #region Edit Form and Operation Methods

        /// <summary>
        /// Checking a width button runs its CheckedChanged handler, which stores that width in
        /// EditConfig. Any width other than the middle or thick value falls through to thin, so an
        /// unrecognized stored width is replaced by the thin width.
        /// </summary>
        private void InitEdit()
        {
            if (EditConfig.LineWidth == AppConfig.EditMiddleLineWidth)
            {
                tsbtnEditCfgMiddle.Checked = true;
            }
            else if (EditConfig.LineWidth == AppConfig.EditThickLineWidth)
            {
                tsbtnEditCfgThick.Checked = true;
            }
            else
            {
                tsbtnEditCfgThin.Checked = true;
            }

            // The color box opens with the line color; OnEditModeChanged swaps in the highlight
            // color when the highlighter is chosen.
            this.tsColorEditCfg.SelectedColor = EditConfig.LineColor;

            // The overlay starts hidden and owned by this form, and reports its mode changes back
            // here so the tool buttons can follow.
            if (editForm != null)
            {
                editForm.Visible = false;
                editForm.Owner = this;
                editForm.EditModeChanged += new EventHandler(OnEditModeChanged);
            }
        }

        /// <summary>
        /// Fills the font-size list with fixed point sizes and selects the stored size. If
        /// EditConfig.FontSize is not in the list, for example 13, nothing is selected,
        /// SelectedIndex stays -1, and both the box and EditConfig fall back to 18.
        /// </summary>
        private void LoadFontSizes()
        {
            int[] sizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 28, 32, 36, 40, 44, 48, 56, 64, 72, 96 };
            this.tscboFontSize.Items.Clear();

            for (int i = 0; i < sizes.Length; i++)
            {
                int addIdx = this.tscboFontSize.Items.Add(sizes[i]);
                if (sizes[i] == EditConfig.FontSize)
                {
                    this.tscboFontSize.SelectedIndex = addIdx;
                }
            }

            if (this.tscboFontSize.SelectedIndex == -1)
            {
                this.tscboFontSize.SelectedNum = EditConfig.FontSize = 18;
            }
        }

        /// <summary>
        /// Mirrors the overlay's mode onto the tool buttons so only the matching one is checked, or
        /// none for Unknown. Events from any sender other than the current overlay are ignored.
        /// </summary>
        private void OnEditModeChanged(object sender, EventArgs e)
        {
            if (editForm == null || sender != editForm)
            {
                return;
            }

            this.tsbtnEditRect.Checked = editForm.EditMode == EditMode.Rectangle;
            this.tsbtnEditEllipse.Checked = editForm.EditMode == EditMode.Ellipse;
            this.tsbtnEditLine.Checked = editForm.EditMode == EditMode.Line;
            this.tsbtnEditArrow.Checked = editForm.EditMode == EditMode.Arrow;
            this.tsbtnEditBrush.Checked = editForm.EditMode == EditMode.Brush;
            this.tsbtnEditHighlighter.Checked = editForm.EditMode == EditMode.Highlighter;
            this.tsbtnEditText.Checked = editForm.EditMode == EditMode.Text;

            // For Unknown, the option row is left as it was. Text mode swaps the three width
            // buttons for the font-size box and its label; every other mode shows the width
            // buttons.
            if (editForm.EditMode != EditMode.Unknown)
            {
                this.tsbtnEditCfgThin.Visible =
                    this.tsbtnEditCfgMiddle.Visible =
                    this.tsbtnEditCfgThick.Visible = editForm.EditMode != EditMode.Text;
                this.tslblA.Visible = 
                    this.tscboFontSize.Visible = editForm.EditMode == EditMode.Text;

                // The SelectedColor handler picks its target setting by the same highlighter test,
                // so any write-back from this assignment goes to the setting it was read from.
                this.tsColorEditCfg.SelectedColor = editForm.EditMode == EditMode.Highlighter ? EditConfig.HighlightColor : EditConfig.LineColor;
            }
        }

        /// <summary>
        /// Ties images and settings to button state, so code that only sets Checked, such as
        /// InitEdit and the width click handlers, still refreshes images and EditConfig.
        /// </summary>
        private void RegisterOperButtonCheckedEventHandlers()
        {
            // A checked tool keeps its hover image so the active tool stays highlighted;
            // unchecking restores the normal image.
            this.tsbtnEditRect.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditRect.Image = this.tsbtnEditRect.Checked ? ResMgr.Table.RectangularHover : ResMgr.Table.Rectangular;
            };
            this.tsbtnEditEllipse.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditEllipse.Image = this.tsbtnEditEllipse.Checked ? ResMgr.Table.EllipseHover : ResMgr.Table.Ellipse;
            };
            this.tsbtnEditLine.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditLine.Image = this.tsbtnEditLine.Checked ? ResMgr.Table.StraightLineHover : ResMgr.Table.StraightLine;
            };
            this.tsbtnEditArrow.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditArrow.Image = this.tsbtnEditArrow.Checked ? ResMgr.Table.ArrowaHover : ResMgr.Table.Arrowa;
            };
            this.tsbtnEditBrush.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditBrush.Image = this.tsbtnEditBrush.Checked ? ResMgr.Table.BrushHover : ResMgr.Table.Brush;
            };
            this.tsbtnEditHighlighter.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditHighlighter.Image = this.tsbtnEditHighlighter.Checked ? ResMgr.Table.WatercolorsHover : ResMgr.Table.Watercolors;
            };
            this.tsbtnEditText.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditText.Image = this.tsbtnEditText.Checked ? ResMgr.Table.LetterHover : ResMgr.Table.Letter;
            };
            this.tsbtnEditCfgThin.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditCfgThin.Image = this.tsbtnEditCfgThin.Checked ? ResMgr.Table.Small : ResMgr.Table.Small;
                // Only a checked width is written; unchecking the other two writes nothing, so the
                // result does not depend on the order in which the click handlers change them.
                if (this.tsbtnEditCfgThin.Checked)
                {
                    EditConfig.LineWidth = AppConfig.EditThinLineWidth;
                }
            };
            this.tsbtnEditCfgMiddle.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditCfgMiddle.Image = this.tsbtnEditCfgMiddle.Checked ? ResMgr.Table.Centre : ResMgr.Table.Centre;
                if (this.tsbtnEditCfgMiddle.Checked)
                {
                    EditConfig.LineWidth = AppConfig.EditMiddleLineWidth;
                }
            };
            this.tsbtnEditCfgThick.CheckedChanged += (a, b) =>
            {
                this.tsbtnEditCfgThick.Image = this.tsbtnEditCfgThick.Checked ? ResMgr.Table.Big : ResMgr.Table.Big;
                if (this.tsbtnEditCfgThick.Checked)
                {
                    EditConfig.LineWidth = AppConfig.EditThickLineWidth;
                }
            };

            // A picked color goes to EditConfig.HighlightColor while the overlay is in highlighter
            // mode, and to EditConfig.LineColor otherwise, including when there is no overlay.
            this.tsColorEditCfg.PropertyChanged += (sender, e) =>
             {
                 if (e.PropertyName == "SelectedColor")
                 {
                     if (this.editForm != null && this.editForm.EditMode == EditMode.Highlighter)
                     {
                         EditConfig.HighlightColor = this.tsColorEditCfg.SelectedColor;
                     }
                     else
                     {
                         EditConfig.LineColor = this.tsColorEditCfg.SelectedColor;
                     }
                 }
             };
            // Edit operations on the overlay are switched off while the color chooser is open and
            // back on when it closes; the font-size dropdown below does the same.
            this.tsColorEditCfg.BeginChoosingColor += (a, b) =>
            {
                if (this.editForm != null)
                {
                    this.editForm.EnableEditOperation = false;
                }
            };
            this.tsColorEditCfg.EndChoosingColor += (a, b) =>
            {
                if (this.editForm != null)
                {
                    this.editForm.EnableEditOperation = true;
                }
            };

            this.tscboFontSize.PropertyChanged += (sender, e) =>
            {
                // Only SelectedNum changes are stored; other property notices are ignored.
                if (e.PropertyName == "SelectedNum")
                {
                    EditConfig.FontSize = this.tscboFontSize.SelectedNum;
                }
            };
            this.tscboFontSize.DropDown += (a, b) =>
            {
                if (this.editForm != null)
                {
                    this.editForm.EnableEditOperation = false;
                }
            };
            this.tscboFontSize.DropDownClosed += (a, b) =>
            {
                if (this.editForm != null)
                {
                    this.editForm.EnableEditOperation = true;
                }
            };
        }

        /// <summary>
        /// Keeps the overlay's ControlRegion equal to this bar's rectangle as it moves, resizes or
        /// is shown, and Empty while the bar is hidden.
        /// </summary>
        private void RegisterEditFormEvents()
        {
            if (editForm == null)
            {
                return;
            }

            this.LocationChanged += (a, b) =>
                {
                    if (editForm != null)
                    {
                        editForm.ControlRegion = new Rectangle(this.Location, this.Size);
                    }
                };
            this.SizeChanged += (a, b) =>
                {
                    if (editForm != null)
                    {
                        editForm.ControlRegion = new Rectangle(this.Location, this.Size);
                    }
                };
            this.VisibleChanged += (a, b) =>
                {
                    if (editForm != null)
                    {
                        editForm.ControlRegion = this.Visible ? new Rectangle(this.Location, this.Size) : Rectangle.Empty;
                    }
                };
        }

        /// <summary>
        /// Makes the seven tool buttons act as a radio group that can also be fully off. Every
        /// other tool is unchecked, the given one takes the requested state, and the option-row
        /// triangle moves under it when it ends up checked. A null button simply unchecks all
        /// tools.
        /// </summary>
        private void CheckDrawButton(ToolStripButton btnSetting, bool check)
        {
            foreach (ToolStripButton btnX in new ToolStripButton[] { 
                this.tsbtnEditRect,this.tsbtnEditEllipse,this.tsbtnEditLine,this.tsbtnEditArrow,
                this.tsbtnEditBrush,this.tsbtnEditHighlighter ,this.tsbtnEditText})
            {
                if (btnX != null && btnX != btnSetting)
                {
                    btnX.Checked = false;
                }
            }

            if (btnSetting != null)
            {
                btnSetting.Checked = check;
                UpdateEditCfgTriLocation(btnSetting.Checked ? btnSetting : null);
            }
            else
            {
                UpdateEditCfgTriLocation(null);
            }
        }

        /// <summary>
        /// Clicking the active tool passes false, which unchecks every tool and sets the overlay to
        /// Unknown. Clicking another tool checks only that one and sets its mode. The other six
        /// tool handlers follow the same pattern.
        /// </summary>
        private void tsbtnEditRect_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditRect, !tsbtnEditRect.Checked);
            ChangeEditMode(tsbtnEditRect.Checked ? EditMode.Rectangle : EditMode.Unknown);
        }

        private void tsbtnEditEllipse_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditEllipse, !tsbtnEditEllipse.Checked);
            ChangeEditMode(tsbtnEditEllipse.Checked ? EditMode.Ellipse : EditMode.Unknown);
        }

        private void tsbtnEditLine_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditLine, !tsbtnEditLine.Checked);
            ChangeEditMode(tsbtnEditLine.Checked ? EditMode.Line : EditMode.Unknown);
        }

        private void tsbtnEditArrow_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditArrow, !tsbtnEditArrow.Checked);
            ChangeEditMode(tsbtnEditArrow.Checked ? EditMode.Arrow : EditMode.Unknown);
        }

        private void tsbtnEditBrush_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditBrush, !tsbtnEditBrush.Checked);
            ChangeEditMode(tsbtnEditBrush.Checked ? EditMode.Brush : EditMode.Unknown);
        }

        private void tsbtnEditHighlighter_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditHighlighter, !tsbtnEditHighlighter.Checked);
            ChangeEditMode(tsbtnEditHighlighter.Checked ? EditMode.Highlighter : EditMode.Unknown);
        }

        private void tsbtnEditText_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditText, !tsbtnEditText.Checked);
            ChangeEditMode(tsbtnEditText.Checked ? EditMode.Text : EditMode.Unknown);
        }

        private void tsbtnEditUndo_Click(object sender, EventArgs e)
        {
            if (editForm != null) editForm.Undo();
        }

        /// <summary>
        /// Clear passes true to RemoveAllElements, whereas turning editing off passes false.
        /// </summary>
        private void tsbtnEditClear_Click(object sender, EventArgs e)
        {
            if (editForm != null) editForm.RemoveAllElements(true);
        }

        /// <summary>
        /// Selects one width and clears the other two; the selected button's CheckedChanged handler
        /// stores its width in EditConfig.
        /// </summary>
        private void tsbtnEditCfgThin_Click(object sender, EventArgs e)
        {
            this.tsbtnEditCfgThin.Checked = true;
            this.tsbtnEditCfgMiddle.Checked =
                this.tsbtnEditCfgThick.Checked = false;
        }

        private void tsbtnEditCfgMiddle_Click(object sender, EventArgs e)
        {
            this.tsbtnEditCfgMiddle.Checked = true;
            this.tsbtnEditCfgThin.Checked =
                this.tsbtnEditCfgThick.Checked = false;
        }

        private void tsbtnEditCfgThick_Click(object sender, EventArgs e)
        {
            this.tsbtnEditCfgThick.Checked = true;
            this.tsbtnEditCfgMiddle.Checked =
                this.tsbtnEditCfgThin.Checked = false;
        }

        /// <summary>
        /// Does nothing once the overlay has been closed and cleared.
        /// </summary>
        private void ChangeEditMode(EditMode mode)
        {
            if (editForm != null)
            {
                editForm.EditMode = mode;
            }
        }

        /// <summary>
        /// Turning editing on grows the bar and shows the edit panels, then shows the overlay. The
        /// overlay gets the edit region and this bar's rectangle before Show and is stretched over
        /// all screens after it. Turning editing off removes all elements, clears the undo/redo
        /// state, hides the overlay and shrinks the bar to the toolbar's height.
        /// EditingStateChanged is raised in both cases.
        /// </summary>
        private void OnEditingChanged()
        {
            if (Editing)
            {
                this.Height = EDITING_HEIGHT;
                this.pnlEditTri.Visible = true;
                this.pnlEdit.Visible = true;
                // Update makes the newly visible panel paint right away, before the overlay is
                // shown.
                this.pnlEdit.Update();
                if (editForm != null)
                {
                    editForm.EditRegion = this.EditRegion;
                    editForm.ControlRegion = new Rectangle(this.Location, this.Size);
                    editForm.Show();
                    editForm.Bounds = ScreenProcessor.GetAllScreenBounds();
                }
            }
            else
            {
                if (editForm != null)
                {
                    editForm.RemoveAllElements(false);
                    editForm.ClearUndoRedoState();
                    editForm.Hide();
                }

                this.pnlEditTri.Visible = false;
                this.pnlEdit.Visible = false;
                this.Height = this.pnlToolbar.Height;
            }

            EditingStateChanged(this, EventArgs.Empty);
        }

        #endregion Edit Form and Operation Methods

        #region Webcam Methods

        /// <summary>
        /// The log reads selectedWebcam, which the setter has already set to newDevice; a device
        /// with an empty name is logged as unnamed.
        /// </summary>
        private void OnSelectedWebcamChanged(WebCamDevice oldDevice, WebCamDevice newDevice)
        {
            log.InfoFormat("SelectedWebcam changed to: {0}", 
                selectedWebcam == null ? "null" : string.IsNullOrEmpty(selectedWebcam.Name) ? "Unnamed webcam" : selectedWebcam.Name);
            this.SelectedWebcamChanged(this, new SelectedWebcamChangedEventArgs(oldDevice, newDevice));
        }

        /// <summary>
        /// Rebuilds the camera menu: one checkable item per device with the device in Tag, the
        /// first one checked by default, then a separator and a properties item. With no devices,
        /// the menu stays empty and the selected camera is cleared. Building the list does not
        /// switch the camera on; the webcam button does that.
        /// </summary>
        private void UpdateWebcamList()
        {
            cmsCamera.Items.Clear();
            WebCamDevice[] devices = RecordEnv.WebCamDevices;
            if (devices.Length == 0)
            {
                SelectedWebcam = null;
                return;
            }
            for (int i = 0; i < devices.Length; i++ )
            {
                WebCamDevice device = devices[i];
                ToolStripMenuItem toolStripMenu = new ToolStripMenuItem();
                toolStripMenu.Text = device.Name;
                toolStripMenu.Tag = device;
                toolStripMenu.Image = Resources.blank_transparent;
                toolStripMenu.Height = 30;
                cmsCamera.Items.Add(toolStripMenu);
                toolStripMenu.Click += OnWebcamItemClick;
                toolStripMenu.Checked = (i == 0);
            }
            var toolStripSeparator1 = new ToolStripSeparator();
            cmsCamera.Items.Add(toolStripSeparator1);
            // The properties item has no Tag, so GetSelectedCamera never takes it for a camera.
            var toolStripproperty = new ToolStripMenuItem();
            toolStripproperty.Text = LangEx.Get("CameraProperty");
            cmsCamera.Items.Add(toolStripproperty);
            toolStripproperty.Click += new EventHandler(OnWebcamPropertyClick);
        }

        /// <summary>
        /// Opens the checked camera's property page, passing this form's window handle; nothing
        /// happens when no camera item is checked.
        /// </summary>
        private void OnWebcamPropertyClick(object sender, EventArgs e)
        {
            var device = GetSelectedCamera();
            if (null != device)
                device.DisplayPropertyPage(this.Handle);
        }

        /// <summary>
        /// Checks only the clicked item and unchecks the other menu items; the separator is not a
        /// ToolStripMenuItem and is skipped. This changes which device the webcam button will
        /// switch on next, not SelectedWebcam itself.
        /// </summary>
        private void OnWebcamItemClick(object sender, EventArgs e)
        {
            foreach (var item in cmsCamera.Items)
            {
                ToolStripMenuItem toolItem = item as ToolStripMenuItem;
                if (toolItem != null)
                {
                    toolItem.Checked = item == sender;
                }
            }
        }
        
        /// <summary>
        /// Returns the device of the first checked item whose Tag is a WebCamDevice, or null when
        /// none is checked or the menu is empty.
        /// </summary>
        private WebCamDevice GetSelectedCamera()
        {
            foreach (var item in cmsCamera.Items)
            {
                ToolStripMenuItem toolItem = item as ToolStripMenuItem;
                if (toolItem != null && toolItem.Checked)
                {
                    var device = toolItem.Tag as WebCamDevice;
                    if (device != null)
                        return device;
                }
            }
            return null;
        }
        #endregion Webcam Methods

        #region Volume Methods

        /// <summary>
        /// Shows closed images for the audio sources that are not recorded: both for Empty, system
        /// sound for RecordMic, and the microphone for RecordSysSound. Recording both sources keeps
        /// the images set in LoadVisualStyle.
        /// </summary>
        private void InitVolume()
        {
            if (RecordEnv.UsingAudioInput == enumAudioInput.Empty)
            {
                this.btnSystemSound.SetImages(ResMgr.Table.RecordingVoiceClose, ResMgr.Table.RecordingVoiceClose, ResMgr.Table.RecordingVoiceClose);
                this.btnMicrophone.SetImages(ResMgr.Table.RecordingMicrophoneClose, ResMgr.Table.RecordingMicrophoneClose, ResMgr.Table.RecordingMicrophoneClose);
            }
            else if (RecordEnv.UsingAudioInput == enumAudioInput.RecordMic)
            {
                this.btnSystemSound.SetImages(ResMgr.Table.RecordingVoiceClose, ResMgr.Table.RecordingVoiceClose, ResMgr.Table.RecordingVoiceClose);
            }
            else if (RecordEnv.UsingAudioInput == enumAudioInput.RecordSysSound)
            {
                this.btnMicrophone.SetImages(ResMgr.Table.RecordingMicrophoneClose, ResMgr.Table.RecordingMicrophoneClose, ResMgr.Table.RecordingMicrophoneClose);
            }
        }

        /// <summary>
        /// Copies the form's Text onto the time label and invalidates the label so the new text is
        /// painted.
        /// </summary>
        private void UpdateTimeControl()
        {
            lblTime.Text = this.Text;
            lblTime.Invalidate();
        }

        /// <summary>
        /// Clamps the volume into the trackbar's range and logs a warning when it falls outside.
        /// Example: with a range of 0 to 100, 120 sets 100 and -5 sets 0. A null trackbar is
        /// ignored.
        /// </summary>
        private void SetVolueTrackbarValue(VolumeTrackbar trackbar, int volume)
        {
            if (trackbar == null)
            {
                return;
            }

            if (volume < trackbar.Minimum)
            {
                log.WarnFormat("Volume got is smaller than min, {0}, {1}, {2}.", volume, trackbar.Minimum, trackbar.Name);
                trackbar.Value = trackbar.Minimum;
            }
            else if (volume > trackbar.Maximum)
            {
                log.WarnFormat("Volume got is larger than min, {0}, {1}, {2}.", volume, trackbar.Maximum, trackbar.Name);
                trackbar.Value = trackbar.Maximum;
            }
            else
            {
                trackbar.Value = volume;
            }
        }
        /// <summary>
        /// A system volume of zero shows the closed speaker images and any other value shows the
        /// open ones; the microphone method below follows the same rule.
        /// </summary>
        private void SetSystemVolumeImage()
        {
            if (RecordEnv.SystemVolume == 0)
            {
                this.btnSystemSound.SetImages(
                    ResMgr.Table.RecordingVoiceClose,
                    ResMgr.Table.RecordingVoiceCloseHover,
                    ResMgr.Table.RecordingVoiceCloseDown);
            }
            else
            {
                this.btnSystemSound.SetImages(
                    ResMgr.Table.RecordingVoice,
                    ResMgr.Table.RecordingVoiceHover,
                    ResMgr.Table.RecordingVoiceDown);
            }
        }

        private void SetMicrophoneVolumeImage()
        {
            if (RecordEnv.MicrophoneVolume == 0)
            {
                this.btnMicrophone.SetImages(
                    ResMgr.Table.RecordingMicrophoneClose,
                    ResMgr.Table.RecordingMicrophoneCloseHover,
                    ResMgr.Table.RecordingMicrophoneCloseDown);
            }
            else
            {
                this.btnMicrophone.SetImages(
                    ResMgr.Table.RecordingMicrophone,
                    ResMgr.Table.RecordingMicrophoneHover,
                    ResMgr.Table.RecordingMicrophoneDown);
            }
            
        }
        #endregion Volume Methods

        #region UI Methods

        /// <summary>
        /// Applies renderers, image sets, colors and sizes to the controls; the constructor calls
        /// it after the DPI item sizes are adjusted.
        /// </summary>
        private void LoadVisualStyle()
        {
            ToolStripRenderer operTsRender = new RecCtrlEditToolStripRender();

            this.tsEditOper.Renderer = this.tsEditCfg.Renderer = operTsRender;
            this.tsEditOper.ImageScalingSize = this.tsEditCfg.ImageScalingSize = DpiProcessor.GetScaledSize(new Size(16, 16));

            this.tsbtnPause.SetImages(
                    ResMgr.Table.RecordingSuspend,
                    ResMgr.Table.RecordingSuspendHover,
                    ResMgr.Table.RecordingSuspendDown);
            this.tsbtnStop.SetImages(
                ResMgr.Table.StopRecording,
                ResMgr.Table.StopRecordingHover,
                ResMgr.Table.StopRecordingDown);
            this.tsbtnEdit.SetImages(
                ResMgr.Table.RecordingTheGraffiti,
                ResMgr.Table.RecordingTheGraffitiHover,
                ResMgr.Table.RecordingTheGraffitiDown);
            SetSystemVolumeImage();
            SetMicrophoneVolumeImage();

            this.btnArrow.SetImages(
                 ResMgr.Table.DropdownArrowNew,
                ResMgr.Table.DropdownArrowHoverNew,
                ResMgr.Table.DropdownArrowDownNew);

            this.btnHide.SetImages(
                ResMgr.Table.RecordingToNarrow,
                ResMgr.Table.RecordingToNarrowHover,
                ResMgr.Table.RecordingToNarrowDown);

            this.tsbtnEditRect.Image = ResMgr.Table.Rectangular;
            this.tsbtnEditRect.HoverImage = ResMgr.Table.RectangularHover;
            this.tsbtnEditEllipse.Image = ResMgr.Table.Ellipse;
            this.tsbtnEditEllipse.HoverImage = ResMgr.Table.EllipseHover;
            this.tsbtnEditLine.Image = ResMgr.Table.StraightLine;
            this.tsbtnEditLine.HoverImage = ResMgr.Table.StraightLineHover;
            this.tsbtnEditArrow.Image = ResMgr.Table.Arrowa;
            this.tsbtnEditArrow.HoverImage = ResMgr.Table.ArrowaHover;
            this.tsbtnEditBrush.Image = ResMgr.Table.Brush;
            this.tsbtnEditBrush.HoverImage = ResMgr.Table.BrushHover;
            this.tsbtnEditHighlighter.Image = ResMgr.Table.Watercolors;
            this.tsbtnEditHighlighter.HoverImage = ResMgr.Table.WatercolorsHover;
            this.tsbtnEditText.Image = ResMgr.Table.Letter;
            this.tsbtnEditText.HoverImage = ResMgr.Table.LetterHover;
            
            this.tsbtnEditUndo.NormalImage = ResMgr.Table.Return;
            this.tsbtnEditUndo.HoverImage = ResMgr.Table.ReturnHover;
            this.tsbtnEditUndo.DownImage = ResMgr.Table.ReturnDown;
            this.tsbtnEditClear.NormalImage = ResMgr.Table.Eraser;
            this.tsbtnEditClear.HoverImage = ResMgr.Table.EraserHover;
            this.tsbtnEditClear.DownImage = ResMgr.Table.EraserDown;

            this.tsbtnEditCfgThin.NormalImage = ResMgr.Table.Small;
            this.tsbtnEditCfgThin.HoverImage = ResMgr.Table.Small;
            this.tsbtnEditCfgMiddle.NormalImage = ResMgr.Table.Centre;
            this.tsbtnEditCfgMiddle.HoverImage = ResMgr.Table.Centre;
            this.tsbtnEditCfgThick.NormalImage = ResMgr.Table.Big;
            this.tsbtnEditCfgThick.HoverImage = ResMgr.Table.Big;

            this.tslblA.Image = ResMgr.Table.Letter;

            // Each edit button's drawn image size comes from its image, halved when
            // DpiProcessor.NeedScale is set, then scaled. Example: a 40x40 image with NeedScale
            // passes 20x20 to GetScaledSize.
            foreach (ToolStripButtonEx btn in new ToolStripButtonEx[]
            { 
                tsbtnEditRect,
                tsbtnEditEllipse,
                tsbtnEditLine,
                tsbtnEditArrow,
                tsbtnEditBrush,
                tsbtnEditHighlighter,
                tsbtnEditText,
                tsbtnEditUndo,
                tsbtnEditClear,
                tsbtnEditCfgThin,
                tsbtnEditCfgMiddle,
                tsbtnEditCfgThick,
            })
            {
                btn.IsPaint = true;
                btn.ImageSize = DpiProcessor.GetScaledSize(
                    DpiProcessor.NeedScale ? btn.Image.Width / 2 : btn.Image.Width,
                    DpiProcessor.NeedScale ? btn.Image.Height / 2 : btn.Image.Height);
            }

            this.pnlEditCfg.BackColor = tsEditCfg.BackColor = Color.FromArgb(250, 250, 250);
            this.pnlEditOper.BackColor = tsEditOper.BackColor = Color.FromArgb(250, 250, 250);

            this.picEditOperTri.Image = ResMgr.Table.EditOperTriangle;
            this.picEditCfgTri.Image = ResMgr.Table.EditConfigTrigangle;

            this.pnlEditTri.BackColor = this.pnlEditCfgTri.BackColor = this.pnlEdit.BackColor = Color.FromArgb(250, 250, 250);

            this.tsEditOper.LinePen = this.tsEditCfg.LinePen = new Pen(Color.FromArgb(250, 250, 250));

            // The meter draws three bars of a DPI-scaled width of 2, replacing the designer's 64
            // bars of width 4.
            picVuMeter.WaveWidth = DpiProcessor.GetScaledValue(2, ScaleXY.X);
            picVuMeter.WaveDataNum = 3;

            this.tsbtnStop.Size = this.tsbtnPause.Size = DpiProcessor.GetScaledSize(35, 34);
        }

        /// <summary>
        /// Adjusts item sizes in both edit strips only when DpiProcessor reports that a DPI
        /// adjustment is needed.
        /// </summary>
        private void AdjustDpiSettings()
        {
            if (!DpiProcessor.NeedDpiAdjust)
            {
                return;
            }

            this.AdjustToolStripItemSizes(this.tsEditOper, true);
            this.AdjustToolStripItemSizes(this.tsEditCfg, true);
        }

        /// <summary>
        /// Centers the option-row triangle under the checked tool. Example: strip left 7, button
        /// left 40, width 30 and triangle width 5 give 7 + 40 + 15 - 2 = 60. A null button leaves
        /// the triangle where it is.
        /// </summary>
        private void UpdateEditCfgTriLocation(ToolStripButton drawBtnChecked)
        {
            if (drawBtnChecked != null)
            {
                this.picEditCfgTri.Left = this.tsEditOper.Left +
                    drawBtnChecked.Bounds.Left + drawBtnChecked.Width / 2 - this.picEditCfgTri.Width / 2;
            }
        }

        /// <summary>
        /// Lays out the toolbar in one suspended pass. Each control is centered vertically, the
        /// image buttons are sized from their images and chained left to right with fixed gaps, and
        /// the width is fixed. WidthChange is raised before layout resumes.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            this.lblTime.Font = Fonts.TimeFont17;

            this.pnlLine1.Width = this.pnlEdit.Width;

            // Centers the edit triangle under the edit button; the panel offsets convert the
            // button's toolbar coordinate into edit-panel coordinates.
            this.picEditOperTri.Left = this.pnlToolbar.Left - this.pnlEdit.Left + this.tsbtnEdit.Left +
                this.tsbtnEdit.Size.Width / 2 - this.picEditOperTri.Width / 2;

            int left = DpiProcessor.GetScaledValue(7, ScaleXY.X);
            this.tsEditOper.Left = this.tsEditCfg.Left = left;
            this.tsEditOper.Width = this.tsEditCfg.Width = this.pnlEdit.ClientSize.Width - left * 2;
            UIHelper.GetControlVerticalCenter(this.tsbtnPause, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.tsbtnStop, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.lblTime, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.pnlPicbox, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.btnSystemSound, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.btnMicrophone, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.tsbtnWebcams, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.tsbtnEdit, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.btnHide, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.btnArrow, this.pnlToolbar);
            UIHelper.GetControlVerticalCenter(this.picVuMeter, this.pnlToolbar);
            int imgRight = DpiProcessor.GetScaledValue(14, ScaleXY.X);
            // These buttons take their size from the normal image, halved when NeedScale is set,
            // as the edit strip buttons do.
            foreach (ImageButton btn in new ImageButton[] { this.btnSystemSound, this.btnMicrophone, this.tsbtnWebcams, this.tsbtnEdit })
            {
                if (btn != null)
                {
                    btn.Size = DpiProcessor.GetScaledSize(
                        DpiProcessor.NeedScale ? btn.ImageNormal.Width / 2 : btn.ImageNormal.Width,
                        DpiProcessor.NeedScale ? btn.ImageNormal.Height / 2 : btn.ImageNormal.Height);
                }
            }

            this.btnHide.Size = DpiProcessor.GetScaledSize(20, 30);

            // The chain starts at system sound: the microphone sits 16 after it, the webcam 20
            // after that, the arrow 3 after that, then edit and hide each sit 14 after the
            // previous button, all scaled.
            this.btnMicrophone.Left = this.btnSystemSound.Right + DpiProcessor.GetScaledValue(16, ScaleXY.X);
            this.tsbtnWebcams.Left = this.btnMicrophone.Right + DpiProcessor.GetScaledValue(20, ScaleXY.X);
            this.btnArrow.Left = this.tsbtnWebcams.Right + DpiProcessor.GetScaledValue(3, ScaleXY.X);
            this.tsbtnEdit.Left = this.btnArrow.Right + imgRight;
            this.btnHide.Left = this.tsbtnEdit.Right + imgRight;
            // The width is fixed at a scaled 447 whichever buttons are visible, and WidthChange
            // subscribers are told afterwards.
            this.Width = DpiProcessor.GetScaledValue(447, ScaleXY.X);

            WidthChange();

            this.ResumeLayout();
        }

        /// <summary>
        /// Reapplies every localized text and the recording time, choosing pause or resume text
        /// from Paused, then lays the bar out again.
        /// </summary>
        private void OnLanguageChanged()
        {
            UpdateRecordingTime();

            this.toolTip.SetToolTip(this.btnSystemSound, Lang.Get("RecordSystemSound"));
            this.toolTip.SetToolTip(this.btnMicrophone, Lang.Get("RecordMicrophone"));
            this.toolTip.ToolTipTitle = Lang.Get("RecordVolume");

            this.tsbtnPause.Text = this.Paused ? Lang.Get("RecordResume") : Lang.Get("RecordPause");
            this.tsbtnStop.Text = Lang.Get("RecordStop");
            this.tsbtnEdit.Text = Lang.Get("ButtonEdit");
            this.tsbtnWebcams.Text = Lang.Get("RecordWebCamera");

            this.tsbtnEditRect.Text = Lang.Get("PaintEditRectangle");
            this.tsbtnEditEllipse.Text = Lang.Get("PaintEditEllipse");
            this.tsbtnEditLine.Text = Lang.Get("PaintEditLine");
            this.tsbtnEditArrow.Text = Lang.Get("PaintEditArrow");
            this.tsbtnEditBrush.Text = Lang.Get("PaintEditPencil");
            this.tsbtnEditHighlighter.Text = Lang.Get("PaintEditHighLight");
            this.tsbtnEditText.Text = Lang.Get("PaintEditText");
            this.tsbtnEditUndo.Text = Lang.Get("PaintEditUndo");
            this.tsbtnEditClear.Text = Lang.Get("PaintEditClear");
            this.tsbtnEditCfgThin.Text = Lang.Get("PaintEditThin");
            this.tsbtnEditCfgMiddle.Text = Lang.Get("PaintEditMedium");
            this.tsbtnEditCfgThick.Text = Lang.Get("PaintEditThick");

            UpdateLayout();
        }

        #endregion UI Methods

        void btnHide_Click(object sender, EventArgs e)
        {
            // Asks RecordProcessor to minimize the toolbar.
            RecordProcessor.MinimizeToolbar(true);
        }

        /// <summary>
        /// This toggles mute while keeping the previous level. For example, at volume 60 a click
        /// stores 60 in SavedSystemVolume and sets SystemVolume to 0; the next click restores 60 and
        /// resets SavedSystemVolume to 0. If SavedSystemVolume is 0 when unmuting, the volume stays at 0.
        /// </summary>
        void btnSystemSound_Click(object sender, EventArgs e)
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

            SetSystemVolumeImage();
        }

        /// <summary>
        /// This is the same mute toggle as for system sound, with SavedMicrophoneVolume holding the level that
        /// was in use before muting.
        /// </summary>
        void btnMicrophone_Click(object sender, EventArgs e)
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

            SetMicrophoneVolumeImage();
        }

        void btnArrow_Click(object sender, EventArgs e)
        {
            // Opens the camera menu at a screen point built from the form's location and the
            // arrow's position, shifted 40 scaled units left and 10 below the arrow.
            cmsCamera.Show(new Point(Location.X + this.btnArrow.Left - DpiProcessor.GetScaledValue(40, ScaleXY.X),
                Location.Y + this.btnArrow.Bottom + DpiProcessor.GetScaledValue(10, ScaleXY.Y)));
        }


        #region 窗口拖动
        /// <summary>
        /// Starts a drag. The point is in toolbar coordinates, which stay fixed relative to the
        /// form as it moves, so it serves as a constant grip.
        /// </summary>
        private void pnlToolbar_MouseDown(object sender, MouseEventArgs e)
        {
            formMove = true;
            originMousePoint = e.Location;
        }

        /// <summary>
        /// Moves the form by the pointer's offset from the grip point. Example: pressed at (30, 10)
        /// and now at (45, 12), the form moves 15 right and 2 down. Moves apply only while the
        /// pointer's X is less than the form width.
        /// </summary>
        private void pnlToolbar_MouseMove(object sender, MouseEventArgs e)
        {
            Point eLocation = e.Location;
            if (formMove && eLocation.X < this.Width)
            {
                int locationX = this.Location.X + e.Location.X - originMousePoint.X;
                int locationY = this.Location.Y + e.Location.Y - originMousePoint.Y;
                this.Location = new Point(locationX, locationY);
            }
        }

        /// <summary>
        /// Ends the drag, so later moves without a press do nothing.
        /// </summary>
        private void pnlToolbar_MouseUp(object sender, MouseEventArgs e)
        {
            formMove = false;
        }

        #endregion
    }
}
