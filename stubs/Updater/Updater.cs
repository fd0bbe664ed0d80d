// Stand-in for the maker's update library (Zenvitor.CommUtilities.Native.Updater). It asks the
// local web-service stand-in (http://{AppConfig.ServiceHost}/version, a plain version text) for
// the published version and compares it with App.Version.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.CommUtilities.Native
{
    public static class Updater
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Updater));

        /// <summary>Asks, then tells the user: a newer version (offering the download page) or up to date.</summary>
        public static void Check()
        {
            string published;
            int cmp = Compare(out published);
            if (cmp > 0)
            {
                Offer(null, published);
            }
            else if (cmp == 0)
            {
                StandinDialog.Show(null, Lang.Get("CommUpdates"), Lang.Get("UpdateUpToDate"), null, Lang.Get("ButtonOK"), null);
            }
            else
            {
                StandinDialog.Show(null, Lang.Get("CommUpdates"), Lang.Get("UpdateFailed"), null, Lang.Get("ButtonOK"), null);
            }
        }

        /// <summary>
        /// The same question in the background; a newer version is offered on the UI thread, owned
        /// by the main window; otherwise the answer is only logged.
        /// </summary>
        public static void CheckSilent()
        {
            var thread = new Thread(() =>
            {
                string published;
                int cmp = Compare(out published);
                if (cmp > 0)
                {
                    log.InfoFormat("Update: version {0} is available (running {1}).", published, App.Version);
                    RecorderMainForm.Instance.SafeInvokeCallback(() => Offer(RecorderMainForm.Instance, published));
                }
                else if (cmp == 0)
                {
                    log.InfoFormat("Update: {0} is up to date.", App.Version);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Offers the newer version; Yes opens the download page.</summary>
        private static void Offer(IWin32Window owner, string published)
        {
            var text = Lang.Get("UpdateNewVersion").Replace("[#Version#]", published);
            if (StandinDialog.Show(owner, Lang.Get("CommUpdates"), text, null, Lang.Get("ButtonYes"), Lang.Get("ButtonNo")) == DialogResult.OK)
            {
                FileManager.OpenWebUrl(Urls.Download);
            }
        }

        /// <summary>
        /// 1 when the published version is newer than App.Version, 0 when it is not,
        /// -1 when the server cannot be asked or answers no version.
        /// </summary>
        private static int Compare(out string published)
        {
            published = null;
            string url = "http://" + AppConfig.ServiceHost + "/version";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 5000;
                request.ReadWriteTimeout = 5000;
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    published = reader.ReadToEnd().Trim();
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Update check at {0} failed: {1}", url, ex.Message);
                return -1;
            }

            Version latest = ParseVersion(published);
            Version current = ParseVersion(App.Version);
            if (latest == null || current == null)
            {
                log.ErrorFormat("Update check: cannot compare \"{0}\" with \"{1}\".", published, App.Version);
                return -1;
            }
            return latest > current ? 1 : 0;
        }

        /// <summary>"V2.4.3.0 (Build 09/06/2022)" and "2.4.3" both read as a version; missing parts count as 0.</summary>
        private static Version ParseVersion(string text)
        {
            var match = Regex.Match(text ?? "", @"\d+(\.\d+){0,3}");
            if (!match.Success)
            {
                return null;
            }
            var parts = match.Value.Split('.');
            var numbers = new int[4];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!int.TryParse(parts[i], out numbers[i]))
                {
                    return null;
                }
            }
            return new Version(numbers[0], numbers[1], numbers[2], numbers[3]);
        }
    }
}
