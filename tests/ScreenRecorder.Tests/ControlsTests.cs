/*
 * Checks the window frame and the custom controls by showing them in real windows on the X display
 * and moving the real mouse through xdotool. Every control is built, read and changed through
 * ControlsUi, which runs each delegate on one dedicated UI thread that keeps pumping messages
 * between calls. The test thread only sends mouse commands and polls. Results are checked either
 * as control state read back through ControlsUi.Get, or as screen pixels copied one at a time.
 * Each poll gives up after a timeout, so a missing reaction fails an assert instead of hanging.
 * The class fixture stops the UI thread once the last test of the class has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenRecorder;
using Zenvitor.ScreenRecorder.BaseForms;
using Zenvitor.ScreenRecorder.Controls;

namespace ScreenRecorder.Tests
{
    /// <summary>
    /// The window frame and the custom controls, each shown on the Xvfb display in a real window
    /// and driven with the real mouse (xdotool). The windows live on one UI thread (ControlsUi);
    /// the test thread moves the mouse and waits for the result.
    /// </summary>
    public class ControlsTests : IClassFixture<ControlsTests.UiThreadEnd>
    {
        /// <summary>
        /// Ends the UI thread after the class's last test: a second thread reading X events while
        /// the other tests use X crashes Xlib.
        /// </summary>
        public sealed class UiThreadEnd : IDisposable
        {
            /// <summary>
            /// xUnit disposes a class fixture once, after every test of the class has finished, so
            /// the UI thread outlives each single test.
            /// </summary>
            public void Dispose()
            {
                ControlsUi.Stop();
            }
        }

        [Fact]
        public void ImageButton_ShowsHoverAndDownImages_AndRaisesClick()
        {
            // Each bitmap fills the whole 40x40 button, so the pixel at the button's center tells
            // which of the three images is drawn.
            var normal = Solid(Color.Red);
            var hover = Solid(Color.Lime);
            var down = Solid(Color.Blue);
            int clicks = 0;
            ImageButton button = null;
            // Show runs the callback on the UI thread and returns only after the window is
            // visible, so button is set by the time it is used below.
            Form form = Show(f =>
            {
                button = new ImageButton { Location = new Point(20, 20), Size = new Size(40, 40) };
                button.SetImages(normal, hover, down);
                button.Click += (s, e) => clicks++;
                f.Controls.Add(button);
            });
            try
            {
                // Point (20, 20) is the center of the 40x40 button. PointToScreen must run on the
                // UI thread, like every other control access here.
                Point c = ControlsUi.Get(() => button.PointToScreen(new Point(20, 20)));
                Assert.True(WaitForPixel(c, Color.Red), "normal image");

                // Show left the mouse at (5, 5), outside the window at (300, 200), so this move is
                // the first time the mouse enters the button.
                Xdotool($"mousemove {c.X} {c.Y}");
                Assert.True(WaitForPixel(c, Color.Lime), "hover image");

                Xdotool("mousedown 1");
                Assert.True(WaitForPixel(c, Color.Blue), "down image");

                Xdotool("mouseup 1");
                // clicks is written by the Click handler on the UI thread, so it is read there
                // too.
                Assert.True(WaitFor(() => ControlsUi.Get(() => clicks) == 1), "Click raised");
                Assert.True(WaitForPixel(c, Color.Lime), "hover image after the click");

                // (5, 5) lies outside the window's bounds, so the button sees the mouse leave.
                Xdotool("mousemove 5 5");
                Assert.True(WaitForPixel(c, Color.Red), "normal image after leaving");
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void ImageCheckBox_ClickTogglesChecked_AndRaisesCheckedChangedOnce()
        {
            var changes = new List<bool>();
            ImageCheckBox box = null;
            Form form = Show(f =>
            {
                box = new ImageCheckBox { Location = new Point(20, 20), Size = new Size(22, 20), CheckOnClick = true };
                box.CheckedChanged += (s, e) => changes.Add(box.Checked);
                f.Controls.Add(box);
                box.DescText = "Record the mouse cursor";
            });
            try
            {
                // The designer gives the box 22x20; the description must still show.
                Assert.True(ControlsUi.Get(() => box.Width) > 60, "width " + ControlsUi.Get(() => box.Size));

                // The point is 8 pixels in from the left edge of the box, at half its height.
                Point c = ControlsUi.Get(() => box.PointToScreen(new Point(8, box.Height / 2)));
                // One xdotool call moves the mouse and then clicks, so the click lands on the new
                // position.
                Xdotool($"mousemove {c.X} {c.Y} click 1");
                Assert.True(WaitFor(() => ControlsUi.Get(() => box.Checked)), "checked by the first click");
                Xdotool("click 1");
                // The wait is on the event count rather than on Checked, because Checked was false
                // before the first click as well.
                Assert.True(WaitFor(() => ControlsUi.Get(() => changes.Count) == 2), "unchecked by the second click");
                // The recorded values in order (true, then false) show exactly one CheckedChanged
                // per click.
                Assert.Equal(new[] { true, false }, ControlsUi.Get(() => changes.ToArray()));

                // Setting the same value again is no change.
                ControlsUi.Run(() => box.Checked = false);
                // The count still being 2 shows that assigning the current value raised no event.
                Assert.Equal(2, ControlsUi.Get(() => changes.Count));
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void FrameHeader_DragMoves_MaximizeRestores_ButtonsPressAndClose()
        {
            TestFrame frame = ControlsUi.Get(() =>
            {
                // The frame is placed by hand at (100, 100) with size 400x300, so the drag and
                // restore below can compare exact coordinates.
                var f = new TestFrame
                {
                    Text = "Frame",
                    StartPosition = FormStartPosition.Manual,
                    Bounds = new Rectangle(100, 100, 400, 300),
                    MaximizeBox = true,
                    MinimizeBox = true
                };
                f.Show();
                return f;
            });
            Assert.True(WaitFor(() => ControlsUi.Get(() => frame.Visible && frame.IsHandleCreated)), "frame shown");
            Thread.Sleep(200);

            // Drag the header 120 right and 60 down.
            Point start = ControlsUi.Get(() => frame.PointToScreen(new Point(60, frame.HeaderHeight / 2)));
            // The expected end position is this location plus the mouse offset (120, 60), so the
            // frame must move by exactly the distance the mouse moved.
            Point before = ControlsUi.Get(() => frame.Location);
            Xdotool($"mousemove {start.X} {start.Y} mousedown 1");
            // The drag passes through a midpoint at half the distance before it reaches its end
            // and the button is released.
            Xdotool($"mousemove {start.X + 60} {start.Y + 30}");
            Xdotool($"mousemove {start.X + 120} {start.Y + 60} mouseup 1");
            Assert.True(WaitFor(() => ControlsUi.Get(() => frame.Location) == new Point(before.X + 120, before.Y + 60)),
                "moved to " + ControlsUi.Get(() => frame.Location));

            // Maximize, then restore.
            Rectangle normalBounds = ControlsUi.Get(() => frame.Bounds);
            ClickAt(ControlsUi.Get(() => Center(frame, frame.MaxRect)));
            // X11 without a window manager reports the state back as Normal; the bounds tell.
            Assert.True(WaitFor(() => ControlsUi.Get(() => frame.Bounds == Screen.FromControl(frame).WorkingArea)), "maximized");
            // The same button restores once the frame is maximized.
            ClickAt(ControlsUi.Get(() => Center(frame, frame.MaxRect)));
            Assert.True(WaitFor(() => ControlsUi.Get(() => frame.Bounds == normalBounds)), "restored");

            // Hovering the close button marks it, leaving clears it.
            Point close = ControlsUi.Get(() => Center(frame, frame.CloseRect));
            Xdotool($"mousemove {close.X} {close.Y}");
            Assert.True(WaitFor(() => ControlsUi.Get(() => frame.HoverClose)), "close hovered");
            // (5, 5) lies outside the frame, which sits near (220, 160) after the drag.
            Xdotool("mousemove 5 5");
            Assert.True(WaitFor(() => ControlsUi.Get(() => !frame.HoverClose)), "close no longer hovered");

            // Minimize: the button shows pressed while held. Iconifying is the window manager's
            // job, and Xvfb runs none, so the state itself is not checked here.
            Thread.Sleep(600);
            Point min = ControlsUi.Get(() => Center(frame, frame.MinRect));
            Xdotool($"mousemove {min.X} {min.Y} mousedown 1");
            Assert.True(WaitFor(() => ControlsUi.Get(() => frame.DownMin)), "minimize pressed");
            Xdotool("mouseup 1");
            Assert.True(WaitFor(() => ControlsUi.Get(() => !frame.DownMin)), "minimize released");
            ControlsUi.Run(() => frame.WindowState = FormWindowState.Normal);

            // Either outcome counts as closed, since the frame may only be hidden rather than
            // disposed.
            ClickAt(ControlsUi.Get(() => Center(frame, frame.CloseRect)));
            Assert.True(WaitFor(() => ControlsUi.Get(() => frame.IsDisposed || !frame.Visible)), "closed");
            // Disposes the frame if the close left it alive, so it does not stay open for the next
            // test.
            ControlsUi.Run(() => { if (!frame.IsDisposed) frame.Dispose(); });
        }

        [Fact]
        public void ColorBoxSwatchClick_AndNumberComboSelection_RaisePropertyChangedWithTheValue()
        {
            var events = new List<string>();
            ToolStripColorBox colors = null;
            ToolStripNumberComboBox sizes = null;
            Form form = Show(f =>
            {
                var strip = new ToolStripEx { Dock = DockStyle.Top, AutoSize = false, Height = 36 };
                // SelectedNum is set before any item exists.
                sizes = new ToolStripNumberComboBox { AutoSize = false, Size = new Size(60, 25) };
                sizes.SelectedNum = 0;
                colors = new ToolStripColorBox { AutoSize = false, Size = new Size(250, 32) };
                strip.Items.Add(sizes);
                strip.Items.Add(colors);
                f.Controls.Add(strip);
                // The items are 8, 10, 12 and 14, so index 2 is 12 and index 3 is 14, which the
                // asserts below rely on.
                foreach (int n in new[] { 8, 10, 12, 14 })
                {
                    sizes.Items.Add(n.ToString());
                }
                // The handlers are attached only after setup, so the events list holds nothing but
                // what the test itself causes.
                colors.PropertyChanged += (s, e) => events.Add(e.PropertyName + "=" + colors.SelectedColor.ToArgb());
                sizes.PropertyChanged += (s, e) => events.Add(e.PropertyName + "=" + sizes.SelectedNum);
            });
            try
            {
                // The third swatch (yellow) under the real mouse.
                Point swatch = ControlsUi.Get(() =>
                {
                    Control panel = colors.Control;
                    Control third = panel.Controls[2];
                    return third.PointToScreen(new Point(third.Width / 2, third.Height / 3));
                });
                // The expected color is read from the swatch control itself rather than written
                // into the test.
                Color expected = ControlsUi.Get(() => ((ColorCursor)colors.Control.Controls[2]).Color);
                Xdotool($"mousemove {swatch.X} {swatch.Y} click 1");
                // Exactly one event is expected from the click.
                Assert.True(WaitFor(() => ControlsUi.Get(() => events.Count) == 1));
                Assert.Equal("SelectedColor=" + expected.ToArgb(), ControlsUi.Get(() => events[0]));
                Assert.Equal(expected.ToArgb(), ControlsUi.Get(() => colors.SelectedColor.ToArgb()));

                // Index 2 is the item "12", so the second event must report SelectedNum=12.
                ControlsUi.Run(() => sizes.SelectedIndex = 2);
                Assert.Equal("SelectedNum=12", ControlsUi.Get(() => events[1]));

                // From code: the number selects its item and is reported.
                ControlsUi.Run(() => sizes.SelectedNum = 14);
                Assert.Equal(3, ControlsUi.Get(() => sizes.SelectedIndex));
                Assert.Equal("SelectedNum=14", ControlsUi.Get(() => events[events.Count - 1]));
                // Three events in all: the swatch click, index 2 and the number 14.
                Assert.Equal(3, ControlsUi.Get(() => events.Count));
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void BaseForm_DisableUserClose_RefusesClose_ButDoCloseCloses()
        {
            BaseForm form = ControlsUi.Get(() =>
            {
                var f = new BaseForm { DisableUserClose = true, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(50, 50, 200, 100) };
                f.Show();
                return f;
            });
            // Close runs synchronously on the UI thread, so when Run returns the refused close has
            // already happened and the form can be checked right away.
            ControlsUi.Run(() => form.Close());
            Assert.True(ControlsUi.Get(() => form.Visible && !form.IsDisposed));
            ControlsUi.Run(() => form.DoClose());
            Assert.True(WaitFor(() => ControlsUi.Get(() => form.IsDisposed)), "closed by DoClose");
        }

        [Fact]
        public void TimeLabel_WithAutoSize_TakesTheWidthOfItsText()
        {
            int shortWidth = 0, longWidth = 0;
            Form form = Show(f =>
            {
                // The label starts 0 pixels wide, so a width above 10 after setting text shows
                // that AutoSize grew it.
                var label = new TimeLabel { AutoSize = true, Location = new Point(10, 10), Size = new Size(0, 18) };
                f.Controls.Add(label);
                label.Text = "20px";
                // Widths are read inside the callback, right after each Text change, so they show
                // the resize that AutoSize makes at once.
                shortWidth = label.Width;
                label.Text = "20px and more";
                longWidth = label.Width;
            });
            // The form is closed before the asserts, so a failing assert does not leave it open.
            Close(form);
            Assert.True(shortWidth > 10, "width " + shortWidth);
            Assert.True(longWidth > shortWidth);
        }

        [Fact]
        public void CustomListBox_RowsTakeTheDisplayScale()
        {
            // A display at twice 96 dpi, as DpiProcessor reads it at start.
            var scaleY = typeof(DpiProcessor).GetField("ScaleY");
            object old = scaleY.GetValue(null);
            scaleY.SetValue(null, 2f);
            try
            {
                // 48 is the row height expected at twice the base scale.
                Assert.Equal(48, ControlsUi.Get(() =>
                {
                    using (var list = new CustomListBox())
                    {
                        list.Items.Add("MP4");
                        return list.GetItemRectangle(0).Height;
                    }
                }));
            }
            finally
            {
                // The old scale is put back even when the assert fails, so later tests see the
                // real value.
                scaleY.SetValue(null, old);
            }
        }

        #region helpers

        /// <summary>
        /// Exposes the protected button rectangles and the hover and press flags of FrameForm to
        /// the asserts.
        /// </summary>
        private sealed class TestFrame : FrameForm
        {
            public Rectangle CloseRect { get { return GetCloseButtonRect(); } }
            public Rectangle MaxRect { get { return GetMaxButtonRect(); } }
            public Rectangle MinRect { get { return GetMinButtonRect(); } }
            public bool HoverClose { get { return MouseHoverBtnClose; } }
            public bool DownMin { get { return MouseDownBtnMin; } }
        }

        /// <summary>
        /// r is in client coordinates. For example, r = (300, 0, 30, 30) gives the client point
        /// (315, 15), which is then turned into screen coordinates.
        /// </summary>
        private static Point Center(Control c, Rectangle r)
        {
            return c.PointToScreen(new Point(r.Left + r.Width / 2, r.Top + r.Height / 2));
        }

        private static void ClickAt(Point p)
        {
            // Far enough apart in time that two clicks are not taken for a double click.
            Thread.Sleep(600);
            Xdotool($"mousemove {p.X} {p.Y}");
            // A short pause between the move and the click lets the control handle the move before
            // the button goes down.
            Thread.Sleep(100);
            Xdotool("click 1");
        }

        private static Bitmap Solid(Color color, int size = 40)
        {
            var bmp = new Bitmap(size, size);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
            }
            return bmp;
        }

        /// <summary>Shows a plain window at a fixed place with the given content.</summary>
        private static Form Show(Action<Form> fill)
        {
            // The mouse starts away from where the window appears.
            Xdotool("mousemove 5 5");
            Form form = ControlsUi.Get(() =>
            {
                // A borderless window at (300, 200) that is 400x200, on white, so control
                // positions and pixels do not depend on a window frame.
                var f = new Form
                {
                    FormBorderStyle = FormBorderStyle.None,
                    StartPosition = FormStartPosition.Manual,
                    Bounds = new Rectangle(300, 200, 400, 200),
                    BackColor = Color.White
                };
                // The content is added before the window is shown, so it is present when the
                // window first paints.
                fill(f);
                f.Show();
                return f;
            });
            Assert.True(WaitFor(() => ControlsUi.Get(() => form.Visible && form.IsHandleCreated)), "window shown");
            Thread.Sleep(200);
            return form;
        }

        private static void Close(Form form)
        {
            // Dispose must run on the UI thread, which owns the window.
            ControlsUi.Run(() => form.Dispose());
        }

        private static bool WaitForPixel(Point screen, Color expected)
        {
            // Holds the last pixel read; it is not returned.
            Color last = Color.Empty;
            bool ok = WaitFor(() =>
            {
                last = ControlsUi.Get(() =>
                {
                    using (var bmp = new Bitmap(1, 1))
                    {
                        using (var g = Graphics.FromImage(bmp))
                        {
                            // Each poll copies one screen pixel into a 1x1 bitmap on the UI
                            // thread.
                            g.CopyFromScreen(screen, Point.Empty, new Size(1, 1));
                        }
                        return bmp.GetPixel(0, 0);
                    }
                });
                // Only the three color channels are compared. Color equality also compares whether
                // a color is a named known color, so a pixel read back would never equal
                // Color.Red.
                return last.R == expected.R && last.G == expected.G && last.B == expected.B;
            });
            return ok;
        }

        /// <summary>
        /// The condition is checked once before any timing, so an already true condition returns at
        /// once. Otherwise it is checked every 30 ms, and false is returned only after more than ms
        /// milliseconds have passed.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms)
                {
                    return false;
                }
                Thread.Sleep(30);
            }
            return true;
        }

        private static void Xdotool(string args)
        {
            Zenvitor.ScreenRecorder.Tests.TestEnv.Xdotool(args);
            // A 50 ms pause after each command gives the X server time to deliver the events.
            Thread.Sleep(50);
        }

        #endregion
    }

    /// <summary>
    /// The UI thread of ControlsTests: a message loop that keeps running between the calls, so
    /// windows paint and take the mouse while the test thread waits.
    /// </summary>
    internal static class ControlsUi
    {
        /// <summary>
        /// A control whose handle belongs to the UI thread. Invoke through it runs delegates on
        /// that thread.
        /// </summary>
        private static readonly Control marshal;
        private static readonly Thread thread;
        /// <summary>
        /// Set on the UI thread through Invoke and read by its loop; volatile keeps the loop from
        /// missing the change.
        /// </summary>
        private static volatile bool stopping;

        static ControlsUi()
        {
            // Mono posts to every WinForms synchronization context through one control, made by the
            // first thread that asks: make it on the test thread, which the later tests pump.
            new WindowsFormsSynchronizationContext();
            // The constructor waits on ready until the UI thread has made the control, so marshal
            // is never read before it exists.
            var ready = new ManualResetEvent(false);
            Control c = null;
            thread = new Thread(() =>
            {
                c = new Control();
                // Creating the handle here ties the control to this thread, which is what makes
                // Invoke on it run here.
                c.CreateControl();
                ready.Set();
                // A loop of its own: Mono's Application.ExitThread posts its quit to the window of
                // the first UI thread, so Application.Run here would never end.
                while (!stopping)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the process alive if Stop is never reached.
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            marshal = c;
        }

        public static void Stop()
        {
            // The flag is set from inside the UI thread's own loop, and Join then waits up to 5
            // seconds for that loop to end.
            marshal.Invoke((MethodInvoker)(() => stopping = true));
            thread.Join(5000);
        }

        public static void Run(Action action)
        {
            // Run goes through Get so that an exception from the action is rethrown on the calling
            // thread in the same way.
            Get(() => { action(); return 0; });
        }

        public static T Get<T>(Func<T> func)
        {
            Exception error = null;
            T result = default(T);
            // Invoke blocks until the delegate has run on the UI thread, so result and error are
            // final when it returns.
            marshal.Invoke((MethodInvoker)(() =>
            {
                // The exception is caught on the UI thread so that it does not go through Invoke's
                // own handling.
                try { result = func(); } catch (Exception ex) { error = ex; }
            }));
            if (error != null)
            {
                // ExceptionDispatchInfo rethrows the exception on the test thread with its
                // original stack trace kept.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }
    }
}
