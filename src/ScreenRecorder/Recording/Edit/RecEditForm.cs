using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Interop;

namespace Zenvitor.ScreenRecorder.Recording.Edit
{
    /// <summary>
    /// Drawing on the screen while recording: a borderless, top-most window over all screens on
    /// which the tool chosen in the recording toolbar draws inside the recording region
    /// (rectangle, ellipse, line, arrow, brush, highlighter, text), with undo and clear.
    /// Only the drawing covers the screen: on X11 the window is shaped to the drawn pixels, and
    /// while a tool is active and the cursor is in the region (not on the toolbar) the window
    /// grabs the pointer so that the mouse draws instead of clicking the windows below.
    /// </summary>
    public class RecEditForm : BaseForms.BaseForm
    {
        private class Element
        {
            public EditMode Mode;
            public List<Point> Points = new List<Point>();
            public Color Color;
            public int Width;
            public string Text;
            public float FontSize;
        }

        /// <summary>
        /// One undoable change: elements added, or elements removed by a clear.
        /// </summary>
        private class UndoStep
        {
            public List<Element> Added = new List<Element>();
            public List<Element> Removed = new List<Element>();
        }

        /// <summary>
        /// Background and transparency key share this colour, so unpainted parts of the window show
        /// what is below; a drawn colour equal to it would also turn see-through.
        /// </summary>
        private static readonly Color KeyColor = Color.FromArgb(255, 1, 254);

        private readonly List<Element> elements = new List<Element>();
        private readonly Stack<UndoStep> undoSteps = new Stack<UndoStep>();
        /// <summary>
        /// The timer re-checks the grab every 40 ms, because without the grab the mouse events go
        /// to the windows below, not to this form.
        /// </summary>
        private readonly Timer grabTimer = new Timer { Interval = 40 };
        private Element drawing;
        private TextBox textBox;
        private Point textPoint;
        private Bitmap canvas;
        private EditMode editMode = EditMode.Unknown;
        private Rectangle editRegion = Rectangle.Empty;
        private Rectangle controlRegion = Rectangle.Empty;
        private bool enableEditOperation = true;

        public event EventHandler EditModeChanged = (s, e) => { };

        public RecEditForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;
            BackColor = KeyColor;
            TransparencyKey = KeyColor;
            Cursor = Cursors.Cross;
            DisableUserClose = true;
            grabTimer.Tick += (s, e) => UpdateGrab();
        }

        /// <summary>
        /// Showing the window does not take the focus away from the window being recorded.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// The active tool; Unknown lets the mouse reach the windows below.
        /// </summary>
        public EditMode EditMode
        {
            get { return editMode; }
            set
            {
                if (editMode == value)
                {
                    return;
                }
                // Typed text is kept as an element before the tool changes.
                CommitText();
                editMode = value;
                UpdateGrab();
                EditModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Where drawing is allowed: the recording region, in screen coordinates. The drawing moves
        /// with it.
        /// </summary>
        public Rectangle EditRegion
        {
            get { return editRegion; }
            set
            {
                if (editRegion != value)
                {
                    editRegion = value;
                    Render();
                }
            }
        }

        /// <summary>
        /// The toolbar's bounds (screen coordinates), where the mouse always reaches the toolbar.
        /// </summary>
        public Rectangle ControlRegion
        {
            get { return controlRegion; }
            set
            {
                controlRegion = value;
                UpdateGrab();
            }
        }

        /// <summary>
        /// False while the toolbar shows a pop-up (colours, font sizes): the mouse is left alone.
        /// </summary>
        public bool EnableEditOperation
        {
            get { return enableEditOperation; }
            set
            {
                enableEditOperation = value;
                UpdateGrab();
            }
        }

        /// <summary>
        /// Number of drawn elements.
        /// </summary>
        internal int ElementCount
        {
            get { return elements.Count; }
        }

        /// <summary>
        /// Takes back the last drawing or clear.
        /// </summary>
        public void Undo()
        {
            CommitText();
            if (undoSteps.Count == 0)
            {
                return;
            }
            var step = undoSteps.Pop();
            foreach (var e in step.Added)
            {
                elements.Remove(e);
            }
            // Restored elements go to the front of the list, so they are drawn beneath anything
            // still present.
            elements.InsertRange(0, step.Removed);
            Render();
        }

        /// <summary>
        /// Removes every drawing; with keepUndo the clear itself can be undone.
        /// </summary>
        public void RemoveAllElements(bool keepUndo)
        {
            // Text still being typed is dropped, not committed, by a clear.
            CancelText();
            drawing = null;
            if (elements.Count > 0)
            {
                if (keepUndo)
                {
                    // A copy is needed because the list is cleared next.
                    undoSteps.Push(new UndoStep { Removed = elements.ToList() });
                }
                elements.Clear();
            }
            Render();
        }

        public void ClearUndoRedoState()
        {
            undoSteps.Clear();
        }

        /// <summary>
        /// Draws again, after the region or the window moved.
        /// </summary>
        public void UpdateShow()
        {
            Render();
        }

        /// <summary>
        /// The region in this window's client coordinates.
        /// </summary>
        private Rectangle RegionClient
        {
            get { return new Rectangle(editRegion.X - Left, editRegion.Y - Top, editRegion.Width, editRegion.Height); }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                Render();
                grabTimer.Start();
            }
            else
            {
                grabTimer.Stop();
                // A hidden window must not keep the pointer grabbed.
                ReleaseGrab();
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            Render();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Render();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            grabTimer.Stop();
            grabTimer.Dispose();
            base.OnFormClosed(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !ToolActive || !RegionClient.Contains(e.Location))
            {
                return;
            }
            var p = ToRegion(e.Location);
            if (editMode == EditMode.Text)
            {
                CommitText();
                ShowTextBox(p);
                return;
            }
            bool highlighter = editMode == EditMode.Highlighter;
            drawing = new Element
            {
                Mode = editMode,
                Color = highlighter ? EditConfig.HighlightColor : EditConfig.LineColor,
                Width = highlighter ? AppConfig.EditHightlightBrushWidth : EditConfig.LineWidth
            };
            // Two points: the start, and the end that shapes replace on each move; brush strokes
            // append to it instead.
            drawing.Points.Add(p);
            drawing.Points.Add(p);
            Render();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            UpdateGrab();
            if (drawing == null)
            {
                return;
            }
            var p = ToRegion(e.Location);
            if (drawing.Mode == EditMode.Brush || drawing.Mode == EditMode.Highlighter)
            {
                // A point equal to the last one adds nothing to the stroke.
                if (drawing.Points[drawing.Points.Count - 1] != p)
                {
                    drawing.Points.Add(p);
                }
            }
            else
            {
                drawing.Points[1] = p;
            }
            Render();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (drawing == null)
            {
                return;
            }
            var done = drawing;
            drawing = null;
            var bounds = PointsBounds(done.Points);
            // A stroke spanning at most one pixel in both directions is dropped; a press without
            // movement has bounds 0 x 0.
            if (bounds.Width > 1 || bounds.Height > 1)
            {
                AddElement(done);
            }
            Render();
            // The grab was held for the whole stroke; it is re-evaluated now that the stroke has
            // ended.
            UpdateGrab();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (canvas != null)
            {
                e.Graphics.DrawImageUnscaled(canvas, RegionClient.Location);
            }
        }

        private bool ToolActive
        {
            get { return editMode != EditMode.Unknown && enableEditOperation && Visible; }
        }

        /// <summary>
        /// A point of the window in region coordinates, kept inside the region.
        /// </summary>
        private Point ToRegion(Point client)
        {
            var r = RegionClient;
            // Clamped into the region: with a region 800 wide, client X past its right edge gives
            // 799 and left of it gives 0.
            return new Point(Math.Max(0, Math.Min(client.X - r.X, r.Width - 1)), Math.Max(0, Math.Min(client.Y - r.Y, r.Height - 1)));
        }

        private void AddElement(Element element)
        {
            elements.Add(element);
            var step = new UndoStep();
            step.Added.Add(element);
            undoSteps.Push(step);
        }

        /// <summary>
        /// Grabs the pointer while a tool is active and the cursor is over the region but not over
        /// the toolbar; lets it go otherwise (unless a stroke is being drawn).
        /// </summary>
        private void UpdateGrab()
        {
            // Capture needs a window handle, and the grab is only used where X11Shape reports
            // support.
            if (!X11Shape.IsSupported || IsDisposed || !IsHandleCreated)
            {
                return;
            }
            Point p = Cursor.Position;
            // Both regions are in screen coordinates; over the toolbar the pointer is never
            // grabbed, even inside the region.
            bool want = ToolActive && editRegion.Contains(p) && !controlRegion.Contains(p);
            if (want && !Capture)
            {
                Capture = true;
            }
            else if (!want && Capture && drawing == null)
            {
                Capture = false;
            }
        }

        private void ReleaseGrab()
        {
            if (IsHandleCreated && Capture)
            {
                Capture = false;
            }
        }

        private void ShowTextBox(Point p)
        {
            textPoint = p;
            textBox = new TextBox
            {
                BorderStyle = BorderStyle.FixedSingle,
                Font = new Font(FontFamily.GenericSansSerif, EditConfig.FontSize, GraphicsUnit.Point),
                ForeColor = EditConfig.LineColor,
                BackColor = Color.White,
                Location = new Point(RegionClient.X + p.X, RegionClient.Y + p.Y)
            };
            // Width runs to the region's right edge, between 60 and 400: 150 pixels of room give
            // 150, and 30 give 60, which overhangs the region.
            textBox.Width = Math.Max(60, Math.Min(400, RegionClient.Right - textBox.Left));
            textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter and Esc are consumed here and do not reach the box.
                    e.SuppressKeyPress = true;
                    CommitText();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    CancelText();
                }
            };
            Controls.Add(textBox);
            Render();
            // The window shows without activation, so it must be activated before the box can get
            // keyboard focus.
            Activate();
            textBox.Focus();
        }

        /// <summary>
        /// Turns the text being typed into a drawn element.
        /// </summary>
        private void CommitText()
        {
            if (textBox == null)
            {
                return;
            }
            // Text, size and colour are read before CancelText disposes the box.
            string text = textBox.Text;
            float size = textBox.Font.Size;
            Color color = textBox.ForeColor;
            CancelText();
            if (!string.IsNullOrWhiteSpace(text))
            {
                var element = new Element { Mode = EditMode.Text, Text = text, FontSize = size, Color = color };
                element.Points.Add(textPoint);
                AddElement(element);
                Render();
            }
        }

        private void CancelText()
        {
            if (textBox == null)
            {
                return;
            }
            var box = textBox;
            // Cleared first, so the Render in this method no longer adds the box to the window
            // shape.
            textBox = null;
            Controls.Remove(box);
            box.Dispose();
            Render();
        }

        /// <summary>
        /// Draws the elements on the region's canvas (no anti-aliasing, so every pixel is either
        /// drawn or clear), shapes the window to the drawn pixels and repaints.
        /// </summary>
        private void Render()
        {
            if (IsDisposed)
            {
                return;
            }
            var size = editRegion.Size;
            if (size.Width <= 0 || size.Height <= 0)
            {
                canvas?.Dispose();
                canvas = null;
            }
            else
            {
                if (canvas == null || canvas.Size != size)
                {
                    canvas?.Dispose();
                    canvas = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
                }
                using (var g = Graphics.FromImage(canvas))
                {
                    // Undrawn pixels keep alpha 0 and so stay outside the mask.
                    g.Clear(Color.Transparent);
                    g.SmoothingMode = SmoothingMode.None;
                    g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    foreach (var e in elements)
                    {
                        DrawElement(g, e);
                    }
                    if (drawing != null)
                    {
                        DrawElement(g, drawing);
                    }
                }
            }

            if (IsHandleCreated && Visible)
            {
                var extras = new List<Rectangle>();
                if (textBox != null)
                {
                    // The text box area joins the shape so it stays visible and clickable.
                    extras.Add(textBox.Bounds);
                }
                if (canvas != null)
                {
                    X11Shape.SetShapeMask(this, BuildMask(canvas), canvas.Size, RegionClient.Location, extras);
                }
                else
                {
                    // With no region, only the extra areas remain in the shape.
                    X11Shape.SetShapeMask(this, null, Size.Empty, Point.Empty, extras);
                }
            }
            Invalidate();
        }

        private static void DrawElement(Graphics g, Element e)
        {
            switch (e.Mode)
            {
                case EditMode.Text:
                    using (var font = new Font(FontFamily.GenericSansSerif, e.FontSize, GraphicsUnit.Point))
                    using (var brush = new SolidBrush(e.Color))
                    {
                        g.DrawString(e.Text, font, brush, e.Points[0]);
                    }
                    return;
                case EditMode.Brush:
                case EditMode.Highlighter:
                    using (var pen = new Pen(e.Color, e.Width) { StartCap = LineCap.Round, EndCap = LineCap.Round, LineJoin = LineJoin.Round })
                    {
                        // All points equal would give a zero-length line, so a dot of the pen
                        // width is filled instead: width 8 at (20,20) fills the ellipse at
                        // (16,16), 8 x 8.
                        if (e.Points.Count == 1 || PointsBounds(e.Points).Size == Size.Empty)
                        {
                            using (var brush = new SolidBrush(e.Color))
                            {
                                g.FillEllipse(brush, e.Points[0].X - e.Width / 2, e.Points[0].Y - e.Width / 2, e.Width, e.Width);
                            }
                        }
                        else
                        {
                            g.DrawLines(pen, e.Points.ToArray());
                        }
                    }
                    return;
            }

            Point a = e.Points[0];
            Point b = e.Points[e.Points.Count - 1];
            using (var pen = new Pen(e.Color, e.Width))
            {
                switch (e.Mode)
                {
                    case EditMode.Rectangle:
                        g.DrawRectangle(pen, PointsBounds(new[] { a, b }));
                        break;
                    case EditMode.Ellipse:
                        g.DrawEllipse(pen, PointsBounds(new[] { a, b }));
                        break;
                    case EditMode.Line:
                        g.DrawLine(pen, a, b);
                        break;
                    case EditMode.Arrow:
                        DrawArrow(g, pen, a, b);
                        break;
                }
            }
        }

        private static void DrawArrow(Graphics g, Pen pen, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double len = Math.Sqrt(dx * dx + dy * dy);
            // Shorter than a pixel draws nothing, which also avoids dividing by zero.
            if (len < 1)
            {
                return;
            }
            // Head length is four pen widths, at least 10, never longer than the line: width 3 and
            // length 100 give a head of 12 with a half-width of 6.
            double head = Math.Min(len, Math.Max(10, pen.Width * 4));
            double ux = dx / len, uy = dy / len;
            var baseX = b.X - ux * head;
            var baseY = b.Y - uy * head;
            double half = head / 2;
            // The two base corners lie half a head to each side, along the perpendicular (-uy,
            // ux).
            var tip = new[]
            {
                b,
                new Point((int)Math.Round(baseX - uy * half), (int)Math.Round(baseY + ux * half)),
                new Point((int)Math.Round(baseX + uy * half), (int)Math.Round(baseY - ux * half))
            };
            // The shaft stops at the head's base so it does not show through the tip.
            g.DrawLine(pen, a, new Point((int)Math.Round(baseX), (int)Math.Round(baseY)));
            using (var brush = new SolidBrush(pen.Color))
            {
                g.FillPolygon(brush, tip);
            }
        }

        private static Rectangle PointsBounds(IEnumerable<Point> points)
        {
            var list = points.ToList();
            // Needs at least one point; a single point gives 0 x 0 bounds.
            int left = list.Min(p => p.X), top = list.Min(p => p.Y);
            return Rectangle.FromLTRB(left, top, list.Max(p => p.X), list.Max(p => p.Y));
        }

        /// <summary>
        /// A 1-bit mask (XBM layout) of the canvas pixels that are not clear.
        /// </summary>
        private static byte[] BuildMask(Bitmap bmp)
        {
            int w = bmp.Width, h = bmp.Height;
            // Rows round up to whole bytes: a width of 10 needs 2 bytes per row.
            int maskStride = (w + 7) / 8;
            var mask = new byte[maskStride * h];
            var data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                var row = new int[w];
                for (int y = 0; y < h; y++)
                {
                    // Each row starts at Scan0 plus y times Stride.
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, w);
                    int o = y * maskStride;
                    for (int x = 0; x < w; x++)
                    {
                        // Any non-zero alpha counts as drawn.
                        if ((row[x] & unchecked((int)0xFF000000)) != 0)
                        {
                            // Bits run from the lowest bit of each byte: x = 10 sets bit 2 of byte
                            // 1 in the row.
                            mask[o + (x >> 3)] |= (byte)(1 << (x & 7));
                        }
                    }
                }
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            return mask;
        }
    }
}
