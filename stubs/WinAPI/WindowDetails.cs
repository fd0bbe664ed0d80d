// Stand-in for the maker's Zenvitor.WinAPI.WindowDetails (EnumWindows in user32.dll): the
// visible top-level windows of the X display, read from Debian's xwininfo (x11-utils).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

namespace Zenvitor.WinAPI
{
    public class WindowDetails
    {
        // "     0x1c00003 "title": ("name" "class")  300x200+10+20  +10+20"
        private static readonly Regex ChildLine = new Regex(
            @"^\s*(0x[0-9a-fA-F]+)\s+(?:""(.*)""|\(has no name\)):.*?\s(\d+)x(\d+)[+-]-?\d+[+-]-?\d+\s+\+(-?\d+)\+(-?\d+)\s*$");

        public WindowDetails(string text, Rectangle windowRectangle)
        {
            Text = text;
            WindowRectangle = windowRectangle;
        }

        public string Text { get; private set; }

        /// <summary>
        /// In screen coordinates.
        /// </summary>
        public Rectangle WindowRectangle { get; private set; }

        /// <summary>
        /// The mapped children of the root window, bottom to top; tiny helper windows are left
        /// out. Empty when xwininfo is missing.
        /// </summary>
        public static List<WindowDetails> GetVisibleWindows()
        {
            List<WindowDetails> windows = new List<WindowDetails>();
            try
            {
                List<Match> candidates = new List<Match>();
                foreach (string line in Run("xwininfo", "-root -children").Split('\n'))
                {
                    Match m = ChildLine.Match(line);
                    if (m.Success && int.Parse(m.Groups[3].Value) > 10 && int.Parse(m.Groups[4].Value) > 10)
                        candidates.Add(m);
                }
                if (candidates.Count == 0)
                    return windows;
                // One shell asks for the map state of every candidate (one process per window is slow).
                StringBuilder ids = new StringBuilder();
                foreach (Match m in candidates)
                    ids.Append(' ').Append(m.Groups[1].Value);
                string viewable = Run("sh", "-c \"for w in" + ids + "; do xwininfo -id $w | grep -q IsViewable && echo $w; done\"");
                foreach (Match m in candidates)
                {
                    if (!viewable.Contains(m.Groups[1].Value + "\n"))
                        continue;
                    Rectangle rect = new Rectangle(int.Parse(m.Groups[5].Value), int.Parse(m.Groups[6].Value),
                        int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value));
                    windows.Add(new WindowDetails(m.Groups[2].Value, rect));
                }
            }
            catch (Exception)
            {
                // No xwininfo: no window snapping.
            }
            return windows;
        }

        private static string Run(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
