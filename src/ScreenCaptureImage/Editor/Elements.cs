using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Zenvitor.ScreenRecorder.Interop;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// Base of the outlined shapes: a line thickness and a line colour.
    /// </summary>
    public abstract class LineStyledContainer : DrawableContainer
    {
        protected LineStyledContainer(Surface parent) : base(parent)
        {
            AddField(FieldType.LINE_THICKNESS, 2);
            AddField(FieldType.LINE_COLOR, Color.Red);
        }

        protected Pen CreatePen()
        {
            return new Pen(LineColor, Math.Max(1, LineThickness));
        }
    }

    public class RectangleContainer : LineStyledContainer
    {
        public RectangleContainer(Surface parent) : base(parent)
        {
        }

        protected override void Draw(Graphics graphics, RenderMode renderMode)
        {
            using (Pen pen = CreatePen())
            {
                pen.LineJoin = LineJoin.Miter;
                graphics.DrawRectangle(pen, Bounds);
            }
        }
    }

    public class EllipseContainer : LineStyledContainer
    {
        public EllipseContainer(Surface parent) : base(parent)
        {
        }

        protected override void Draw(Graphics graphics, RenderMode renderMode)
        {
            using (Pen pen = CreatePen())
            {
                graphics.DrawEllipse(pen, Bounds);
            }
        }
    }

    /// <summary>
    /// A straight line from Left,Top to Left+Width,Top+Height.
    /// </summary>
    public class LineContainer : LineStyledContainer
    {
        public LineContainer(Surface parent) : base(parent)
        {
        }

        protected override void Draw(Graphics graphics, RenderMode renderMode)
        {
            using (Pen pen = CreatePen())
            {
                pen.StartCap = pen.EndCap = LineCap.Round;
                DecoratePen(pen);
                graphics.DrawLine(pen, Left, Top, Left + Width, Top + Height);
            }
        }

        protected virtual void DecoratePen(Pen pen)
        {
        }
    }

    public class ArrowContainer : LineContainer
    {
        public ArrowContainer(Surface parent) : base(parent)
        {
        }

        public override Rectangle DrawingBounds
        {
            get { return ArrowHead.Grow(base.DrawingBounds, LineThickness); }
        }

        protected override void DecoratePen(Pen pen)
        {
            pen.CustomEndCap = ArrowHead.Create(LineThickness);
        }
    }

    internal static class ArrowHead
    {
        public static CustomLineCap Create(int thickness)
        {
            // The cap scales with the pen width; thin pens get a larger factor so the head stays visible.
            float size = thickness < 3 ? 5 : 4;
            return new AdjustableArrowCap(size, size, true);
        }

        public static Rectangle Grow(Rectangle rect, int thickness)
        {
            int grow = Math.Max(1, thickness) * 5;
            rect.Inflate(grow, grow);
            return rect;
        }
    }

    /// <summary>
    /// A freehand stroke through the mouse points. The bounds follow the points.
    /// </summary>
    public class FreehandContainer : LineStyledContainer
    {
        protected readonly List<Point> points = new List<Point>();

        public FreehandContainer(Surface parent) : base(parent)
        {
        }

        public override void HandleMouseDown(int x, int y)
        {
            points.Clear();
            points.Add(new Point(x, y));
            RecalculateBounds();
        }

        public override void HandleMouseMove(int x, int y)
        {
            Point last = points[points.Count - 1];
            if (last.X == x && last.Y == y)
                return;
            Invalidate();
            points.Add(new Point(x, y));
            RecalculateBounds();
            Invalidate();
        }

        public override void HandleMouseUp(int x, int y)
        {
            RecalculateBounds();
        }

        public override void MoveBy(int dx, int dy)
        {
            Invalidate();
            for (int i = 0; i < points.Count; i++)
                points[i] = new Point(points[i].X + dx, points[i].Y + dy);
            Left += dx;
            Top += dy;
            Invalidate();
        }

        private void RecalculateBounds()
        {
            int minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;
            foreach (Point p in points)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }
            Left = minX;
            Top = minY;
            Width = maxX - minX;
            Height = maxY - minY;
        }

        protected override void Draw(Graphics graphics, RenderMode renderMode)
        {
            using (Pen pen = CreateStrokePen())
            {
                DrawStroke(graphics, pen);
            }
        }

        protected virtual Pen CreateStrokePen()
        {
            Pen pen = CreatePen();
            pen.StartCap = pen.EndCap = LineCap.Round;
            pen.LineJoin = LineJoin.Round;
            return pen;
        }

        protected virtual void DrawStroke(Graphics graphics, Pen pen)
        {
            if (points.Count == 1)
            {
                float r = pen.Width / 2;
                using (Brush brush = new SolidBrush(pen.Color))
                    graphics.FillEllipse(brush, points[0].X - r, points[0].Y - r, pen.Width, pen.Width);
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLines(points.ToArray());
                graphics.DrawPath(pen, path);
            }
        }
    }

    /// <summary>
    /// A smoothed freehand stroke with an arrow head at its end.
    /// </summary>
    public class CurvedArrowContainer : FreehandContainer
    {
        public CurvedArrowContainer(Surface parent) : base(parent)
        {
        }

        public override Rectangle DrawingBounds
        {
            get { return ArrowHead.Grow(base.DrawingBounds, LineThickness); }
        }

        protected override void DrawStroke(Graphics graphics, Pen pen)
        {
            if (points.Count < 2)
            {
                base.DrawStroke(graphics, pen);
                return;
            }
            pen.CustomEndCap = ArrowHead.Create(LineThickness);
            // libgdiplus leaves the custom cap off DrawCurve; a path keeps it.
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddCurve(points.ToArray(), 0.5f);
                graphics.DrawPath(pen, path);
            }
        }
    }

    /// <summary>
    /// A wide see-through stroke in the highlight colour.
    /// </summary>
    public class HighlighterContainer : FreehandContainer
    {
        public HighlighterContainer(Surface parent) : base(parent)
        {
            AddField(FieldType.HIGHLIGHT_COLOR, Color.Yellow);
        }

        protected override Pen CreateStrokePen()
        {
            Pen pen = base.CreateStrokePen();
            pen.Color = Color.FromArgb(110, (Color)GetField(FieldType.HIGHLIGHT_COLOR));
            return pen;
        }
    }

    /// <summary>
    /// Base of the filter elements: they change the pixels under their bounds.
    /// </summary>
    public abstract class FilterContainer : DrawableContainer
    {
        protected FilterContainer(Surface parent) : base(parent)
        {
        }

        public override bool HasFilter
        {
            get { return true; }
        }

        protected override void Draw(Graphics graphics, RenderMode renderMode)
        {
        }

        /// <summary>
        /// Shrinks the area by factor, then draws it back enlarged with the given interpolation.
        /// </summary>
        protected static void Rescale(Graphics graphics, Bitmap bitmap, Rectangle area, int factor,
            InterpolationMode enlargeMode)
        {
            int w = Math.Max(1, area.Width / factor), h = Math.Max(1, area.Height / factor);
            using (Bitmap source = bitmap.Clone(area, PixelFormat.Format32bppArgb))
            using (Bitmap small = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                // Mirrored edges keep the outside (transparent) pixels out of the averages.
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                using (Graphics gs = Graphics.FromImage(small))
                {
                    gs.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    gs.DrawImage(source, new Rectangle(0, 0, w, h), 0, 0, area.Width, area.Height, GraphicsUnit.Pixel, attributes);
                }
                // libgdiplus leaves the enlarged edges see-through and smooths even with
                // NearestNeighbor: enlarge over a copy of the area, and fill the blocks by hand.
                using (Graphics gb = Graphics.FromImage(source))
                {
                    gb.InterpolationMode = enlargeMode;
                    if (enlargeMode != InterpolationMode.NearestNeighbor)
                        gb.DrawImage(small, new Rectangle(0, 0, area.Width, area.Height), 0, 0, w, h, GraphicsUnit.Pixel, attributes);
                    else
                        for (int x = 0; x < w; x++)
                            for (int y = 0; y < h; y++)
                                using (Brush brush = new SolidBrush(Color.FromArgb(255, small.GetPixel(x, y))))
                                    gb.FillRectangle(brush, Rectangle.FromLTRB(x * area.Width / w, y * area.Height / h, (x + 1) * area.Width / w, (y + 1) * area.Height / h));
                }
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.DrawImage(source, area, 0, 0, area.Width, area.Height, GraphicsUnit.Pixel);
            }
        }
    }

    public class BlurContainer : FilterContainer
    {
        public BlurContainer(Surface parent) : base(parent)
        {
        }

        protected override void ApplyFilter(Graphics graphics, Bitmap bitmap, Rectangle area)
        {
            Rescale(graphics, bitmap, area, 8, InterpolationMode.HighQualityBilinear);
        }
    }

    public class PixelateContainer : FilterContainer
    {
        public PixelateContainer(Surface parent) : base(parent)
        {
        }

        protected override void ApplyFilter(Graphics graphics, Bitmap bitmap, Rectangle area)
        {
            Rescale(graphics, bitmap, area, 10, InterpolationMode.NearestNeighbor);
        }
    }
}
