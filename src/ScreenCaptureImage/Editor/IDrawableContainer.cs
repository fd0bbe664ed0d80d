using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Interop;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// One drawn element on a surface (a shape, a stroke, a text or a filter area), in surface
    /// coordinates. Width and Height may be negative while the element is drawn up or left.
    /// </summary>
    public interface IDrawableContainer : INotifyPropertyChanged, IDisposable
    {
        Surface Parent { get; }
        int Left { get; set; }
        int Top { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        Rectangle DrawingBounds { get; }
        EditStatus Status { get; set; }
        bool Selected { get; set; }
        bool DrawOnClick { get; }
        bool HasFilter { get; }

        bool InitContent();
        void HandleMouseDown(int x, int y);
        void HandleMouseMove(int x, int y);
        void HandleMouseUp(int x, int y);
        void DisableAllGrippers();
        void Invalidate();
        bool ClickableAt(int x, int y);
        void MoveBy(int dx, int dy);
        bool HasField(FieldType fieldType);
        object GetField(FieldType fieldType);
        void SetField(FieldType fieldType, object value);
        void OnMouseDown(MouseEventArgs e);
        void OnMouseUp(MouseEventArgs e);
        void DrawContent(Graphics graphics, Bitmap bitmap, RenderMode renderMode, Rectangle clipRectangle);
    }
}
