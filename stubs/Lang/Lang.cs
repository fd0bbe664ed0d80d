// Replacement for the maker's language library (Zenvitor.CommUtilities.Lang): reads one plain
// "key=value" text file (UTF-8, "\n" in a value is a line break) and answers lookups from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using log4net;

namespace Zenvitor.CommUtilities
{
    public static class Lang
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Lang));
        private static readonly object sync = new object();
        private static Dictionary<string, string> texts;
        private static readonly HashSet<string> reportedMissing = new HashSet<string>();

        /// <summary>The file the texts were last loaded from; null before the first Load.</summary>
        public static string LoadedFile { get; private set; }

        /// <summary>
        /// Replaces the texts with those of the file. A file that cannot be read leaves no texts
        /// (every lookup then answers its key).
        /// </summary>
        public static void Load(string file)
        {
            var loaded = new Dictionary<string, string>(StringComparer.Ordinal);
            try
            {
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    if (line.Length == 0 || line[0] == '#')
                        continue;
                    int eq = line.IndexOf('=');
                    if (eq <= 0)
                        continue;
                    loaded[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
                }
                log.InfoFormat("Loaded {0} texts from {1}.", loaded.Count, file);
            }
            catch (Exception ex)
            {
                log.Error("Failed to load the language file " + file + ".", ex);
            }
            lock (sync)
            {
                texts = loaded;
                LoadedFile = file;
                reportedMissing.Clear();
            }
        }

        /// <summary>
        /// The text of the key in the loaded language; the key itself (logged once) when the
        /// language has no such text.
        /// </summary>
        public static string Get(string key)
        {
            if (key == null)
                return "";
            if (texts == null)
            {
                // Nothing loaded yet: load the language the settings name.
                Zenvitor.ScreenRecorder.LangEx.EnsureLoaded();
            }
            lock (sync)
            {
                string text;
                if (texts != null && texts.TryGetValue(key, out text))
                    return text;
                if (reportedMissing.Add(key))
                    log.WarnFormat("No text for key \"{0}\" in {1}.", key, LoadedFile);
                return key;
            }
        }

        /// <summary>
        /// Same text as Get(key); the two flags of the maker's library change nothing here.
        /// </summary>
        public static string Get(string key, bool flag1, bool flag2)
        {
            return Get(key);
        }
    }
}
