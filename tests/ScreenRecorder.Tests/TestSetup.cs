using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

// The forms share one UI state (settings, language, the main window's singleton): run tests one at a
// time, all on one thread, so windows and WinForms timers made by one test keep working in the next.
[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]
// The classes run in the order of their names, the same in every build.
[assembly: TestCollectionOrderer("Zenvitor.ScreenRecorder.Tests.ByNameOrderer", "ScreenRecorder.Tests")]

namespace Zenvitor.ScreenRecorder.Tests
{
    /// <summary>Shared test environment: a private config folder and a way to let the UI run.</summary>
    internal static class TestEnv
    {
        public static readonly string ConfigDir = Path.Combine(Path.GetTempPath(), "screenrecorder-tests-" + Process.GetCurrentProcess().Id);

        static TestEnv()
        {
            Directory.CreateDirectory(ConfigDir);
            Environment.SetEnvironmentVariable("SCREENRECORDER_CONFIG_DIR", ConfigDir);
        }

        public static void Init()
        {
        }

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs)
        {
            var watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Duration of a media file in seconds, from ffprobe.</summary>
        public static double Duration(string file)
        {
            var info = new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + file + "\"")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using (var p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                return double.Parse(output, CultureInfo.InvariantCulture);
            }
        }
    }

    public class ByNameOrderer : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}
