/*
 * Works out the rectangle to record from the record type, shows a RecBackgroundForm over it, and
 * starts the engine either at once or from the form's CountdownFinished event. The engineStarted
 * flag lets StartEngine run only once and tells the close handler whether it must hand the record
 * back through RecordProcessor.EndRecord. For around-the-mouse recordings, a 50 ms timer moves the
 * frame's region after the cursor once the engine runs. The window shape is rebuilt from the
 * border ring and the visible child controls whenever the frame paints or a child moves, resizes
 * or changes visibility.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Interop;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder.Recording
{
    /// <summary>
    /// Records a part of the screen: a region, a whole screen, or a rectangle around the mouse.
    /// It shows the recording frame (RecBackgroundForm: countdown, animated border, recording
    /// toolbar, moving gripper) and starts the engine when the countdown ends.
    /// </summary>
    class ScreenRecord : RecordBase
    {
        /// <summary>
        /// Width of the border ring around the region that the frame keeps on screen.
        /// </summary>
        private const int BorderWidth = 4;

        /// <summary>
        /// Created in DoRecording and checked for null and disposal before each use, because the
        /// user or AbortBeforeStart can close it at any time.
        /// </summary>
        private RecBackgroundForm bg;
        private Timer followTimer;
        /// <summary>
        /// Set when the engine start is attempted, even if it fails, so a second CountdownFinished
        /// or a direct call cannot start it twice, and OnBackgroundClosed leaves ending the record
        /// to the engine callbacks.
        /// </summary>
        private bool engineStarted;

        public ScreenRecord()
        {
            HasToolbar = true;
        }

        public override bool NeedShowHotkeyReminder
        {
            get { return true; }
        }

        public override bool IntersectInterface
        {
            get
            {
                var main = Application.OpenForms.OfType<RecorderMainForm>().FirstOrDefault();
                // True only when the main window exists and its bounds overlap the rectangle to be
                // recorded.
                return main != null && RecOptions.RecordRect.IntersectsWith(main.Bounds);
            }
        }

        public override bool ToolbarVisible
        {
            get { return bg != null && !bg.IsDisposed && bg.ToolbarVisible; }
        }

        public override void ShowToolbar(bool show)
        {
            OnUi(bg, () => bg.ShowToolbar(show));
        }

        public override void MinimizeToolbar(bool mini)
        {
            OnUi(bg, () => bg.MinimizeToolbar(mini));
        }

        public override void HideMovingGripper()
        {
            OnUi(bg, () => bg.HideMovingGripper());
        }

        /// <summary>
        /// Shows the frame over the rectangle to record; the engine starts after the countdown
        /// (at once without one).
        /// </summary>
        public override bool DoRecording()
        {
            FillOptions();
            // Cleared before the frame exists, so the countdown's end can start the engine.
            engineStarted = false;

            var type = RecOptions.RecordType;
            Rectangle all = ScreenProcessor.GetAllScreenBounds();
            Rectangle rect = RecOptions.RecordRect;
            switch (type)
            {
                case enumRecType.FullScreen:
                    // A named screen device always replaces the stored rectangle; with no device
                    // name, the stored rectangle is kept unless it is empty.
                    if (!string.IsNullOrEmpty(ScreenDevice) || rect.Width <= 0 || rect.Height <= 0)
                    {
                        rect = ScreenProcessor.GetScreenByDeviceName(ScreenDevice).Bounds;
                    }
                    break;
                case enumRecType.AroundMouse:
                    // The stored size is centred on the cursor now, and FollowMouse makes the
                    // engine keep following it.
                    rect = AroundCursor(rect.Size);
                    RecOptions.FollowMouse = true;
                    break;
                default:
                    // The region is clipped to all screens, e.g. (-100,0,400,300) against
                    // (0,0,1920,1080) gives (0,0,300,300); a region lying fully off-screen becomes
                    // empty and is refused below.
                    rect = Rectangle.Intersect(rect, all);
                    break;
            }
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                log.ErrorFormat("Nothing to record in {0}.", RecOptions.RecordRect);
                return false;
            }
            // Written back so the engine records the adjusted rectangle and not the requested one.
            RecOptions.RecordRect = rect;

            bg = new RecBackgroundForm(true, type == enumRecType.Region);
            bg.ShowAnimatingBorder = AppConfig.RecShowBoundary && type != enumRecType.FullScreen;
            // Without a countdown the engine starts right after Show, below.
            bg.ShowCountdown = AppConfig.RecShowCountdown && !RunInBackground;
            bg.CountDownCenterScreen = type == enumRecType.FullScreen;
            bg.PreferredScreen = Screen.FromRectangle(rect);
            bg.KeepToolbarPlace = type == enumRecType.AroundMouse;
            bg.SetRecRegion(rect);

            // The handlers are attached before Show, so the first paint already gets its shape.
            bg.CountdownFinished += (s, e) => StartEngine();
            bg.Paint += (s, e) => UpdateShape();
            foreach (Control c in bg.Controls)
            {
                c.VisibleChanged += (s, e) => UpdateShape();
                c.LocationChanged += (s, e) => UpdateShape();
                c.SizeChanged += (s, e) => UpdateShape();
            }
            bg.FormClosed += OnBackgroundClosed;
            // Removed in OnBackgroundClosed; otherwise the engine's event would keep calling into
            // a closed frame.
            Rec.onResume += OnRecResume;
            UpdateShape();

            bg.Show();
            if (!bg.ShowCountdown)
            {
                return StartEngine();
            }
            // With a countdown, true means only that the frame is up; a later engine failure ends
            // the record inside StartEngine.
            return true;
        }

        internal override void AbortBeforeStart()
        {
            // Closing the frame raises FormClosed, and OnBackgroundClosed then ends the record
            // because the engine never started.
            OnUi(bg, () =>
            {
                if (!bg.IsDisposed)
                {
                    bg.DoClose();
                }
            });
        }

        private bool StartEngine()
        {
            if (bg == null || bg.IsDisposed || engineStarted)
            {
                return false;
            }
            // Set before TryStartEngine, so a re-entrant call during the start returns false.
            engineStarted = true;

            bool started = TryStartEngine();
            if (!started)
            {
                log.Error("Engine refused to start.");
                // Closing first and then calling EndRecord brings the main window back only after
                // the frame is gone; OnBackgroundClosed skips EndRecord because engineStarted is
                // already set.
                if (!bg.IsDisposed)
                {
                    bg.DoClose();
                }
                RecordProcessor.EndRecord(this);
                return false;
            }

            if (RecOptions.RecordType == enumRecType.AroundMouse && !bg.IsDisposed)
            {
                // Only the around-the-mouse type follows the cursor, checking it about 20 times a
                // second.
                followTimer = new Timer { Interval = 50 };
                followTimer.Tick += (s, e) => FollowCursor();
                followTimer.Start();
            }
            return true;
        }

        /// <summary>
        /// The rectangle of the given size centred on the cursor and kept on the screens, as the
        /// engine places it when it follows the mouse.
        /// </summary>
        private static Rectangle AroundCursor(Size size)
        {
            Rectangle all = ScreenProcessor.GetAllScreenBounds();
            size = new Size(Math.Min(size.Width, all.Width), Math.Min(size.Height, all.Height));
            Point p = Cursor.Position;
            // With screens (0,0,1920,1080) and size 640x360, a cursor at (100,100) gives (0,0),
            // and a cursor at (1900,1000) gives (1280,720), so the rectangle never leaves the
            // screens.
            int x = Math.Max(all.Left, Math.Min(p.X - size.Width / 2, all.Right - size.Width));
            int y = Math.Max(all.Top, Math.Min(p.Y - size.Height / 2, all.Bottom - size.Height));
            return new Rectangle(new Point(x, y), size);
        }

        private void FollowCursor()
        {
            if (bg == null || bg.IsDisposed)
            {
                return;
            }
            var rect = AroundCursor(RecOptions.RecordRect.Size);
            var current = bg.RecRegion;
            // The region is shifted by the form location so that it can be compared with the
            // screen rectangle from AroundCursor.
            current.Offset(bg.Location);
            // The region is redrawn only when the cursor has moved it, not on every tick.
            if (rect != current)
            {
                bg.SetRecRegion(rect);
                bg.Invalidate();
            }
        }

        /// <summary>
        /// Under X11 the frame keeps only the border ring and its child controls (the camera box);
        /// everything else shows the live screen and passes clicks on.
        /// </summary>
        private void UpdateShape()
        {
            if (bg == null || bg.IsDisposed)
            {
                return;
            }
            var rects = new List<Rectangle>();
            Rectangle r = bg.RecRegion;
            if (bg.ShowAnimatingBorder && r.Width > 0 && r.Height > 0)
            {
                // For r=(100,100,200,100): top (96,96,208,4), bottom (96,200,208,4), left
                // (96,100,4,100), right (300,100,4,100); only the top and bottom strips span the
                // corners.
                Rectangle outer = Rectangle.Inflate(r, BorderWidth, BorderWidth);
                rects.Add(new Rectangle(outer.Left, outer.Top, outer.Width, BorderWidth));
                rects.Add(new Rectangle(outer.Left, r.Bottom, outer.Width, BorderWidth));
                rects.Add(new Rectangle(outer.Left, r.Top, BorderWidth, r.Height));
                rects.Add(new Rectangle(r.Right, r.Top, BorderWidth, r.Height));
            }
            foreach (Control c in bg.Controls)
            {
                if (c.Visible)
                {
                    rects.Add(c.Bounds);
                }
            }
            X11Shape.SetShape(bg, rects);
        }

        private void OnRecResume(string sessionID)
        {
            // The gripper moves the region only while paused.
            HideMovingGripper();
        }

        private void OnBackgroundClosed(object sender, FormClosedEventArgs e)
        {
            Rec.onResume -= OnRecResume;
            if (followTimer != null)
            {
                followTimer.Stop();
                followTimer.Dispose();
                followTimer = null;
            }
            // Until the engine starts, closing the frame is the only thing that ends this record;
            // after that, RecordProcessor's stop and error handlers end it.
            if (!engineStarted)
            {
                RecordProcessor.EndRecord(this);
            }
        }
    }
}
