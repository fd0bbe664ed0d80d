using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.ScreenRecorder.CaptureSetting
{
    /// <summary>
    /// Entry of the Screenshot button: hides the main window if the settings say so, lets the
    /// user pick and edit a region (the editor's buttons save, copy or share it), then shows the
    /// main window again.
    /// </summary>
    public static class CaptureProcessor
    {
        private static ILog log = LogManager.GetLogger(typeof(CaptureProcessor));

        public static void ScreenCapture(Form owner, CaptureArguments args)
        {
            if (args == null)
                args = new CaptureArguments();
            bool hide = args.HideInterface ?? AppConfig.CaptureHideInterface;
            bool hidden = false;
            if (hide && owner != null && owner.Visible)
            {
                owner.Hide();
                hidden = true;
                // Lets X redraw what the window covered before the screen is grabbed.
                Application.DoEvents();
                Thread.Sleep(300);
                Application.DoEvents();
            }
            try
            {
                ICapture capture = new ScreenCapturer { ResultToEditor = true };
                using (capture.DoCapture(args))
                {
                }
            }
            catch (System.Exception ex)
            {
                log.ErrorFormat("Screenshot failed, {0}.", ex.Message);
            }
            finally
            {
                if (hidden)
                {
                    owner.Show();
                    owner.Activate();
                }
            }
        }
    }
}
