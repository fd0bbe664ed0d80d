/*
 * Kinds of screen capture; None, being zero, is the default for an unset value.
 */
namespace Zenvitor.ScreenRecorder
{
    public enum CaptureMode
    {
        None,
        AllInOne,
        FullScreen,
        Window,
        ScrollWindow,
        FixedRectangle,
        Menu,
        FreeHand,
        SpecialShape,
        Polygon,
        Url,
        RepeateLast,

    }
}
