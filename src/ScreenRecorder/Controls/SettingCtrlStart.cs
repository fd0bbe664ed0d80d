/*
 * Binds one image checkbox to AppConfig.AppAutoRunWhenWindowsStart. LoadConfigs copies the flag
 * into the box, SaveConfigs copies it back and calls AutoRunProcessor, and Reset clears the box.
 * OnLanguageChanged applies the localized texts and then re-lays out the control.
 */
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    public partial class SettingCtrlStart : SettingCtrlBase
    {
        public SettingCtrlStart()
        {
            InitializeComponent();
        }

        public override void SaveConfigs()
        {
            // SetAutoRun is called only when the box differs from the stored flag, so saving
            // unchanged settings does not touch the auto-run registration.
            if (AppConfig.AppAutoRunWhenWindowsStart != chkRunWithWindows.Checked)
            {
                AppConfig.AppAutoRunWhenWindowsStart = chkRunWithWindows.Checked;
                AutoRunProcessor.SetAutoRun(AppConfig.AppAutoRunWhenWindowsStart);
            }
        }

        public override void LoadConfigs()
        {
            chkRunWithWindows.Checked = AppConfig.AppAutoRunWhenWindowsStart;
        }

        public override void Reset()
        {
            base.Reset();
            // Off is the default state for auto-run.
            chkRunWithWindows.Checked = false;
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("OptionsStart");
            chkRunWithWindows.DescText = LangEx.Get("OptionsAutoStart");

            UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            chkRunWithWindows.Font = Fonts.Font12;
            lblTitle.Font = Fonts.Font14;

            // The checkbox sits 9 DPI-scaled pixels below the title's bottom edge; the control
            // height then follows the checkbox, with 5 unscaled pixels of margin.
            int dy = DpiProcessor.GetScaledValue(9, ScaleXY.Y);
            chkRunWithWindows.Top = lblTitle.Bottom + dy;

            SetCheckBoxImage();

            this.Height = chkRunWithWindows.Bottom + 5;

            this.ResumeLayout();
        }

        private void SetCheckBoxImage()
        {
            ImageCheckBox[] chks = new ImageCheckBox[] { chkRunWithWindows };
            for (int i = 0; i < chks.Length; ++i)
            {
                chks[i].CheckedImage = ResMgr.Table.OptionsDown;
                chks[i].UncheckedImage = ResMgr.Table.Options;
            }
        }
    }
}
