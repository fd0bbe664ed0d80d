// Replacement for the maker's library Zenvitor.CommUtilities.Dpi (DisableMask): the shared
// overlay brush that custom buttons paint over themselves while disabled.
using System.Drawing;

namespace Zenvitor.CommUtilities.Dpi
{
    public static class DisableMask
    {
        /// <summary>
        /// 80 % white, the same veil DisableMaskForm lays over a disabled window.
        /// </summary>
        public static readonly Brush DisabledMaskBrush = new SolidBrush(Color.FromArgb(204, Color.White));
    }
}
