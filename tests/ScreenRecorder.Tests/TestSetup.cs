using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Linq;
using System.Reflection;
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

        /// <summary>A field of the object or of one of its base types, public or not.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            var method = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(owner, args);
        }

        public static void Xdotool(string args)
        {
            using (var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
        }

        /// <summary>Runs act on the first visible T that opens (a modal dialog runs its own loop).</summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var watch = Stopwatch.StartNew();
            timer.Tick += (a, b) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null || watch.ElapsedMilliseconds > 20000)
                {
                    timer.Stop();
                    timer.Dispose();
                    if (form != null)
                    {
                        act(form);
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Points $BROWSER, to which xdg-open hands web pages, at a script in dir that writes each
        /// address it gets as a line of the returned file. The old value comes back in oldBrowser.
        /// </summary>
        public static string LogBrowser(string dir, out string oldBrowser)
        {
            string log = Path.Combine(dir, "opened.txt");
            string script = Path.Combine(dir, "browser.sh");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"" + log + "\"\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            oldBrowser = Environment.GetEnvironmentVariable("BROWSER");
            Environment.SetEnvironmentVariable("BROWSER", script);
            return log;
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
