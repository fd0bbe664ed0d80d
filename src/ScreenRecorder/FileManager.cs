/*
 * Hands a web address to xdg-open as a child process and returns without waiting. The exit code is
 * checked later in the Exited handler. A non-zero code, or a failure to start, is logged and never
 * thrown.
 */
using System;
using System.Diagnostics;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Opens web pages in the user's browser through xdg-open (Windows opened them through the
    /// shell). Never throws: a missing xdg-open or a failing browser is only logged.
    /// </summary>
    public static class FileManager
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(FileManager));

        public static void OpenWebUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            try
            {
                // A double quote is replaced by its percent-encoding %22, so the address stays one
                // quoted argument.
                var psi = new ProcessStartInfo("xdg-open", "\"" + url.Replace("\"", "%22") + "\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                var process = new Process { StartInfo = psi, EnableRaisingEvents = true };
                // Exited is raised only because EnableRaisingEvents is set. The handler is also
                // where the Process object is disposed once xdg-open ends.
                process.Exited += (a, b) =>
                {
                    try
                    {
                        if (process.ExitCode != 0)
                        {
                            log.ErrorFormat("xdg-open failed for {0}, exit code {1}.", url, process.ExitCode);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("xdg-open exit status unknown.", ex);
                    }
                    finally
                    {
                        process.Dispose();
                    }
                };
                process.Start();
                log.InfoFormat("Opening {0}.", url);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Cannot open {0}: {1}", url, ex.Message);
            }
        }
    }
}
