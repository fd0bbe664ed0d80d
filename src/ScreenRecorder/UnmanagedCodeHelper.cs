/*
 * Defines three small enums for a capture shape, monitor app visibility and an axis choice. Each
 * member has an explicit value, so reordering members keeps their numbers, and the default of each
 * enum is its zero member.
 */
using System.Drawing.Imaging;

namespace Zenvitor.ScreenRecorder
{
    public enum SpecialCaptureShape
    {
        None = 0,
        SimpleRect = 1,
        RoundedRect = 2,
        Ellipse = 3,
        Triangle = 4,
        Diamond = 5,
    }

    public enum MONITOR_APP_VISIBILITY
    {
        MAV_UNKNOWN = 0,      
        MAV_NO_APP_VISIBLE = 1, 
        MAV_APP_VISIBLE = 2     
    }

    public enum ScaleXY
    {
        X = 0,
        Y = 1,
    }
}
