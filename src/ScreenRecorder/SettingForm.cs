/*
 * Drives a settings dialog in which a left column of tab buttons and a scrolling stack of setting
 * sections stay in sync. Each button is paired with its section in indexCtrls. Selecting a button
 * scrolls the main panel to the sum of the heights of the sections before it. Scrolling selects
 * the button whose section holds the new scroll position. A flag keeps these two paths from
 * triggering each other. OK asks every section to save, and Reset restores the warning flags and
 * resets every section.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    public partial class SettingForm : PopupFrameForm
    {
        /// <summary>
        /// Only one dialog is shown at a time: a second call just brings the open one to the front.
        /// ShowDialog blocks until it closes, and the finally block clears the instance even if
        /// showing throws.
        /// </summary>
        public static void ShowForm(Form owner, LeftTabIndex selectTab = LeftTabIndex.None)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }
            try
            {
                using (SettingForm frm = new SettingForm())
                {
                    frm.Owner = owner;
                    showingInstance = frm;
                    frm.CenterToOwner();
                    frm.defaultTab = selectTab;
                    frm.ShowDialog();
                }
            }
            finally
            {
                showingInstance = null;
            }
        }

        private static SettingForm showingInstance = null;
        private static Size buttonSize = DpiProcessor.GetScaledSize(32, 32);

        private bool scrolling = false;
        /// <summary>
        /// Pairs each tab button with its section. Offsets are found by summing section heights in
        /// the order entries are added, so that order must match the top-to-bottom order of the
        /// sections.
        /// </summary>
        private Dictionary<Controls.TabIndexButton, Controls.SettingCtrlBase> indexCtrls =
            new Dictionary<Controls.TabIndexButton, Controls.SettingCtrlBase>();
        private LeftTabIndex defaultTab = LeftTabIndex.None;

        private SettingForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it wires up the controls created there.
            InitializeIndexCtrls();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.OnLanguageChanged();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.pnlMain.Focus();
            // Only the Hotkeys value is acted on; any other tab leaves the Output button that the
            // designer marked as selected.
            this.SelectDefaultTab();
        }

        private void pnlMain_Scroll(object sender, ScrollEventArgs e)
        {
            this.OnMainPanelScroll(e.NewValue);
        }

        private void pnlMain_MouseWheel(object sender, MouseEventArgs e)
        {
            this.OnMainPanelScroll(this.pnlMain.VerticalScroll.Value);
        }

        private void SelectDefaultTab()
        {
            switch (this.defaultTab)
            {
                case LeftTabIndex.Hotkeys:
                    btnHotkeys.Selected = true;
                    break;
            }
        }

        private void InitializeIndexCtrls()
        {
            this.indexCtrls.Add(this.btnOutput, this.scOutput);
            this.indexCtrls.Add(this.btnVideo, this.scVideo);
            this.indexCtrls.Add(this.btnAudio, this.scAudio);
            this.indexCtrls.Add(this.btnScreenshot, this.scScreenshot);
            this.indexCtrls.Add(this.btnRecording, this.scRecording);
            this.indexCtrls.Add(this.btnMouseStyle, this.scMouseStyle);
            this.indexCtrls.Add(this.btnHotkeys, this.scHotkeys);
            this.indexCtrls.Add(this.btnUpload, this.scUpload);
            this.indexCtrls.Add(this.btnStart, this.scStart);
            this.indexCtrls.Add(this.btnMainPanel, this.scMainPanel);
            // The language section is only paired when there is more than one language. Otherwise
            // it is hidden and left out of the map, so it adds nothing to the offsets.
            if (LangEx.LangCount > 1)
            {
                this.indexCtrls.Add(this.btnLang, this.scLang);
            }
            else
            {
                this.btnLang.Visible = this.scLang.Visible = false;
            }
            foreach (var pair in this.indexCtrls)
            {
                var button = pair.Key;
                var ctrl = pair.Value;
                ctrl.Dock = button.Dock = DockStyle.Top;
                pair.Key.GotSelected += this.OnIndexButtonGotSelected;
                // Clicking a section gives focus back to the main panel, so it keeps getting wheel
                // input.
                pair.Value.Click += (o, e) => { this.pnlMain.Focus(); };
            }
        }

        private void OnIndexButtonGotSelected(object sender, EventArgs e)
        {
            // OnMainPanelScroll sets this flag while it changes selections, so those changes don't
            // scroll the panel again.
            if (this.scrolling) return;
            var button = sender as Controls.TabIndexButton;
            if (button != null)
            {
                // With designer heights Output 75 and Video 302, selecting Audio scrolls to 0 + 75
                // + 302 = 377. Every other button is deselected along the way.
                int accumulatedHeight = 0;
                foreach (var pair in this.indexCtrls)
                {
                    if (button == pair.Key)
                    {
                        this.pnlMain.VerticalScroll.Value = accumulatedHeight;
                        this.pnlMain.VerticalScroll.Value = accumulatedHeight;
                    }
                    else
                    {
                        pair.Key.Selected = false;
                    }
                    accumulatedHeight += pair.Value.Height;
                }
            }
        }

        /// <summary>
        /// Selects the single button whose section covers the range [start, start + height) that
        /// holds scrollValue; every button after it is cleared. For example, 100 falls in Video's
        /// range of 75 to 377. A value past the last section leaves none selected.
        /// </summary>
        private void OnMainPanelScroll(int scrollValue)
        {
            this.scrolling = true;
            int accumulatedHeight = 0;
            var exitFlag = false;
            foreach (var pair in this.indexCtrls)
            {
                if (exitFlag)
                {
                    pair.Key.Selected = false;
                    continue;
                }
                pair.Key.Selected = exitFlag =
                    scrollValue >= accumulatedHeight && scrollValue < accumulatedHeight + pair.Value.Height;
                accumulatedHeight += pair.Value.Height;
            }
            this.scrolling = false;
        }

        /// <summary>
        /// The last visible section is stretched to the panel's height, so the panel can scroll far
        /// enough to bring its top to the top of the view.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            if (this.scLang.Visible)
            {
                this.scLang.Height = this.pnlMain.Height;
            }
            else
            {
                this.scMainPanel.Height = this.pnlMain.Height;
            }

            this.btnResetDialog.UpdateWidth();
            // The button width changes with the translated text, so the full text is also kept as
            // the tooltip.
            this.btnResetDialog.ToolTipText = this.btnResetDialog.Text;

            this.ResumeLayout();
        }

        private void btnOptOk_Click(object sender, EventArgs e)
        {
            foreach (var item in new Controls.SettingCtrlBase[] { scOutput, scScreenshot, scVideo, scRecording, scHotkeys, scUpload, scStart, scMainPanel, scLang, scAudio, scMouseStyle })
            {
                item.SaveConfigs();
            }
            // If UpdateHotkeys returns true, the Hotkeys tab is shown and the method returns
            // before DialogResult is set. The dialog stays open and AppConfig.SaveConfig is not
            // called.
            if (RecorderMainForm.Instance.UpdateHotkeys())
            {
                btnHotkeys.Selected = true;
                return;
            }
            DialogResult = DialogResult.OK;
            AppConfig.SaveConfig();
        }

        private void btnResetDialog_Click(object sender, EventArgs e)
        {
            AppConfig.AppExitConfirm = true;
            AppConfig.RecShowHotkeyReminder = true;
            AppConfig.UploadShowVideoInfo = true;
            AppConfig.CaptureConfirmBeforeUpload = true;
            AppConfig.UploadShowYoutubeAudioWarning = true;
            AppConfig.AppHotkeyErrorTip = true;
            // Every section is reset, including the language section when it is hidden.
            foreach (var item in new Controls.SettingCtrlBase[] { scOutput, scScreenshot, scVideo, scRecording, scHotkeys, scUpload, scStart, scMainPanel, scLang, scAudio, scMouseStyle })
            {
                item.Reset();
            }
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("ButtonSettings");
            this.btnScreenshot.Text = LangEx.Get("ButtonTakeScreenshot");
            this.btnOutput.Text = LangEx.Get("CommOuputFolder");
            this.btnVideo.Text = LangEx.Get("OptionsVideo");
            this.btnRecording.Text = LangEx.Get("RecordRecord");
            this.btnStart.Text = LangEx.Get("OptionsStart");
            this.btnUpload.Text = LangEx.Get("ButtonUpload");
            this.btnMainPanel.Text = LangEx.Get("OptionsMainPanel");
            this.btnLang.Text = LangEx.Get("CommLanguage");
            this.btnHotkeys.Text = LangEx.Get("OptionsHotkeyEnable");
            this.btnResetDialog.Text = LangEx.Get("OptionsRestoreDefault");
            this.btnOptOk.Text = LangEx.Get("ButtonOK");
            this.btnMouseStyle.Text = LangEx.Get("OptionsMouseStyle");
            this.btnAudio.Text = LangEx.Get("RecordAudio");
            // Runs last, because the new texts change the width of the reset button.
            this.UpdateLayout();
        }

        public enum LeftTabIndex
        {
            None, Output, Video, Audio, Screenshot, Recording, MouseStyle, Hotkeys, Upload, Start, MainPanel, Lang
        }
    }
}
