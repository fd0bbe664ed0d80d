using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.ScreenRecorder.BaseForms
{
    /// <summary>
    /// Borderless window that shows a bitmap with per-pixel alpha over the windows behind it.
    /// X11 has no layered windows, so the bitmap is blended here over a picture of the owner
    /// (which is what the window covers) and shown as the background.
    /// </summary>
    public class LayeredForm : BaseForm
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LayeredForm));

        private Image layeredImage;

        /// <summary>
        /// True when clicks are meant to pass through to the window behind. X11 offers no plain
        /// way to do that for a managed window, so the flag is only kept.
        /// </summary>
        protected bool IsTransparent { get; private set; }

        public LayeredForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected void SetTransparent(bool transparent)
        {
            IsTransparent = transparent;
        }

        /// <summary>
        /// Shows bmp as the window's content. The caller may dispose bmp right after the call.
        /// </summary>
        protected void UpdateLayeredWindow(Bitmap bmp)
        {
            if (bmp == null)
            {
                return;
            }

            Bitmap composed = new Bitmap(bmp.Width, bmp.Height);
            using (Graphics g = Graphics.FromImage(composed))
            {
                g.Clear(Color.White);
                Form owner = Owner;
                if (owner != null && owner.Visible && owner.Width > 0 && owner.Height > 0)
                {
                    try
                    {
                        using (Bitmap behind = new Bitmap(owner.Width, owner.Height))
                        {
                            owner.DrawToBitmap(behind, new Rectangle(0, 0, owner.Width, owner.Height));
                            g.DrawImage(behind, owner.Left - Left, owner.Top - Top);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Debug("Drawing the owner under the layered window failed.", ex);
                    }
                }
                g.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
            }

            Image old = layeredImage;
            layeredImage = composed;
            Invalidate();
            if (old != null)
            {
                old.Dispose();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (layeredImage != null)
            {
                e.Graphics.DrawImage(layeredImage, 0, 0, layeredImage.Width, layeredImage.Height);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && layeredImage != null)
            {
                layeredImage.Dispose();
                layeredImage = null;
            }
            base.Dispose(disposing);
        }
    }
}
