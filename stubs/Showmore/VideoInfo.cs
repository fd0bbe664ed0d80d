// Replacement for the maker's ffmpeg wrapper (Zenvitor.ScreenRecorder.WXFFMPEG): facts about a
// media file and its first picture, from Debian's ffprobe and ffmpeg.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using log4net;

namespace Zenvitor.ScreenRecorder.WXFFMPEG
{
    public class VideoInfo
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(VideoInfo));
        private readonly string path;

        public VideoInfo(string path)
        {
            this.path = path;
        }

        public TimeSpan Duration { get; private set; }

        public bool HasVideo { get; private set; }

        /// <summary>Reads the duration and whether there is a picture stream (ffprobe).</summary>
        public void Initialize()
        {
            string output = Run("ffprobe", "-v error -show_entries format=duration:stream=codec_type -of default=nw=1 \"" + path + "\"");
            foreach (string line in output.Split('\n'))
            {
                string l = line.Trim();
                double seconds;
                if (l.StartsWith("duration=") && double.TryParse(l.Substring(9), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                {
                    Duration = TimeSpan.FromSeconds(seconds);
                }
                else if (l == "codec_type=video")
                {
                    HasVideo = true;
                }
            }
        }

        /// <summary>
        /// Writes the first picture to a JPEG in the temp folder and returns its path; "" for a
        /// file without pictures or on failure.
        /// </summary>
        public string GetFirstImage()
        {
            if (!HasVideo)
            {
                return "";
            }

            string thumb = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(path) + "_thumb.jpg");
            Run("ffmpeg", "-y -v error -i \"" + path + "\" -frames:v 1 \"" + thumb + "\"");
            return File.Exists(thumb) ? thumb : "";
        }

        private static string Run(string program, string arguments)
        {
            try
            {
                var psi = new ProcessStartInfo(program, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (Process p = Process.Start(psi))
                {
                    p.ErrorDataReceived += (s, e) => { };
                    p.BeginErrorReadLine();
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit(30000);
                    return output;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("{0} failed: {1}", program, ex.Message);
                return "";
            }
        }
    }
}
