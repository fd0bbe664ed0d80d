using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Main panel section: what closing the main window does (minimize to the tray or exit), and
    /// whether to ask every time (the same two settings as CloseActionForm).
    /// </summary>
    public class SettingCtrlMainPanel : SettingCtrlBase
    {
        private Label lblTitle;
        private Label lblCloseAction;
        private RadioButton rdoMinimizeToTray;
        private RadioButton rdoExit;
        private ImageCheckBox chkAskEveryTime;

        public SettingCtrlMainPanel()
        {
            InitializeComponent();
        }

        public override void SaveConfigs()
        {
            // Only the tray choice is stored; Exit is implied by false.
            AppConfig.AppCloseToTray = rdoMinimizeToTray.Checked;
            AppConfig.AppExitConfirm = chkAskEveryTime.Checked;
        }

        public override void LoadConfigs()
        {
            rdoMinimizeToTray.Checked = AppConfig.AppCloseToTray;
            // Both buttons are set, so the page shows the stored value whatever was checked
            // before.
            rdoExit.Checked = !AppConfig.AppCloseToTray;
            chkAskEveryTime.Checked = AppConfig.AppExitConfirm;
        }

        public override void Reset()
        {
            base.Reset();
            // Checking one radio button unchecks its sibling in the same parent, so rdoExit
            // follows.
            rdoMinimizeToTray.Checked = true;
            chkAskEveryTime.Checked = true;
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("OptionsMainPanel");
            lblCloseAction.Text = Zenvitor.CommUtilities.Lang.Get("CommCloseActionTitle");
            rdoMinimizeToTray.Text = Zenvitor.CommUtilities.Lang.Get("CommCloseActionMinimizeToSystemTray");
            rdoExit.Text = Zenvitor.CommUtilities.Lang.Get("CommCloseActionExitProgram");
            chkAskEveryTime.DescText = LangEx.Get("OptionsCloseAskEveryTime");
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();
            lblTitle.Font = Fonts.Font14;
            lblCloseAction.Font = rdoMinimizeToTray.Font = rdoExit.Font = chkAskEveryTime.Font = Fonts.Font12;
            chkAskEveryTime.CheckedImage = ResMgr.Table.OptionsDown;
            chkAskEveryTime.UncheckedImage = ResMgr.Table.Options;

            int space = DpiProcessor.GetScaledValue(10, ScaleXY.Y);
            lblCloseAction.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue(9, ScaleXY.Y);
            rdoMinimizeToTray.Top = lblCloseAction.Bottom + space;
            rdoExit.Top = rdoMinimizeToTray.Bottom + space;
            chkAskEveryTime.Top = rdoExit.Bottom + space;
            // The choices and the check box line up under the close-action caption.
            rdoMinimizeToTray.Left = rdoExit.Left = chkAskEveryTime.Left = lblCloseAction.Left;

            this.Height = chkAskEveryTime.Bottom + 5;
            this.ResumeLayout();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblCloseAction = new Label();
            this.rdoMinimizeToTray = new RadioButton();
            this.rdoExit = new RadioButton();
            this.chkAskEveryTime = new ImageCheckBox();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Main Panel";
            this.lblCloseAction.AutoSize = true;
            this.lblCloseAction.Location = new Point(64, 50);
            this.lblCloseAction.Name = "lblCloseAction";
            this.lblCloseAction.Text = "When closing the main window";
            this.rdoMinimizeToTray.AutoSize = true;
            this.rdoMinimizeToTray.Location = new Point(64, 70);
            this.rdoMinimizeToTray.Name = "rdoMinimizeToTray";
            this.rdoMinimizeToTray.Text = "Minimize to system tray";
            this.rdoExit.AutoSize = true;
            this.rdoExit.Location = new Point(64, 90);
            this.rdoExit.Name = "rdoExit";
            this.rdoExit.Text = "Exit program";
            this.chkAskEveryTime.AutoSize = true;
            this.chkAskEveryTime.CheckOnClick = true;
            this.chkAskEveryTime.Cursor = Cursors.Hand;
            this.chkAskEveryTime.DescText = "Ask me every time";
            this.chkAskEveryTime.Location = new Point(64, 110);
            this.chkAskEveryTime.Name = "chkAskEveryTime";
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.chkAskEveryTime);
            this.Controls.Add(this.rdoExit);
            this.Controls.Add(this.rdoMinimizeToTray);
            this.Controls.Add(this.lblCloseAction);
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlMainPanel";
            this.Size = new Size(469, 136);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
