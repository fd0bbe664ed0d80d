/*
 * Parses a region saved as four comma-separated integers into a Rectangle, and returns
 * Rectangle.Empty for null, empty or malformed text.
 */
using System.Drawing;
using System.Globalization;

namespace Zenvitor.ScreenRecorder
{
    public static class RectangleHelper
    {
        /// <summary>
        /// Reads "left,top,width,height" (as RecorderMainForm saves the last region). Anything
        /// else gives Rectangle.Empty.
        /// </summary>
        public static Rectangle RectangleFromString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Rectangle.Empty;
            }

            // Split keeps empty pieces, so "1,,2,3" still has four parts and then fails to parse,
            // while "1,2,3,4," has five parts and is refused here.
            var parts = text.Split(',');
            if (parts.Length != 4)
            {
                return Rectangle.Empty;
            }

            var values = new int[4];
            for (int i = 0; i < 4; i++)
            {
                // Integer style with the invariant culture allows a leading sign, so "-5" parses,
                // but "1.5" or "1,000" fails the whole string.
                if (!int.TryParse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out values[i]))
                {
                    return Rectangle.Empty;
                }
            }
            // Values map in order to x, y, width and height; for example "10,20,300,200" spans
            // from (10,20) to (310,220).
            return new Rectangle(values[0], values[1], values[2], values[3]);
        }
    }
}
