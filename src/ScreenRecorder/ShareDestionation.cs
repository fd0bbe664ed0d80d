/*
 * Turns a capture surface into PNG bytes and posts them to the share service on the host that
 * AppConfig.ServiceHost names, with the target in the query string. The service must answer JSON
 * whose status is 1, and its url is then logged. Any failure along the way, from encoding to an
 * answer that refuses, is logged and turns into false.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using log4net;
using Newtonsoft.Json.Linq;
using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.ScreenRecorder.Drawing;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Stand-in for the web service that shares a screenshot: the PNG is posted to the local
    /// stand-in server (http://AppConfig.ServiceHost/share?target=...), and the link it answers is logged.
    /// </summary>
    public class ShareDestionation : IDisposable
    {
        private ILog log = LogManager.GetLogger(typeof(ShareDestionation));
        private readonly ShareTarget target;

        public ShareDestionation(ShareTarget target)
        {
            this.target = target;
        }

        /// <summary>
        /// Returns true only after an answer with status 1. Every exception is caught here, so
        /// callers see only the flag.
        /// </summary>
        public bool Export(CaptureSurface surf)
        {
            try
            {
                byte[] png;
                // Before cloning, GetImage deselects the surface's elements and flattens them into
                // its image, so an export changes the surface itself.
                using (Image image = ScreenshotExport.GetImage(surf))
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    png = stream.ToArray();
                }
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "image/png";
                    byte[] answer = client.UploadData("http://" + AppConfig.ServiceHost + "/share?target=" + target, "POST", png);
                    JObject json = JObject.Parse(Encoding.UTF8.GetString(answer));
                    // A missing status converts to null and also fails this test. The thrown
                    // message is the answer's info text, which then reaches the error log.
                    if ((int?)json["status"] != 1)
                        throw new InvalidOperationException((string)json["info"]);
                    log.InfoFormat("Screenshot shared to {0}: {1}", target, (string)json["url"]);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to share the screenshot to {0}, {1}.", target, ex.Message);
                return false;
            }
        }

        public void Dispose()
        {
        }
    }
}
