using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Zenvitor.ScreenRecorder
{
    static class Program
    {
        /// <summary>The switch of the autostart entry that AutoRunProcessor writes.</summary>
        public const string AutoRunSwitch = "--autorun";

        /// <summary>The switch of the launcher that hides the registration info and the account button.</summary>
        public const string UnlimitedSwitch = "--unlimited";

        private static readonly ILog log = LogManager.GetLogger(typeof(Program));

        /// <summary>Started by the system's autostart (the main window stays hidden).</summary>
        public static bool StartedWithWindows { get; private set; }

        public static bool StartedByUnlimited { get; private set; }

        [STAThread]
        static void Main(string[] args)
        {
            // Mono's X input method crashed in XFilterEvent once windows take the X keyboard focus
            // (X11Shape.TakeFocus); keys are read without it.
            Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
            ReadSwitches(args);
            ConfigureLog();
            log.InfoFormat("{0} {1} starts ({2}).", App.Name, App.Version, string.Join(" ", args));

            AppDomain.CurrentDomain.UnhandledException += (s, e) => log.Fatal("Unhandled exception.", e.ExceptionObject as Exception);
            Application.ThreadException += (s, e) => log.Error("Unhandled exception on the UI thread.", e.Exception);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            // Settings are read at first use; the language the settings name is loaded next.
            LangEx.Load(AppConfig.AppLanguage);
            Application.ApplicationExit += (s, e) => AppConfig.SaveConfig();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(RecorderMainForm.Instance);
            log.Info("Exit.");
        }

        internal static void ReadSwitches(string[] args)
        {
            StartedWithWindows = args.Any(a => string.Equals(a, AutoRunSwitch, StringComparison.OrdinalIgnoreCase));
            StartedByUnlimited = args.Any(a => string.Equals(a, UnlimitedSwitch, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Logs to ScreenRecorder.log in the settings folder.</summary>
        private static void ConfigureLog()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
            layout.ActivateOptions();
            var appender = new RollingFileAppender
            {
                File = Path.Combine(AppConfig.ConfigDirectory, "ScreenRecorder.log"),
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = 3,
                MaximumFileSize = "5MB",
                Layout = layout,
                LockingModel = new FileAppender.MinimalLock(),
            };
            appender.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Program).Assembly), appender);
        }
    }
}
