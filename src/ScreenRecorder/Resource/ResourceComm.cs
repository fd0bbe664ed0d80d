// Generated list of the image and icon names the code asks for. Every one is a blank
// placeholder drawn by PlaceholderArt (no artwork ships with the program).
using System.Drawing;

namespace Zenvitor.ScreenRecorder.Resource
{
    internal static class ResourceComm
    {
        public static Bitmap sharemi_bebo => PlaceholderArt.GetBitmap("sharemi_bebo");
        public static Bitmap sharemi_digg => PlaceholderArt.GetBitmap("sharemi_digg");
        public static Bitmap sharemi_dou => PlaceholderArt.GetBitmap("sharemi_dou");
        public static Bitmap sharemi_facebook => PlaceholderArt.GetBitmap("sharemi_facebook");
        public static Bitmap sharemi_google => PlaceholderArt.GetBitmap("sharemi_google");
        public static Bitmap sharemi_linkedin => PlaceholderArt.GetBitmap("sharemi_linkedin");
        public static Bitmap sharemi_myspace => PlaceholderArt.GetBitmap("sharemi_myspace");
        public static Bitmap sharemi_pinterest => PlaceholderArt.GetBitmap("sharemi_pinterest");
        public static Bitmap sharemi_twitter => PlaceholderArt.GetBitmap("sharemi_twitter");
    }
}
