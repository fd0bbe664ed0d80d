// Replacement for the maker's image helper (Zenvitor.CommUtilities.ImageHelper).
using System.Drawing;
using System.IO;

namespace Zenvitor.CommUtilities
{
    public static class ImageHelper
    {
        /// <summary>Loads a copy of an image file; the file is not kept open or locked.</summary>
        public static Image ImageFromFile(string path)
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(path)))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
