/*
 * Maps thirteen image check boxes onto the recording flags in AppConfig. LoadConfigs copies the
 * stored flags into the boxes, SaveConfigs writes the boxes back, and Reset puts the boxes to
 * defaults without storing them, so a reset only lasts if SaveConfigs runs after it.
 * OnLanguageChanged replaces every label with localized text and then calls UpdateLayout, which
 * stacks the boxes in one column with DPI-scaled gaps and sizes the control to fit. Whether the
 * hard-coding box takes part in that stack depends on the visibility LoadConfigs gives it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    public partial class SettingCtrlRecording : SettingCtrlBase
    {
        public SettingCtrlRecording()
        {
            InitializeComponent();
            // Set after InitializeComponent so it replaces the font the designer code applied.
            this.Font = Fonts.Font12;
        }

        /// <summary>
        /// Copies each box one to one into its AppConfig flag; nothing is validated, and a box the
        /// user can't see still writes whatever value it holds.
        /// </summary>
        public override void SaveConfigs()
        {
            AppConfig.RecIncludeMouse = chkRecIncludeMouse.Checked;
            AppConfig.RecShowCountdown = chkShowCountDown.Checked;
            AppConfig.RecBeepOnStartStop = chkAudioTips.Checked;
            AppConfig.RecShowBoundary = chkRecordRegionBorder.Checked;
            AppConfig.RecEnableMoveRegion = chkChangeRegion.Checked;
            AppConfig.RecDisableScreenSaver = chkCloseScreenProtect.Checked;
            AppConfig.RecHideDesktopIcons = chkHideIcon.Checked;
            AppConfig.RecHideSystemTaskbar = chkHideTaskbar.Checked;
            AppConfig.RecCaptureBlt = chkTranslucentForm.Checked;
            AppConfig.RecForceHDC = chkPreventScreenStill.Checked;
            AppConfig.RecHardCode = chkImprovePerformance.Checked;
            AppConfig.RecDXGI = chkProveEfficiencyOfCollection.Checked;
            AppConfig.RecShowRecordingToolbar = chkShowToolbar.Checked;
        }

        public override void LoadConfigs()
        {
            chkRecIncludeMouse.Checked = AppConfig.RecIncludeMouse;
            chkShowCountDown.Checked = AppConfig.RecShowCountdown;
            chkAudioTips.Checked = AppConfig.RecBeepOnStartStop;
            chkRecordRegionBorder.Checked = AppConfig.RecShowBoundary;
            chkChangeRegion.Checked = AppConfig.RecEnableMoveRegion;
            chkCloseScreenProtect.Checked = AppConfig.RecDisableScreenSaver;
            chkHideIcon.Checked = AppConfig.RecHideDesktopIcons;
            chkHideTaskbar.Checked = AppConfig.RecHideSystemTaskbar;
            chkTranslucentForm.Checked = AppConfig.RecCaptureBlt;
            chkPreventScreenStill.Checked = AppConfig.RecForceHDC;
            // Hidden when hard coding isn't supported; UpdateLayout reads Visible when placing the
            // next box, so the gap only closes if layout runs after this line.
            chkImprovePerformance.Visible = RecordEnv.SupportHardCoding;
            // Loaded even when hidden, so SaveConfigs writes the stored value back unchanged
            // rather than clearing it.
            chkImprovePerformance.Checked = AppConfig.RecHardCode;
            chkProveEfficiencyOfCollection.Checked = AppConfig.RecDXGI; 
            chkShowToolbar.Checked = AppConfig.RecShowRecordingToolbar;
        }

        /// <summary>
        /// Base reset runs first, then each box gets its default; AppConfig is untouched until
        /// SaveConfigs is called.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            chkRecIncludeMouse.Checked = true;
            chkShowCountDown.Checked = true;
            chkAudioTips.Checked = false;
            chkRecordRegionBorder.Checked = true;
            chkChangeRegion.Checked = true;
            chkCloseScreenProtect.Checked = false;
            chkHideIcon.Checked = false;
            chkHideTaskbar.Checked = false;
            chkTranslucentForm.Checked = false;
            chkPreventScreenStill.Checked = false;
            chkImprovePerformance.Checked = false;
            chkProveEfficiencyOfCollection.Checked = true;
            chkShowToolbar.Checked = true;
        } 

        /// <summary>
        /// Every label comes from LangEx by key, and layout is redone afterwards because the box
        /// sizes and positions depend on the new text and fonts.
        /// </summary>
        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("RecordRecord");
            chkRecIncludeMouse.DescText = LangEx.Get("OptionsRecordingShowMouse");
            chkShowCountDown.DescText = LangEx.Get("OptionsShowCountDown");
            chkAudioTips.DescText = LangEx.Get("OptionsAudioTips");
            chkRecordRegionBorder.DescText = LangEx.Get("OptionsShowBoundary");
            chkChangeRegion.DescText = LangEx.Get("EnableMoveRegion");
            chkCloseScreenProtect.DescText = LangEx.Get("OptionsDisableScreenSaver");
            chkHideIcon.DescText = LangEx.Get("OptionsHideDesktopIcons");
            chkHideTaskbar.DescText = LangEx.Get("OptionsHideTaskbar");
            chkTranslucentForm.DescText = LangEx.Get("ImproveForTranslucent");
            chkPreventScreenStill.DescText = LangEx.Get("PreventFrozen");
            chkImprovePerformance.DescText = LangEx.Get("UseHardCoding");
            chkProveEfficiencyOfCollection.DescText = LangEx.Get("UseDXGI");
            chkShowToolbar.DescText = LangEx.Get("OptionsShowToolbar");
            UpdateLayout();
        }
        
        /// <summary>
        /// Fonts and text widths are set before any Top is computed, since each position is taken
        /// from the Bottom of the control above it.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();  

            ImageCheckBox[] chkBoxes = new ImageCheckBox[]  
            {
                chkRecIncludeMouse, chkShowCountDown, chkAudioTips, chkRecordRegionBorder, chkChangeRegion,
                chkCloseScreenProtect, chkHideIcon, chkHideTaskbar, 
                chkTranslucentForm, chkPreventScreenStill, chkImprovePerformance,
                chkProveEfficiencyOfCollection,chkShowToolbar
            };

            foreach (ImageCheckBox chk in chkBoxes)
            {
                chk.Font = Fonts.Font12;
            }

            lblTitle.Font = Fonts.Font14;

            // Caps each box's text width at 512 scaled along X, so long translations are held to
            // one width before the boxes are stacked.
            SetCheckBoxImage();

            // With a gap of 12 and boxes 16 high, each box's Top lands 28 below the previous one's
            // Top.
            int space = DpiProcessor.GetScaledValue(12, ScaleXY.Y); 

            // Each line reads the Bottom set by the line before it, so the order of these
            // assignments decides the column; moving one breaks the chain below it.
            chkRecIncludeMouse.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue(10,ScaleXY.Y);
            chkShowCountDown.Top = chkRecIncludeMouse.Bottom + space;
            chkAudioTips.Top = chkShowCountDown.Bottom + space;
            chkRecordRegionBorder.Top = chkAudioTips.Bottom + space;
            chkChangeRegion.Top = chkRecordRegionBorder.Bottom + space;
            chkCloseScreenProtect.Top = chkChangeRegion.Bottom + space;
            chkHideIcon.Top = chkCloseScreenProtect.Bottom + space;
            chkHideTaskbar.Top = chkHideIcon.Bottom + space;
            chkTranslucentForm.Top = chkHideTaskbar.Bottom + space;
            chkPreventScreenStill.Top = chkTranslucentForm.Bottom + space;
            chkImprovePerformance.Top = chkPreventScreenStill.Bottom + space;
            // When the hard-coding box is hidden, this box hangs from the box above it instead, so
            // no empty row is left.
            chkProveEfficiencyOfCollection.Top = (chkImprovePerformance.Visible ? chkImprovePerformance.Bottom : chkPreventScreenStill.Bottom) + space;
            chkShowToolbar.Top =  chkProveEfficiencyOfCollection.Bottom + space;


            // The control is made just tall enough for the last box plus a small margin, so a
            // containing scroll area sees the real content height.
            this.Height = chkShowToolbar.Bottom + DpiProcessor.GetScaledValue(5, ScaleXY.X);
            this.ResumeLayout();    
        }

        private void SetCheckBoxImage()
        {
            ImageCheckBox[] chkBoxes = new ImageCheckBox[]  
            {
                chkRecIncludeMouse, chkShowCountDown, chkAudioTips, chkRecordRegionBorder, chkChangeRegion,
                chkCloseScreenProtect, chkHideIcon, chkHideTaskbar, 
                chkTranslucentForm, chkPreventScreenStill, chkImprovePerformance,
                chkProveEfficiencyOfCollection,chkShowToolbar
            };

            foreach (ImageCheckBox chk in chkBoxes)
            {
                chk.TextMaxWidth = DpiProcessor.GetScaledValue(512,ScaleXY.X);
            }
        }

        private void chkRecIncludeMouse_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
