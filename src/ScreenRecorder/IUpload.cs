/*
 * Declares one file upload that reports through begin, progress and result events. Subscribe
 * before calling StartUploading, or the begin event may be missed; StopUploading ends the upload.
 */
namespace Zenvitor.ScreenRecorder
{
    interface IUpload
    {
        event UploadingBeginHandler UploadingBegin;
        event UploadingProgressChangedHandler UploadingProgressChanged;
        event UploadingResultGotHandler UploadingResultGot;

        string FilePath { get;}

        bool CanUploadInWebpage { get; }
        string WebpageToUpload { get; }

        bool StartUploading();
        void StopUploading();
    }
}
