/*
 * Holds one recorded file's stored path, size, duration and upload addresses, and raises
 * PropertyChanged whenever one of these texts changes to a different value. Only the members
 * marked JsonProperty are written by RecordAVFileMgr's JSON store, so CanOperate and the uploader
 * are never persisted. FileName, Exists and IsAudio are worked out from FullPath on each read.
 * Setting Uploader subscribes to that uploader's three events and raises them again. On a
 * successful result, the returned address is stored and the list is saved before listeners hear of
 * it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// One recorded file of the file list: its path, size and duration texts, whether it is ready,
    /// the addresses it was uploaded to, and the uploader working on it (whose events it passes on).
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    internal class RecordAVFile : INotifyPropertyChanged
    {
        private string fullPath = "";
        private string size = "";
        private string duration = "";
        private string youtubeUrl = "";
        private string ftpUrl = "";
        private string showMoreUrl = "";
        private string recCloudUrl = "";
        private IUpload uploader;

        public event PropertyChangedEventHandler PropertyChanged;
        public event UploadingBeginHandler UploadingBegin;
        public event UploadingProgressChangedHandler UploadingProgressChanged;
        public event UploadingResultGotHandler UploadingResultGot;

        [JsonProperty]
        public string FullPath
        {
            get { return fullPath; }
            // Null is stored as an empty string, so the getter never returns null; every string
            // setter here does the same.
            set { SetField(ref fullPath, value ?? "", nameof(FullPath)); }
        }

        public string FileName
        {
            get { return Path.GetFileName(FullPath); }
        }

        public bool Exists
        {
            get { return File.Exists(FullPath); }
        }

        /// <summary>
        /// True for a file in one of the audio formats.
        /// </summary>
        public bool IsAudio
        {
            get
            {
                // For "clip.WAV" the extension is ".WAV", trimmed to "WAV"; the case-insensitive
                // match then accepts a listed "wav".
                string ext = Path.GetExtension(FullPath).TrimStart('.');
                return RecordEnv.AudioFileFormats.Any(f => string.Equals(f, ext, StringComparison.OrdinalIgnoreCase));
            }
        }

        [JsonProperty]
        public string Size
        {
            get { return size; }
            set { SetField(ref size, value ?? "", nameof(Size)); }
        }

        [JsonProperty]
        public string Duration
        {
            get { return duration; }
            set { SetField(ref duration, value ?? "", nameof(Duration)); }
        }

        /// <summary>
        /// False while the engine is still making the file.
        /// </summary>
        public bool CanOperate { get; set; }

        [JsonProperty]
        public string YoutubeUrl
        {
            get { return youtubeUrl; }
            set { SetField(ref youtubeUrl, value ?? "", nameof(YoutubeUrl)); }
        }

        [JsonProperty]
        public string FtpUrl
        {
            get { return ftpUrl; }
            set { SetField(ref ftpUrl, value ?? "", nameof(FtpUrl)); }
        }

        [JsonProperty]
        public string ShowMoreUrl
        {
            get { return showMoreUrl; }
            set { SetField(ref showMoreUrl, value ?? "", nameof(ShowMoreUrl)); }
        }

        [JsonProperty]
        public string RecCloudUrl
        {
            get { return recCloudUrl; }
            set { SetField(ref recCloudUrl, value ?? "", nameof(RecCloudUrl)); }
        }

        /// <summary>
        /// The upload of this file; its begin, progress and result events are passed on, and a
        /// successful result stores the address for its destination.
        /// </summary>
        internal IUpload Uploader
        {
            get { return uploader; }
            set
            {
                // Assigning the same uploader again returns here; otherwise its handlers would be
                // attached a second time and each event would be passed on twice.
                if (uploader == value)
                {
                    return;
                }
                // Detaching from the previous uploader keeps its later events from reaching this
                // file after it is replaced.
                if (uploader != null)
                {
                    uploader.UploadingBegin -= OnUploadingBegin;
                    uploader.UploadingProgressChanged -= OnUploadingProgressChanged;
                    uploader.UploadingResultGot -= OnUploadingResultGot;
                }
                uploader = value;
                if (uploader != null)
                {
                    uploader.UploadingBegin += OnUploadingBegin;
                    uploader.UploadingProgressChanged += OnUploadingProgressChanged;
                    uploader.UploadingResultGot += OnUploadingResultGot;
                }
            }
        }

        private void OnUploadingBegin()
        {
            UploadingBegin?.Invoke();
        }

        private void OnUploadingProgressChanged(double percent)
        {
            UploadingProgressChanged?.Invoke(percent);
        }

        private void OnUploadingResultGot(int result, string param, string type, bool showTip)
        {
            // A result of 0 counts as success; any other result leaves the addresses untouched but
            // is still passed on below.
            if (result == 0)
            {
                // The type is matched case-insensitively, so "YouTube" becomes "YOUTUBE" and fills
                // YoutubeUrl; a null or unknown type stores nothing, but the list is still saved.
                switch ((type ?? "").ToUpperInvariant())
                {
                    case "YOUTUBE":
                        YoutubeUrl = param;
                        break;
                    case "FTP":
                        FtpUrl = param;
                        break;
                    case "SHOWMORE":
                        ShowMoreUrl = param;
                        break;
                    case "RECCLOUD":
                        RecCloudUrl = param;
                        break;
                }
                // Save writes only entries whose CanOperate is true, so an address stored on a
                // file that is not yet ready does not reach the store in this call.
                RecordAVFileMgr.Save();
            }
            UploadingResultGot?.Invoke(result, param, type, showTip);
        }

        private void SetField(ref string field, string value, string name)
        {
            // String equality here is ordinal, so an identical value raises no event, while a
            // change only in letter case does.
            if (field != value)
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
