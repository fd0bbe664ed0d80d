// Stand-in for the maker's iOS screen-recorder plug-in (Zenvitor.Utils.Record.iOSRecorderPlugin).
// No iOS device can be reached from here, so it says so.
using System.Windows.Forms;

namespace Zenvitor.Utils.Record
{
    public static class iOSRecorderPlugin
    {
        public static void Start(IWin32Window owner, string args)
        {
            MessageBox.Show(owner, "No iOS device is connected.", "iOS Recorder", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
