namespace Zenvitor.ScreenRecorder.Recording.Edit
{
    /// <summary>
    /// The drawing tool active on the screen while recording; Unknown means no tool.
    /// </summary>
    public enum EditMode
    {
        Unknown,
        Rectangle,
        Ellipse,
        Line,
        Arrow,
        Brush,
        Highlighter,
        Text
    }
}
