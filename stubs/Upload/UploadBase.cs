// Stand-in for the maker's upload library (Zenvitor.Net.Upload): the common part of every
// uploader. It runs the transfer on a worker thread and raises the IUpload events on the thread
// that started it (the UI thread), because the file list touches its cells from those events.
using System;
using System.IO;
using System.Threading;
using log4net;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.Net.Upload
{
    public abstract class UploadBase : IUpload
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(UploadBase));

        private readonly object sync = new object();
        private SynchronizationContext context;
        private UploadCancel current;
        private int lastPercent;

        public event UploadingBeginHandler UploadingBegin;
        public event UploadingProgressChangedHandler UploadingProgressChanged;
        public event UploadingResultGotHandler UploadingResultGot;

        protected UploadBase(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }

        public virtual bool CanUploadInWebpage
        {
            get { return !string.IsNullOrEmpty(WebpageToUpload); }
        }

        public abstract string WebpageToUpload { get; }

        /// <summary>Destination key reported with the result (YOUTUBE, FTP, SHOWMORE, RECCLOUD).</summary>
        public abstract string ResultType { get; set; }

        /// <summary>True from StartUploading until the result has been reported.</summary>
        public bool IsUploading
        {
            get
            {
                lock (sync)
                {
                    return current != null && !current.Finished;
                }
            }
        }

        /// <summary>Sends the file; returns the address of the uploaded copy. Runs on a worker thread.</summary>
        internal abstract string Upload(Action<double> progress, UploadCancel cancel);

        public virtual bool StartUploading()
        {
            UploadCancel cancel;
            lock (sync)
            {
                if (current != null && !current.Finished)
                {
                    return false;
                }
                cancel = current = new UploadCancel();
                lastPercent = -1;
            }

            context = SynchronizationContext.Current;
            log.InfoFormat("Uploading {0} to {1}.", FilePath, ResultType);
            Raise(cancel, () => UploadingBegin?.Invoke());

            if (!File.Exists(FilePath))
            {
                Finish(cancel, 1, "File not found: " + FilePath, true);
                return false;
            }

            var worker = new Thread(() => Run(cancel)) { IsBackground = true, Name = "Upload " + ResultType };
            worker.Start();
            return true;
        }

        /// <summary>Cancels the transfer; the result is reported silently (-1, no tip).</summary>
        public virtual void StopUploading()
        {
            UploadCancel cancel;
            lock (sync)
            {
                cancel = current;
            }
            if (cancel == null || cancel.Finished)
            {
                return;
            }

            log.InfoFormat("Uploading {0} to {1} stopped.", FilePath, ResultType);
            cancel.Cancel();
            Finish(cancel, -1, "", false);
        }

        private void Run(UploadCancel cancel)
        {
            try
            {
                string url = Upload(p => ReportProgress(cancel, p), cancel);
                log.InfoFormat("Uploaded {0} to {1}: {2}.", FilePath, ResultType, url);
                Finish(cancel, 0, url, true);
            }
            catch (Exception ex)
            {
                if (!cancel.Cancelled)
                {
                    log.ErrorFormat("Uploading {0} to {1} failed: {2}", FilePath, ResultType, ex.Message);
                    Finish(cancel, 1, ex.Message.Trim(), true);
                }
            }
        }

        private void ReportProgress(UploadCancel cancel, double percent)
        {
            // Only whole-percent steps are passed on, so a big file does not flood the UI thread.
            int whole = (int)percent;
            if (whole == lastPercent)
            {
                return;
            }
            lastPercent = whole;
            Raise(cancel, () => UploadingProgressChanged?.Invoke(percent));
        }

        private void Finish(UploadCancel cancel, int result, string param, bool showTip)
        {
            lock (sync)
            {
                if (cancel.Finished)
                {
                    return;
                }
                cancel.Finished = true;
            }
            Post(() => UploadingResultGot?.Invoke(result, param, ResultType, showTip));
        }

        private void Raise(UploadCancel cancel, Action action)
        {
            // Progress posted before the result is shown before it; none is shown after a stop.
            Post(() =>
            {
                if (!cancel.Cancelled)
                {
                    action();
                }
            });
        }

        private void Post(Action action)
        {
            SynchronizationContext ctx = context;
            if (ctx != null)
            {
                ctx.Post(_ => action(), null);
            }
            else
            {
                action();
            }
        }
    }
}
