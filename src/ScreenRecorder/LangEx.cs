using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The program's languages: one "lang/&lt;Language&gt;.txt" file beside the exe per language
    /// ("English", "ChineseSimplified"). Texts are looked up through Lang.
    /// </summary>
    public static class LangEx
    {
        public const string DefaultLanguage = "English";

        private static readonly ILog log = LogManager.GetLogger(typeof(LangEx));

        /// <summary>The "lang" folder beside the program.</summary>
        public static string LangFolder
        {
            get
            {
                string location = typeof(LangEx).Assembly.Location;
                string dir = string.IsNullOrEmpty(location) ? AppDomain.CurrentDomain.BaseDirectory : Path.GetDirectoryName(location);
                return Path.Combine(dir, "lang");
            }
        }

        /// <summary>Names of the language files found, English first.</summary>
        public static string[] Languages
        {
            get
            {
                if (!Directory.Exists(LangFolder))
                    return new string[0];
                return Directory.GetFiles(LangFolder, "*.txt")
                    .Select(Path.GetFileNameWithoutExtension)
                    .OrderBy(name => name == DefaultLanguage ? 0 : 1)
                    .ThenBy(name => name, StringComparer.Ordinal)
                    .ToArray();
            }
        }

        public static int LangCount
        {
            get { return Languages.Length; }
        }

        /// <summary>The language whose texts are loaded; null before the first Load.</summary>
        public static string CurrentLanguage { get; private set; }

        public static string GetFile(string language)
        {
            return Path.Combine(LangFolder, language + ".txt");
        }

        /// <summary>
        /// Loads the texts of the language; English when that language has no file.
        /// </summary>
        public static void Load(string language)
        {
            if (string.IsNullOrEmpty(language) || !File.Exists(GetFile(language)))
            {
                log.WarnFormat("No language file for \"{0}\" in {1}; using {2}.", language, LangFolder, DefaultLanguage);
                language = DefaultLanguage;
            }
            CurrentLanguage = language;
            Lang.Load(GetFile(language));
        }

        /// <summary>Loads the language of the settings if no language is loaded yet.</summary>
        public static void EnsureLoaded()
        {
            if (CurrentLanguage == null)
                Load(AppConfig.AppLanguage);
        }

        public static string Get(string key)
        {
            return Lang.Get(key);
        }

        /// <summary>
        /// The name a language gives itself (its "LanguageName" text), for lists of languages.
        /// </summary>
        public static string GetLanguageName(string language)
        {
            try
            {
                foreach (string line in File.ReadLines(GetFile(language)))
                {
                    if (line.StartsWith("LanguageName="))
                        return line.Substring("LanguageName=".Length);
                }
            }
            catch (Exception ex)
            {
                log.Warn("Cannot read the name of language " + language + ".", ex);
            }
            return language;
        }
    }
}
