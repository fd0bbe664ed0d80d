using System;
using System.Drawing;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// The tool the surface draws with; None moves the canvas instead.
    /// </summary>
    public enum DrawingModes
    {
        None,
        Rectangle,
        Ellipse,
        Line,
        Arrow,
        CurveArrow,
        Pencil,
        Highlighter,
        PencilHighlighter,
        Text,
        TextField,
        Blur,
        Pixelate
    }

    public class SurfaceDrawingModeEventArgs : EventArgs
    {
        public SurfaceDrawingModeEventArgs(DrawingModes drawingMode)
        {
            DrawingMode = drawingMode;
        }

        public DrawingModes DrawingMode { get; private set; }
    }

    public delegate void SurfaceDrawingModeEventHandler(object sender, SurfaceDrawingModeEventArgs e);

    /// <summary>
    /// Messages the surface sends to the form that holds it.
    /// </summary>
    public enum SurfaceMessageType
    {
        ImageRectChanged,
        CanvasRectChanged,
        CanvasMoveBegin,
        CanvasMoveEnd,
        ContextMenu,
        TrayMenu,
        DoubleClick,
        RightClickInsideCanvas
    }

    public class SurfaceMessageEventArgs : EventArgs
    {
        public SurfaceMessageEventArgs(SurfaceMessageType messageType, string message, Surface surface)
        {
            MessageType = messageType;
            Message = message;
            Surface = surface;
        }

        public SurfaceMessageType MessageType { get; private set; }
        public string Message { get; private set; }
        public Surface Surface { get; private set; }
    }

    public delegate void SurfaceMessageEventHandler(object sender, SurfaceMessageEventArgs e);

    public enum EditStatus
    {
        UNDRAWN,
        DRAWING,
        IDLE
    }

    /// <summary>
    /// EDIT draws on screen (with selection frames); EXPORT draws into the saved image.
    /// </summary>
    public enum RenderMode
    {
        EDIT,
        EXPORT
    }

    /// <summary>
    /// The canvas edge or corner being dragged while resizing the canvas.
    /// </summary>
    public enum CorpDirection
    {
        None,
        LeftUp,
        Up,
        RightUp,
        Left,
        Right,
        LeftDown,
        Down,
        RightDown
    }

    /// <summary>
    /// Index of a sizing dot in Surface.rectDots (0..7).
    /// </summary>
    public enum DotPosition
    {
        LeftUp = 0,
        MiddleUp = 1,
        RightUp = 2,
        LeftMiddle = 3,
        RightMiddle = 4,
        LeftDown = 5,
        MiddleDown = 6,
        RightDown = 7
    }

    /// <summary>
    /// An effect that makes a new image from an image; offset tells how far the content moved.
    /// </summary>
    public interface IEffect
    {
        Image Apply(Image source, out Point offset);
    }

    /// <summary>
    /// One undo step.
    /// </summary>
    public interface IMemento
    {
        void Restore();
    }
}
