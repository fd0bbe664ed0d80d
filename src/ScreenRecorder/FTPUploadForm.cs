using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The FTP server settings asked before an FTP upload: UploadSettingForm on its FTP page, with
    /// the FTP fields checked. OK stores the settings.
    /// </summary>
    public static class FTPUploadForm
    {
        public static bool Show(Form owner)
        {
            using (var form = new UploadSettingForm { ShowingTab = UploadSettingForm.Tab.FTP, ValidateFtp = true })
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
            }

            AppConfig.SaveConfig();
            return true;
        }
    }
}
