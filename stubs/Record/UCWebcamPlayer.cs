// Device stand-in for the webcam player control of the maker's recording library
// (Zenvitor.Utils.Record): shows the live picture of the WebCamDevice whose preview was started with
// this control's handle. Pictures are taken over by a WinForms timer, so the control is only touched
// on the UI thread (WebcamRecordForm turns on CheckForIllegalCrossThreadCalls).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.Utils.Record
{
    public class UCWebcamPlayer : UserControl
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private Bitmap picture;
        private int pictureNumber;
        private bool transparent;

        public UCWebcamPlayer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Black;
            timer.Tick += OnTimerTick;
            timer.Start();
        }

        /// <summary>
        /// With no picture the control shows what lies behind it instead of black.
        /// </summary>
        public bool Transparent
        {
            get { return transparent; }
            set
            {
                transparent = value;
                BackColor = value ? Color.Transparent : Color.Black;
            }
        }

        /// <summary>The camera shown (set by WebCamDevice.StartPreview/StopPreview).</summary>
        internal WebCamDevice Device { get; set; }

        internal static UCWebcamPlayer FromHandle(IntPtr handle)
        {
            return Control.FromHandle(handle) as UCWebcamPlayer;
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            WebCamDevice device = Device;
            if (device == null)
            {
                if (picture != null)
                {
                    picture.Dispose();
                    picture = null;
                    Invalidate();
                }
                return;
            }
            Bitmap next = device.GetFrame(ref pictureNumber);
            if (next != null)
            {
                if (picture != null)
                {
                    picture.Dispose();
                }
                picture = next;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (picture == null || Width <= 0 || Height <= 0)
            {
                return;
            }
            // Zoomed to fit, keeping the picture's aspect.
            float scale = Math.Min((float)Width / picture.Width, (float)Height / picture.Height);
            int w = (int)(picture.Width * scale);
            int h = (int)(picture.Height * scale);
            e.Graphics.DrawImage(picture, new Rectangle((Width - w) / 2, (Height - h) / 2, w, h));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                if (Device != null)
                {
                    Device.StopPreview();
                }
                if (picture != null)
                {
                    picture.Dispose();
                    picture = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
