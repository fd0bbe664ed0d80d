/*
 * Maps two image check boxes onto the screenshot capture flags in AppConfig: LoadConfigs fills
 * them, SaveConfigs stores them, and Reset sets defaults without storing. OnLanguageChanged sets
 * localized text and then lays the boxes out below the title, swapping in the checked and
 * unchecked images from ResMgr and resizing the control to fit.
 */
using System.Windows.Forms;
using System.Drawing;
using Zenvitor.Net.Upload;

namespace Zenvitor.ScreenRecorder.Controls
{
    public partial class SettingCtrlScreenshot     : SettingCtrlBase
    {
        public SettingCtrlScreenshot()
        {
            InitializeComponent();
        }

        public override void SaveConfigs()
        {
            AppConfig.CaptureHideInterface = ichkHideSelf.Checked;
            AppConfig.CaptureIncludeCursor = ichkIncludeCursor.Checked;  
        }

        public override void LoadConfigs()
        {
            LoadImageFileFormats();
            ichkHideSelf.Checked = AppConfig.CaptureHideInterface;
            ichkIncludeCursor.Checked = AppConfig.CaptureIncludeCursor;
            LoadDPIs();
        }

        public override void Reset()
        {
            base.Reset();
            // Defaults: hide the main panel during capture, leave the cursor out.
            ichkHideSelf.Checked = true;
            ichkIncludeCursor.Checked = false;
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("ButtonTakeScreenshot");
            ichkIncludeCursor.DescText = LangEx.Get("AdvancedCaptureIncludeCursor");
            ichkHideSelf.DescText = LangEx.Get("AdvancedCaptureHideMainPanel"); 
            UpdateLayout();
        }

        private void LoadImageFileFormats()
        {
        }

        private void LoadDPIs()
        {
        }
        
        private void UpdateLayout()
        {
            this.SuspendLayout();
            ichkHideSelf.Font = ichkIncludeCursor.Font = Fonts.Font12;
            lblTitle.Font = Fonts.Font14;

            SetLabelLeft();
            

            // The cursor box is placed from the hide box's Bottom, so the hide box must be
            // positioned first.
            ichkHideSelf.Top = lblTitle.Bottom  + DpiProcessor.GetScaledValue(9,ScaleXY.Y);
            ichkIncludeCursor.Top = ichkHideSelf.Bottom  + DpiProcessor.GetScaledValue(14,ScaleXY.Y);
            
            // Both boxes share the same pair of images, replacing the ones the designer loaded
            // from resources each time layout runs.
            ichkHideSelf.CheckedImage = ichkIncludeCursor.CheckedImage = ResMgr.Table.OptionsDown;
            ichkHideSelf.UncheckedImage = ichkIncludeCursor.UncheckedImage = ResMgr.Table.Options;

            
            // Height follows the lower box so the control fits its content.
            this.Height = ichkIncludeCursor.Bottom + 5; 
            this.ResumeLayout();
        }

        private void SetLabelLeft()
        { 
             
        }
    }
}
