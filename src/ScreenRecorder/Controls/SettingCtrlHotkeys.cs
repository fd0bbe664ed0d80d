using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Hotkeys section: enable the global hotkeys, and one key box per action that takes the
    /// combination pressed in it (Backspace or Delete alone clears it). Combinations that cannot
    /// be registered are reported by AppMainForm.UpdateHotkeys after OK.
    /// </summary>
    public class SettingCtrlHotkeys : SettingCtrlBase
    {
        private Label lblTitle;
        private ImageCheckBox chkEnable;
        private Label[] labels;
        private TextBox[] boxes;

        // Same order as GlobalHotkeys' actions.
        private static readonly string[] textKeys =
        {
            "HotkeyStartStop", "HotkeyPauseResume", "HotkeyShowHide", "HotkeyScreenshot",
            "HotkeyRecordRegion", "HotkeyRecordFullscreen"
        };
        /// <summary>
        /// Reset pairs these with the boxes by index, so this array must keep the length and order
        /// of textKeys.
        /// </summary>
        private static readonly string[] defaults =
        {
            AppConfig.DefaultHotkeyStartStop, AppConfig.DefaultHotkeyPauseResume, AppConfig.DefaultHotkeyShowHide,
            AppConfig.DefaultHotkeyScreenshot, AppConfig.DefaultHotkeyRecordRegion, AppConfig.DefaultHotkeyRecordFullscreen
        };

        private bool pausedHotkeys = false;

        public SettingCtrlHotkeys()
        {
            InitializeComponent();
        }

        public override void SaveConfigs()
        {
            AppConfig.HotkeyEnabled = chkEnable.Checked;
            // The boxes follow textKeys' order: boxes[0] is start/stop, through boxes[5], record
            // fullscreen. A cleared box is saved as an empty string.
            AppConfig.HotkeyStartStop = boxes[0].Text;
            AppConfig.HotkeyPauseResume = boxes[1].Text;
            AppConfig.HotkeyShowHide = boxes[2].Text;
            AppConfig.HotkeyScreenshot = boxes[3].Text;
            AppConfig.HotkeyRecordRegion = boxes[4].Text;
            AppConfig.HotkeyRecordFullscreen = boxes[5].Text;
        }

        public override void LoadConfigs()
        {
            chkEnable.Checked = AppConfig.HotkeyEnabled;
            boxes[0].Text = AppConfig.HotkeyStartStop;
            boxes[1].Text = AppConfig.HotkeyPauseResume;
            boxes[2].Text = AppConfig.HotkeyShowHide;
            boxes[3].Text = AppConfig.HotkeyScreenshot;
            boxes[4].Text = AppConfig.HotkeyRecordRegion;
            boxes[5].Text = AppConfig.HotkeyRecordFullscreen;
            // Sets the boxes' enabled state from the loaded value directly, rather than relying on
            // a CheckedChanged event to follow.
            UpdateEnabled();
        }

        public override void Reset()
        {
            base.Reset();
            chkEnable.Checked = true;
            for (int i = 0; i < boxes.Length; ++i)
            {
                boxes[i].Text = defaults[i];
            }
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("OptionsHotkeyEnable");
            chkEnable.DescText = LangEx.Get("HotkeyEnableHotkeys");
            for (int i = 0; i < labels.Length; ++i)
            {
                labels[i].Text = LangEx.Get(textKeys[i]);
            }
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();
            lblTitle.Font = Fonts.Font14;
            chkEnable.Font = Fonts.Font12;
            chkEnable.CheckedImage = ResMgr.Table.OptionsDown;
            chkEnable.UncheckedImage = ResMgr.Table.Options;
            chkEnable.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue(9, ScaleXY.Y);

            // The boxes share one left edge, right of the widest label.
            int labelsRight = 0;
            foreach (var lbl in labels)
            {
                lbl.Font = Fonts.Font12;
                lbl.Left = chkEnable.Left + DpiProcessor.GetScaledValue(20, ScaleXY.X);
                labelsRight = Math.Max(labelsRight, lbl.Right);
            }
            int top = chkEnable.Bottom + DpiProcessor.GetScaledValue(10, ScaleXY.Y);
            for (int i = 0; i < boxes.Length; ++i)
            {
                boxes[i].Font = Fonts.Font12;
                boxes[i].Width = DpiProcessor.GetScaledValue(180, ScaleXY.X);
                boxes[i].Left = labelsRight + DpiProcessor.GetScaledValue(12, ScaleXY.X);
                boxes[i].Top = top;
                // Centres the label on its box: a box 23 high with a label 17 high puts the label
                // 3 below the box's top.
                labels[i].Top = top + (boxes[i].Height - labels[i].Height) / 2;
                top = boxes[i].Bottom + DpiProcessor.GetScaledValue(8, ScaleXY.Y);
            }
            // The section ends 5 pixels below the last box.
            this.Height = boxes[boxes.Length - 1].Bottom + 5;
            this.ResumeLayout();
        }

        private void UpdateEnabled()
        {
            foreach (var box in boxes)
            {
                box.Enabled = chkEnable.Checked;
            }
        }

        private void OnKeyBoxKeyDown(object sender, KeyEventArgs e)
        {
            var box = (TextBox)sender;
            // Every key is swallowed, so the read-only box never receives typed text. Only the
            // code below sets it.
            e.Handled = e.SuppressKeyPress = true;
            Keys code = e.KeyCode;
            // Only a bare Backspace or Delete clears the box. With a modifier held, it is handled
            // as a combination.
            if ((code == Keys.Back || code == Keys.Delete) && e.Modifiers == Keys.None)
            {
                box.Text = "";
                return;
            }
            Keys parsed;
            // KeyData includes the modifiers, e.g. "Ctrl+Shift+F9". Invariant text keeps the saved
            // string the same in every UI language.
            string text = new KeysConverter().ConvertToInvariantString(e.KeyData);
            // A modifier alone is not a combination yet: wait for the main key.
            if (GlobalHotkeys.TryParse(text, out parsed))
            {
                // Text that does not parse leaves the previous combination in the box.
                box.Text = text;
            }
        }

        /// <summary>
        /// While a key box has focus the global hotkeys are released, so a registered combination
        /// reaches the box instead of running its action. They come back (as saved) on leaving it.
        /// </summary>
        private void OnKeyBoxEnter(object sender, EventArgs e)
        {
            GlobalHotkeys.Unregister();
            // Marks that this page released the hotkeys, so only this page registers them again.
            // Moving between boxes repeats the release harmlessly.
            pausedHotkeys = true;
        }

        private void OnKeyBoxLeave(object sender, EventArgs e)
        {
            ResumeHotkeys();
        }

        private void ResumeHotkeys()
        {
            // Registers only after a release by this page, so the hotkeys are never registered
            // twice from here.
            if (pausedHotkeys)
            {
                pausedHotkeys = false;
                GlobalHotkeys.Register(RecorderMainForm.Instance);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Covers the page being destroyed while a box still has focus, so the hotkeys are not
            // left released.
            ResumeHotkeys();
            base.OnHandleDestroyed(e);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.chkEnable = new ImageCheckBox();
            this.labels = new Label[textKeys.Length];
            this.boxes = new TextBox[textKeys.Length];
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Hotkeys";
            this.chkEnable.AutoSize = true;
            this.chkEnable.CheckOnClick = true;
            this.chkEnable.Cursor = Cursors.Hand;
            this.chkEnable.DescText = "Enable hotkeys";
            this.chkEnable.Location = new Point(64, 45);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.CheckedChanged += (s, e) => UpdateEnabled();
            for (int i = 0; i < textKeys.Length; ++i)
            {
                var lbl = new Label();
                lbl.AutoSize = true;
                lbl.Name = "lbl" + textKeys[i];
                lbl.Text = textKeys[i];
                var box = new TextBox();
                box.Name = "txt" + textKeys[i];
                box.ReadOnly = true;
                box.BackColor = Color.White;
                box.ShortcutsEnabled = false;
                box.KeyDown += OnKeyBoxKeyDown;
                box.Enter += OnKeyBoxEnter;
                box.Leave += OnKeyBoxLeave;
                this.labels[i] = lbl;
                this.boxes[i] = box;
                this.Controls.Add(lbl);
                this.Controls.Add(box);
            }
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.lblTitle);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Name = "SettingCtrlHotkeys";
            this.Size = new Size(498, 220);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
