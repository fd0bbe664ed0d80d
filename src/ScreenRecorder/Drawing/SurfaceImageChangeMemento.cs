using System.Drawing;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenRecorder.Drawing
{
    /// <summary>
    /// Undo step for a change of the displayed image or the canvas (a resize with the sizing
    /// dots): the image and image rectangle before it. The surface replaces its Image rather than
    /// changing it, so keeping the reference is enough.
    /// </summary>
    public class SurfaceImageChangeMemento : IMemento
    {
        private readonly Surface surface;
        private readonly Image image;
        private readonly Point offset;
        private readonly Rectangle imageRect;

        public SurfaceImageChangeMemento(Surface surface, Point offset)
        {
            this.surface = surface;
            this.image = surface.Image;
            this.offset = offset;
            this.imageRect = surface.ImageRectangle;
        }

        public void Restore()
        {
            surface.UndoImageChange(image, offset, imageRect);
        }
    }
}
