using System;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Switches the program's language and tells every open window to take the new texts.
    /// </summary>
    public static class LangProcessor
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LangProcessor));

        /// <summary>Raised after the texts of a new language are loaded.</summary>
        public static event Action LanguageChanged;

        /// <summary>
        /// Stores the language in the settings, loads its texts and raises LanguageChanged.
        /// </summary>
        public static void ChangeLanguage(string language)
        {
            log.InfoFormat("Language changes to {0}.", language);
            AppConfig.AppLanguage = language;
            LangEx.Load(language);
            LanguageChanged?.Invoke();
        }
    }
}
