// Stand-in for the maker's upload library (Zenvitor.Net.Upload): upload to the ShowMore (RecCloud)
// cloud. With video details it sends the file to the local stand-in server (AppConfig.ServiceHost);
// without them it opens the server's upload page.
using System;
using System.Collections.Generic;
using Zenvitor.CommUtilities.Showmore;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.Net.Upload
{
    public class VideoFileToShowMoreUpload : UploadBase
    {
        private readonly ShowMoreVideoMeta meta;

        /// <summary>Upload in the web page: StartUploading opens the cloud's upload page.</summary>
        public VideoFileToShowMoreUpload()
            : base("")
        {
        }

        public VideoFileToShowMoreUpload(ShowMoreVideoMeta meta)
            : base(meta?.FilePath ?? "")
        {
            this.meta = meta;
        }

        /// <summary>SHOWMORE, or RECCLOUD when the upload was started from the RecCloud button.</summary>
        public override string ResultType { get; set; } = "SHOWMORE";

        private string Service
        {
            get { return ResultType == "RECCLOUD" ? "reccloud" : "showmore"; }
        }

        public override string WebpageToUpload
        {
            get { return UploadServer.UploadPage(Service); }
        }

        public override bool StartUploading()
        {
            if (meta == null)
            {
                FileManager.OpenWebUrl(WebpageToUpload);
                return true;
            }
            return base.StartUploading();
        }

        internal override string Upload(Action<double> progress, UploadCancel cancel)
        {
            var fields = new Dictionary<string, string>
            {
                ["title"] = meta.Title ?? "",
                ["desc"] = meta.Desc ?? "",
                ["privacy"] = ShowmoreUploader.Level(meta.Permission),
                ["password"] = meta.Password ?? "",
                ["category"] = meta.Category?.Name ?? ""
            };
            return (string)UploadServer.SendFile(Service, FilePath, fields, progress, cancel)["url"];
        }
    }
}
