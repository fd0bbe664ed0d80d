using System;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Runs code on a control's UI thread from any thread; does nothing once the control is
    /// disposed.
    /// </summary>
    public static class ControlExtensions
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ControlExtensions));

        /// <summary>Runs the callback on the control's thread and waits for it.</summary>
        public static void SafeInvokeCallback(this Control control, MethodInvoker callback)
        {
            if (control == null || callback == null || control.IsDisposed || control.Disposing)
                return;
            if (!control.InvokeRequired)
            {
                callback();
                return;
            }
            try
            {
                control.Invoke(callback);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException ex)
            {
                // The window went away between the check and the call.
                log.Debug("Invoke skipped: " + ex.Message);
            }
        }

        /// <summary>Queues the callback on the control's thread and returns at once.</summary>
        public static void SafeBeginInvokeCallback(this Control control, MethodInvoker callback)
        {
            if (control == null || callback == null || control.IsDisposed || control.Disposing)
                return;
            if (!control.IsHandleCreated)
            {
                control.SafeInvokeCallback(callback);
                return;
            }
            try
            {
                control.BeginInvoke(callback);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException ex)
            {
                log.Debug("BeginInvoke skipped: " + ex.Message);
            }
        }

        /// <summary>Same as SafeInvokeCallback; used for single child controls.</summary>
        public static void SafeInvokeControlCallback(this Control control, MethodInvoker callback)
        {
            control.SafeInvokeCallback(callback);
        }
    }
}
