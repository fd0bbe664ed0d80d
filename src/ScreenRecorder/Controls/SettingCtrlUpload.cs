/*
 * Binds one image checkbox to AppConfig.UploadOpenWeb. LoadConfigs fills the box, SaveConfigs
 * writes it back on every call, and Reset turns it on. OnLanguageChanged applies the localized
 * texts, then places the box under the title and fits the control height to it.
 */
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    public partial class SettingCtrlUpload : SettingCtrlBase
    {
        public SettingCtrlUpload()
        {
            InitializeComponent();
        }

        public override void SaveConfigs()
        {
            AppConfig.UploadOpenWeb = chkOpenWebPage.Checked;
        }

        public override void LoadConfigs()
        {
            chkOpenWebPage.Checked = AppConfig.UploadOpenWeb;
        }

        public override void Reset()
        {
            base.Reset();
            // The default for this option is checked.
            chkOpenWebPage.Checked = true;
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("ButtonUpload");
            chkOpenWebPage.DescText = LangEx.Get("OptonsUploadingOpenWebPage");

            UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            chkOpenWebPage.Font = Fonts.Font12;
            lblTitle.Font = Fonts.Font14;

            int dy = DpiProcessor.GetScaledValue(9, ScaleXY.Y);
            // 9 DPI-scaled pixels separate the title from the checkbox; the control height ends 5
            // unscaled pixels below the checkbox.
            chkOpenWebPage.Top = lblTitle.Bottom + dy;

            SetCheckBoxImage();

            this.Height = chkOpenWebPage.Bottom + 5;

            this.ResumeLayout();
        }

        private void SetCheckBoxImage()
        {
            // The designer-loaded images are replaced by the option images from ResMgr.Table, one
            // for the checked state and one for the unchecked state.
            ImageCheckBox[] chks = new ImageCheckBox[] { chkOpenWebPage };
            for (int i = 0; i < chks.Length; ++i)
            {
                chks[i].CheckedImage = ResMgr.Table.OptionsDown;
                chks[i].UncheckedImage = ResMgr.Table.Options;
            }
        }
    }
}
