using System.Drawing;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>Shared string formats (do not dispose them).</summary>
    public static class StrFormat
    {
        /// <summary>Centred both ways.</summary>
        public static readonly StringFormat BothCentered = new StringFormat
        {
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Center
        };
    }
}
