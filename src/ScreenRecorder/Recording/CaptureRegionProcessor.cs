using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Drawing;
using Zenvitor.ScreenRecorder.Interop;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Lets the user drag out a rectangle of the screen to record.
    /// </summary>
    static class CaptureRegionProcessor
    {
        /// <summary>
        /// Freezes the screens, dims them and lets the user drag a rectangle (modal). Releasing the
        /// button confirms; Esc or the right button cancel and give Rectangle.Empty. The result is
        /// in screen coordinates.
        /// </summary>
        public static Rectangle SelectScreenRegion(Form owner, bool showTips)
        {
            // Closing the window by any path other than a finished drag leaves Selection at
            // Rectangle.Empty, so callers only need to test for empty.
            using (var form = new RegionSelectForm(showTips))
            {
                // A hidden or disposed owner is not used; the dialog then opens without an owner.
                if (owner != null && owner.Visible && !owner.IsDisposed)
                {
                    form.ShowDialog(owner);
                }
                else
                {
                    form.ShowDialog();
                }
                return form.Selection;
            }
        }

        /// <summary>
        /// The full-screen selection window.
        /// </summary>
        private class RegionSelectForm : BaseForms.BaseForm
        {
            private readonly Bitmap frozen;
            private readonly CaptureTips tips;
            private readonly Rectangle screenBounds;
            private Point start;
            private Point current;
            private bool dragging;

            public Rectangle Selection { get; private set; }

            public RegionSelectForm(bool showTips)
            {
                screenBounds = ScreenProcessor.GetAllScreenBounds();
                // Bitmap rejects a zero width or height, so an empty screen union still gets a 1 x
                // 1 image.
                frozen = new Bitmap(Math.Max(1, screenBounds.Width), Math.Max(1, screenBounds.Height));
                using (var g = Graphics.FromImage(frozen))
                {
                    // The snapshot is taken before the window exists, so this window never appears
                    // in the frozen picture.
                    g.CopyFromScreen(screenBounds.Location, Point.Empty, screenBounds.Size);
                }
                if (showTips)
                {
                    // The tips use client coordinates, whose origin is the top-left of the union
                    // of all screens.
                    tips = new CaptureTips { Bounds = new Rectangle(Point.Empty, screenBounds.Size) };
                }

                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
                TopMost = true;
                DoubleBuffered = true;
                KeyPreview = true;
                Cursor = Cursors.Cross;
                // Client point (0,0) is screenBounds.Location on the screen; every client
                // rectangle must be offset by it before it is returned.
                Bounds = screenBounds;
                Selection = Rectangle.Empty;
            }

            private Rectangle DragRect
            {
                get
                {
                    // Normalised so that a drag up or left still has a positive size: start
                    // (300,200) and current (100,50) give left 100, top 50, right 300, bottom 200,
                    // which is 200 x 150.
                    return Rectangle.FromLTRB(Math.Min(start.X, current.X), Math.Min(start.Y, current.Y),
                        Math.Max(start.X, current.X), Math.Max(start.Y, current.Y));
                }
            }

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                Activate();
                X11Shape.TakeFocus(this);
                // Seeds the cursor position so the tips follow the cursor before the first mouse
                // move.
                current = PointToClient(Cursor.Position);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Escape)
                {
                    Finish(Rectangle.Empty);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Button == MouseButtons.Left)
                {
                    dragging = true;
                    start = current = e.Location;
                    Invalidate();
                }
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                current = e.Location;
                Invalidate();
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (e.Button == MouseButtons.Right)
                {
                    // On the release, so the button is not left down for the window below.
                    Finish(Rectangle.Empty);
                    return;
                }
                if (!dragging || e.Button != MouseButtons.Left)
                {
                    return;
                }
                dragging = false;
                current = e.Location;
                // The drag can end outside the window, so the rectangle is clipped to the frozen
                // picture.
                var rect = Rectangle.Intersect(DragRect, new Rectangle(Point.Empty, screenBounds.Size));
                // Less than 2 pixels in either direction counts as a click.
                if (rect.Width < 2 || rect.Height < 2)
                {
                    // A click without a drag selects nothing; the user may drag again.
                    Invalidate();
                    return;
                }
                // Client to screen: with screens starting at (-1920,0), a client rectangle at
                // (100,50) becomes (-1820,50).
                rect.Offset(screenBounds.Location);
                Finish(rect);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var g = e.Graphics;
                g.DrawImageUnscaled(frozen, 0, 0);
                // After a click that selected nothing, dragging is false, so only the dimmed
                // picture and tips are painted.
                var rect = dragging ? DragRect : Rectangle.Empty;
                using (var dim = new Region(ClientRectangle))
                using (var brush = new SolidBrush(Color.FromArgb(110, 0, 0, 0)))
                {
                    if (rect.Width > 0 && rect.Height > 0)
                    {
                        // The selection itself stays undimmed.
                        dim.Exclude(rect);
                    }
                    g.FillRegion(brush, dim);
                }

                if (rect.Width > 0 && rect.Height > 0)
                {
                    using (var pen = new Pen(Color.FromArgb(0, 156, 255), 2) { Alignment = PenAlignment.Outset })
                    {
                        g.DrawRectangle(pen, rect);
                    }
                    string size = string.Format("{0} x {1}", rect.Width, rect.Height);
                    var textSize = g.MeasureString(size, Font);
                    var label = new RectangleF(rect.Left, rect.Top - textSize.Height - 6, textSize.Width + 8, textSize.Height + 4);
                    // With no room above the selection, the size label moves inside its top-left
                    // corner.
                    if (label.Top < 0)
                    {
                        label.Y = rect.Top + 4;
                    }
                    using (var back = new SolidBrush(Color.FromArgb(200, 24, 104, 143)))
                    {
                        g.FillRectangle(back, label);
                    }
                    g.DrawString(size, Font, Brushes.White, label.Left + 4, label.Top + 2);
                }
                else if (tips != null)
                {
                    tips.Draw(g, current);
                }
            }

            private void Finish(Rectangle selection)
            {
                Selection = selection;
                // An empty selection always means Cancel.
                DialogResult = selection.IsEmpty ? DialogResult.Cancel : DialogResult.OK;
                Close();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // The frozen screenshot belongs to this form and is freed with it.
                    frozen.Dispose();
                }
                base.Dispose(disposing);
            }
        }
    }
}
