// Stand-in for the maker's Zenvitor.WinAPI.WindowDetails (EnumWindows in user32.dll): the
// visible top-level windows of the X display, read from Debian's xwininfo (x11-utils).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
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
                foreach (string line in Run("-root -children").Split('\n'))
                {
                    Match m = ChildLine.Match(line);
                    if (!m.Success)
                        continue;
                    int w = int.Parse(m.Groups[3].Value), h = int.Parse(m.Groups[4].Value);
                    if (w <= 10 || h <= 10)
                        continue;
                    if (!Run("-id " + m.Groups[1].Value).Contains("IsViewable"))
                        continue;
                    Rectangle rect = new Rectangle(int.Parse(m.Groups[5].Value), int.Parse(m.Groups[6].Value), w, h);
                    windows.Add(new WindowDetails(m.Groups[2].Value, rect));
                }
            }
            catch (Exception)
            {
                // No xwininfo: no window snapping.
            }
            return windows;
        }

        private static string Run(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("xwininfo", args)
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
