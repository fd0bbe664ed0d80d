// Generated list of the image and icon names the code asks for. Every one is a blank
// placeholder drawn by PlaceholderArt (no artwork ships with the program).
using System.Drawing;

namespace Zenvitor.ScreenRecorder.Resource
{
    internal static class ResourceVelreDex
    {
        public static Bitmap logo128 => PlaceholderArt.GetBitmap("logo128");
        public static Bitmap logo23 => PlaceholderArt.GetBitmap("logo23");
        public static Bitmap logo256 => PlaceholderArt.GetBitmap("logo256");
        public static Bitmap logo46 => PlaceholderArt.GetBitmap("logo46");
        public static Icon velredex_paused => PlaceholderArt.GetIcon("velredex_paused");
        public static Icon velredex_recording => PlaceholderArt.GetIcon("velredex_recording");
        public static Icon velredex_screen_recorder => PlaceholderArt.GetIcon("velredex_screen_recorder");
    }
}
