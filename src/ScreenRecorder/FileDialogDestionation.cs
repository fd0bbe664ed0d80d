/*
 * Wraps one SaveFileDialog, which is set up in the constructor and owned until Dispose. Export
 * shows the dialog, renders the surface through ScreenshotExport.GetImage and saves the result to
 * the chosen path. FormatOf picks the image format from the file's extension.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using log4net;
using Zenvitor.ScreenRecorder.Drawing;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Saves the screenshot to a file the user picks (PNG, JPEG, BMP or GIF).
    /// </summary>
    public class FileDialogDestionation : IDisposable
    {
        private ILog log = LogManager.GetLogger(typeof(FileDialogDestionation));
        private readonly SaveFileDialog dialog = new SaveFileDialog();

        public FileDialogDestionation()
        {
            dialog.Filter = "PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg;*.jpeg|BMP (*.bmp)|*.bmp|GIF (*.gif)|*.gif";
            dialog.DefaultExt = "png";
            dialog.AddExtension = true;
            dialog.OverwritePrompt = true;
            // The default name carries the current local time to the second.
            dialog.FileName = "Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png";
            string dir = AppConfig.OutputAutoSaveDir;
            // The configured folder is used only if it still exists; otherwise the dialog chooses
            // its own starting folder.
            if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                dialog.InitialDirectory = dir;
        }

        /// <summary>
        /// False when the user cancels the dialog.
        /// </summary>
        public bool Export(CaptureSurface surf)
        {
            // A null surface returns false without showing the dialog.
            if (surf == null || dialog.ShowDialog() != DialogResult.OK)
                return false;
            string file = dialog.FileName;
            // The rendered image is disposed right after saving.
            using (Image image = ScreenshotExport.GetImage(surf))
            {
                image.Save(file, FormatOf(file));
            }
            log.InfoFormat("Screenshot saved to {0}.", file);
            return true;
        }

        internal static ImageFormat FormatOf(string file)
        {
            // The extension decides the format, not the chosen filter: "shot.JPEG" saves as JPEG,
            // and an unknown or missing extension saves as PNG.
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".gif":
                    return ImageFormat.Gif;
                default:
                    return ImageFormat.Png;
            }
        }

        public void Dispose()
        {
            // The dialog was created by this instance, so it is released here.
            dialog.Dispose();
        }
    }
}
