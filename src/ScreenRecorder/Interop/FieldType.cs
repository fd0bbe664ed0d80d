namespace Zenvitor.ScreenRecorder.Interop
{
    /// <summary>
    /// The settings a drawing element can carry, changed from the screenshot toolbar.
    /// LINE_THICKNESS is an int, FONT_SIZE a float, the colours are Colors.
    /// </summary>
    public enum FieldType
    {
        LINE_THICKNESS,
        LINE_COLOR,
        HIGHLIGHT_COLOR,
        FONT_SIZE
    }
}
