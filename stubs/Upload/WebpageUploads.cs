// Stand-in for the maker's upload library (Zenvitor.Net.Upload): destinations that are uploaded to
// in the web page. StartUploading opens the upload page of the local stand-in server
// (AppConfig.ServiceHost) for that service.
using Zenvitor.ScreenRecorder;

namespace Zenvitor.Net.Upload
{
    public abstract class WebpageUpload
    {
        protected abstract string Service { get; }

        public string WebpageToUpload
        {
            get { return UploadServer.UploadPage(Service); }
        }

        public bool StartUploading()
        {
            FileManager.OpenWebUrl(WebpageToUpload);
            return true;
        }
    }

    public class VideoFileToGoogleDriveUpload : WebpageUpload
    {
        protected override string Service => "googledrive";
    }

    public class VideoFileToDropboxUpload : WebpageUpload
    {
        protected override string Service => "dropbox";
    }

    public class VideoFileToVimeoUpload : WebpageUpload
    {
        protected override string Service => "vimeo";
    }

    public class VideoFileToYOUKUUpload : WebpageUpload
    {
        protected override string Service => "youku";
    }

    public class VideoFileToiQIYIUpload : WebpageUpload
    {
        protected override string Service => "iqiyi";
    }
}
