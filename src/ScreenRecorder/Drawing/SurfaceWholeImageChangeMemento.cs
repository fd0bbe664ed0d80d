using Zenvitor.ScreenCaptureImage;
using System.Drawing;

namespace Zenvitor.ScreenRecorder.Drawing
{
    /// <summary>
    /// Undo step for a drawing flattened into the whole image, or for clearing it: the whole
    /// image before. The callers put a new image in place right after, so the reference is kept.
    /// </summary>
    public class SurfaceWholeImageChangeMemento : IMemento
    {
        private readonly CaptureSurface surface;
        private readonly Image wholeImage;

        public SurfaceWholeImageChangeMemento(CaptureSurface surface)
        {
            this.surface = surface;
            this.wholeImage = surface.WholeImage;
        }

        public void Restore()
        {
            surface.WholeImage = wholeImage;
        }
    }
}
