using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Drawing;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenRecorder.CaptureSetting
{
    /// <summary>
    /// Grabs every screen (with the cursor if asked) and, for the editor, runs the capture form on
    /// it. The result is the surface the user kept, or null when cancelled.
    /// </summary>
    public class ScreenCapturer : ICapture
    {
        private static Rectangle lastCanvas = Rectangle.Empty;

        public bool ResultToEditor { get; set; }

        public CaptureSurface DoCapture(CaptureArguments args)
        {
            if (args == null)
                args = new CaptureArguments();
            CaptureSurface surf = new CaptureSurface(GrabScreens(args.IncludeCursor ?? AppConfig.CaptureIncludeCursor));
            if (!ResultToEditor)
            {
                return surf;
            }
            DialogResult result;
            using (CaptureFormWithEdit form = new CaptureFormWithEdit(surf, WindowDetails.GetVisibleWindows(), true))
            {
                result = form.ShowDialog();
                // The surface outlives the form.
                form.Controls.Remove(surf);
            }
            if (result != DialogResult.OK)
            {
                surf.Dispose();
                return null;
            }
            lastCanvas = surf.CanvasRectangle;
            return surf;
        }

        /// <summary>
        /// Grabs the screens again and keeps the region of the last screenshot, without the editor.
        /// </summary>
        public CaptureSurface RepeateCapture()
        {
            CaptureSurface surf = new CaptureSurface(GrabScreens(AppConfig.CaptureIncludeCursor));
            if (!lastCanvas.IsEmpty)
                surf.SetImage(lastCanvas);
            return surf;
        }

        private static Bitmap GrabScreens(bool includeCursor)
        {
            Rectangle bounds = ScreenProcessor.GetAllScreenBounds();
            Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                if (includeCursor)
                {
                    Cursor cursor = Cursor.Current ?? Cursors.Default;
                    Point pos = Cursor.Position;
                    Point hot = cursor.HotSpot;
                    cursor.Draw(g, new Rectangle(pos.X - bounds.X - hot.X, pos.Y - bounds.Y - hot.Y, cursor.Size.Width, cursor.Size.Height));
                }
            }
            return bitmap;
        }
    }
}
