/*
 * Draws a selection frame with a moving dashed line around a rectangle. The constructor creates a
 * WinForms Timer. Once Start is called, the timer fires every 100 ms, invalidates the owner form
 * and advances the dash offset of dotPen, so each repaint through Draw shows the dashes shifted.
 * While moving, Draw shows only a dotted outline. Otherwise it fills a white band around the
 * rectangle and draws two solid borders and a dashed one over it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Drawing
{
    internal class AnimateRectangle
    {
        private static readonly int WIDTH = 4;
        private static readonly int PEN_WIDTH = 2;

        private readonly Pen dotPen = new Pen(Color.FromArgb(0, 156, 255));
        private readonly Pen borderPen = new Pen(Color.FromArgb(0, 156, 255));
        private readonly Pen halfBorderPen = new Pen(Color.FromArgb(84, 170, 212));
        /// <summary>
        /// Equal dash and gap lengths make one pattern cycle ten offset steps long, which the
        /// timer's wrap relies on.
        /// </summary>
        private readonly int dashLenght = 5;
        private int dashPos;
        private Timer timer;

        public Form OwnerForm { get; private set; }

        public AnimateRectangle(Form ownerForm)
        {
            SetPenStyles();

            OwnerForm = ownerForm;
            CreateTimer();
        }

        public void Start()
        {
            if (timer != null)
            {
                timer.Start();
            }
        }

        public void Stop()
        {
            if (timer != null)
            {
                timer.Stop();
            }
        }

        public void Draw(Graphics graphics, Rectangle rect, bool moving)
        {
            // A zero-width or zero-height rectangle draws nothing at all.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }

            var borderMagnifierRect = rect;
            // One pixel larger on each side, so the borders sit outside the selected area.
            borderMagnifierRect.Inflate(1, 1);

            if (moving)
            {
                graphics.DrawRectangle(halfBorderPen, borderMagnifierRect);
            }
            else
            {
                var outsideMagnifierRect = rect;
                outsideMagnifierRect.Inflate(WIDTH, WIDTH);

                // The region is the outer rectangle minus the inner one: a band about three pixels
                // wide that is filled white, leaving the selected area untouched.
                using (var clipRegion = new Region(outsideMagnifierRect))
                {
                    clipRegion.Exclude(borderMagnifierRect);
                    graphics.FillRegion(Brushes.White, clipRegion);
                }

                // For rect 10,10,100,50 this gives 8,8,105,55, which places the two-pixel dashed
                // line between the inner and outer solid borders.
                var borderRect = new Rectangle(
                    rect.X - PEN_WIDTH, rect.Y - PEN_WIDTH, rect.Width + PEN_WIDTH * 2 + 1, rect.Height + PEN_WIDTH * 2 + 1);
                graphics.DrawRectangle(dotPen, borderRect);
                graphics.DrawRectangle(borderPen, borderMagnifierRect);
                graphics.DrawRectangle(borderPen, outsideMagnifierRect);
            }
        }

        private void SetPenStyles()
        {
            dotPen.Width = PEN_WIDTH;
            dotPen.DashPattern = new float[] { dashLenght, dashLenght };

            halfBorderPen.DashPattern = new float[] { 1, 4 };
        }

        private void CreateTimer()
        {
            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                if (OwnerForm != null)
                {
                    // Queues a repaint of the whole owner form so the shifted dashes become
                    // visible.
                    OwnerForm.Invalidate();
                }

                dashPos++;
                // dashPos cycles from 0 to 9, one full dash-plus-gap cycle, so the offset never
                // grows without bound.
                if (dashPos >= dashLenght * 2)
                {
                    dashPos = 0;
                }

                dotPen.DashOffset = -dashPos;
            };
        }
    }
}
