// Stand-in for the maker's upload library (Zenvitor.Net.Upload): YouTube upload. The file goes to
// the local stand-in server (AppConfig.ServiceHost), which stores it and answers its page address.
using System;
using System.Collections.Generic;

namespace Zenvitor.Net.Upload
{
    /// <summary>Title, description and privacy sent with a YouTube upload.</summary>
    public class VideoMeta
    {
        public string Title { get; set; } = "";
        public string Description { get; set; } = "";
        /// <summary>public, unlisted or private.</summary>
        public string Privacy { get; set; } = "private";
    }

    public class VideoFileToYouTubeUpload : UploadBase
    {
        public VideoFileToYouTubeUpload(string filePath)
            : base(filePath)
        {
        }

        public VideoMeta Meta { get; set; }

        public override string ResultType { get; set; } = "YOUTUBE";

        public override string WebpageToUpload
        {
            get { return UploadServer.UploadPage("youtube"); }
        }

        internal override string Upload(Action<double> progress, UploadCancel cancel)
        {
            VideoMeta meta = Meta ?? new VideoMeta();
            var fields = new Dictionary<string, string>
            {
                ["title"] = meta.Title,
                ["desc"] = meta.Description,
                ["privacy"] = meta.Privacy
            };
            return (string)UploadServer.SendFile("youtube", FilePath, fields, progress, cancel)["url"];
        }
    }
}
