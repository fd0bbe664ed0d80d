// Part of the replacement for the maker's recording library (Zenvitor.Utils.Record): runs Debian's
// ffmpeg/ffprobe and df, which do the work of the original native recording engine.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using log4net;

namespace Zenvitor.Utils.Record
{
    internal static class FFmpegTool
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(FFmpegTool));

        /// <summary>
        /// Full path of a program found in PATH, or null.
        /// </summary>
        public static string Find(string name)
        {
            string path = Environment.GetEnvironmentVariable("PATH") ?? "";
            foreach (string dir in path.Split(Path.PathSeparator))
            {
                if (dir.Length == 0)
                {
                    continue;
                }
                foreach (string file in new[] { Path.Combine(dir, name), Path.Combine(dir, name + ".exe") })
                {
                    if (File.Exists(file))
                    {
                        return file;
                    }
                }
            }
            return null;
        }

        public static string Quote(string arg)
        {
            if (arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '"', '\t', '\'', '\\' }) < 0)
            {
                return arg;
            }
            return "\"" + arg.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        public static string Join(IEnumerable<string> args)
        {
            return string.Join(" ", args.Select(Quote));
        }

        public static Process Start(string exe, IEnumerable<string> args, bool redirectStdin, bool redirectStdout)
        {
            var psi = new ProcessStartInfo(exe, Join(args))
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = redirectStdin,
                RedirectStandardOutput = redirectStdout,
                RedirectStandardError = true,
            };
            log.DebugFormat("Run: {0} {1}", exe, psi.Arguments);
            return Process.Start(psi);
        }

        /// <summary>
        /// Runs a program to its end and returns its standard output (null if it could not run).
        /// </summary>
        public static string Run(string exe, IEnumerable<string> args, int timeoutMs)
        {
            try
            {
                using (var p = Start(exe, args, false, true))
                {
                    var err = p.StandardError.ReadToEndAsync();
                    string output = p.StandardOutput.ReadToEnd();
                    if (!p.WaitForExit(timeoutMs))
                    {
                        p.Kill();
                        return null;
                    }
                    if (p.ExitCode != 0)
                    {
                        log.WarnFormat("{0} exited with {1}: {2}", exe, p.ExitCode, err.Result);
                    }
                    return output;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Cannot run {0}: {1}", exe, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Free bytes on the file system holding the folder (df), with its mount point; -1 when
        /// unknown.
        /// </summary>
        public static long GetFreeSpace(string folder, out string mountPoint)
        {
            mountPoint = Path.GetPathRoot(Path.GetFullPath(folder));
            string df = Find("df");
            if (df == null)
            {
                return -1;
            }
            string output = Run(df, new[] { "-P", "-k", folder }, 5000);
            if (string.IsNullOrEmpty(output))
            {
                return -1;
            }
            // "Filesystem 1024-blocks Used Available Capacity Mounted on", then one line.
            string[] lines = output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string[] fields = lines[lines.Length - 1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            long kb;
            if (fields.Length < 6 || !long.TryParse(fields[3], out kb))
            {
                return -1;
            }
            mountPoint = string.Join(" ", fields.Skip(5));
            return kb * 1024;
        }
    }

    /// <summary>
    /// Keeps the last lines a process writes to its standard error.
    /// </summary>
    internal class ErrorTail
    {
        private readonly Queue<string> lines = new Queue<string>();

        /// <summary>Set when ffmpeg (at log level info) reports that its output is open.</summary>
        public readonly ManualResetEvent OutputOpened = new ManualResetEvent(false);

        public void Attach(Process p)
        {
            p.ErrorDataReceived += (s, e) =>
            {
                if (e.Data == null)
                {
                    return;
                }
                if (e.Data.StartsWith("Output #0"))
                {
                    OutputOpened.Set();
                }
                lock (lines)
                {
                    lines.Enqueue(e.Data);
                    if (lines.Count > 10)
                    {
                        lines.Dequeue();
                    }
                }
            };
            p.BeginErrorReadLine();
        }

        public override string ToString()
        {
            lock (lines)
            {
                return string.Join(Environment.NewLine, lines);
            }
        }
    }
}
