using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Drawing;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Where the share buttons of the screenshot editor send the image.
    /// </summary>
    public enum ShareTarget
    {
        Facebook,
        Twitter,
        GooglePlus,
        Pinterest
    }

    /// <summary>
    /// Base of the screenshot editor's toolbars: the surface they work on and the events that end
    /// or restart the capture.
    /// </summary>
    public class ScreenshotToolbar : UserControl
    {
        public enum EventType
        {
            Finished,
            Canceled,
            Resumed,
            SharingTo
        }

        private CaptureSurface surf;
        protected Pen borderPen = new Pen(ResMgr.Table.EditBorderColor);

        public event EventHandler Finished;
        public event EventHandler Canceled;
        public event EventHandler Resumed;
        public event EventHandler SharingTo;

        public CaptureSurface Surf
        {
            get { return surf; }
            set
            {
                if (surf == value)
                    return;
                CaptureSurface old = surf;
                surf = value;
                OnSurfaceChanged(old, value);
            }
        }

        public ShareTarget SharingDest { get; protected set; }

        protected virtual void OnSurfaceChanged(CaptureSurface oldSurf, CaptureSurface curSurf)
        {
        }

        protected void RaiseEvent(EventType type)
        {
            EventHandler handler = null;
            switch (type)
            {
                case EventType.Finished: handler = Finished; break;
                case EventType.Canceled: handler = Canceled; break;
                case EventType.Resumed: handler = Resumed; break;
                case EventType.SharingTo: handler = SharingTo; break;
            }
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                borderPen.Dispose();
            base.Dispose(disposing);
        }
    }
}
