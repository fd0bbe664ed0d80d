// Stand-in for the maker's upload library (Zenvitor.Net.Upload): FTP upload. This one is a real
// transfer (FtpWebRequest: MKD for the remote folder, then STOR in passive binary mode) to the
// server named by the FTP settings (AppConfig.UploadFtp*).
using System;
using System.IO;
using System.Linq;
using System.Net;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.Net.Upload
{
    public class VideoFileToFtpUpload : UploadBase
    {
        public VideoFileToFtpUpload(string filePath)
            : base(filePath)
        {
        }

        public override string ResultType { get; set; } = "FTP";

        public override bool CanUploadInWebpage
        {
            get { return false; }
        }

        public override string WebpageToUpload
        {
            get { return ""; }
        }

        internal override string Upload(Action<double> progress, UploadCancel cancel)
        {
            // "ftp://host/base/" or "host" are both accepted as the server address.
            string address = (AppConfig.UploadFtpUrl ?? "").Trim();
            if (address.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
            {
                address = address.Substring(6);
            }
            address = address.Trim('/');
            string host = address;
            string basePath = "";
            int slash = address.IndexOf('/');
            if (slash >= 0)
            {
                host = address.Substring(0, slash);
                basePath = address.Substring(slash + 1);
            }
            if (host == "")
            {
                throw new InvalidOperationException(LangEx.Get("UploadHostNotBlank"));
            }

            int port;
            if (!int.TryParse((AppConfig.UploadFtpPort ?? "").Trim(), out port) || port <= 0 || port > 65535)
            {
                port = 21;
            }

            string user = AppConfig.UploadFtpUserName ?? "";
            var credentials = user == ""
                ? new NetworkCredential("anonymous", "anonymous@")
                : new NetworkCredential(user, AppConfig.UploadFtpPassword ?? "");

            string[] folders = (basePath + "/" + (AppConfig.UploadFtpRemoteDir ?? ""))
                .Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            string root = string.Format("ftp://{0}:{1}/", host, port);

            // Each level of the remote folder is made; a level that exists already answers 550.
            string dir = "";
            foreach (string folder in folders)
            {
                dir += Uri.EscapeDataString(folder) + "/";
                var mkd = CreateRequest(root + dir, WebRequestMethods.Ftp.MakeDirectory, credentials, cancel);
                try
                {
                    using (mkd.GetResponse())
                    {
                    }
                }
                catch (WebException ex) when (!cancel.Cancelled
                    && (ex.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                }
            }

            string name = Path.GetFileName(FilePath);
            var stor = CreateRequest(root + dir + Uri.EscapeDataString(name), WebRequestMethods.Ftp.UploadFile, credentials, cancel);
            using (var file = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stor.ContentLength = file.Length;
                using (Stream body = stor.GetRequestStream())
                {
                    UploadServer.CopyWithProgress(file, body, file.Length, progress, cancel);
                }
            }
            using (var response = (FtpWebResponse)stor.GetResponse())
            {
                cancel.ThrowIfCancelled();
                if (response.StatusCode != FtpStatusCode.ClosingData && response.StatusCode != FtpStatusCode.FileActionOK)
                {
                    throw new WebException(response.StatusDescription);
                }
            }

            return root + string.Join("/", folders.Concat(new[] { name }));
        }

        private static FtpWebRequest CreateRequest(string uri, string method, NetworkCredential credentials, UploadCancel cancel)
        {
            var request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Credentials = credentials;
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = false;
            request.Proxy = null;
            request.Timeout = 30000;
            cancel.Use(request);
            return request;
        }
    }
}
