using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Audio section: the file format of audio-only recordings (AppConfig.RecAudioFileFormat).
    /// </summary>
    public class SettingCtrlAudio : SettingCtrlBase
    {
        private Label lblTitle;
        private Label lblOutputType;
        private RoundDropDownList cboOutputType;

        public SettingCtrlAudio()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
            lblTitle.Font = Fonts.Font14;
            cboOutputType.ComboBox.ForeColor = Color.FromArgb(52, 52, 52);
        }

        public override void SaveConfigs()
        {
            if (cboOutputType.ComboBox.SelectedItem != null)
            {
                AppConfig.RecAudioFileFormat = cboOutputType.ComboBox.SelectedItem.ToString();
            }
        }

        public override void LoadConfigs()
        {
            // As in the video section, the format actually selected (MP3 when the stored one is
            // not offered) is written back.
            AppConfig.RecAudioFileFormat = ComboBoxExtensions.LoadItemsWithFix(cboOutputType.ComboBox,
                RecordEnv.AudioFileFormats, AppConfig.RecAudioFileFormat, "MP3");
        }

        public override void Reset()
        {
            base.Reset();
            ComboBoxExtensions.LoadItemsWithFix(cboOutputType.ComboBox, RecordEnv.AudioFileFormats, "MP3", "MP3");
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("RecordAudio");
            lblOutputType.Text = LangEx.Get("OptionsOutputType");
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();
            cboOutputType.AutoSize = false;
            cboOutputType.Height = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            lblOutputType.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue(16, ScaleXY.Y);
            cboOutputType.Top = lblOutputType.Top + (lblOutputType.Height - cboOutputType.Height) / 2;
            cboOutputType.Left = lblOutputType.Right + DpiProcessor.GetScaledValue(12, ScaleXY.X);
            this.Height = cboOutputType.Bottom + DpiProcessor.GetScaledValue(6, ScaleXY.Y);
            this.ResumeLayout();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblOutputType = new Label();
            this.cboOutputType = new RoundDropDownList();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Audio";
            this.lblOutputType.AutoSize = true;
            this.lblOutputType.Location = new Point(61, 60);
            this.lblOutputType.Name = "lblOutputType";
            this.lblOutputType.Text = "Output format";
            this.cboOutputType.Font = new Font("Arial", 9F);
            this.cboOutputType.Location = new Point(180, 54);
            this.cboOutputType.Name = "cboOutputType";
            this.cboOutputType.Size = new Size(200, 20);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.cboOutputType);
            this.Controls.Add(this.lblOutputType);
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlAudio";
            this.Size = new Size(462, 104);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
