/*
 * Drives the screenshot editor with real pointer and key events sent through xdotool, then checks
 * the exported pixels, saved files and clipboard. Most tests build a checkerboard image the size
 * of all screens, open the capture form over it and drag out the same region before acting. Input
 * reaches the form only while the test pumps the message loop, so xdotool steps are followed by a
 * Pump. Modal prompts and dialogs are answered from a second thread or from a timer that ticks
 * inside the dialog's own loop. Results are compared pixel by pixel against the untouched region.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCaptureImage.Model.Converters;
using Zenvitor.ScreenCaptureImage.Model.Validators;
using Zenvitor.ScreenRecorder;
using Zenvitor.ScreenRecorder.CaptureSetting;
using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.ScreenRecorder.Drawing;
using Zenvitor.WinAPI;

namespace ScreenRecorder.Tests
{
    /// <summary>
    /// The screenshot editor on the Xvfb display, driven with the real mouse and keyboard
    /// (xdotool). The region picked in every test is 100,100 - 500,400 of the screen.
    /// </summary>
    public class ScreenshotTests
    {
        /// <summary>
        /// Exported images are expected at its 400 × 300 size, and image coordinates are offsets
        /// from its 100,100 corner.
        /// </summary>
        private static readonly Rectangle Region = new Rectangle(100, 100, 400, 300);

        /// <summary>
        /// An image with fine detail (8 px black and white squares) so that blurring shows too.
        /// </summary>
        private static Bitmap KnownImage()
        {
            Size size = ScreenProcessor.GetAllScreenBounds().Size;
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // Each 8-pixel row band starts at x 0 or 8 in turn and steps by 16, so the squares
                // alternate: the band at y 8 gets black at x 8, 24, 40 and so on.
                for (int y = 0; y < size.Height; y += 8)
                    for (int x = (y / 8 % 2) * 8; x < size.Width; x += 16)
                        g.FillRectangle(Brushes.Black, x, y, 8, 8);
            }
            return bitmap;
        }

        private static void Pump(int ms)
        {
            // Keeps dispatching window messages, including the input xdotool generates, for the
            // given time; the form reacts only while this runs.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static string Run(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // Standard output is read to the end before waiting, so a child that writes a lot
                // cannot block on a full pipe.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        private static void Xdo(string args)
        {
            Run("xdotool", args);
        }

        private static void Drag(Point from, Point to)
        {
            // Presses at from, moves through the midpoint and releases at to; for Region that is
            // 100,100, then 300,250, then 500,400.
            Xdo(string.Format("mousemove {0} {1} mousedown 1 mousemove {2} {3} mousemove {4} {5} mouseup 1",
                from.X, from.Y, (from.X + to.X) / 2, (from.Y + to.Y) / 2, to.X, to.Y));
        }

        /// <summary>
        /// The capture form over a known image, with Region already picked by a drag.
        /// </summary>
        private static CaptureFormWithEdit OpenEditor(CaptureSurface surf)
        {
            // Opened with an empty window list, then shown and pumped so it is on screen before
            // the drag.
            CaptureFormWithEdit form = new CaptureFormWithEdit(surf, new List<WindowDetails>(), true);
            form.Show();
            Pump(300);
            Drag(Region.Location, new Point(Region.Right, Region.Bottom));
            Pump(300);
            // The drag must have picked exactly Region and shown the surface, otherwise the test
            // stops here.
            Assert.Equal(Region, surf.CanvasRectangle);
            Assert.True(surf.Visible);
            return form;
        }

        private static int CountDifferent(Bitmap a, Bitmap b, Rectangle area)
        {
            int count = 0;
            // The area must lie inside both bitmaps; each differing ARGB value counts once, so a
            // full 400 × 300 area checks 120000 pixels.
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
                        count++;
            return count;
        }

        /// <summary>
        /// A click with the text tool opens a modal text prompt: "Hello" is typed into it from
        /// another thread.
        /// </summary>
        private static void PlaceText(Point at)
        {
            // The click opens a modal prompt inside the pump on this thread, so the keys must come
            // from another thread; the 800 ms wait gives the prompt time to appear.
            Thread typist = new Thread(() =>
            {
                Thread.Sleep(800);
                Xdo("type --delay 30 Hello");
                Xdo("key Return");
            });
            typist.Start();
            Xdo(string.Format("mousemove {0} {1} click 1", at.X, at.Y));
            Pump(1500);
            // Joined so the typing is over before the method returns.
            typist.Join();
        }

        private static Bitmap Export(CaptureSurface surf)
        {
            return (Bitmap)ScreenshotExport.GetImage(surf);
        }

        public static IEnumerable<object[]> Tools()
        {
            // Ten modes, each passed to the theory as a one-argument row.
            foreach (DrawingModes mode in new[] { DrawingModes.Rectangle, DrawingModes.Ellipse, DrawingModes.Line,
                DrawingModes.Arrow, DrawingModes.CurveArrow, DrawingModes.Pencil, DrawingModes.Highlighter,
                DrawingModes.Text, DrawingModes.Blur, DrawingModes.Pixelate })
                yield return new object[] { mode };
        }

        [Theory]
        [MemberData(nameof(Tools))]
        public void EachToolChangesThePixelsWhereItDraws(DrawingModes mode)
        {
            Bitmap known = KnownImage();
            // The unedited region is cut from the image before the surface is built and serves as
            // the reference for the comparisons.
            using (Bitmap original = (Bitmap)ImageOperator.CloneArea(known, Region))
            using (CaptureSurface surf = new CaptureSurface(known))
            using (CaptureFormWithEdit form = OpenEditor(surf))
            {
                surf.DrawingMode = mode;
                // Line colour is set to blue before drawing.
                surf.DirectlyChangeField(Zenvitor.ScreenRecorder.Interop.FieldType.LINE_COLOR, Color.Blue);
                if (mode == DrawingModes.Text)
                    PlaceText(new Point(150, 150));
                else
                {
                    // In region coordinates this drag runs from 50,50 to 200,150.
                    Drag(new Point(150, 150), new Point(300, 250));
                }
                Pump(400);

                using (Bitmap exported = Export(surf))
                {
                    Assert.Equal(Region.Size, exported.Size);
                    // Around the drawing (image coordinates of the region), and far from it.
                    Rectangle drawn = new Rectangle(40, 40, 170, 120);
                    // The box at 40,40, 170 × 120, holds that drag with 10 px to spare. The second
                    // box is the region's lower-right 100 × 80 corner, screen 400,320 to 500,400,
                    // which no tool should touch.
                    Assert.True(CountDifferent(original, exported, drawn) > 50, mode + " changed too few pixels");
                    Assert.Equal(0, CountDifferent(original, exported, new Rectangle(300, 220, 100, 80)));
                }
                form.Close();
            }
        }

        [Fact]
        public void UndoRestoresAndClearRestoresTheOriginal()
        {
            Bitmap known = KnownImage();
            using (Bitmap original = (Bitmap)ImageOperator.CloneArea(known, Region))
            using (CaptureSurface surf = new CaptureSurface(known))
            using (CaptureFormWithEdit form = OpenEditor(surf))
            {
                // The whole exported image in its own coordinates, 0,0 to 400,300.
                Rectangle all = new Rectangle(Point.Empty, Region.Size);
                surf.DrawingMode = DrawingModes.Rectangle;
                Drag(new Point(150, 150), new Point(300, 250));
                Pump(300);
                Drag(new Point(200, 200), new Point(350, 300));
                Pump(300);
                using (Bitmap two = Export(surf))
                {
                    // One undo must change the export yet leave it different from the original, so
                    // only the second rectangle is gone.
                    surf.Undo();
                    using (Bitmap one = Export(surf))
                    {
                        Assert.NotEqual(0, CountDifferent(two, one, all));
                        Assert.NotEqual(0, CountDifferent(original, one, all));
                    }
                }
                // The second undo must bring back the untouched region exactly.
                surf.Undo();
                using (Bitmap none = Export(surf))
                    Assert.Equal(0, CountDifferent(original, none, all));

                Drag(new Point(150, 150), new Point(300, 250));
                Pump(300);
                using (Bitmap one = Export(surf))
                {
                    // Undo right after a text takes back the text, not the drawing before it.
                    surf.DrawingMode = DrawingModes.Text;
                    PlaceText(new Point(320, 280));
                    // The test expects Elements to list only the text here, not the rectangle
                    // drawn before it.
                    Assert.Single(surf.Elements);
                    surf.Undo();
                    Assert.Empty(surf.Elements);
                    using (Bitmap undone = Export(surf))
                        Assert.Equal(0, CountDifferent(one, undone, all));
                }
                // The mode is still Text, so this click places a new text.
                PlaceText(new Point(320, 280));
                Assert.Single(surf.Elements);
                // A text dragged straight across is put back by undo.
                IDrawableContainer text = surf.Elements[0];
                Point placed = new Point(text.Left, text.Top);
                // The pointer presses 5 px inside the text, moves to x+30 and then x+60 at the
                // same height, and releases: a 55 px move to the right.
                Xdo(string.Format("mousemove {0} {1} mousedown 1 mousemove {2} {1} mousemove {3} {1} mouseup 1",
                    placed.X + 5, placed.Y + 5, placed.X + 30, placed.X + 60));
                Pump(300);
                Assert.Equal(placed.X + 55, text.Left);
                surf.Undo();
                Assert.Single(surf.Elements);
                // Undo must move the text back to its placed corner and keep it on the surface.
                Assert.Equal(placed, new Point(text.Left, text.Top));
                // Clearing removes the text and the rectangle, leaving an export equal to the
                // original.
                surf.CleanImage();
                Assert.Empty(surf.Elements);
                using (Bitmap cleared = Export(surf))
                    Assert.Equal(0, CountDifferent(original, cleared, all));
                form.Close();
            }
        }

        [Fact]
        public void RightClickInsideTheCanvasOpensTheMenu()
        {
            using (CaptureSurface surf = new CaptureSurface(KnownImage()))
            using (CaptureFormWithEdit form = OpenEditor(surf))
            {
                // The form's contextMenu field is read by reflection so its visibility can be
                // checked.
                ContextMenuStrip menu = (ContextMenuStrip)typeof(CaptureFormWithEdit)
                    .GetField("contextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Right button at 250,250, inside Region.
                Xdo("mousemove 250 250 click 3");
                Pump(400);
                Assert.True(menu.Visible);
                menu.Close();
                // Mono ends a menu's hold on the keyboard in its message loop, which the pumping of
                // this test skips; left, it would take the keys of the next tests' dialogs.
                typeof(Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                form.Close();
            }
        }

        [Fact]
        public void SaveWritesAPngOfTheRegionSize()
        {
            // The dialog opens in the output folder; the name is typed and Save clicked.
            string dir = Path.Combine(Path.GetTempPath(), "shots_" + Guid.NewGuid().ToString("N"));
            // A fresh folder per run, so the file name cannot clash with one from an earlier run.
            Directory.CreateDirectory(dir);
            AppConfig.OutputAutoSaveDir = dir;
            string file = Path.Combine(dir, "shot.png");
            using (CaptureSurface surf = new CaptureSurface(KnownImage()))
            using (CaptureFormWithEdit form = OpenEditor(surf))
            {
                // The save dialog is modal: a timer of this thread fills in its file name box and
                // presses its Save button.
                var typist = new System.Windows.Forms.Timer { Interval = 200 };
                typist.Tick += (sender, e) =>
                {
                    // Copied to an array because forms can open or close while the loop runs.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        var controls = Descendants(dialog).ToList();
                        // The file name box is the editable combo box; the Save button is the one
                        // whose text reads Save once ampersand accelerators are dropped.
                        var name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                        var button = controls.OfType<Button>().FirstOrDefault(c => c.Text.Replace("&", "") == "Save");
                        if (name != null && button != null)
                        {
                            // Stopped before the click, so a later tick cannot act on the dialog a
                            // second time.
                            typist.Stop();
                            // A full path is typed, so the file lands at file whatever folder the
                            // dialog shows.
                            name.Text = file;
                            button.PerformClick();
                            return;
                        }
                    }
                };
                typist.Start();
                // Export blocks on the modal dialog until the timer clicks Save, and must report
                // true.
                using (FileDialogDestionation save = new FileDialogDestionation())
                    Assert.True(save.Export(surf));
                typist.Dispose();
                form.Close();
            }
            using (Image saved = Image.FromFile(file))
            {
                // The saved file must be a PNG of the region's 400 × 300 size.
                Assert.Equal(ImageFormat.Png, saved.RawFormat);
                Assert.Equal(Region.Size, saved.Size);
            }
            File.Delete(file);
        }

        /// <summary>
        /// Read from the typing thread; the list may change meanwhile, which only means "not yet".
        /// </summary>
        private static bool CaptureFormShown()
        {
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is CaptureFormWithEdit && form.Visible)
                        return true;
                }
            }
            catch (InvalidOperationException)
            {
            }
            return false;
        }

        [Fact]
        public void CopyPutsAPngOfTheRegionOnTheClipboard()
        {
            using (CaptureSurface surf = new CaptureSurface(KnownImage()))
            using (CaptureFormWithEdit form = OpenEditor(surf))
            {
                using (ClipboardDestionation copy = new ClipboardDestionation())
                    Assert.True(copy.Export(surf));
                form.Close();
            }
            string file = Path.Combine(Path.GetTempPath(), "clip_" + Guid.NewGuid().ToString("N") + ".png");
            // xclip writes the clipboard's image/png content into the file through a shell
            // redirect.
            Run("sh", "-c \"xclip -selection clipboard -t image/png -o > " + file + "\"");
            using (Image clip = Image.FromFile(file))
            {
                Assert.Equal(ImageFormat.Png, clip.RawFormat);
                Assert.Equal(Region.Size, clip.Size);
            }
            File.Delete(file);
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth-first, each parent before its children, over the whole control tree.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                    yield return inner;
            }
        }

        private static void Click(ToolStripItem item)
        {
            // Takes the item's centre in its owner's coordinates and converts it to screen
            // coordinates; bounds 24,0,24,24 give 36,12 on the strip.
            Point p = item.Owner.PointToScreen(new Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2));
            Xdo(string.Format("mousemove {0} {1} click 1", p.X, p.Y));
            Pump(400);
        }

        [Fact]
        public void CaptureAgainThenShareSendsTheNewRegionToTheStandInServer()
        {
            // Root folder of the server's storage, taken from the environment; shared images are
            // expected in its share folder.
            string root = Environment.GetEnvironmentVariable("SCREENRECORDER_SERVER_ROOT");
            Assert.False(string.IsNullOrEmpty(root), "tests/run starts the stand-in server");
            string shared = Path.Combine(root, "share");
            // Files already there are counted, so exactly one new file can be checked for.
            int before = Directory.Exists(shared) ? Directory.GetFiles(shared).Length : 0;
            using (CaptureSurface surf = new CaptureSurface(KnownImage()))
            using (CaptureFormWithEdit form = OpenEditor(surf))
            {
                ScreenshotOperToolbar bar = null;
                // Keeps the first ScreenshotOperToolbar among the form's direct children.
                foreach (Control c in form.Controls)
                    bar = bar ?? c as ScreenshotOperToolbar;
                ToolStrip oper = null, targets = null;
                foreach (Control c in bar.Controls)
                {
                    // The left-docked strip holds the operations; any other strip is taken as the
                    // targets.
                    if (c.Dock == DockStyle.Left) oper = (ToolStrip)c; else targets = (ToolStrip)c;
                }
                // The test expects the third operation to hide the surface for a new pick.
                Click(oper.Items[2]);
                Assert.False(surf.Visible);
                Drag(new Point(200, 150), new Point(400, 250));
                Pump(300);
                // The drag from 200,150 to 400,250 gives a 200 × 100 canvas.
                Assert.Equal(new Rectangle(200, 150, 200, 100), surf.CanvasRectangle);

                // The fourth operation must reveal the targets strip; its second item sends the
                // image and closes the form with OK.
                Click(oper.Items[3]);
                Assert.True(targets.Visible);
                Click(targets.Items[1]);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            string[] files = Directory.GetFiles(shared);
            Assert.Equal(before + 1, files.Length);
            // Sorted from oldest to newest write time, so the last entry is the newest file.
            Array.Sort(files, (a, b) => File.GetLastWriteTime(a).CompareTo(File.GetLastWriteTime(b)));
            using (Image image = Image.FromFile(files[files.Length - 1]))
                Assert.Equal(new Size(200, 100), image.Size);
        }

        [Fact]
        public void TheBindingConvertersConvertBothWays()
        {
            // Decimal and int convert both ways; 40000m stays 40000.
            Assert.Equal(5m, DecimalIntConverter.GetInstance().Convert(5));
            Assert.Equal(5, DecimalIntConverter.GetInstance().Convert(5m));
            Assert.Equal(40000, DecimalIntConverter.GetInstance().Convert(40000m));
            Assert.Equal(2.75f, DecimalFloatConverter.GetInstance().Convert(2.75m));
            Assert.Null(FloatIntConverter.GetInstance().Convert(null));
            Assert.Throws<ArgumentException>(() => FloatIntConverter.GetInstance().Convert("x"));
            // A fraction of 0.25 becomes a percentage of 25.
            Assert.Equal(25m, DecimalDoublePercentageConverter.GetInstance().Convert(0.25));
            Assert.Equal(StringAlignment.Far, HAlignmentConverter.GetInstance().Convert(HAlignment.RIGHT));
            Assert.Equal(VAlignment.MIDDLE, VAlignmentConverter.GetInstance().Convert(StringAlignment.Center));
            // An empty string passes the not-null check; only null fails.
            Assert.True(NotNullValidator.GetInstance().Validate(""));
            Assert.False(NotNullValidator.GetInstance().Validate(null));
        }
    }
}
