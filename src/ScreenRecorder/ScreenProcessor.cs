using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Screen geometry used by the recording and screenshot overlays.
    /// </summary>
    static class ScreenProcessor
    {
        /// <summary>
        /// The union of the bounds of every screen, in screen coordinates.
        /// </summary>
        public static Rectangle GetAllScreenBounds()
        {
            Rectangle bounds = Rectangle.Empty;
            foreach (var screen in Screen.AllScreens)
            {
                bounds = bounds.IsEmpty ? screen.Bounds : Rectangle.Union(bounds, screen.Bounds);
            }
            return bounds;
        }

        /// <summary>
        /// The bounds of the screen that holds the control. With clientCoords the bounds are given
        /// in the client coordinates of the control's parent (the coordinates of c.Location).
        /// </summary>
        public static Rectangle GetControlInsideScreenBounds(Control c, bool clientCoords)
        {
            Rectangle screenRect = c.Parent != null ? c.Parent.RectangleToScreen(c.Bounds) : c.Bounds;
            Rectangle bounds = Screen.FromRectangle(screenRect).Bounds;
            if (clientCoords && c.Parent != null)
            {
                bounds = c.Parent.RectangleToClient(bounds);
            }
            return bounds;
        }

        /// <summary>
        /// The device name of a screen; the primary screen's when screen is null.
        /// </summary>
        public static string GetScreenDeviceName(Screen screen)
        {
            return (screen ?? Screen.PrimaryScreen).DeviceName;
        }

        /// <summary>
        /// The screen with the given device name, or the primary screen when none matches.
        /// </summary>
        public static Screen GetScreenByDeviceName(string deviceName)
        {
            foreach (var screen in Screen.AllScreens)
            {
                if (screen.DeviceName == deviceName)
                {
                    return screen;
                }
            }
            return Screen.PrimaryScreen;
        }
    }
}
