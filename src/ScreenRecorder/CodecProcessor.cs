using System;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The codec the user prefers for each output format (Settings ▸ Video). The choice is kept in
    /// AppConfig, one key per format; format names ignore case.
    /// </summary>
    static class CodecProcessor
    {
        /// <summary>
        /// The preferred codec for the format, or "" when none was chosen.
        /// </summary>
        public static string GetPreferredCodec(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return "";
            }
            return AppConfig.GetPreferredCodec(format.Trim().TrimStart('.').ToUpperInvariant()) ?? "";
        }

        public static void SetPreferredCodec(string format, string codec)
        {
            if (string.IsNullOrEmpty(format))
            {
                return;
            }
            AppConfig.SetPreferredCodec(format.Trim().TrimStart('.').ToUpperInvariant(), codec ?? "");
        }
    }
}
