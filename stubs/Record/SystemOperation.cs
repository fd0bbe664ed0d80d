// Replacement for SystemOperation of the maker's recording library (Zenvitor.Utils.Record):
// operating-system checks and the desktop-icon/taskbar restore used when a recording is cancelled.
using System;

namespace Zenvitor.Utils.Record
{
    public static class SystemOperation
    {
        /// <summary>
        /// True only on Windows XP (NT 5.x) or older; false on Linux and newer Windows.
        /// </summary>
        public static bool IsXPorOlder()
        {
            var os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major <= 5;
        }

        /// <summary>
        /// Restores the desktop icons and the taskbar hidden for a recording. X11 has no desktop
        /// icons or taskbar of this kind (the RecHideDesktopIcons/RecHideSystemTaskbar settings are
        /// stored but change nothing), so there is nothing to restore.
        /// </summary>
        public static void RestoreIconsAndTray()
        {
        }
    }
}
