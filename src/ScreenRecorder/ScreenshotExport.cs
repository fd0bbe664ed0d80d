using System.Drawing;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenRecorder.Drawing;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The image a destination receives: the canvas of the surface with every element drawn in.
    /// </summary>
    internal static class ScreenshotExport
    {
        public static Image GetImage(CaptureSurface surf)
        {
            surf.DeselectAllElements();
            if (surf.Elements.Count > 0)
                surf.FlattenElements(new DrawableContainerList(surf.Elements));
            return ImageOperator.CloneArea(surf.WholeImage, surf.CanvasRectangle);
        }
    }
}
