using System;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Licence store: the e-mail and code of an accepted licence (only RegisterMgr writes them, and
    /// only after the licence server accepts a code) and the day the trial began.
    /// </summary>
    public static partial class AppConfig
    {
        public static string RegEmail
        {
            get { return Get("RegEmail", ""); }
            set { Set("RegEmail", value ?? ""); }
        }

        public static string RegCode
        {
            get { return Get("RegCode", ""); }
            set { Set("RegCode", value ?? ""); }
        }

        /// <summary>DateTime.MinValue until the trial is first counted.</summary>
        public static DateTime FirstRunTime
        {
            get { return Get("FirstRunTime", DateTime.MinValue); }
            set { Set("FirstRunTime", value); }
        }
    }
}
