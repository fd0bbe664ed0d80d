using System;
using System.Diagnostics;
using System.IO;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Folder and file-name helpers of the recorder: the default output folder, splitting a path
    /// or address into folder and name, and opening a folder (xdg-open on Linux).
    /// </summary>
    public static class FileDirectoryProcessor
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(FileDirectoryProcessor));

        /// <summary>
        /// The user's videos folder (documents when there is none) with the program's name below
        /// it. The folder is created when missing.
        /// </summary>
        public static string DefaultOutputDirectory
        {
            get
            {
                string root = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
                if (string.IsNullOrEmpty(root))
                {
                    root = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                }
                if (string.IsNullOrEmpty(root))
                {
                    root = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                }

                string dir = Path.Combine(root, App.Name);
                try
                {
                    Directory.CreateDirectory(dir);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Cannot create the output folder {0}: {1}", dir, ex.Message);
                }
                return dir;
            }
        }

        /// <summary>
        /// Splits at the last '/' or '\', so it works for local paths and for addresses such as
        /// "ftp://host:21/dir/name.mp4" (folder "ftp://host:21/dir").
        /// </summary>
        public static void GetFileDirAndName(string path, out string dir, out string name)
        {
            dir = "";
            name = "";
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            int i = path.LastIndexOfAny(new[] { '/', '\\' });
            if (i < 0)
            {
                name = path;
                return;
            }

            // A file right below the root keeps the root itself as its folder.
            dir = i == 0 ? path.Substring(0, 1) : path.Substring(0, i);
            name = path.Substring(i + 1);
        }

        public static string GetFileTitle(string path)
        {
            return string.IsNullOrEmpty(path) ? "" : Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// Opens a folder (or an ftp:// address) in the desktop's file manager. selectFile is the
        /// file Windows would select in Explorer; xdg-open cannot select, so it only opens the
        /// folder.
        /// </summary>
        public static void OpenDirectory(string dir, string selectFile)
        {
            if (string.IsNullOrEmpty(dir))
            {
                return;
            }

            bool remote = dir.Contains("://");
            if (!remote && !Directory.Exists(dir))
            {
                log.WarnFormat("Folder to open does not exist: {0}.", dir);
                return;
            }

            OpenWithDesktop(dir);
        }

        /// <summary>
        /// Opens a file or folder with the desktop's default application (xdg-open). Failures are
        /// only logged.
        /// </summary>
        public static bool OpenWithDesktop(string target)
        {
            try
            {
                var psi = new ProcessStartInfo("xdg-open", "\"" + target.Replace("\"", "\\\"") + "\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (Process.Start(psi))
                {
                }
                log.InfoFormat("Opening {0}.", target);
                return true;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Cannot open {0}: {1}", target, ex.Message);
                return false;
            }
        }
    }
}
