using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder;
using Zenvitor.ScreenRecorder.Interop;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// The editing control: the image with the canvas (the part being kept), the elements drawn
    /// on it, the current tool and its settings, and the undo steps. Coordinates of the canvas and
    /// the elements are client coordinates of this control. Painting and the mouse work of a
    /// real surface are in its subclass.
    /// </summary>
    public abstract class Surface : Control
    {
        protected const int DOT_SIDE_LEN = 5;

        protected Rectangle canvasRect;
        protected Rectangle imageRect;
        protected Rectangle[] rectDots = new Rectangle[8];
        protected DrawableContainerList elements;
        protected DrawableContainerList selectedElements;
        protected IDrawableContainer drawingElement;
        protected IDrawableContainer undrawnElement;
        protected IDrawableContainer mouseDownElement;
        protected Point mouseStartPos;
        protected bool isMouseDown;
        protected bool isSurfaceMoveMadeUndoable;
        protected bool modified;
        protected CorpDirection manualCorpDirection = CorpDirection.None;

        private static readonly CorpDirection[] DotDirections =
        {
            CorpDirection.LeftUp, CorpDirection.Up, CorpDirection.RightUp, CorpDirection.Left,
            CorpDirection.Right, CorpDirection.LeftDown, CorpDirection.Down, CorpDirection.RightDown
        };

        private Image image;
        private bool manualCorping;
        private DrawingModes drawingMode = DrawingModes.None;
        private readonly Stack<IMemento> undoStack = new Stack<IMemento>();
        private readonly Dictionary<FieldType, object> fieldValues = new Dictionary<FieldType, object>();

        public event SurfaceMessageEventHandler SurfaceMessage;
        public event SurfaceDrawingModeEventHandler DrawingModeChanged;

        protected Surface()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
            elements = new DrawableContainerList { Parent = this };
            selectedElements = new DrawableContainerList { Parent = this };
            for (int i = 0; i < rectDots.Length; i++)
                rectDots[i] = new Rectangle(-100, -100, DOT_SIDE_LEN, DOT_SIDE_LEN);
            LineWidth = AppConfig.EditMiddleLineWidth;

            MouseDown += SurfaceMouseDown;
            MouseUp += SurfaceMouseUp;
            MouseMove += SurfaceMouseMove;
            MouseClick += OnMouseClickInternal;
            MouseDoubleClick += SurfaceDoubleClick;
        }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Invalidate();
            }
        }

        public Rectangle CanvasRectangle
        {
            get { return canvasRect; }
        }

        public Rectangle ImageRectangle
        {
            get { return imageRect; }
        }

        public DrawableContainerList Elements
        {
            get { return elements; }
        }

        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public bool EnableCanvasMoving { get; set; }

        /// <summary>
        /// The default thickness of new elements while no LINE_THICKNESS was chosen.
        /// </summary>
        public int LineWidth { get; set; }

        public bool HasSelectedElements
        {
            get { return selectedElements.Count > 0; }
        }

        public bool CanUndo
        {
            get { return undoStack.Count > 0; }
        }

        public DrawingModes DrawingMode
        {
            get { return drawingMode; }
            set
            {
                if (drawingMode == value)
                    return;
                drawingMode = value;
                if (undrawnElement != null)
                {
                    undrawnElement.Dispose();
                    undrawnElement = null;
                }
                SurfaceDrawingModeEventHandler handler = DrawingModeChanged;
                if (handler != null)
                    handler(this, new SurfaceDrawingModeEventArgs(value));
            }
        }

        /// <summary>
        /// True while a sizing dot is dragged; the form hides its toolbars meanwhile.
        /// </summary>
        protected bool ManualCorping
        {
            get { return manualCorping; }
            set
            {
                if (manualCorping == value)
                    return;
                manualCorping = value;
                SendMessageEvent(this, value ? SurfaceMessageType.CanvasMoveBegin : SurfaceMessageType.CanvasMoveEnd, "");
            }
        }

        /// <summary>
        /// With Shift held, a dragged text jumps to the cursor instead of following its steps.
        /// </summary>
        protected bool MoveLock
        {
            get { return (ModifierKeys & Keys.Shift) == Keys.Shift; }
        }

        /// <summary>
        /// A click while a text is being edited only finishes that text.
        /// </summary>
        protected bool CanDrawNewElement
        {
            get
            {
                foreach (IDrawableContainer element in selectedElements)
                {
                    if (element is TextContainer)
                        return false;
                }
                return true;
            }
        }

        public void SendMessageEvent(object source, SurfaceMessageType messageType, string message)
        {
            SurfaceMessageEventHandler handler = SurfaceMessage;
            if (handler != null)
                handler(source, new SurfaceMessageEventArgs(messageType, message, this));
        }

        public void MakeUndoable(IMemento memento, bool allowMerge)
        {
            if (memento != null)
                undoStack.Push(memento);
        }

        public void Undo()
        {
            if (undoStack.Count == 0)
                return;
            undoStack.Pop().Restore();
            Invalidate();
        }

        public void AddElement(IDrawableContainer element, bool makeUndoable)
        {
            if (element == null || elements.Contains(element))
                return;
            elements.Add(element);
            element.Invalidate();
            if (makeUndoable)
                MakeUndoable(new AddElementMemento(this, element), false);
        }

        public void RemoveElement(IDrawableContainer element, bool makeUndoable)
        {
            if (element == null)
                return;
            element.Invalidate();
            elements.Remove(element);
            selectedElements.Remove(element);
            element.Dispose();
        }

        public void RemoveElements(DrawableContainerList elementsToRemove, bool makeUndoable)
        {
            foreach (IDrawableContainer element in new List<IDrawableContainer>(elementsToRemove))
                RemoveElement(element, makeUndoable);
        }

        public void SelectElement(IDrawableContainer element)
        {
            if (element == null)
                return;
            if (!selectedElements.Contains(element))
                selectedElements.Add(element);
            element.Selected = true;
            isSurfaceMoveMadeUndoable = true;
            Invalidate();
        }

        /// <summary>
        /// Unselects every element; a text left empty is removed.
        /// </summary>
        public void DeselectAllElements()
        {
            foreach (IDrawableContainer element in new List<IDrawableContainer>(selectedElements))
            {
                element.Selected = false;
                TextContainer text = element as TextContainer;
                if (text != null && text.Text.Trim().Length == 0 && element != drawingElement)
                    RemoveElement(element, false);
            }
            selectedElements.Clear();
            if (!Focused && CanFocus)
                Focus();
            Invalidate();
        }

        /// <summary>
        /// Remembers the value for new elements and gives it to the selected elements that use it.
        /// </summary>
        public void DirectlyChangeField(FieldType fieldType, object value)
        {
            fieldValues[fieldType] = value;
            foreach (IDrawableContainer element in selectedElements)
            {
                if (element.HasField(fieldType))
                    element.SetField(fieldType, value);
            }
        }

        public Color DirectlyGetFieldValueAsColor(FieldType fieldType)
        {
            object value = GetFieldValue(fieldType);
            return value is Color ? (Color)value : Color.Empty;
        }

        public int DirectlyGetFieldValueAsInt(FieldType fieldType)
        {
            object value = GetFieldValue(fieldType);
            if (value == null && fieldType == FieldType.LINE_THICKNESS)
                return LineWidth;
            return value == null ? 0 : (int)Math.Round(Convert.ToDouble(value));
        }

        private object GetFieldValue(FieldType fieldType)
        {
            foreach (IDrawableContainer element in selectedElements)
            {
                if (element.HasField(fieldType))
                    return element.GetField(fieldType);
            }
            object value;
            return fieldValues.TryGetValue(fieldType, out value) ? value : null;
        }

        /// <summary>
        /// Makes the element the next drag will draw, for the current mode, with the chosen settings.
        /// </summary>
        protected void CreateUndrawnElement()
        {
            DrawableContainer element;
            switch (DrawingMode)
            {
                case DrawingModes.Rectangle: element = new RectangleContainer(this); break;
                case DrawingModes.Ellipse: element = new EllipseContainer(this); break;
                case DrawingModes.Line: element = new LineContainer(this); break;
                case DrawingModes.Arrow: element = new ArrowContainer(this); break;
                case DrawingModes.CurveArrow: element = new CurvedArrowContainer(this); break;
                case DrawingModes.Pencil: element = new FreehandContainer(this); break;
                case DrawingModes.Highlighter:
                case DrawingModes.PencilHighlighter: element = new HighlighterContainer(this); break;
                case DrawingModes.Text:
                case DrawingModes.TextField: element = new AutosizeTextContainer(this); break;
                case DrawingModes.Blur: element = new BlurContainer(this); break;
                case DrawingModes.Pixelate: element = new PixelateContainer(this); break;
                default: undrawnElement = null; return;
            }
            if (element.HasField(FieldType.LINE_THICKNESS))
                element.SetField(FieldType.LINE_THICKNESS, LineWidth);
            foreach (KeyValuePair<FieldType, object> field in fieldValues)
            {
                if (element.HasField(field.Key))
                    element.SetField(field.Key, field.Value);
            }
            if (element is HighlighterContainer)
                element.SetField(FieldType.LINE_THICKNESS, AppConfig.EditHightlightBrushWidth);
            undrawnElement = element;
        }

        protected void SetCursorStyle(Point point)
        {
            Cursor cursor = Cursors.Default;
            int dot = DotAt(point);
            if (dot >= 0)
            {
                switch ((DotPosition)dot)
                {
                    case DotPosition.LeftUp:
                    case DotPosition.RightDown: cursor = Cursors.SizeNWSE; break;
                    case DotPosition.RightUp:
                    case DotPosition.LeftDown: cursor = Cursors.SizeNESW; break;
                    case DotPosition.LeftMiddle:
                    case DotPosition.RightMiddle: cursor = Cursors.SizeWE; break;
                    default: cursor = Cursors.SizeNS; break;
                }
            }
            else if (canvasRect.Contains(point))
            {
                if (DrawingMode == DrawingModes.Text || DrawingMode == DrawingModes.TextField)
                    cursor = Cursors.IBeam;
                else if (DrawingMode != DrawingModes.None)
                    cursor = Cursors.Cross;
                else if (EnableCanvasMoving)
                    cursor = Cursors.SizeAll;
            }
            if (Cursor != cursor)
                Cursor = cursor;
        }

        /// <summary>
        /// On a sizing dot, starts resizing the canvas from that dot.
        /// </summary>
        protected bool CheckMouseInDots(Point point)
        {
            int dot = DotAt(point);
            if (dot < 0)
                return false;
            manualCorpDirection = DotDirections[dot];
            ManualCorping = true;
            return true;
        }

        private int DotAt(Point point)
        {
            for (int i = 0; i < rectDots.Length; i++)
            {
                Rectangle rect = rectDots[i];
                rect.Inflate(2, 2);
                if (rect.Contains(point))
                    return i;
            }
            return -1;
        }

        protected void ElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IDrawableContainer element = sender as IDrawableContainer;
            if (element != null)
                element.Invalidate();
            else
                Invalidate();
        }

        private void OnMouseClickInternal(object sender, MouseEventArgs e)
        {
            SurfaceClick(sender, e);
            if (e.Button == MouseButtons.Right && canvasRect.Contains(e.Location))
                SendMessageEvent(this, SurfaceMessageType.RightClickInsideCanvas, e.Location.X + "," + e.Location.Y);
        }

        public abstract void ApplyBitmapEffect(IEffect effect);

        public abstract void UndoImageChange(Image previous, Point offset, Rectangle preImageRect);

        public abstract void FlattenElement(IDrawableContainer element);

        public abstract void FlattenElements(DrawableContainerList elementsToFlatten);

        protected abstract void SurfaceMouseDown(object sender, MouseEventArgs e);

        protected abstract void SurfaceMouseUp(object sender, MouseEventArgs e);

        protected abstract void SurfaceMouseMove(object sender, MouseEventArgs e);

        protected abstract void SurfaceClick(object sender, MouseEventArgs e);

        protected abstract void SurfaceDoubleClick(object sender, MouseEventArgs e);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (IDrawableContainer element in new List<IDrawableContainer>(elements))
                    element.Dispose();
                elements.Clear();
                selectedElements.Clear();
                if (undrawnElement != null)
                    undrawnElement.Dispose();
                undoStack.Clear();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Undo step for an added element: takes it off again.
    /// </summary>
    public class AddElementMemento : IMemento
    {
        private readonly Surface surface;
        private readonly IDrawableContainer element;

        public AddElementMemento(Surface surface, IDrawableContainer element)
        {
            this.surface = surface;
            this.element = element;
        }

        public void Restore()
        {
            surface.RemoveElement(element, false);
        }
    }
}
