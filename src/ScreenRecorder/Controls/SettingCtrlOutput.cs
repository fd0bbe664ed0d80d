/*
 * A settings page for the recording output folder. The path text is loaded from
 * AppConfig.OutputAutoSaveDir, written back on SaveConfigs and replaced with the default directory
 * on Reset. The browse button changes only the displayed text. The open button opens the folder
 * stored in AppConfig, so a folder picked but not yet saved is not the one opened.
 */
using Zenvitor.CommUtilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    public partial class SettingCtrlOutput : SettingCtrlBase
    {
        public SettingCtrlOutput()
        {
            InitializeComponent();
        }

        public override void SaveConfigs()
        {
            AppConfig.OutputAutoSaveDir = txtOutputFolder.Text;
        }

        public override void LoadConfigs()
        {
            txtOutputFolder.Text = AppConfig.OutputAutoSaveDir;
        }

        public override void Reset()
        {
            base.Reset();

            txtOutputFolder.Text = FileDirectoryProcessor.DefaultOutputDirectory;
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("CommOuputFolder");
            UpdateLayout();
        }

        /// <summary>
        /// The dialog starts at the stored folder only if that folder exists. An OK result with an
        /// empty path leaves the text as it was.
        /// </summary>
        private void btnAutoSaveFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = LangEx.Get("OptionsChooseOutputFolder");
                dialog.ShowNewFolderButton = true;
                dialog.RootFolder = Environment.SpecialFolder.Desktop;
                if (Directory.Exists(AppConfig.OutputAutoSaveDir))
                {
                    dialog.SelectedPath = AppConfig.OutputAutoSaveDir;
                }

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(dialog.SelectedPath))
                    {
                        txtOutputFolder.Text = dialog.SelectedPath;
                    }
                }
            }
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            FileDirectoryProcessor.OpenDirectory(AppConfig.OutputAutoSaveDir, "");
        }

        /// <summary>
        /// The buttons are centred on the text box: Top = box Top + (box Height − button Height) /
        /// 2. For example, a 30 px box and a 20 px button give box Top + 5. Both buttons sit to the
        /// right of the box, browse first.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            txtOutputFolder.Font = Fonts.Font12;
            lblTitle.Font = Fonts.Font14;

            txtOutputFolder.AutoSize = true;
            txtOutputFolder.Height = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            txtOutputFolder.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue(8, ScaleXY.Y);

            btnAutoSaveFolder.Top = btnOpenFolder.Top = txtOutputFolder.Top + (txtOutputFolder.Height - btnOpenFolder.Height) / 2;

            btnAutoSaveFolder.Left = txtOutputFolder.Right + DpiProcessor.GetScaledValue(15, ScaleXY.X);
            btnOpenFolder.Left = btnAutoSaveFolder.Right + DpiProcessor.GetScaledValue(14, ScaleXY.X);

            btnAutoSaveFolder.SetImages(ResMgr.Table.FindFiles, ResMgr.Table.FindFilesHover, ResMgr.Table.FindFilesDown);
            btnOpenFolder.SetImages(ResMgr.Table.OpentTheRecordingKing, ResMgr.Table.OpentTheRecordingKingHover, ResMgr.Table.OpentTheRecordingKingDown);
            btnAutoSaveFolder.ImageSize = DpiProcessor.GetScaledSize(16, 16);
            btnOpenFolder.ImageSize = DpiProcessor.GetScaledSize(20, 20);

            // The control ends 5 px below the text box, so its height follows the scaled layout.
            this.Height = txtOutputFolder.Bottom + 5;

            this.ResumeLayout();
        }
    }
}
