// Generated list of the image and icon names the code asks for. Every one is a blank
// placeholder drawn by PlaceholderArt (no artwork ships with the program).
using System.Drawing;
using Zenvitor.ScreenRecorder.Resource;

namespace Zenvitor.ScreenRecorder.Properties
{
    internal static class Resources
    {
        public static Bitmap _lock => PlaceholderArt.GetBitmap("_lock");
        public static Bitmap _lock_x2 => PlaceholderArt.GetBitmap("_lock_x2");
        public static Bitmap alert => PlaceholderArt.GetBitmap("alert");
        public static Bitmap alert_x2 => PlaceholderArt.GetBitmap("alert_x2");
        public static Bitmap award => PlaceholderArt.GetBitmap("award");
        public static Bitmap award_x2 => PlaceholderArt.GetBitmap("award_x2");
        public static Bitmap blank_transparent => PlaceholderArt.GetBitmap("blank_transparent");
        public static Bitmap delete => PlaceholderArt.GetBitmap("delete");
        public static Bitmap delete_x2 => PlaceholderArt.GetBitmap("delete_x2");
        public static Bitmap error => PlaceholderArt.GetBitmap("error");
        public static Bitmap error_x2 => PlaceholderArt.GetBitmap("error_x2");
        public static Bitmap stop => PlaceholderArt.GetBitmap("stop");
        public static Bitmap stop_x2 => PlaceholderArt.GetBitmap("stop_x2");
    }
}
