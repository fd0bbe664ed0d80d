namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Renderer of the screenshot editor's tool strips: the same palettes as the recording
    /// toolbar's drawing strips (Tag "cfg" for the settings row).
    /// </summary>
    public class ScreenshotToolbarRender : RecCtrlEditToolStripRender
    {
    }
}
