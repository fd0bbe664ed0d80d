using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Warning icon beside an input field, with TipText as its tooltip. Warn shows it, brings it
    /// to the front and blinks it a few times to draw the eye; it ends shown.
    /// </summary>
    public class AnimateWarning : CommonTip
    {
        /// <summary>
        /// Number of hide/show steps of one blink sequence (three blinks).
        /// </summary>
        private const int BlinkSteps = 6;

        private readonly Timer blinkTimer = new Timer();
        private int blinkStep;
        private bool iconHidden;

        public AnimateWarning()
        {
            blinkTimer.Interval = 150;
            blinkTimer.Tick += OnBlinkTick;
        }

        /// <summary>
        /// Shows the warning and blinks it.
        /// </summary>
        public void Warn()
        {
            Visible = true;
            BringToFront();
            blinkStep = 0;
            iconHidden = false;
            blinkTimer.Stop();
            blinkTimer.Start();
            Invalidate();
        }

        private void OnBlinkTick(object sender, EventArgs e)
        {
            blinkStep++;
            iconHidden = !iconHidden;
            if (blinkStep >= BlinkSteps)
            {
                blinkTimer.Stop();
                iconHidden = false;
            }
            Invalidate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                blinkTimer.Stop();
                iconHidden = false;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (iconHidden)
            {
                return;
            }
            Image image = Image ?? ResMgr.Table.ErrorWarning;
            if (image == null)
            {
                return;
            }
            Size size = ImageSize.IsEmpty ? image.Size : ImageSize;
            Rectangle rect = new Rectangle((ClientSize.Width - size.Width) / 2, (ClientSize.Height - size.Height) / 2,
                size.Width, size.Height);
            pe.Graphics.DrawImage(image, rect);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                blinkTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
