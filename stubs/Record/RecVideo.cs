// Replacement for RecVideo of the maker's recording library (Zenvitor.Utils.Record): the codecs
// offered per video format, and (internal) how each format is written by Debian's ffmpeg.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenvitor.Utils.Record
{
    public static class RecVideo
    {
        /// <summary>
        /// The codec names offered for a video format ("mp4", "MP4" or ".mp4"); the first is the
        /// default. Empty for audio or unknown formats.
        /// </summary>
        public static string[] GetVideoCodecs(string ext)
        {
            RecFormat format = RecFormat.Get(ext);
            return format == null ? new string[0] : format.Codecs.Select(c => c.Key).ToArray();
        }
    }

    /// <summary>
    /// One output format: its video codecs (name shown → ffmpeg encoder) and audio encoder.
    /// </summary>
    internal class RecFormat
    {
        public string Ext;
        public KeyValuePair<string, string>[] Codecs;
        public string AudioEncoder;
        public bool IsAudio;

        private static readonly RecFormat[] formats =
        {
            Video("mp4", "aac", "H.264", "libx264", "HEVC", "libx265", "MPEG-4", "mpeg4"),
            Video("mkv", "aac", "H.264", "libx264", "HEVC", "libx265", "VP9", "libvpx-vp9"),
            Video("mov", "aac", "H.264", "libx264", "MPEG-4", "mpeg4"),
            Video("avi", "libmp3lame", "MPEG-4", "mpeg4", "H.264", "libx264"),
            Video("flv", "aac", "H.264", "libx264", "FLV1", "flv"),
            Audio("mp3", "libmp3lame"),
            Audio("aac", "aac"),
            Audio("wav", "pcm_s16le"),
            Audio("ogg", "libvorbis"),
            Audio("flac", "flac"),
        };

        private static RecFormat Video(string ext, string audioEncoder, params string[] codecs)
        {
            var list = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < codecs.Length; i += 2)
            {
                list.Add(new KeyValuePair<string, string>(codecs[i], codecs[i + 1]));
            }
            return new RecFormat { Ext = ext, AudioEncoder = audioEncoder, Codecs = list.ToArray() };
        }

        private static RecFormat Audio(string ext, string audioEncoder)
        {
            return new RecFormat { Ext = ext, AudioEncoder = audioEncoder, Codecs = new KeyValuePair<string, string>[0], IsAudio = true };
        }

        /// <summary>The format for an extension or format name, or null.</summary>
        public static RecFormat Get(string ext)
        {
            ext = (ext ?? "").Trim().TrimStart('.').ToLowerInvariant();
            return formats.FirstOrDefault(f => f.Ext == ext);
        }

        /// <summary>
        /// ffmpeg arguments that encode the joined segments into this format: the codec chosen by
        /// name (else the first), bitrate in kbps (0 = by priority), and Priority
        /// "Performance"/"Balance"/"Quality".
        /// </summary>
        public static List<string> EncodeArgs(string ext, bool hasVideo, bool hasAudio, string codec, int bitrateKbps, string priority)
        {
            RecFormat format = Get(ext);
            int level = priority == "Performance" ? 0 : priority == "Quality" ? 2 : 1;
            var args = new List<string>();
            if (hasVideo && (format == null || !format.IsAudio))
            {
                string encoder = null;
                if (format != null && format.Codecs.Length > 0)
                {
                    encoder = format.Codecs.FirstOrDefault(c => string.Equals(c.Key, codec, StringComparison.OrdinalIgnoreCase)).Value ?? format.Codecs[0].Value;
                }
                if (encoder != null)
                {
                    args.AddRange(new[] { "-c:v", encoder });
                }
                args.AddRange(new[] { "-pix_fmt", "yuv420p" });
                bool vpx = encoder == "libvpx-vp9";
                if (vpx)
                {
                    args.AddRange(new[] { "-deadline", "realtime", "-cpu-used", "8" });
                }
                if (bitrateKbps > 0)
                {
                    args.AddRange(new[] { "-b:v", bitrateKbps + "k" });
                }
                if (encoder == "libx264" || encoder == "libx265")
                {
                    args.AddRange(new[] { "-preset", new[] { "veryfast", "faster", "medium" }[level] });
                    if (bitrateKbps <= 0)
                    {
                        args.AddRange(new[] { "-crf", new[] { "28", "23", "18" }[level] });
                    }
                }
                else if (vpx && bitrateKbps <= 0)
                {
                    args.AddRange(new[] { "-crf", new[] { "40", "33", "24" }[level], "-b:v", "0" });
                }
                else if (encoder != null && bitrateKbps <= 0)
                {
                    args.AddRange(new[] { "-q:v", new[] { "8", "5", "3" }[level] });
                }
            }
            else
            {
                args.Add("-vn");
            }

            if (hasAudio)
            {
                if (format != null)
                {
                    args.AddRange(new[] { "-c:a", format.AudioEncoder });
                }
                if (format == null || (format.AudioEncoder != "pcm_s16le" && format.AudioEncoder != "flac"))
                {
                    args.AddRange(new[] { "-b:a", "128k" });
                }
            }
            else
            {
                args.Add("-an");
            }
            return args;
        }
    }
}
