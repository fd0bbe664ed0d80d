using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Start with the session (Windows used the registry's Run key): an XDG autostart entry in
    /// ~/.config/autostart starts the program with the switch Program.StartedWithWindows reads.
    /// </summary>
    static class AutoRunProcessor
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AutoRunProcessor));

        /// <summary>
        /// The autostart entry's path (~/.config/autostart or $XDG_CONFIG_HOME/autostart).
        /// </summary>
        public static string EntryPath
        {
            get
            {
                string config = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                return Path.Combine(Path.Combine(config, "autostart"), "Zenvitor.ScreenRecorder.desktop");
            }
        }

        /// <summary>
        /// Writes the entry when enabled, removes it otherwise. Failures are logged only.
        /// </summary>
        public static void SetAutoRun(bool enabled)
        {
            try
            {
                if (!enabled)
                {
                    if (File.Exists(EntryPath))
                    {
                        File.Delete(EntryPath);
                    }
                    return;
                }

                string exe = typeof(AutoRunProcessor).Assembly.Location;
                string command = Quote(exe) + " " + Program.AutoRunSwitch;
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // Under Mono the exe is started by the runtime that runs us now.
                    command = Quote(Process.GetCurrentProcess().MainModule.FileName) + " " + command;
                }

                var text = new StringBuilder();
                text.AppendLine("[Desktop Entry]");
                text.AppendLine("Type=Application");
                text.AppendLine("Name=" + App.Name);
                text.AppendLine("Exec=" + command);
                text.AppendLine("Terminal=false");
                text.AppendLine("X-GNOME-Autostart-enabled=true");
                Directory.CreateDirectory(Path.GetDirectoryName(EntryPath));
                File.WriteAllText(EntryPath, text.ToString(), new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                log.Error("Cannot change the autostart entry " + EntryPath, ex);
            }
        }

        /// <summary>
        /// Quotes one argument of a desktop entry's Exec line.
        /// </summary>
        private static string Quote(string arg)
        {
            var sb = new StringBuilder("\"");
            foreach (char c in arg)
            {
                if (c == '"' || c == '`' || c == '$' || c == '\\')
                {
                    sb.Append('\\');
                }
                sb.Append(c);
            }
            return sb.Append('"').ToString().Replace("%", "%%");
        }
    }
}
