using System;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Application-level part of the main window: tray icon, exit and hide-to-tray, global
    /// hotkeys (grabbed by GlobalHotkeys), the licence check at start and the feedback entry.
    /// </summary>
    public class AppMainForm : MainFrameForm
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AppMainForm));

        /// <summary>
        /// Set by the tray's Exit item: the next close exits without the confirmation dialog and
        /// without close-to-tray.
        /// </summary>
        protected bool directExiting = false;

        protected NotifyIcon MainNotifyIcon { get; set; }

        /// <summary>
        /// Grabs the configured hotkeys. failed is true when a combination could not be grabbed
        /// and the hotkey error tip is still wanted; with showTip the user is told (and may turn
        /// the tip off).
        /// </summary>
        protected void RegisterHotkey(ref bool failed, bool showTip)
        {
            failed = false;
            if (this.DesignMode)
            {
                return;
            }

            if (GlobalHotkeys.Register(this))
            {
                return;
            }

            log.Warn("Some hotkeys could not be registered.");
            if (!AppConfig.AppHotkeyErrorTip)
            {
                return;
            }

            failed = true;
            if (showTip)
            {
                // From the settings dialog the tip belongs on top of that dialog.
                IWin32Window owner = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal) ?? (IWin32Window)this;
                bool notShowAgain = false;
                MessageBoxForm.Show(owner, LangEx.Get("HotkeyRegisterFailed"), LangEx.Get("CommError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, true, ref notShowAgain);
                if (notShowAgain)
                {
                    AppConfig.AppHotkeyErrorTip = false;
                }
            }
        }

        /// <summary>
        /// Grabs the hotkeys again after the settings changed. True when a combination failed,
        /// which keeps the settings dialog open on the hotkeys section.
        /// </summary>
        public bool UpdateHotkeys()
        {
            GlobalHotkeys.Unregister();
            bool failed = false;
            RegisterHotkey(ref failed, true);
            return failed;
        }

        /// <summary>
        /// Checks a stored licence again (a refused one is removed) and repaints the header, whose
        /// Buy and account buttons follow the licence state.
        /// </summary>
        protected void CheckLicense()
        {
            RegisterMgr.Recheck();
            log.InfoFormat("Licence checked, registered: {0}.", RegisterMgr.IsRegistered);
            this.Invalidate();
        }

        protected void AppHideToTray()
        {
            this.Hide();
            log.Info("Hidden to the tray.");
        }

        /// <summary>Saves the settings, releases the hotkeys, removes the tray icon and exits.</summary>
        protected void AppExit()
        {
            log.Info("Exiting.");
            AppConfig.SaveConfig();
            GlobalHotkeys.Unregister();
            if (MainNotifyIcon != null)
            {
                MainNotifyIcon.Visible = false;
            }
            Application.Exit();
        }

        /// <summary>There is no feedback service in this build: the user is told so.</summary>
        protected void ShowFeedback()
        {
            MessageBoxForm.Show(this, LangEx.Get("FeedbackUnavailable"), LangEx.Get("Feedback"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
