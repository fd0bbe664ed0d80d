using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using log4net;
using Zenvitor.ScreenRecorder.Drawing;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Puts the screenshot on the clipboard as a PNG. Mono's clipboard cannot carry images on X11,
    /// so Debian's xclip holds it (it stays in the background and serves the clipboard). Throws
    /// when that fails.
    /// </summary>
    public class ClipboardDestionation : IDisposable
    {
        private ILog log = LogManager.GetLogger(typeof(ClipboardDestionation));

        public bool Export(CaptureSurface surf)
        {
            string file = Path.Combine(Path.GetTempPath(), "screenshot_" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                using (Image image = ScreenshotExport.GetImage(surf))
                {
                    image.Save(file, ImageFormat.Png);
                }
                // Not redirected: the background xclip keeps the streams open.
                ProcessStartInfo info = new ProcessStartInfo("xclip", "-selection clipboard -t image/png -i \"" + file + "\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (Process xclip = Process.Start(info))
                {
                    if (!xclip.WaitForExit(10000))
                        throw new InvalidOperationException("xclip did not finish.");
                    if (xclip.ExitCode != 0)
                        throw new InvalidOperationException("xclip failed with exit code " + xclip.ExitCode + ".");
                }
                log.Info("Screenshot copied to the clipboard.");
                return true;
            }
            finally
            {
                try { File.Delete(file); } catch (IOException) { }
            }
        }

        public void Dispose()
        {
        }
    }
}
