using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// The elements of a surface (or a selection of them), in drawing order.
    /// </summary>
    public class DrawableContainerList : List<IDrawableContainer>
    {
        public DrawableContainerList()
        {
        }

        public DrawableContainerList(IEnumerable<IDrawableContainer> elements) : base(elements)
        {
        }

        public Surface Parent { get; set; }

        public EditStatus Status
        {
            set
            {
                foreach (IDrawableContainer element in this)
                    element.Status = value;
            }
        }

        public void Draw(Graphics graphics, Bitmap bitmap, RenderMode renderMode, Rectangle clipRectangle)
        {
            foreach (IDrawableContainer element in this)
            {
                if (element.DrawingBounds.IntersectsWith(clipRectangle))
                    element.DrawContent(graphics, bitmap, renderMode, clipRectangle);
            }
        }

        public bool HasIntersectingFilters(Rectangle clipRectangle)
        {
            foreach (IDrawableContainer element in this)
            {
                if (element.HasFilter && element.DrawingBounds.IntersectsWith(clipRectangle))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The topmost element at the point, or null.
        /// </summary>
        public IDrawableContainer ClickableElementAt(int x, int y)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].ClickableAt(x, y))
                    return this[i];
            }
            return null;
        }

        public void MoveBy(int dx, int dy)
        {
            foreach (IDrawableContainer element in this)
                element.MoveBy(dx, dy);
        }

        public void OnMouseDown(MouseEventArgs e)
        {
            foreach (IDrawableContainer element in this)
                element.OnMouseDown(e);
        }

        public void OnMouseUp(MouseEventArgs e)
        {
            foreach (IDrawableContainer element in this)
                element.OnMouseUp(e);
        }

        public void MakeBoundsChangeUndoable(bool allowMerge)
        {
            if (Parent != null && Count > 0)
                Parent.MakeUndoable(new DrawableContainerBoundsChangeMemento(this), allowMerge);
        }

        /// <summary>
        /// Moves the elements together so that the first one starts at the point.
        /// </summary>
        public void MoveOnSpecialPoint(Point point)
        {
            if (Count == 0)
                return;
            MoveBy(point.X - this[0].Left, point.Y - this[0].Top);
        }
    }

    /// <summary>
    /// Undo step for moved elements: their earlier bounds.
    /// </summary>
    public class DrawableContainerBoundsChangeMemento : IMemento
    {
        private readonly List<IDrawableContainer> elements;
        private readonly List<Rectangle> bounds = new List<Rectangle>();

        public DrawableContainerBoundsChangeMemento(IEnumerable<IDrawableContainer> elements)
        {
            this.elements = new List<IDrawableContainer>(elements);
            foreach (IDrawableContainer element in this.elements)
                bounds.Add(new Rectangle(element.Left, element.Top, element.Width, element.Height));
        }

        public void Restore()
        {
            for (int i = 0; i < elements.Count; i++)
            {
                IDrawableContainer element = elements[i];
                element.Invalidate();
                element.MoveBy(bounds[i].X - element.Left, bounds[i].Y - element.Top);
                element.Width = bounds[i].Width;
                element.Height = bounds[i].Height;
                element.Invalidate();
            }
        }
    }
}
