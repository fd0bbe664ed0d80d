using Zenvitor.ScreenCaptureImage;
using System.Drawing;

namespace Zenvitor.ScreenRecorder.Drawing
{
    /// <summary>
    /// Undo step for a drawing flattened into the whole image, or for clearing it: the whole
    /// image before, and for clearing the elements it took off. The callers put a new image in
    /// place right after, so the reference is kept.
    /// </summary>
    public class SurfaceWholeImageChangeMemento : IMemento
    {
        private readonly CaptureSurface surface;
        private readonly Image wholeImage;
        private readonly DrawableContainerList elements;

        public SurfaceWholeImageChangeMemento(CaptureSurface surface, DrawableContainerList elements = null)
        {
            this.surface = surface;
            this.wholeImage = surface.WholeImage;
            this.elements = elements;
        }

        public void Restore()
        {
            surface.WholeImage = wholeImage;
            if (elements != null)
            {
                foreach (IDrawableContainer element in elements)
                    surface.AddElement(element, false);
            }
        }
    }
}
