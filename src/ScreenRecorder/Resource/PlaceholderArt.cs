using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text.RegularExpressions;

namespace Zenvitor.ScreenRecorder.Resource
{
    /// <summary>
    /// Makes the blank placeholder that stands in for every image and icon the program names:
    /// a plain light box with a thin grey border. Size: 16 px, 32 px for "_x2"/"_2x" names, NN px
    /// for "logoNN". Every call gives a new object, so a caller may dispose what it gets.
    /// </summary>
    internal static class PlaceholderArt
    {
        private static readonly Color Fill = Color.FromArgb(236, 240, 244);
        private static readonly Color Border = Color.FromArgb(150, 160, 170);

        public static int SizeFor(string name)
        {
            Match logo = Regex.Match(name, @"^logo(\d+)$");
            if (logo.Success)
                return int.Parse(logo.Groups[1].Value);
            string lower = name.ToLowerInvariant();
            if (lower.EndsWith("_x2") || lower.EndsWith("_2x") || lower.Contains("_x2_") || lower.Contains("_2x_"))
                return 32;
            return 16;
        }

        public static Bitmap GetBitmap(string name)
        {
            int size = SizeFor(name);
            var bmp = new Bitmap(size, size, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            if (name == "blank_transparent")
                return bmp;
            using (Graphics g = Graphics.FromImage(bmp))
            using (var brush = new SolidBrush(Fill))
            using (var pen = new Pen(Border, 1f))
            {
                g.FillRectangle(brush, 0, 0, size, size);
                g.DrawRectangle(pen, 0, 0, size - 1, size - 1);
            }
            return bmp;
        }

        /// <summary>
        /// The placeholder as an icon, built from an in-memory .ico file (one 32-bit image).
        /// </summary>
        public static Icon GetIcon(string name)
        {
            using (Bitmap bmp = GetBitmap(name))
            {
                int size = bmp.Width;
                var ms = new MemoryStream();
                var w = new BinaryWriter(ms);
                int xorSize = size * size * 4;
                int andStride = ((size + 31) / 32) * 4;
                int andSize = andStride * size;
                // ICONDIR
                w.Write((short)0); w.Write((short)1); w.Write((short)1);
                // ICONDIRENTRY
                w.Write((byte)(size >= 256 ? 0 : size)); w.Write((byte)(size >= 256 ? 0 : size));
                w.Write((byte)0); w.Write((byte)0);
                w.Write((short)1); w.Write((short)32);
                w.Write(40 + xorSize + andSize); w.Write(22);
                // BITMAPINFOHEADER (height counts the colour and mask rows)
                w.Write(40); w.Write(size); w.Write(size * 2);
                w.Write((short)1); w.Write((short)32);
                w.Write(0); w.Write(xorSize + andSize); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                // colour rows, bottom-up, BGRA
                for (int y = size - 1; y >= 0; y--)
                {
                    for (int x = 0; x < size; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        w.Write(c.B); w.Write(c.G); w.Write(c.R); w.Write(c.A);
                    }
                }
                // mask rows: all opaque (alpha channel decides)
                w.Write(new byte[andSize]);
                w.Flush();
                ms.Position = 0;
                return new Icon(ms);
            }
        }
    }
}
