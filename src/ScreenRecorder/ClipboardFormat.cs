/*
 * Names the formats an image can take on the clipboard.
 */
namespace Zenvitor.ScreenRecorder
{
    public enum ClipboardFormat
    {
        PNG,
        DIB,
        HTML,
        HTMLDATAURL,
        BITMAP
    }

}
