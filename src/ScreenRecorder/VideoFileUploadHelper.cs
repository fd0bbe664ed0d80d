/*
 * Sends a recorded file or a plain file path to an upload destination chosen by a string key.
 * UploadRecordAVFile handles recording files. For YouTube, FTP and ShowMore/RecCloud it opens a
 * dialog, then stores the new uploader in the file's Uploader property before starting it. Any
 * other key falls through to UploadCommonFile, which starts an uploader created without the path
 * and then shows a localized message containing the path. Keys must match exactly, including case.
 */
using System;
using System.Windows.Forms;
using Zenvitor.Net.Upload;

namespace Zenvitor.ScreenRecorder
{
    static class UploadHelper
    {
        public static void UploadRecordAVFile(Form callerForm, RecordAVFile file, string destination)
        {
            // A missing or nonexistent file is ignored silently, so no dialog opens and the file's
            // Uploader stays unchanged.
            if (file == null || !file.Exists)
            {
                return;
            }

            switch (destination)
            {
                case "YOUTUBE":
                    // meta is only used when the dialog returns true, and the cast below holds
                    // because Uploader was just assigned a VideoFileToYouTubeUpload.
                    VideoMeta meta = null;
                    if (YoutubeUploadForm.Show(callerForm, file.FullPath, out meta))
                    {
                        file.Uploader = new VideoFileToYouTubeUpload(file.FullPath);
                        ((VideoFileToYouTubeUpload)file.Uploader).Meta = meta;
                        file.Uploader.StartUploading();
                    }
                    break;
                case "FTP":
                    // If this dialog is cancelled, no uploader is created and any earlier Uploader
                    // on the file is kept.
                    if (FTPUploadForm.Show(callerForm))
                    {
                        file.Uploader = new VideoFileToFtpUpload(file.FullPath);
                        file.Uploader.StartUploading();
                    }
                    break;
                // Both keys share one path, and the key itself is passed on to become the
                // uploader's ResultType.
                case "SHOWMORE":
                case "RECCLOUD":
                    UploadToShowMore(callerForm, file, destination);
                    break;
                // Other keys such as "VIMEO" go on with only the file's path; a key neither switch
                // lists, for example lowercase "vimeo", does nothing.
                default:
                    UploadCommonFile(callerForm, file.FullPath, destination);
                    break;
            }
        }

        public static void UploadCommonFile(Form callerForm, string filePath, string destination)
        {
            switch (destination)
            {
                case "YOUTUBE":
                case "FTP":
                    throw new NotImplementedException("Common file of only path uploaded to YouTube and FTP not implemented yet!");
                case "SHOWMORE":
                    // The message text is the localized upload-in-web-page string, a newline, then
                    // the file path.
                    new VideoFileToShowMoreUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "GOOGLEDRIVE":
                    new VideoFileToGoogleDriveUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "VIMEO":
                    new VideoFileToVimeoUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "DROPBOX":
                    new VideoFileToDropboxUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "YOUKU":
                    new VideoFileToYOUKUUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "IQIYI":
                    new VideoFileToiQIYIUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
            }
        }

        static void UploadToShowMore(Form callerForm, RecordAVFile file, string destination)
        {
            // Without a logged-in account, the uploader is built only to read WebpageToUpload
            // after ResultType is set to the key. It is never started.
            if (!Account.IsLogged)
            {
                FileManager.OpenWebUrl(new VideoFileToShowMoreUpload() { ResultType = destination }.WebpageToUpload);
                return;
            }

            ShowMoreVideoMeta meta = null;

            // Only on confirmation is the uploader built from the dialog's metadata, stored on the
            // file, then started.
            if (ShowMoreUploadForm.Show(callerForm, file.FullPath, out meta))
            {
                file.Uploader = new VideoFileToShowMoreUpload(meta) { ResultType = destination };
                file.Uploader.StartUploading();
            }
        }
    }
}
