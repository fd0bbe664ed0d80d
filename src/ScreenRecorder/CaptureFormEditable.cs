using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenRecorder.Drawing;
using Zenvitor.ScreenRecorder.Interop;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Full-screen capture form. CAPTURING: the dimmed screen, a region dragged with the mouse
    /// (or the window under the mouse, or the whole screen on a plain click), a magnifier and the
    /// size. EDITING: the surface is shown over the form and edits the chosen region. Esc or a
    /// right click while capturing cancels; Esc while editing also cancels.
    /// </summary>
    public class CaptureFormEditable : Form
    {
        private const int MIN_DRAG = 5;
        private readonly List<WindowDetails> windows;
        private readonly CaptureRectangle captureRectangle = new CaptureRectangle();
        private readonly Zoomer zoomer = new Zoomer();
        private readonly SizeIndicator sizeIndicator = new SizeIndicator();
        private CaptureState currentCaptureState = CaptureState.CAPTURING;
        private Point mouseDownPos;

        protected bool mouseIsDown;
        protected Point mouseCurPos;

        protected CaptureFormEditable(CaptureSurface surf, List<WindowDetails> winDetails)
        {
            // Borderless before the bounds are set, or the client area loses the frame's size.
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;
            KeyPreview = true;
            Cursor = Cursors.Cross;

            Surf = surf;
            windows = winDetails ?? new List<WindowDetails>();
            zoomer.ShowSize = true;
            Surf.Location = Point.Empty;
            Surf.Visible = false;
            Controls.Add(Surf);
            Surf.SurfaceMessage += OnSurfaceMessageRoute;
        }

        protected CaptureSurface Surf { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            X11Shape.TakeFocus(this);
        }

        /// <summary>
        /// Mono gives a form with ShowIcon false a dialog frame (WS_EX_DLGMODALFRAME), which takes
        /// 3 px off each side of the client area; the covering form must have none.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~0x1;
                return cp;
            }
        }

        protected CaptureState CurrentCaptureState
        {
            get { return currentCaptureState; }
            set
            {
                if (currentCaptureState == value)
                    return;
                currentCaptureState = value;
                OnCurrentCaptureStateChanged();
            }
        }

        protected virtual void OnCurrentCaptureStateChanged()
        {
            if (currentCaptureState == CaptureState.EDITING)
            {
                Surf.Visible = true;
                Surf.Focus();
            }
            else
            {
                Surf.DrawingMode = DrawingModes.None;
                Surf.DeselectAllElements();
                Surf.Visible = false;
                mouseIsDown = false;
                Focus();
            }
            Invalidate();
        }

        protected virtual void OnSurfaceCanvasRectChanged()
        {
        }

        protected virtual void OnSurfaceCanvasResizing(bool resizing)
        {
        }

        protected virtual bool OnKeyMsg(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return OnKeyMsg(ref msg, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The cursor in screen coordinates, where a context menu is shown.
        /// </summary>
        protected Point GetCursorLocation()
        {
            return Cursor.Position;
        }

        private void OnSurfaceMessageRoute(object sender, SurfaceMessageEventArgs e)
        {
            switch (e.MessageType)
            {
                case SurfaceMessageType.CanvasRectChanged:
                    OnSurfaceCanvasRectChanged();
                    break;
                case SurfaceMessageType.CanvasMoveBegin:
                    OnSurfaceCanvasResizing(true);
                    break;
                case SurfaceMessageType.CanvasMoveEnd:
                    OnSurfaceCanvasResizing(false);
                    break;
                case SurfaceMessageType.TrayMenu:
                    // A right click outside the canvas goes back to picking a region.
                    CurrentCaptureState = CaptureState.CAPTURING;
                    break;
            }
        }

        /// <summary>
        /// The region the mouse currently picks, in client coordinates (the image's coordinates).
        /// </summary>
        private Rectangle GetSelection()
        {
            if (mouseIsDown)
            {
                Rectangle drag = Rectangle.FromLTRB(Math.Min(mouseDownPos.X, mouseCurPos.X), Math.Min(mouseDownPos.Y, mouseCurPos.Y),
                    Math.Max(mouseDownPos.X, mouseCurPos.X), Math.Max(mouseDownPos.Y, mouseCurPos.Y));
                if (drag.Width >= MIN_DRAG || drag.Height >= MIN_DRAG)
                    return drag;
            }
            return WindowAt(mouseCurPos);
        }

        /// <summary>
        /// The smallest visible window under the point, clipped to the form; empty if none.
        /// </summary>
        private Rectangle WindowAt(Point point)
        {
            Rectangle best = Rectangle.Empty;
            foreach (WindowDetails window in windows)
            {
                Rectangle rect = window.WindowRectangle;
                rect.Offset(-Bounds.X, -Bounds.Y);
                rect.Intersect(ClientRectangle);
                if (rect.Contains(point) && (best.IsEmpty || rect.Width * rect.Height < best.Width * best.Height))
                    best = rect;
            }
            return best;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (currentCaptureState != CaptureState.CAPTURING)
                return;
            Graphics g = e.Graphics;
            if (Surf.CustomBackgroundImage != null)
                g.DrawImage(Surf.CustomBackgroundImage, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);

            Rectangle selection = GetSelection();
            if (!selection.IsEmpty)
            {
                captureRectangle.SourceImage = Surf.WholeImage;
                captureRectangle.Draw(g, selection);
                Point labelPos = new Point(selection.X, selection.Y - sizeIndicator.HEIGHT - 16);
                if (labelPos.Y < 0)
                    labelPos.Y = selection.Y + 2;
                sizeIndicator.Draw(g, labelPos, string.Format("{0},{1} {2}x{3}", selection.X, selection.Y, selection.Width, selection.Height));
            }

            if (ClientRectangle.Contains(mouseCurPos))
            {
                zoomer.SourceImage = Surf.WholeImage;
                Size size = zoomer.Size;
                Rectangle display = new Rectangle(20, 20, size.Width, size.Height);
                if (mouseCurPos.X + display.Right > ClientSize.Width)
                    display.X = -20 - size.Width;
                if (mouseCurPos.Y + display.Bottom > ClientSize.Height)
                    display.Y = -20 - size.Height;
                zoomer.Draw(g, mouseCurPos, display, selection.Size);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (currentCaptureState == CaptureState.CAPTURING && e.Button == MouseButtons.Left)
            {
                mouseIsDown = true;
                mouseDownPos = mouseCurPos = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (currentCaptureState == CaptureState.CAPTURING)
            {
                mouseCurPos = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (currentCaptureState == CaptureState.CAPTURING)
            {
                if (e.Button == MouseButtons.Right)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else if (e.Button == MouseButtons.Left && mouseIsDown)
                {
                    mouseCurPos = e.Location;
                    Rectangle selection = GetSelection();
                    mouseIsDown = false;
                    if (selection.IsEmpty)
                        selection = new Rectangle(Point.Empty, Surf.WholeImage.Size);
                    SelectRegion(selection);
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Takes the region into the editor.
        /// </summary>
        protected void SelectRegion(Rectangle region)
        {
            Surf.SetImage(region);
            CurrentCaptureState = CaptureState.EDITING;
            // SetImage says nothing when the region did not change, so the toolbars are placed here.
            OnSurfaceCanvasRectChanged();
        }
    }
}
