using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Language section: one choice per language file. OK changes the language at once through
    /// LangProcessor, which re-texts the open windows and keeps the choice in AppConfig.
    /// </summary>
    public class SettingCtrlLang : SettingCtrlBase
    {
        private Label lblTitle;
        private List<RadioButton> radios = new List<RadioButton>();

        public SettingCtrlLang()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The language chosen on the page (null when none is).
        /// </summary>
        public string SelectedLanguage
        {
            get
            {
                foreach (var rdo in radios)
                {
                    // Tag holds the language as listed by LangEx.Languages, not the displayed
                    // name.
                    if (rdo.Checked) return (string)rdo.Tag;
                }
                return null;
            }
            set
            {
                foreach (var rdo in radios)
                {
                    // Compared ignoring case. A value that matches no tag, null included, unchecks
                    // every choice, and the getter then returns null.
                    rdo.Checked = string.Equals((string)rdo.Tag, value, System.StringComparison.OrdinalIgnoreCase);
                }
            }
        }

        public override void SaveConfigs()
        {
            string lang = SelectedLanguage;
            // With nothing chosen, or the current language chosen again, no change is made and the
            // windows are not re-texted.
            if (lang != null && lang != AppConfig.AppLanguage)
            {
                LangProcessor.ChangeLanguage(lang);
            }
        }

        public override void LoadConfigs()
        {
            // The choices are built on the first load only. Later loads just reselect, so
            // languages added afterwards do not appear until the page is recreated.
            if (radios.Count == 0)
            {
                foreach (string lang in LangEx.Languages)
                {
                    var rdo = new RadioButton();
                    rdo.AutoSize = true;
                    rdo.Name = "rdo" + lang;
                    rdo.Tag = lang;
                    // Each language is offered under the name it gives itself.
                    rdo.Text = LangEx.GetLanguageName(lang);
                    radios.Add(rdo);
                    this.Controls.Add(rdo);
                }
            }
            SelectedLanguage = AppConfig.AppLanguage;
        }

        public override void Reset()
        {
            base.Reset();
            // Only the selection moves here; the language itself changes when SaveConfigs runs.
            SelectedLanguage = LangEx.DefaultLanguage;
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("CommLanguage");
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();
            lblTitle.Font = Fonts.Font14;
            int top = lblTitle.Bottom + DpiProcessor.GetScaledValue(9, ScaleXY.Y);
            foreach (var rdo in radios)
            {
                rdo.Font = Fonts.Font12;
                rdo.Left = DpiProcessor.GetScaledValue(64, ScaleXY.X);
                rdo.Top = top;
                top = rdo.Bottom + DpiProcessor.GetScaledValue(10, ScaleXY.Y);
            }
            // SettingForm stretches this last section to the panel's height; it only may grow.
            this.Height = System.Math.Max(this.Height, top);
            this.ResumeLayout();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Language";
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlLang";
            this.Size = new Size(525, 94);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
