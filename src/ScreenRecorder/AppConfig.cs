/*
 * Keeps the program's settings as strings in one dictionary, loaded from a key=value text file at
 * first use and written back only when SaveConfig is called. Typed properties go through Get and
 * Set, which convert between values and invariant-culture text with ToText and FromText. Get falls
 * back to the caller's default when a key is absent or its text does not convert. Every access to
 * the dictionary holds the Store.Sync lock, and Set raises PropertyChanged after leaving it when
 * the stored text differs. Escape and Unescape keep values that contain line breaks on one line of
 * the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using log4net;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The program's settings. Every value lives in one plain "key=value" file (UTF-8) in the
    /// user's config folder, ApplicationData/ScreenRecorder (or the folder named by the
    /// SCREENRECORDER_CONFIG_DIR environment variable). The file is read at first use; setters
    /// only change memory and raise PropertyChanged, SaveConfig writes the file.
    /// Other files of the program add their own settings in partial files through Get and Set.
    /// </summary>
    public static partial class AppConfig
    {
        /// <summary>
        /// A non-empty value replaces the default folder. ConfigDirectory reads it on every access,
        /// so changing it at run time moves where the next Reload or SaveConfig goes.
        /// </summary>
        public const string ConfigDirEnvironmentVariable = "SCREENRECORDER_CONFIG_DIR";
        public const string ConfigFileName = "settings.txt";

        /// <summary>Raised with the setting's name when a setter changes its value.</summary>
        public static event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The store is a nested class so that it is set up on first use, whatever order the
        /// static fields of the partial files are initialised in.
        /// </summary>
        private static class Store
        {
            /// <summary>
            /// Guards Store.Values. Monitor locks are reentrant, so Get, Set and SaveConfig can
            /// read the Values property, which locks again, while already holding it.
            /// </summary>
            internal static readonly object Sync = new object();
            internal static readonly ILog Log = LogManager.GetLogger(typeof(AppConfig));
            /// <summary>
            /// Null until the first read of the Values property or a Reload; after that it always
            /// holds a dictionary, possibly an empty one.
            /// </summary>
            internal static Dictionary<string, string> Values;
        }

        public static string ConfigDirectory
        {
            get
            {
                // Read on each call rather than cached, so ConfigFile follows the variable as it
                // is at that moment.
                string dir = Environment.GetEnvironmentVariable(ConfigDirEnvironmentVariable);
                if (string.IsNullOrEmpty(dir))
                {
                    // The subfolder name is fixed; only the environment variable can move the
                    // settings elsewhere.
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ScreenRecorder");
                }
                return dir;
            }
        }

        public static string ConfigFile
        {
            get { return Path.Combine(ConfigDirectory, ConfigFileName); }
        }

        #region store

        private static Dictionary<string, string> Values
        {
            get
            {
                lock (Store.Sync)
                {
                    // Loading inside the lock means two threads that touch settings first at the
                    // same time read the file only once.
                    if (Store.Values == null)
                    {
                        // ReadFile does not throw: a missing or unreadable file gives an empty
                        // dictionary. Store.Values is then non-null, so the file is not tried
                        // again until Reload.
                        Store.Values = ReadFile(ConfigFile);
                    }
                    return Store.Values;
                }
            }
        }

        /// <summary>
        /// Forgets the values in memory and reads the file again (from ConfigDirectory as it is now).
        /// </summary>
        internal static void Reload()
        {
            lock (Store.Sync)
            {
                // Replaces the whole dictionary, so values that were set but not saved are lost.
                // No PropertyChanged is raised for keys the reload changed.
                Store.Values = ReadFile(ConfigFile);
            }
        }

        private static Dictionary<string, string> ReadFile(string file)
        {
            // The ordinal comparer makes keys case-sensitive: "RecDXGI" and "recdxgi" would be two
            // different settings.
            var values = new Dictionary<string, string>(StringComparer.Ordinal);
            try
            {
                if (!File.Exists(file))
                {
                    Store.Log.InfoFormat("No settings file at {0}; using defaults.", file);
                    return values;
                }
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    // Only a '#' in the very first column marks a comment; " #x=1" is read as key
                    // "#x".
                    if (line.Length == 0 || line[0] == '#')
                        continue;
                    int eq = line.IndexOf('=');
                    // eq <= 0 skips lines with no '=' and lines starting with '=', which would
                    // give an empty key. Only the first '=' splits, so "a=b=c" stores key "a" with
                    // value "b=c".
                    if (eq <= 0)
                        continue;
                    // The key is trimmed but the value is not, so spaces after '=' are part of the
                    // value. When a key repeats, its last line wins.
                    values[line.Substring(0, eq).Trim()] = Unescape(line.Substring(eq + 1));
                }
                Store.Log.InfoFormat("Read {0} settings from {1}.", values.Count, file);
            }
            catch (Exception ex)
            {
                // ReadAllLines reads the whole file before the loop starts, so a read error here
                // normally leaves the dictionary empty and every setting at its default.
                Store.Log.Error("Failed to read the settings file " + file + "; using defaults.", ex);
            }
            return values;
        }

        /// <summary>
        /// Writes every setting to the settings file.
        /// </summary>
        public static void SaveConfig()
        {
            string file = ConfigFile;
            try
            {
                // The whole text is built in memory before anything on disk is touched.
                var sb = new StringBuilder();
                sb.Append("# ScreenRecorder settings: one key=value per line.\n");
                // The key list is copied and the values are read under the lock, so a concurrent
                // Set cannot change the dictionary while it is being enumerated.
                lock (Store.Sync)
                {
                    var keys = new List<string>(Values.Keys);
                    // Sorting keeps the line order of the file the same from save to save,
                    // whatever order the settings were set in.
                    keys.Sort(StringComparer.Ordinal);
                    foreach (string key in keys)
                    {
                        // Only values are escaped. Keys are written as stored, and ReadFile trims
                        // them when it reads them back.
                        sb.Append(key).Append('=').Append(Escape(Values[key])).Append('\n');
                    }
                }
                // Does nothing when the folder already exists; it is needed the first time, when
                // neither the folder nor the file exists.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // Writing to a ".tmp" file first means a failure while writing leaves the previous
                // settings file untouched.
                string temp = file + ".tmp";
                File.WriteAllText(temp, sb.ToString(), new UTF8Encoding(false));
                // File.Move throws when the target already exists, so the old file is deleted
                // before the temporary file takes its name.
                if (File.Exists(file))
                    File.Delete(file);
                File.Move(temp, file);
                Store.Log.InfoFormat("Settings saved to {0}.", file);
            }
            catch (Exception ex)
            {
                // The error is only logged. The caller is not told, and the values in memory stay
                // as they are, so a later save can try again.
                Store.Log.Error("Failed to save the settings to " + file + ".", ex);
            }
        }

        private static string Escape(string s)
        {
            // Backslashes are doubled first; otherwise the backslashes added for \r and \n would
            // be doubled as well. A value of "C:\a" followed by a newline is written as "C:\\a\n".
            return s.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string s)
        {
            // Text with no backslash needs no decoding and is returned as it is.
            if (s.IndexOf('\\') < 0)
                return s;
            var sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                // A backslash takes the next character: 'n' gives a newline, 'r' a carriage
                // return, and any other is kept literally, so "\\" gives "\" and "\x" gives "x". A
                // lone backslash at the end has no next character and is kept.
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads a setting; the default when it is not stored or cannot be read as T.
        /// </summary>
        internal static T Get<T>(string key, T defaultValue)
        {
            string text;
            lock (Store.Sync)
            {
                // Only the lookup happens under the lock; the conversion below runs outside it.
                if (!Values.TryGetValue(key, out text))
                    return defaultValue;
            }
            try
            {
                // Get("RecHotspotSize", 20) with the stored text "abc" throws in
                // Convert.ChangeType, logs the warning and returns 20. A stored "" also falls back
                // for an int, while for a string it returns "".
                return (T)FromText(text, typeof(T));
            }
            catch (Exception ex)
            {
                Store.Log.WarnFormat("Setting {0} has a value \"{1}\" that is no {2} ({3}); using the default.", key, text, typeof(T).Name, ex.Message);
                return defaultValue;
            }
        }

        /// <summary>
        /// Stores a setting and raises PropertyChanged(key) when the stored text changes.
        /// </summary>
        internal static void Set<T>(string key, T value)
        {
            // The text is computed before the lock is taken, so converter exceptions propagate
            // without touching the store.
            string text = ToText(value, typeof(T));
            bool changed;
            lock (Store.Sync)
            {
                string old;
                // Text is compared, not values. The first Set of a key counts as a change even
                // when it equals the default, because the key was absent.
                changed = !Values.TryGetValue(key, out old) || old != text;
                Values[key] = text;
            }
            if (changed)
            {
                // Raised after the lock is released, so handlers run without holding Sync. The
                // sender is null because the class is static.
                PropertyChanged?.Invoke(null, new PropertyChangedEventArgs(key));
            }
        }

        private static string ToText(object value, Type type)
        {
            // A null value is stored as "". That reads back as "" for strings but falls back to
            // the default for most other types.
            if (value == null)
                return "";
            if (type == typeof(string))
                return (string)value;
            // The round-trip "o" format keeps all ticks and the DateTimeKind; FromText parses
            // exactly this format. DateTime is IConvertible, so it must be handled before the
            // general branch below.
            if (type == typeof(DateTime))
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            // "R" writes enough digits that parsing the text gives back the same double or float.
            if (type == typeof(double))
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (type == typeof(float))
                return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            // Enums are stored by name; FromText parses names case-insensitively.
            if (type.IsEnum)
                return value.ToString();
            // int, bool and similar types use the invariant culture, so true is written as "True"
            // and 1000 as "1000", with no group separators.
            if (value is IConvertible)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            // Other types, such as Color, go through their TypeConverter; FromText uses the same
            // converter to read them back.
            return TypeDescriptor.GetConverter(type).ConvertToInvariantString(value);
        }

        private static object FromText(string text, Type type)
        {
            if (type == typeof(string))
                return text;
            // Text that is not in the "o" format throws, and Get then returns the default.
            if (type == typeof(DateTime))
                return DateTime.ParseExact(text, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (type.IsEnum)
                return Enum.Parse(type, text, true);
            // bool parses "true" and "True" alike; an empty or non-numeric text for int throws.
            if (typeof(IConvertible).IsAssignableFrom(type))
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        #endregion

        #region runtime state (not stored)

        /// <summary>
        /// True while a scheduled task runs the recording (set by the scheduler; never saved).
        /// </summary>
        public static bool RecFromScheduledTask { get; set; }

        /// <summary>
        /// Address (host:port) of the local web-service stand-in.
        /// </summary>
        public static string ServiceHost
        {
            // nameof makes the stored key equal to the property name, so renaming a property
            // leaves its old value under the old key. ServiceHost goes through Get and Set, so
            // SaveConfig writes it with every other setting.
            get { return Get(nameof(ServiceHost), "127.0.0.1:8765"); }
            set { Set(nameof(ServiceHost), value ?? ""); }
        }

        #endregion

        #region application

        public static string AppLanguage
        {
            // Setting null stores "", which Get then returns instead of LangEx.DefaultLanguage;
            // the default applies only while the key is absent.
            get { return Get(nameof(AppLanguage), LangEx.DefaultLanguage); }
            set { Set(nameof(AppLanguage), value ?? ""); }
        }

        /// <summary>Distribution channel ("" normally; "cn" and "aff-mairuan" change texts).</summary>
        public static string AppType
        {
            get { return Get(nameof(AppType), ""); }
            set { Set(nameof(AppType), value ?? ""); }
        }

        public static bool AppAutoRunWhenWindowsStart
        {
            // Only the stored flag is kept here; AutoRunProcessor.SetAutoRun writes or removes the
            // autostart entry.
            get { return Get(nameof(AppAutoRunWhenWindowsStart), false); }
            set { Set(nameof(AppAutoRunWhenWindowsStart), value); }
        }

        public static bool AppCloseToTray
        {
            get { return Get(nameof(AppCloseToTray), true); }
            set { Set(nameof(AppCloseToTray), value); }
        }

        public static bool AppExitConfirm
        {
            get { return Get(nameof(AppExitConfirm), true); }
            set { Set(nameof(AppExitConfirm), value); }
        }

        public static bool AppHotkeyErrorTip
        {
            // Turned off from RegisterHotkey when the user ticks the checkbox not to show the
            // hotkey failure tip again.
            get { return Get(nameof(AppHotkeyErrorTip), true); }
            set { Set(nameof(AppHotkeyErrorTip), value); }
        }

        #endregion

        #region screenshot and drawing

        public static bool CaptureConfirmBeforeUpload
        {
            get { return Get(nameof(CaptureConfirmBeforeUpload), true); }
            set { Set(nameof(CaptureConfirmBeforeUpload), value); }
        }

        public static bool CaptureHideInterface
        {
            get { return Get(nameof(CaptureHideInterface), true); }
            set { Set(nameof(CaptureHideInterface), value); }
        }

        public static bool CaptureIncludeCursor
        {
            get { return Get(nameof(CaptureIncludeCursor), false); }
            set { Set(nameof(CaptureIncludeCursor), value); }
        }

        /// <summary>
        /// The line and brush widths are stored without any range check; whatever int is set is
        /// what Get returns.
        /// </summary>
        public static int EditThinLineWidth
        {
            get { return Get(nameof(EditThinLineWidth), 2); }
            set { Set(nameof(EditThinLineWidth), value); }
        }

        public static int EditMiddleLineWidth
        {
            get { return Get(nameof(EditMiddleLineWidth), 4); }
            set { Set(nameof(EditMiddleLineWidth), value); }
        }

        public static int EditThickLineWidth
        {
            get { return Get(nameof(EditThickLineWidth), 6); }
            set { Set(nameof(EditThickLineWidth), value); }
        }

        public static int EditHightlightBrushWidth
        {
            get { return Get(nameof(EditHightlightBrushWidth), 12); }
            set { Set(nameof(EditHightlightBrushWidth), value); }
        }

        #endregion

        #region output

        public static string OutputAutoSaveDir
        {
            // Get returns null only when the key is absent, so the default directory is used only
            // then. A stored "" is returned as "".
            get { return Get(nameof(OutputAutoSaveDir), (string)null) ?? FileDirectoryProcessor.DefaultOutputDirectory; }
            set { Set(nameof(OutputAutoSaveDir), value ?? ""); }
        }

        public static string OutputVideoFileFormat
        {
            get { return Get(nameof(OutputVideoFileFormat), "MP4"); }
            set { Set(nameof(OutputVideoFileFormat), value ?? ""); }
        }

        #endregion

        #region recording

        public static string RecAudioFileFormat
        {
            get { return Get(nameof(RecAudioFileFormat), "MP3"); }
            set { Set(nameof(RecAudioFileFormat), value ?? ""); }
        }

        /// <summary>Name of an enumAudioInput value.</summary>
        public static string RecAudioInput
        {
            // Kept as a name string rather than the enum, so Get cannot reject an unknown name; it
            // is returned as stored.
            get { return Get(nameof(RecAudioInput), enumAudioInput.SystemSound.ToString()); }
            set { Set(nameof(RecAudioInput), value ?? ""); }
        }

        public static bool RecAnimateButtonEnabled
        {
            get { return Get(nameof(RecAnimateButtonEnabled), false); }
            set { Set(nameof(RecAnimateButtonEnabled), value); }
        }

        public static bool RecAnimateClickEnabled
        {
            get { return Get(nameof(RecAnimateClickEnabled), false); }
            set { Set(nameof(RecAnimateClickEnabled), value); }
        }

        public static Color RecAnimateLeftColor
        {
            // Color is neither a string, an enum nor IConvertible, so it is written and read
            // through its TypeConverter.
            get { return Get(nameof(RecAnimateLeftColor), Color.Red); }
            set { Set(nameof(RecAnimateLeftColor), value); }
        }

        public static Color RecAnimateRightColor
        {
            get { return Get(nameof(RecAnimateRightColor), Color.Blue); }
            set { Set(nameof(RecAnimateRightColor), value); }
        }

        public static bool RecHotspotEnabled
        {
            get { return Get(nameof(RecHotspotEnabled), false); }
            set { Set(nameof(RecHotspotEnabled), value); }
        }

        public static Color RecHotspotColor
        {
            // The default is an opaque color with red 0, green 156 and blue 255.
            get { return Get(nameof(RecHotspotColor), Color.FromArgb(0, 156, 255)); }
            set { Set(nameof(RecHotspotColor), value); }
        }

        public static int RecHotspotSize
        {
            get { return Get(nameof(RecHotspotSize), 20); }
            set { Set(nameof(RecHotspotSize), value); }
        }

        public static bool RecBeepOnStartStop
        {
            get { return Get(nameof(RecBeepOnStartStop), false); }
            set { Set(nameof(RecBeepOnStartStop), value); }
        }

        public static bool RecCaptureBlt
        {
            get { return Get(nameof(RecCaptureBlt), false); }
            set { Set(nameof(RecCaptureBlt), value); }
        }

        public static bool RecDisableScreenSaver
        {
            get { return Get(nameof(RecDisableScreenSaver), false); }
            set { Set(nameof(RecDisableScreenSaver), value); }
        }

        public static bool RecDXGI
        {
            get { return Get(nameof(RecDXGI), true); }
            set { Set(nameof(RecDXGI), value); }
        }

        public static bool RecEnableMoveRegion
        {
            get { return Get(nameof(RecEnableMoveRegion), true); }
            set { Set(nameof(RecEnableMoveRegion), value); }
        }

        public static bool RecForceHDC
        {
            get { return Get(nameof(RecForceHDC), false); }
            set { Set(nameof(RecForceHDC), value); }
        }

        public static bool RecHardCode
        {
            get { return Get(nameof(RecHardCode), false); }
            set { Set(nameof(RecHardCode), value); }
        }

        public static bool RecHideDesktopIcons
        {
            get { return Get(nameof(RecHideDesktopIcons), false); }
            set { Set(nameof(RecHideDesktopIcons), value); }
        }

        public static bool RecHideSystemTaskbar
        {
            get { return Get(nameof(RecHideSystemTaskbar), false); }
            set { Set(nameof(RecHideSystemTaskbar), value); }
        }

        public static bool RecIncludeMouse
        {
            get { return Get(nameof(RecIncludeMouse), true); }
            set { Set(nameof(RecIncludeMouse), value); }
        }

        /// <summary>Start recording when the program starts (no settings page offers it).</summary>
        public static bool RecRecordOnStart
        {
            get { return Get(nameof(RecRecordOnStart), false); }
            set { Set(nameof(RecRecordOnStart), value); }
        }

        public static bool RecShowBoundary
        {
            get { return Get(nameof(RecShowBoundary), true); }
            set { Set(nameof(RecShowBoundary), value); }
        }

        public static bool RecShowCountdown
        {
            get { return Get(nameof(RecShowCountdown), true); }
            set { Set(nameof(RecShowCountdown), value); }
        }

        public static bool RecShowHotkeyReminder
        {
            get { return Get(nameof(RecShowHotkeyReminder), true); }
            set { Set(nameof(RecShowHotkeyReminder), value); }
        }

        public static bool RecShowRecordingToolbar
        {
            get { return Get(nameof(RecShowRecordingToolbar), true); }
            set { Set(nameof(RecShowRecordingToolbar), value); }
        }

        /// <summary>"Performance", "Balance" or "Quality".</summary>
        public static string RecPriority
        {
            get { return Get(nameof(RecPriority), "Balance"); }
            set { Set(nameof(RecPriority), value ?? ""); }
        }

        /// <summary>Video bitrate; 0 means automatic.</summary>
        public static int RecVideoBitrate
        {
            // 0 is stored like any other number; only the comment gives it the meaning of
            // automatic.
            get { return Get(nameof(RecVideoBitrate), 0); }
            set { Set(nameof(RecVideoBitrate), value); }
        }

        /// <summary>Frames per second; 0 means automatic.</summary>
        public static int RecVideoFrameRate
        {
            get { return Get(nameof(RecVideoFrameRate), 0); }
            set { Set(nameof(RecVideoFrameRate), value); }
        }

        /// <summary>(int)enumRecType of the last recording; -1 when there was none.</summary>
        public static int RecLastRecordType
        {
            // The -1 default tells "no recording yet" apart from the value of any enumRecType
            // member.
            get { return Get(nameof(RecLastRecordType), -1); }
            set { Set(nameof(RecLastRecordType), value); }
        }

        /// <summary>Region of the last recording as "left,top,width,height"; "" when none.</summary>
        public static string RecLastRecordRegion
        {
            // Kept as text here; nothing in this class parses the four numbers.
            get { return Get(nameof(RecLastRecordRegion), ""); }
            set { Set(nameof(RecLastRecordRegion), value ?? ""); }
        }

        public static string RecLastRecordAudioFormat
        {
            get { return Get(nameof(RecLastRecordAudioFormat), "MP3"); }
            set { Set(nameof(RecLastRecordAudioFormat), value ?? ""); }
        }

        #endregion

        #region upload

        public static bool UploadOpenWeb
        {
            // Each upload flag defaults to true until the user changes it and the settings are
            // saved.
            get { return Get(nameof(UploadOpenWeb), true); }
            set { Set(nameof(UploadOpenWeb), value); }
        }

        public static bool UploadShowVideoInfo
        {
            get { return Get(nameof(UploadShowVideoInfo), true); }
            set { Set(nameof(UploadShowVideoInfo), value); }
        }

        public static bool UploadShowYoutubeAudioWarning
        {
            get { return Get(nameof(UploadShowYoutubeAudioWarning), true); }
            set { Set(nameof(UploadShowYoutubeAudioWarning), value); }
        }

        public static bool UploadYouTubeOpenWeb
        {
            get { return Get(nameof(UploadYouTubeOpenWeb), true); }
            set { Set(nameof(UploadYouTubeOpenWeb), value); }
        }

        public static string UploadFtpUrl
        {
            // The FTP settings are plain strings; the port is text as well, so it is not checked
            // as a number when read.
            get { return Get(nameof(UploadFtpUrl), ""); }
            set { Set(nameof(UploadFtpUrl), value ?? ""); }
        }

        public static string UploadFtpPort
        {
            get { return Get(nameof(UploadFtpPort), ""); }
            set { Set(nameof(UploadFtpPort), value ?? ""); }
        }

        public static string UploadFtpUserName
        {
            get { return Get(nameof(UploadFtpUserName), ""); }
            set { Set(nameof(UploadFtpUserName), value ?? ""); }
        }

        public static string UploadFtpPassword
        {
            get { return Get(nameof(UploadFtpPassword), ""); }
            set { Set(nameof(UploadFtpPassword), value ?? ""); }
        }

        public static string UploadFtpRemoteDir
        {
            get { return Get(nameof(UploadFtpRemoteDir), ""); }
            set { Set(nameof(UploadFtpRemoteDir), value ?? ""); }
        }

        #endregion
    }
}
