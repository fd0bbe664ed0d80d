// Part of the replacement for Rec (maker's recording library, Zenvitor.Utils.Record): one recording
// made with Debian's ffmpeg. Each run of ffmpeg writes one segment ({output}.rec/{sid}_{n}.mkv,
// x264 ultrafast + PCM) and is ended by writing "q" to its standard input; stopping joins the
// segments with the concat demuxer and encodes them into the output format, reporting progress.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Zenvitor.Utils.Record.Mgr;

namespace Zenvitor.Utils.Record
{
    internal class RecSession
    {
        /// <summary>Below this much free space a running recording stops.</summary>
        private const long LowSpaceBytes = 100L * 1024 * 1024;

        private static readonly ILog log = LogManager.GetLogger(typeof(RecSession));

        private readonly object busy = new object();
        private readonly string ffmpeg;
        private readonly string segmentFolder;
        private readonly string watermarkFile;
        private readonly List<string> segments = new List<string>();
        private readonly Stopwatch watch = new Stopwatch();
        private System.Threading.Timer timer;
        private System.Threading.Timer rollTimer;
        private Process process;
        private ErrorTail processErrors;
        private long closedMs;
        private long closedBytes;
        private DateTime lastSpaceCheck = DateTime.Now;
        private volatile enumRecStatus status = enumRecStatus.Stopped;

        public RecSession(string sid, Rec.Option options, string ffmpeg)
        {
            Sid = sid;
            Options = options;
            this.ffmpeg = ffmpeg;
            segmentFolder = Path.GetFullPath(options.OutputFile) + ".rec";
            watermarkFile = Path.Combine(segmentFolder, "watermark.png");
        }

        public string Sid { get; private set; }

        public Rec.Option Options { get; private set; }

        public enumRecStatus Status
        {
            get { return status; }
        }

        private bool IsAudioOnly
        {
            get { return Options.RecordType == enumRecType.Audio; }
        }

        private bool HasSystemSound
        {
            get { return Options.AudioInput == enumAudioInput.SystemSound || Options.AudioInput == enumAudioInput.SysSoundAndMic; }
        }

        private bool HasMicrophone
        {
            get { return Options.AudioInput == enumAudioInput.Microphone || Options.AudioInput == enumAudioInput.SysSoundAndMic; }
        }

        private long ElapsedMs
        {
            get { return closedMs + watch.ElapsedMilliseconds; }
        }

        /// <summary>Starts the first segment and the progress timer.</summary>
        public bool Begin(out string error)
        {
            if (IsAudioOnly && Options.AudioInput == enumAudioInput.None)
            {
                error = "No audio input to record.";
                return false;
            }
            try
            {
                Directory.CreateDirectory(segmentFolder);
                if (Options.Watermark != null && !IsAudioOnly)
                {
                    Options.Watermark.Save(watermarkFile, ImageFormat.Png);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
            lock (busy)
            {
                if (!StartSegment(out error))
                {
                    DeleteSegments();
                    return false;
                }
                status = enumRecStatus.Recording;
            }
            timer = new System.Threading.Timer(OnTimer, null, 500, 500);
            rollTimer = new System.Threading.Timer(OnRollTimer, null, Timeout.Infinite, Timeout.Infinite);
            Beep();
            return true;
        }

        public void Pause()
        {
            long ms;
            lock (busy)
            {
                if (status != enumRecStatus.Recording)
                {
                    return;
                }
                CloseSegment();
                status = enumRecStatus.Paused;
                ms = ElapsedMs;
            }
            Rec.RaisePaused(Sid, ms);
        }

        public void Resume()
        {
            string error;
            lock (busy)
            {
                if (status != enumRecStatus.Paused)
                {
                    return;
                }
                if (StartSegment(out error))
                {
                    status = enumRecStatus.Recording;
                    error = null;
                }
            }
            if (error != null)
            {
                Fail(enumErrorCode.StartFailed, error);
                return;
            }
            Rec.RaiseResume(Sid);
        }

        /// <summary>
        /// onStopping at once; then, on a worker thread, the last segment is closed (onStopped)
        /// and the segments are joined and encoded (onProcessing, onCompleted).
        /// </summary>
        public void Stop(enumRecStopType stopType)
        {
            bool wasRecording;
            long ms;
            lock (busy)
            {
                if (status != enumRecStatus.Recording && status != enumRecStatus.Paused)
                {
                    return;
                }
                wasRecording = status == enumRecStatus.Recording;
                status = enumRecStatus.Stopping;
                ms = ElapsedMs;
            }
            StopTimers();
            log.InfoFormat("Stop {0} ({1}) after {2} ms.", Sid, stopType, ms);
            Rec.RaiseStopping(Sid, stopType, Options.OutputFile, ms);
            var worker = new Thread(() =>
            {
                lock (busy)
                {
                    if (wasRecording)
                    {
                        CloseSegment();
                    }
                    status = enumRecStatus.Stopped;
                }
                Beep();
                Rec.RaiseStopped(Sid, stopType, Options.OutputFile);
                Encode();
            }) { IsBackground = true, Name = "Rec stop " + Sid };
            worker.Start();
        }

        public void Cancel()
        {
            lock (busy)
            {
                if (status != enumRecStatus.Recording && status != enumRecStatus.Paused)
                {
                    return;
                }
                Kill();
                status = enumRecStatus.Stopped;
            }
            StopTimers();
            DeleteSegments();
            try
            {
                File.Delete(Options.OutputFile);
            }
            catch (Exception ex)
            {
                log.WarnFormat("Cannot delete {0}: {1}", Options.OutputFile, ex.Message);
            }
            log.InfoFormat("Cancelled {0}.", Sid);
            Rec.RaiseStopped(Sid, enumRecStopType.None, Options.OutputFile);
        }

        /// <summary>Ends the running ffmpeg at once (program exit, cancel).</summary>
        public void Kill()
        {
            Process p = process;
            process = null;
            if (p != null)
            {
                try
                {
                    p.Kill();
                    p.WaitForExit(2000);
                }
                catch (Exception ex)
                {
                    log.DebugFormat("ffmpeg already ended: {0}", ex.Message);
                }
            }
            watch.Reset();
        }

        public void Move(int x, int y)
        {
            if (status != enumRecStatus.Recording && status != enumRecStatus.Paused)
            {
                return;
            }
            Options.RecordRect = new Rectangle(x, y, Options.RecordRect.Width, Options.RecordRect.Height);
            RequestRoll();
        }

        public void SetLevel(enumAudioDeviceType type, int level)
        {
            if (status != enumRecStatus.Recording && status != enumRecStatus.Paused)
            {
                return;
            }
            bool used;
            if (type == enumAudioDeviceType.SystemPlayback)
            {
                used = HasSystemSound && Options.SystemLevel != level;
                Options.SystemLevel = level;
            }
            else
            {
                used = HasMicrophone && Options.MicrophoneLevel != level;
                Options.MicrophoneLevel = level;
            }
            if (used)
            {
                RequestRoll();
            }
        }

        /// <summary>
        /// A running recording goes on in a new segment with the changed options; several changes
        /// in a row (dragging the region) make one new segment.
        /// </summary>
        private void RequestRoll()
        {
            System.Threading.Timer t = rollTimer;
            if (status == enumRecStatus.Recording && t != null)
            {
                t.Change(300, Timeout.Infinite);
            }
        }

        private void OnRollTimer(object state)
        {
            string error = null;
            lock (busy)
            {
                if (status != enumRecStatus.Recording)
                {
                    return;
                }
                CloseSegment();
                StartSegment(out error);
            }
            if (error != null)
            {
                Fail(enumErrorCode.StartFailed, error);
            }
        }

        private void OnTimer(object state)
        {
            if (!Monitor.TryEnter(busy))
            {
                return;
            }
            long ms;
            long bytes;
            string died = null;
            try
            {
                if (status != enumRecStatus.Recording)
                {
                    return;
                }
                if (process != null && process.HasExited)
                {
                    died = "ffmpeg ended: " + processErrors;
                }
                ms = ElapsedMs;
                bytes = closedBytes + SegmentSize(segments.LastOrDefault());
            }
            finally
            {
                Monitor.Exit(busy);
            }

            if (died != null)
            {
                string mount;
                long free = FFmpegTool.GetFreeSpace(segmentFolder, out mount);
                Fail(free >= 0 && free < LowSpaceBytes ? enumErrorCode.NotEnoughSpace : enumErrorCode.Unknown, free >= 0 && free < LowSpaceBytes ? mount : died);
                return;
            }
            Rec.RaiseRecording(Sid, ms, bytes);

            if (Options.StopType == enumRecStopType.StopAfterSomeTime && ms >= Options.StopForDuration * 1000L)
            {
                Stop(enumRecStopType.StopAfterSomeTime);
                return;
            }
            if ((DateTime.Now - lastSpaceCheck).TotalSeconds >= 30)
            {
                lastSpaceCheck = DateTime.Now;
                string mount;
                long free = FFmpegTool.GetFreeSpace(segmentFolder, out mount);
                if (free >= 0 && free < LowSpaceBytes)
                {
                    Fail(enumErrorCode.NotEnoughSpace, string.Format("{0} ({1} MB free)", mount, free / 1024 / 1024));
                }
            }
        }

        /// <summary>Keeps what was recorded (stops) and reports the error.</summary>
        private void Fail(enumErrorCode code, string message)
        {
            Stop(enumRecStopType.None);
            Rec.RaiseError(Sid, code, message);
        }

        private void StopTimers()
        {
            if (timer != null)
            {
                timer.Dispose();
            }
            if (rollTimer != null)
            {
                rollTimer.Dispose();
            }
            rollTimer = null;
        }

        /// <summary>
        /// Starts ffmpeg on a new segment and waits until it writes (or fails). Called under busy.
        /// </summary>
        private bool StartSegment(out string error)
        {
            string file = Path.Combine(segmentFolder, string.Format("{0}_{1}.mkv", Sid, segments.Count));
            Process p;
            var errors = new ErrorTail();
            try
            {
                p = FFmpegTool.Start(ffmpeg, SegmentArgs(file), true, false);
                errors.Attach(p);
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
            // Started once ffmpeg has opened its output; x11grab errors end it at once.
            var wait = Stopwatch.StartNew();
            while (!p.HasExited && !errors.OutputOpened.WaitOne(20) && wait.ElapsedMilliseconds < 10000)
            {
            }
            if (p.HasExited)
            {
                p.WaitForExit();
                error = "ffmpeg could not record: " + errors;
                log.Error(error);
                p.Dispose();
                try
                {
                    File.Delete(file);
                }
                catch (IOException)
                {
                }
                return false;
            }
            segments.Add(file);
            process = p;
            processErrors = errors;
            watch.Restart();
            error = null;
            return true;
        }

        /// <summary>Ends the running segment with "q". Called under busy.</summary>
        private void CloseSegment()
        {
            Process p = process;
            process = null;
            watch.Stop();
            closedMs += watch.ElapsedMilliseconds;
            watch.Reset();
            if (p == null)
            {
                return;
            }
            try
            {
                if (!p.HasExited)
                {
                    p.StandardInput.Write("q");
                    p.StandardInput.Flush();
                }
            }
            catch (Exception ex)
            {
                log.DebugFormat("Cannot write to ffmpeg: {0}", ex.Message);
            }
            if (!p.WaitForExit(10000))
            {
                log.Warn("ffmpeg did not end after q, killing it.");
                p.Kill();
                p.WaitForExit(2000);
            }
            p.Dispose();
            closedBytes += SegmentSize(segments.LastOrDefault());
        }

        private List<string> SegmentArgs(string file)
        {
            var o = Options;
            var args = new List<string> { "-hide_banner", "-nostats", "-loglevel", "info", "-y" };
            bool video = !IsAudioOnly;
            int fps = o.VideoFramerate > 0 ? o.VideoFramerate : 24;
            if (o.RecordType == enumRecType.WebCamera)
            {
                WebCamDevice.DeviceProperty prop = o.WebcamDevice != null ? o.WebcamDevice.SelectedProperty : null;
                Size size = prop != null ? prop.FrameSize : (o.RecordRect.Size.IsEmpty ? new Size(640, 480) : o.RecordRect.Size);
                args.AddRange(new[] { "-re", "-analyzeduration", "0", "-probesize", "32", "-f", "lavfi", "-i", WebCamDevice.LavfiSource(size, prop != null ? prop.AverageFPS : fps) });
            }
            else if (video)
            {
                Rectangle r = GrabRectangle(o.RecordRect);
                args.AddRange(new[] { "-thread_queue_size", "512", "-analyzeduration", "0", "-probesize", "32", "-f", "x11grab", "-draw_mouse", o.IncludeMouse ? "1" : "0",
                    "-framerate", fps.ToString(), "-video_size", r.Width + "x" + r.Height });
                if (o.FollowMouse)
                {
                    args.AddRange(new[] { "-follow_mouse", "centered" });
                }
                string display = Environment.GetEnvironmentVariable("DISPLAY");
                args.AddRange(new[] { "-i", string.Format("{0}+{1},{2}", string.IsNullOrEmpty(display) ? ":0" : display, r.X, r.Y) });
            }

            // Audio stand-ins: each source is a generated tone at its level.
            var levels = new List<int>();
            int input = video ? 1 : 0;
            foreach (var source in new[] { HasSystemSound ? o.SystemDevice ?? RecAudio.DefaultPlaybackDevice : null, HasMicrophone ? o.MicrophoneDevice ?? RecAudio.DefaultRecordingDevice : null })
            {
                if (source == null)
                {
                    continue;
                }
                // Generated sound is read at its own rate, so ffmpeg never outruns the clock.
                args.Add("-re");
                args.AddRange(new[] { "-analyzeduration", "0", "-probesize", "32", "-f", "lavfi", "-i", source.LavfiSource });
                levels.Add(source.Type == enumAudioDeviceType.SystemPlayback ? o.SystemLevel : o.MicrophoneLevel);
            }
            var graphs = new List<string>();
            bool marked = video && o.Watermark != null;
            if (marked)
            {
                args.AddRange(new[] { "-i", watermarkFile });
                graphs.Add(string.Format("[0:v][{0}:v]overlay=W-w-8:H-h-8[vout]", input + levels.Count));
            }
            if (levels.Count > 0)
            {
                string graph = string.Join(";", levels.Select((level, i) => string.Format(CultureInfo.InvariantCulture, "[{0}:a]volume={1:0.##}[a{2}]", input + i, level / 100.0, i)));
                graphs.Add(graph + (levels.Count == 1 ? ";[a0]anull[aout]" : ";[a0][a1]amix=inputs=2:duration=longest:normalize=0[aout]"));
            }
            if (graphs.Count > 0)
            {
                args.AddRange(new[] { "-filter_complex", string.Join(";", graphs) });
            }
            if (video)
            {
                args.AddRange(new[] { "-map", marked ? "[vout]" : "0:v", "-c:v", "libx264", "-preset", "ultrafast", "-crf", "18", "-pix_fmt", "yuv420p" });
            }
            if (levels.Count > 0)
            {
                args.AddRange(new[] { "-map", "[aout]", "-c:a", "pcm_s16le" });
            }
            args.Add(file);
            return args;
        }

        /// <summary>
        /// The rectangle inside the X screen (x11grab fails outside it), with even sides for
        /// yuv420p.
        /// </summary>
        private static Rectangle GrabRectangle(Rectangle r)
        {
            Rectangle screen = SystemInformation.VirtualScreen;
            int w = Math.Max(2, Math.Min(r.Width, screen.Width)) & ~1;
            int h = Math.Max(2, Math.Min(r.Height, screen.Height)) & ~1;
            int x = Math.Max(screen.Left, Math.Min(r.X, screen.Right - w));
            int y = Math.Max(screen.Top, Math.Min(r.Y, screen.Bottom - h));
            return new Rectangle(x - screen.Left, y - screen.Top, w, h);
        }

        /// <summary>
        /// Joins the segments and encodes them into the output format, then reports the file.
        /// </summary>
        private void Encode()
        {
            string output = Options.OutputFile;
            List<string> parts = segments.Where(f => SegmentSize(f) > 0).ToList();
            if (parts.Count == 0)
            {
                Rec.RaiseError(Sid, enumErrorCode.Unknown, "Nothing was recorded.");
                DeleteSegments();
                return;
            }
            string list = Path.Combine(segmentFolder, "list.txt");
            File.WriteAllLines(list, parts.Select(f => "file '" + f.Replace("'", "'\\''") + "'"));

            bool hasAudio = Options.AudioInput != enumAudioInput.None;
            string ext = Path.GetExtension(output);
            var args = new List<string> { "-hide_banner", "-nostdin", "-nostats", "-loglevel", "error", "-y", "-f", "concat", "-safe", "0", "-i", list };
            args.AddRange(RecFormat.EncodeArgs(ext, !IsAudioOnly, hasAudio, Options.VideoCodec, Options.VideoBitrate, Options.Priority));
            args.AddRange(new[] { "-progress", "pipe:1", output });

            double totalUs = Math.Max(1, closedMs) * 1000.0;
            int lastPercent = -1;
            bool ok;
            string errorText;
            try
            {
                using (Process p = FFmpegTool.Start(ffmpeg, args, false, true))
                {
                    var errors = new ErrorTail();
                    errors.Attach(p);
                    string line;
                    while ((line = p.StandardOutput.ReadLine()) != null)
                    {
                        long us;
                        if (line.StartsWith("out_time_us=") && long.TryParse(line.Substring(12), out us))
                        {
                            int percent = (int)Math.Max(0, Math.Min(99, us * 100 / totalUs));
                            if (percent != lastPercent)
                            {
                                lastPercent = percent;
                                Rec.RaiseProcessing(Sid, percent, list, output);
                            }
                        }
                    }
                    p.WaitForExit();
                    ok = p.ExitCode == 0 && SegmentSize(output) > 0;
                    errorText = errors.ToString();
                }
            }
            catch (Exception ex)
            {
                ok = false;
                errorText = ex.Message;
            }

            if (!ok)
            {
                // The segments are kept, so nothing recorded is lost.
                string mount;
                long free = FFmpegTool.GetFreeSpace(segmentFolder, out mount);
                if (free >= 0 && free < LowSpaceBytes)
                {
                    Rec.RaiseError(Sid, enumErrorCode.NotEnoughSpace, mount);
                }
                else
                {
                    Rec.RaiseError(Sid, enumErrorCode.Unknown, "Encoding failed: " + errorText);
                }
                return;
            }
            Rec.RaiseProcessing(Sid, 100, list, output);
            DeleteSegments();
            MediaInfo mi = MediaInfo.FromFile(output, closedMs);
            log.InfoFormat("Completed {0}: {1}", Sid, mi);
            Rec.RaiseCompleted(Sid, mi);
        }

        private void DeleteSegments()
        {
            try
            {
                if (Directory.Exists(segmentFolder))
                {
                    Directory.Delete(segmentFolder, true);
                }
            }
            catch (Exception ex)
            {
                log.WarnFormat("Cannot delete {0}: {1}", segmentFolder, ex.Message);
            }
        }

        private static long SegmentSize(string file)
        {
            try
            {
                return file != null && File.Exists(file) ? new FileInfo(file).Length : 0;
            }
            catch (IOException)
            {
                return 0;
            }
        }

        private void Beep()
        {
            if (Options.PlaySoundTip)
            {
                try
                {
                    System.Media.SystemSounds.Beep.Play();
                }
                catch (Exception ex)
                {
                    log.DebugFormat("No beep: {0}", ex.Message);
                }
            }
        }
    }
}
