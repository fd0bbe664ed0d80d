namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// Horizontal text alignment, converted to StringAlignment by HAlignmentConverter.
    /// </summary>
    public enum HAlignment
    {
        LEFT,
        CENTER,
        RIGHT
    }

    /// <summary>
    /// Vertical text alignment, converted to StringAlignment by VAlignmentConverter.
    /// </summary>
    public enum VAlignment
    {
        TOP,
        MIDDLE,
        BOTTOM
    }
}
