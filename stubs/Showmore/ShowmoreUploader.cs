// Replacement for the maker's ShowMore cloud library (Zenvitor.CommUtilities.Showmore): the cloud
// upload client. The cloud is stood in for by the local stand-in server (AppConfig.ServiceHost,
// routes /showmore/...); the API_BASEURL_* addresses the program sets are kept but never dialled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net;
using Newtonsoft.Json.Linq;
using Zenvitor.Net.Upload;

namespace Zenvitor.CommUtilities.Showmore
{
    public class ShowmoreUploader
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ShowmoreUploader));
        private readonly object sync = new object();
        private UploadCancel cancel;
        private string videoId;

        public string API_BASEURL_CLIENT { get; set; }
        public string API_BASEURL_USER { get; set; }
        public TaskInfo TaskInfo { get; set; }

        /// <summary>
        /// Starts sending TaskInfo.FileName on a worker thread; the callbacks come on that thread.
        /// </summary>
        public void StartUpload(Action<ShowmoreUploader, TaskCreatedEventArgs> created,
            Action<ShowmoreUploader, UploadProgressChangedEventArgs> progressChanged,
            Action<ShowmoreUploader, UploadCompletedEventArgs> completed)
        {
            var c = new UploadCancel();
            lock (sync)
            {
                cancel?.Cancel();
                cancel = c;
            }
            TaskInfo task = TaskInfo ?? new TaskInfo();

            new Thread(() =>
            {
                var result = new UploadCompletedEventArgs();
                try
                {
                    created?.Invoke(this, new TaskCreatedEventArgs { TaskId = Guid.NewGuid().ToString("N") });
                    var fields = new Dictionary<string, string>
                    {
                        ["title"] = task.Title ?? "",
                        ["desc"] = task.Description ?? "",
                        ["privacy"] = task.ManualPublish ? "private" : Level(task.Permission),
                        ["password"] = task.Password ?? "",
                        ["category"] = task.Category?.Name ?? ""
                    };
                    int last = -1;
                    JObject data = UploadServer.SendFile("showmore", task.FileName, fields, p =>
                    {
                        if ((int)p != last && !c.Cancelled)
                        {
                            last = (int)p;
                            progressChanged?.Invoke(this, new UploadProgressChangedEventArgs { ProgressPercentage = last });
                        }
                    }, c);
                    videoId = (string)data["id"];
                    result.VideoUrl = (string)data["url"];
                    result.PlayUrl = (string)data["play_url"];
                }
                catch (UploadRefusedException ex)
                {
                    result.Error = new Exception(ex.Answer);
                }
                catch (Exception ex)
                {
                    result.Error = ex;
                }

                lock (sync)
                {
                    if (c.Cancelled || c.Finished)
                    {
                        return;
                    }
                    c.Finished = true;
                }
                log.InfoFormat("Cloud upload of {0} ended: {1}.", task.FileName, result.Error?.Message ?? result.VideoUrl);
                completed?.Invoke(this, result);
            }) { IsBackground = true, Name = "ShowMore upload" }.Start();
        }

        /// <summary>Stops a running upload; after the end it does nothing. No callback follows.</summary>
        public void CancelUpload()
        {
            lock (sync)
            {
                if (cancel == null || cancel.Finished)
                {
                    return;
                }
                cancel.Cancel();
            }
        }

        /// <summary>Sends the details of TaskInfo for the uploaded video; the callback comes on a worker thread.</summary>
        public void UpdateInfo(Action<bool, Exception> result)
        {
            TaskInfo task = TaskInfo ?? new TaskInfo();
            string id = videoId;
            new Thread(() =>
            {
                try
                {
                    var body = new JObject
                    {
                        ["id"] = id ?? "",
                        ["title"] = task.Title ?? "",
                        ["desc"] = task.Description ?? "",
                        ["permission"] = Level(task.Permission),
                        ["password"] = task.Password ?? "",
                        ["category"] = task.Category?.Name ?? "",
                        ["publish"] = true
                    };
                    JObject answer = UploadServer.PostJson("/showmore/update", body, 15000);
                    bool ok = (int?)answer["status"] == 1;
                    result?.Invoke(ok, ok ? null : new Exception((string)answer["info"] ?? answer.ToString()));
                }
                catch (Exception ex)
                {
                    result?.Invoke(false, ex);
                }
            }) { IsBackground = true, Name = "ShowMore update" }.Start();
        }

        /// <summary>
        /// Categories offered by the cloud in a language; never empty ("Others" when the server
        /// cannot be reached).
        /// </summary>
        public static CategoryInfo[] GetCategries(string lang)
        {
            try
            {
                JObject answer = UploadServer.GetJson("/showmore/categories?lang=" + Uri.EscapeDataString(lang ?? ""), 3000);
                var list = (answer["data"] as JArray)?.Select(t => new CategoryInfo
                {
                    Id = (string)t["id"],
                    Name = (string)t["name"],
                    DisplayName = (string)t["display_name"]
                }).ToArray();
                if (list != null && list.Length > 0)
                {
                    return list;
                }
            }
            catch (Exception ex)
            {
                log.WarnFormat("Cloud categories not available: {0}", ex.Message);
            }
            return new[] { new CategoryInfo { Id = "0", Name = "Others", DisplayName = "Others" } };
        }

        internal static string Level(enumVideoPermission permission)
        {
            switch (permission)
            {
                case enumVideoPermission.Public: return "public";
                case enumVideoPermission.Unlisted: return "unlisted";
                case enumVideoPermission.Password: return "password";
                default: return "private";
            }
        }
    }
}
