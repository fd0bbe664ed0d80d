/*
 * Shows a captured screen image as an editable region: a canvas rectangle the user can move,
 * resize with sizing dots and draw on, over a darkened grayscale copy of the capture. Three images
 * are kept: the unchanged original, a full-size working copy that drawn shapes are flattened into,
 * and the dark background. The displayed Image is a crop of the working copy at imageRect, and
 * OnPaint recrops it to canvasRect whenever no manual resize is running. Mouse down picks one
 * gesture (dot drag, text element drag, drawing a new element, or moving the canvas), mouse move
 * drives it, and mouse up ends it and records any undo step. Listeners learn of rectangle changes,
 * menus and double clicks through SendMessageEvent.
 */
namespace Zenvitor.ScreenRecorder.Drawing
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Zenvitor.ScreenCaptureImage;
    using log4net;

    /// <summary>
    /// Two rectangles share the surface coordinate space: canvasRect is the region the user is
    /// editing, and imageRect is the region of wholeImage that Image currently holds.
    /// </summary>
    public class CaptureSurface : Surface
    {
        private ILog log = LogManager.GetLogger(typeof(CaptureSurface));

        /// <summary>
        /// Set by VerifyZoomLocation in client coordinates; OnPaint converts it to be relative to
        /// the cursor before drawing.
        /// </summary>
        [NonSerialized()]
        private Rectangle zoomerRect = Rectangle.Empty;

        [NonSerialized()]
        private System.Drawing.Point currentMousePos = System.Drawing.Point.Empty;

        /// <summary>
        /// Canvas location when a canvas drag began; UpdateCanvasLocation adds the total mouse
        /// travel to this, not to the current location, so rounding and clamping don't build up
        /// across moves.
        /// </summary>
        [NonSerialized()]
        private System.Drawing.Point canvasStartPos = System.Drawing.Point.Empty;

        /// <summary>
        /// Set only by the constructor; CleanImage restores from it and the zoomer magnifies it.
        /// </summary>
        [NonSerialized()]
        private Image originalImage;

        /// <summary>
        /// Full-size editable copy of the capture; flattening draws into a clone of it and then
        /// swaps the clone in through WholeImage.
        /// </summary>
        [NonSerialized()]
        private Image wholeImage;

        /// <summary>
        /// Dark grayscale copy painted by OnPaintBackground, so the area outside the canvas looks
        /// dimmed.
        /// </summary>
        [NonSerialized()]
        private Image backgroundImage;

        [NonSerialized()]
        private bool useDrawingMask;

        [NonSerialized()]
        private Zoomer zoomer = new Zoomer();

        /// <summary>
        /// True only between a mouse down on a sizing dot and the next mouse up.
        /// </summary>
        [NonSerialized()]
        private bool showZoomer;

        [NonSerialized()]
        private SizeIndicator sizeIndicator = new SizeIndicator();

        /// <summary>
        /// True from a mouse down that starts a canvas drag until the matching mouse up.
        /// </summary>
        [NonSerialized()]
        private bool canvasMoving;

        public Image OriginalImage
        {
            get { return this.originalImage; }
        }

        public Image WholeImage
        {
            get { return this.wholeImage; }
            // Assigning recrops Image at the current imageRect, so the visible region keeps its
            // place and size and only the pixels change.
            set
            {
                this.wholeImage = value;
                this.SetImage(this.imageRect);
            }
        }

        public Image CustomBackgroundImage
        {
            get { return this.backgroundImage; }
        }

        public bool UseDrawingMask
        {
            get { return this.useDrawingMask; }
            set { this.useDrawingMask = value; }
        }

        public Brush DrawingMaskBrush
        {
            get; set;
        }

        public bool ShowCanvasBorder
        {
            get; set;
        }

        public bool ShowSizingDots
        {
            get; set;
        }

        public bool ShowCanvasSize
        {
            get; set;
        }

        /// <summary>
        /// The working copy and the dark background are both built from the original cast to
        /// Bitmap.
        /// </summary>
        public CaptureSurface(Image newImage)
            : base()
        {
            this.originalImage = newImage;
            this.wholeImage = ImageOperator.Clone(this.originalImage as Bitmap);
            this.backgroundImage = ImageOperator.CreateGrayscaleDark(this.originalImage as Bitmap);

            this.Image = newImage;

            // Image and canvas rects both start at the origin with the full image size, so the
            // canvas first covers the whole capture and the control is sized to match.
            this.SetImageRect(new Rectangle(System.Drawing.Point.Empty, newImage.Size));
            this.SetCanvasRect(this.imageRect);

            this.Width = this.imageRect.Width;
            this.Height = this.imageRect.Height;

            this.zoomer.ShowSize = true;
            this.zoomer.SourceImage = this.originalImage;

            this.ShowCanvasBorder = true;
            this.ShowSizingDots = true;
            this.ShowCanvasSize = true;
            this.EnableCanvasMoving = true;
        }

        /// <summary>
        /// It will update the displayed image and the image rect
        /// </summary>
        public void SetImage(Rectangle imageRectangle)
        {
            // CloneArea crops the working copy to the requested rectangle. If it returns null,
            // Image, both rects and the modified flag are all left as they were.
            Image newImage = ImageOperator.CloneArea(this.wholeImage, imageRectangle);
            if (newImage != null)
            {
                this.Image = newImage;
                this.SetImageRect(imageRectangle);
                this.SetCanvasRect(this.imageRect);

                this.modified = true;
            }
        }

        public void CleanImage()
        {
            // The fresh copy of the original becomes the new working copy.
            Image newImage = ImageOperator.Clone(this.OriginalImage);
            if (newImage != null)
            {
                // Undo is recorded before the whole image is reset to a fresh copy of the
                // original and the elements (the texts) are taken off; it puts both back.
                this.DeselectAllElements();
                this.MakeUndoable(new SurfaceWholeImageChangeMemento(this, new DrawableContainerList(this.elements)), false);
                this.elements.Clear();
                // Setting WholeImage recrops at the current imageRect, so the canvas keeps its
                // position and size after the reset.
                this.WholeImage = newImage;
                this.modified = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The working copy and the dark background are disposed here; the original is not.
            if (disposing)
            {
                this.wholeImage.Dispose();
                this.backgroundImage.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The event is raised only on a real change, so calling this on every paint with the same
        /// rectangle sends no message.
        /// </summary>
        private void SetImageRect(Rectangle rect)
        {
            if (!this.imageRect.Equals(rect))
            {
                this.imageRect = rect;

                this.SendMessageEvent(this, SurfaceMessageType.ImageRectChanged, "");
            }
        }

        /// <summary>
        /// As with SetImageRect, CanvasRectChanged goes out only when the rectangle actually
        /// differs.
        /// </summary>
        public void SetCanvasRect(Rectangle rect)
        {
            if (!this.canvasRect.Equals(rect))
            {
                this.canvasRect = rect;

                this.SendMessageEvent(this, SurfaceMessageType.CanvasRectChanged, "");
            }
        }

        /// <summary>
        /// Runs the effect on the displayed crop in Image, not on wholeImage. A result of the same
        /// size replaces Image, and elements shift by the offset the effect reports so they stay
        /// over the same pixels. A result of a different size is logged and dropped. Any exception
        /// is logged, and the surface is left as it was before the failing step.
        /// </summary>
        public override void ApplyBitmapEffect(IEffect effect)
        {
            if (effect == null)
            {
                return;
            }

            try
            {
                Point resultOffset = Point.Empty;
                Image returningImage = ImageOperator.ApplyEffect(this.Image, effect, out resultOffset);
                if (returningImage != null)
                {
                    if (this.Image.Size == returningImage.Size)
                    {
                        this.elements.MoveBy(resultOffset.X, resultOffset.Y);
                        // The memento is created while Image still holds the picture from before
                        // the effect.
                        this.MakeUndoable(new SurfaceImageChangeMemento(this, resultOffset), false);

                        this.Image = returningImage;
                        this.Invalidate();
                    }
                    else
                    {
                        this.log.Error("Not support effects that changes the image size.");
                    }
                }
            }
            catch (Exception e)
            {
                this.log.Error("Failed to apply effect, " + e.Message);
            }
        }

        /// <summary>
        /// Restores a saved crop and moves elements by the change in imageRect position. Example:
        /// current imageRect at (100,50) and previous at (80,50) gives previousOffset (20,0), so
        /// every element moves 20 pixels right. Canvas and image rects are both set to the previous
        /// rectangle.
        /// </summary>
        public override void UndoImageChange(Image previous, System.Drawing.Point offset, Rectangle preImageRect)
        {
            // Calculate actual offset
            Point previousOffset = new Point(this.imageRect.X - preImageRect.X, this.imageRect.Y - preImageRect.Y);
            this.Image = previous;
            this.SetCanvasRect(preImageRect);
            this.SetImageRect(preImageRect);
            this.elements.MoveBy(previousOffset.X, previousOffset.Y);
            this.Invalidate();
        }

        /// <summary>
        /// Burns one element into the working copy. Only elements in this surface's list that are
        /// DrawableContainers are accepted. The element is drawn in EXPORT mode over the full
        /// bitmap, the undo step is recorded, the new bitmap replaces wholeImage (which recrops
        /// Image), and the element is removed without its own undo entry. On an exception the error
        /// is logged.
        /// </summary>
        public override void FlattenElement(IDrawableContainer element)
        {
            if (!this.elements.Contains(element) ||
                !(element is DrawableContainer))
            {
                return;
            }

            DrawableContainer dc = (DrawableContainer)element;
            try
            {
                Bitmap bitmap = ImageOperator.Clone(this.wholeImage) as Bitmap;
                if (bitmap == null)
                {
                    return;
                }

                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    dc.DrawContent(graphics, bitmap, RenderMode.EXPORT, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                // The memento is created before WholeImage is replaced, so it still sees the
                // working copy from before the flatten.
                this.MakeUndoable(new SurfaceWholeImageChangeMemento(this), false);
                this.WholeImage = bitmap;
                this.RemoveElement(dc, false);
            }
            catch (Exception ex)
            {
                this.log.ErrorFormat("Failed to flatten element, {0}, {1}.", element.GetType().ToString(), ex.Message);
            }
        }

        /// <summary>
        /// Same as FlattenElement but for a list; here elements is the parameter, which hides the
        /// field of the same name. A null list does nothing.
        /// </summary>
        public override void FlattenElements(DrawableContainerList elements)
        {
            if (elements == null)
            {
                return;
            }

            try
            {
                Bitmap bitmap = ImageOperator.Clone(this.wholeImage) as Bitmap;
                if (bitmap == null)
                {
                    return;
                }

                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    elements.Draw(graphics, bitmap, RenderMode.EXPORT, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }

                this.MakeUndoable(new SurfaceWholeImageChangeMemento(this), false);
                this.WholeImage = bitmap;
                this.RemoveElements(elements, false);
            }
            catch (Exception ex)
            {
                this.log.ErrorFormat("Failed to flatten element, {0}.", ex.Message);
            }
        }

        protected override void SurfaceMouseDown(object sender, MouseEventArgs e)
        {
            // The start point is stored even for the right button, but a right press goes no
            // further: it starts no drag, and menus are handled in SurfaceClick.
            this.mouseStartPos = e.Location;
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            this.isMouseDown = true;
            // Dot hits are checked first, so grabbing a sizing dot wins over any element or canvas
            // drag. The zoomer is placed at the last known mouse position.
            if (this.CheckMouseInDots(this.mouseStartPos))
            {
                this.Focus();
                this.showZoomer = true;
                this.VerifyZoomLocation(this.currentMousePos, true);

                this.Invalidate();
                return;
            }

            this.isSurfaceMoveMadeUndoable = false;

            // Only text containers count as hits here; any other element under the cursor gives
            // null and falls through to the drawing or canvas-move checks.
            this.mouseDownElement = this.elements.ClickableElementAt(this.mouseStartPos.X, this.mouseStartPos.Y) as TextContainer;
            if (this.mouseDownElement != null)
            {
                this.SelectElement(this.mouseDownElement);
                this.mouseDownElement.Status = EditStatus.UNDRAWN;
                this.mouseDownElement.Invalidate();
                this.elements.OnMouseDown(e);
            }
            else if (this.DrawingMode != DrawingModes.None && this.canvasRect.Contains(this.mouseStartPos))
            {
                if (this.CanDrawNewElement)
                {
                    this.BeginDrawNewElement();
                }
                else
                {
                    this.DeselectAllElements();
                }
            }
            else if (this.EnableCanvasMoving)
            {
                // Saved together with mouseStartPos; UpdateCanvasLocation measures all later
                // movement from this pair.
                this.canvasStartPos = this.canvasRect.Location;
                this.canvasMoving = true;

                this.SendMessageEvent(this, SurfaceMessageType.CanvasMoveBegin, "");
            }
        }

        protected override void SurfaceMouseUp(object sender, MouseEventArgs e)
        {
            // A released text element gets its mouse up first, whatever gesture was active. Then
            // exactly one of canvas-move end, resize commit or draw end runs, in that order of
            // priority.
            this.currentMousePos = e.Location;
            this.elements.Status = EditStatus.IDLE;

            if (this.mouseDownElement != null)
            {
                this.mouseDownElement.Status = EditStatus.IDLE;
                this.mouseDownElement.Invalidate();
                this.mouseDownElement = null;
                this.selectedElements.OnMouseUp(e);
            }

            this.showZoomer = false;
            this.isMouseDown = false;
            if (this.canvasMoving)
            {
                this.canvasMoving = false;

                this.SendMessageEvent(this, SurfaceMessageType.CanvasMoveEnd, "");
            }
            else if (this.ManualCorping)
            {
                // While a resize is running, OnPaint does not recrop, so Image and imageRect still
                // hold the state from before the resize when this memento is created.
                this.MakeUndoable(new SurfaceImageChangeMemento(this, Point.Empty), false);

                this.ManualCorping = false;
                this.manualCorpDirection = CorpDirection.None;

                // With ManualCorping now false, this repaint makes OnPaint recrop Image to the
                // resized canvasRect.
                this.Invalidate();
            }
            else if (this.drawingElement != null)
            {
                this.EndDrawNewElement();
                this.drawingElement = null;
            }
        }

        protected override void SurfaceMouseMove(object sender, MouseEventArgs e)
        {
            // The position is stored first, so the zoomer, the resize, the drag and the drawing
            // all use the newest point.
            this.currentMousePos = e.Location;

            if (this.showZoomer)
            {
                this.VerifyZoomLocation(this.currentMousePos, true);
            }

            // While the button is down, a dot resize takes priority over a text drag, which takes
            // priority over drawing and canvas moving.
            if (this.isMouseDown)
            {
                if (this.ManualCorping)
                {
                    if (this.UpdateCanvasSize(this.currentMousePos, this.manualCorpDirection))
                    {
                        this.Invalidate();
                    }
                }
                else if (this.mouseDownElement != null)
                {
                    this.MouseMoveOnElementWhileDown(this.currentMousePos);
                    this.Modified = true;
                }
                else
                {
                    if (this.drawingElement != null)
                    {
                        // Elements placed by a click don't follow the drag; only drag-drawn shapes
                        // are reshaped here.
                        if (!this.drawingElement.DrawOnClick)
                        {
                            this.drawingElement.HandleMouseMove(this.currentMousePos.X, this.currentMousePos.Y);
                            this.modified = true;
                        }
                    }

                    if (this.canvasMoving)
                    {
                        if (this.UpdateCanvasLocation(this.currentMousePos))
                        {
                            // UpdateCanvasLocation only changes the rectangle, so the change event
                            // and repaint are raised here.
                            this.SendMessageEvent(this, SurfaceMessageType.CanvasRectChanged, "");
                            this.Invalidate();
                        }
                    }
                }
            }
            else
            {
                // With no button down, hovering over an autosizing text inside the canvas passes
                // the move to that text and skips the cursor update.
                AutosizeTextContainer textElement = this.elements.ClickableElementAt(e.X, e.Y) as AutosizeTextContainer;
                if (textElement != null)
                {
                    // Forward mouse events to the text element.
                    if (CanvasRectangle.Contains(currentMousePos))
                    {
                        textElement.OnMouseMove(e);
                        return;
                    }
                }

                this.SetCursorStyle(this.currentMousePos);
            }
        }

        /// <summary>
        /// Moves the selected elements by the distance from the last mouse point. mouseStartPos is
        /// moved forward on every call, so each step is small: start (10,10) and a move to (13,12)
        /// give MoveBy(3,2), and (13,12) becomes the new start. If the element is not selected,
        /// nothing moves, but the start point still moves forward. With MoveLock on, the move is
        /// handed to MoveOnSpecialPoint instead.
        /// </summary>
        private void MouseMoveOnElementWhileDown(System.Drawing.Point currentMousePos)
        {
            if (this.MoveLock)
            {
                this.selectedElements.MoveOnSpecialPoint(currentMousePos);
            }
            else
            {
                int x = currentMousePos.X - this.mouseStartPos.X;
                int y = currentMousePos.Y - this.mouseStartPos.Y;

                if (this.mouseDownElement.Selected)
                {
                    if (this.isSurfaceMoveMadeUndoable && (x != 0 || y != 0))
                    {
                        this.isSurfaceMoveMadeUndoable = false;
                        this.selectedElements.MakeBoundsChangeUndoable(false);
                    }
                    this.selectedElements.MoveBy(x, y);
                }
                this.mouseStartPos = currentMousePos;
            }
        }

        /// <summary>
        /// Right click inside the canvas raises ContextMenu with the point as "x,y"; anywhere else
        /// it raises TrayMenu.
        /// </summary>
        protected override void SurfaceClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (this.canvasRect.Contains(e.Location))
                {
                    this.SendMessageEvent(this, SurfaceMessageType.ContextMenu, e.Location.X + "," + e.Location.Y);
                    this.Focus();
                }
                else
                {
                    this.SendMessageEvent(this, SurfaceMessageType.TrayMenu, "");
                }
            }
        }

        protected override void SurfaceDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double click inside the canvas is reported, with the point as "x,y".
            if (e.Button == MouseButtons.Left && this.canvasRect.Contains(e.Location))
            {
                this.SendMessageEvent(this, SurfaceMessageType.DoubleClick, e.Location.X + "," + e.Location.Y);
                return;
            }
        }

        /// <summary>
        /// Fires on redrawing
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;

            Rectangle rect = e.ClipRectangle;

            // If need canvas resizing, update image rect here to make process more smooth.
            // Update image rect if it's larger.
            if (!this.ManualCorping && this.canvasRect != this.imageRect)
            {
                // The crop keeps the working copy's pixel format, and imageRect follows canvasRect
                // so later crops and undo steps match what is on screen.
                this.Image = ImageOperator.CloneArea(this.wholeImage, this.canvasRect, wholeImage.PixelFormat);
                this.SetImageRect(this.canvasRect);
            }

            // Calculate if there's element with filter. If so, we have to redraw the whole canvas.
            if (this.elements.HasIntersectingFilters(rect))
            {
                // Filters need the real pixels underneath, so elements are drawn into a throwaway
                // clone of the working copy, which is then copied to the screen. During a manual
                // resize only the clip area inside imageRect is redrawn; otherwise the whole
                // canvas is.
                using (Bitmap bitmap = ImageOperator.Clone(this.wholeImage, wholeImage.PixelFormat))
                {
                    Rectangle drawRect = rect;
                    drawRect.Intersect(this.imageRect);

                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        if (this.ManualCorping)
                        {
                            this.elements.Draw(g, bitmap, RenderMode.EDIT, drawRect);

                            graphics.DrawImage(bitmap, drawRect, drawRect, GraphicsUnit.Pixel);
                        }
                        else
                        {
                            this.elements.Draw(g, bitmap, RenderMode.EDIT, this.canvasRect);

                            graphics.DrawImage(bitmap, this.canvasRect, this.canvasRect, GraphicsUnit.Pixel);
                        }
                    }
                }
            }
            else
            {
                // Normal draw without filter.
                Rectangle drawnRect = new Rectangle(rect.Location, rect.Size);
                // If the clip area does not touch the canvas, drawnRect is empty and nothing is
                // copied.
                drawnRect.Intersect(this.canvasRect);
                graphics.DrawImage(this.wholeImage, drawnRect, drawnRect, GraphicsUnit.Pixel);

                // Clipping to the canvas part keeps elements from painting over the dimmed
                // background; the clip is then widened back so the overlays below can draw outside
                // the canvas.
                graphics.SetClip(drawnRect);
                this.elements.Draw(graphics, null, RenderMode.EDIT, drawnRect);
                graphics.SetClip(rect);
            }

            // Draw drawing mask
            if (this.UseDrawingMask)
            {
                // The overlays after this point are drawn in order, each on top of the one before:
                // mask, border, dots, size label, zoomer.
                if (this.DrawingMaskBrush != null)
                {
                    graphics.FillRectangle(this.DrawingMaskBrush, this.CanvasRectangle);
                }
            }

            // Draw edit box line
            if (this.ShowCanvasBorder)
            {
                using (Pen pen = new Pen(Color.FromArgb(255, 84, 170, 212)))
                {
                    if (this.ManualCorping)
                    {
                        // A dash-dot border shows that a manual resize is in progress.
                        pen.DashStyle = DashStyle.DashDot;
                    }
                    graphics.DrawRectangle(pen, this.canvasRect.X, this.canvasRect.Y, this.canvasRect.Width, this.canvasRect.Height);
                }
            }

            // Draw selection sizing point
            if (this.ShowSizingDots)
            {
                this.DrawDotRects(graphics);
            }

            // Draw edit box size
            if (this.ShowCanvasSize)
            {
                this.DrawCanvasSize(graphics);
            }

            // Draw zoomer
            if (this.showZoomer)
            {
                Rectangle rectSource = this.zoomerRect;
                // Turns the client-space zoomer rectangle into one relative to the cursor.
                // Example: zoomerRect at (110,60) with the mouse at (100,50) gives (10,10).
                rectSource.Offset(-this.currentMousePos.X, -this.currentMousePos.Y);
                this.zoomer.Draw(graphics, this.currentMousePos, rectSource, this.canvasRect.Size);
            }
        }

        /// <summary>
        /// Places the eight sizing dots just outside the canvas border and draws each one as a
        /// white square with an outline. For a canvas at (100,50) of size 200x100, the right column
        /// gets X = 301 and the bottom row gets Y = 151. The middle dots get X = 100 + 100 - 2 =
        /// 198 and Y = 50 + 50 - 2 = 98. The array elements are rewritten on every paint, so they
        /// follow the canvas.
        /// </summary>
        private void DrawDotRects(Graphics graphic)
        {
            this.rectDots[(int)DotPosition.LeftUp].X = this.rectDots[(int)DotPosition.LeftMiddle].X = this.rectDots[(int)DotPosition.LeftDown].X = this.canvasRect.Left - DOT_SIDE_LEN - 1;
            this.rectDots[(int)DotPosition.RightUp].X = this.rectDots[(int)DotPosition.RightMiddle].X = this.rectDots[(int)DotPosition.RightDown].X = this.canvasRect.Right + 1;

            this.rectDots[(int)DotPosition.LeftUp].Y = this.rectDots[(int)DotPosition.MiddleUp].Y = this.rectDots[(int)DotPosition.RightUp].Y = this.canvasRect.Top - DOT_SIDE_LEN - 1;
            this.rectDots[(int)DotPosition.LeftDown].Y = this.rectDots[(int)DotPosition.MiddleDown].Y = this.rectDots[(int)DotPosition.RightDown].Y = this.canvasRect.Bottom + 1;

            this.rectDots[(int)DotPosition.MiddleUp].X = this.rectDots[(int)DotPosition.MiddleDown].X = this.canvasRect.Left + (this.canvasRect.Width / 2) - 2;
            this.rectDots[(int)DotPosition.LeftMiddle].Y = this.rectDots[(int)DotPosition.RightMiddle].Y = this.canvasRect.Top + (this.canvasRect.Height / 2) - 2;

            using (Pen pen = new Pen(Color.FromArgb(255, 84, 170, 212)))
            {
                using (Brush brush = new SolidBrush(Color.White))
                {
                    foreach (Rectangle rect in this.rectDots)
                    {
                        graphic.FillRectangle(brush, rect);
                        graphic.DrawRectangle(pen, rect);
                    }
                }
            }
        }

        private void DrawCanvasSize(Graphics graphics)
        {
            if (this.sizeIndicator == null)
            {
                return;
            }

            // The label sits just above the canvas's top-left corner. If that goes above the
            // control, it is moved just inside the canvas top; if it would run past the right
            // edge, it is pulled left so it fits. Example: a canvas at Y = 5 with a label height
            // of 20 gives Y = -16, which becomes 6. The text reads like "100,50 200x100".
            Point point = new Point(this.canvasRect.X + 1, this.canvasRect.Y - 1 - this.sizeIndicator.HEIGHT);
            if (point.Y < 0)
            {
                point.Y = this.canvasRect.Y + 1;
            }
            if (point.X + this.sizeIndicator.WIDTH > this.ClientRectangle.Right)
            {
                point.X = this.ClientRectangle.Right - this.sizeIndicator.WIDTH;
            }

            this.sizeIndicator.Draw(graphics, point, string.Format("{0},{1} {2}x{3}",
                this.canvasRect.X, this.canvasRect.Y, this.canvasRect.Width, this.canvasRect.Height));
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base handler is not called, so the default background is not filled before the
            // dark image is drawn. Without a background image nothing is painted here.
            if (this.backgroundImage != null)
            {
                e.Graphics.DrawImage(this.backgroundImage, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// A draw already in progress is left alone. Otherwise the prepared undrawn element is
        /// taken over, or one is created. undrawnElement is cleared so the next draw starts with a
        /// fresh element. If no element can be had, nothing starts. The new element gets the mouse
        /// down at the press point, is added without an undo entry, and is selected.
        /// </summary>
        private void BeginDrawNewElement()
        {
            if (this.drawingElement != null)
            {
                return;
            }

            this.DeselectAllElements();

            if (this.undrawnElement == null)
            {
                this.CreateUndrawnElement();
            }

            this.drawingElement = this.undrawnElement;
            this.undrawnElement = null;

            if (this.drawingElement == null)
            {
                return;
            }

            this.drawingElement.DisableAllGrippers();
            this.drawingElement.Status = EditStatus.DRAWING;

            this.drawingElement.PropertyChanged += new PropertyChangedEventHandler(this.ElementPropertyChanged);

            this.drawingElement.HandleMouseDown(this.mouseStartPos.X, this.mouseStartPos.Y);

            this.AddElement(this.drawingElement, false);
            this.SelectElement(this.drawingElement);
        }

        private void EndDrawNewElement()
        {
            // A drag of at most one pixel in each direction counts as a stray click for drag-drawn
            // shapes, so the element is removed and disposed. Example: a start of (10,10) and an
            // end of (11,9) are discarded.
            if (Math.Abs(this.currentMousePos.X - this.mouseStartPos.X) <= 1
                && Math.Abs(this.currentMousePos.Y - this.mouseStartPos.Y) <= 1
                && !this.drawingElement.DrawOnClick)
            {
                this.elements.Remove(this.drawingElement);
                this.drawingElement.Invalidate();
                this.drawingElement.Dispose();
                return;
            }

            // If content setup fails, the element is removed from the list but not disposed.
            if (!this.drawingElement.InitContent())
            {
                this.elements.Remove(this.drawingElement);
                this.drawingElement.Invalidate();
                return;
            }

            // A shape smaller than 5 pixels in both directions is given 25x25.
            if (Math.Abs(this.drawingElement.Width) < 5 && Math.Abs(this.drawingElement.Height) < 5)
            {
                this.drawingElement.Width = 25;
                this.drawingElement.Height = 25;
            }

            // recalculate bounds based on the new points
            this.drawingElement.HandleMouseUp(this.currentMousePos.X, this.currentMousePos.Y);
            this.drawingElement.Invalidate();

            // Drag-drawn shapes are flattened into the working copy at once, and the flatten
            // records their undo step.
            if (!this.drawingElement.DrawOnClick)
            {
                this.FlattenElement(this.drawingElement);
            }
            else
            {
                // A text placed with a click stays an element; its undo step takes it off again.
                this.MakeUndoable(new AddElementMemento(this, this.drawingElement), false);
            }
        }

        /// <summary>
        /// Moves only the canvas edges named by the direction to the drag point. Each moved edge
        /// stops one pixel short of the opposite edge, so the canvas never falls below a width or
        /// height of 1. Example: for Left on a canvas spanning X 100 to 300, a drag to 350 puts the
        /// left edge at 299. A direction not listed changes nothing and returns false.
        /// </summary>
        private bool UpdateCanvasSize(System.Drawing.Point endPoint, CorpDirection direction)
        {
            int canvasLeft = this.canvasRect.X;
            int canvasRight = this.canvasRect.Right;
            int canvasTop = this.canvasRect.Y;
            int canvasBottom = this.canvasRect.Bottom;

            switch (direction)
            {
                case CorpDirection.LeftUp:
                    {
                        canvasLeft = endPoint.X >= canvasRight ? canvasRight - 1 : endPoint.X;
                        canvasTop = endPoint.Y >= canvasBottom ? canvasBottom - 1 : endPoint.Y;
                        break;
                    }

                case CorpDirection.Up:
                    {
                        canvasTop = endPoint.Y >= canvasBottom ? canvasBottom - 1 : endPoint.Y;
                        break;
                    }

                case CorpDirection.RightUp:
                    {
                        canvasRight = endPoint.X <= canvasLeft ? canvasLeft + 1 : endPoint.X;
                        canvasTop = endPoint.Y >= canvasBottom ? canvasBottom - 1 : endPoint.Y;
                        break;
                    }

                case CorpDirection.Left:
                    {
                        canvasLeft = endPoint.X >= canvasRight ? canvasRight - 1 : endPoint.X;
                        break;
                    }

                case CorpDirection.Right:
                    {
                        canvasRight = endPoint.X <= canvasLeft ? canvasLeft + 1 : endPoint.X;
                        break;
                    }

                case CorpDirection.LeftDown:
                    {
                        canvasLeft = endPoint.X >= canvasRight ? canvasRight - 1 : endPoint.X;
                        canvasBottom = endPoint.Y <= canvasTop ? canvasTop + 1 : endPoint.Y;
                        break;
                    }

                case CorpDirection.Down:
                    {
                        canvasBottom = endPoint.Y <= canvasTop ? canvasTop + 1 : endPoint.Y;
                        break;
                    }

                case CorpDirection.RightDown:
                    {
                        canvasRight = endPoint.X <= canvasLeft ? canvasLeft + 1 : endPoint.X;
                        canvasBottom = endPoint.Y <= canvasTop ? canvasTop + 1 : endPoint.Y;
                        break;
                    }
            }

            bool bRet = false;
            if (canvasLeft != this.canvasRect.X)
            {
                // Setting X keeps the width, so Right moves too. The next check compares against
                // that moved Right and corrects the width: X 100 with width 200 and a new left of
                // 80 first gives Right 280, then width 220, so the right edge stays at 300. Y and
                // Height work the same way.
                this.canvasRect.X = canvasLeft;
                bRet = true;
            }
            if (canvasRight != this.canvasRect.Right)
            {
                this.canvasRect.Width += (canvasRight - this.canvasRect.Right);
                bRet = true;
            }
            if (canvasTop != this.canvasRect.Y)
            {
                this.canvasRect.Y = canvasTop;
                bRet = true;
            }
            if (canvasBottom != this.canvasRect.Bottom)
            {
                this.canvasRect.Height += (canvasBottom - this.canvasRect.Bottom);
                bRet = true;
            }
            if (bRet)
            {
                this.SendMessageEvent(this, SurfaceMessageType.CanvasRectChanged, "");
            }
            return bRet;
        }

        /// <summary>
        /// The new location is the canvas start location plus the mouse travel since the press. It
        /// is then clamped to stay within 0 and the control's Right and Bottom less the canvas
        /// size. Example: canvas start (50,40), press at (200,200) and mouse at (180,230) give
        /// (30,70). If the canvas is larger than that space, the second clamp can still leave a
        /// negative value. The method returns true only if the location changed.
        /// </summary>
        private bool UpdateCanvasLocation(System.Drawing.Point curPoint)
        {
            if (curPoint == this.mouseStartPos)
            {
                return false;
            }

            System.Drawing.Point orgPos = this.canvasRect.Location;
            int displayX = this.canvasStartPos.X + (curPoint.X - this.mouseStartPos.X);
            int displayY = this.canvasStartPos.Y + (curPoint.Y - this.mouseStartPos.Y);

            if (displayX < 0)
            {
                displayX = 0;
            }
            if (displayX + canvasRect.Width > Right)
            {
                displayX = Right - canvasRect.Width;
            }
            if (displayY < 0)
            {
                displayY = 0;
            }
            if (displayY + canvasRect.Height > Bottom)
            {
                displayY = Bottom - canvasRect.Height;
            }
            if (displayX != orgPos.X || displayY != orgPos.Y)
            {
                canvasRect.X = displayX;
                canvasRect.Y = displayY;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Puts the zoomer with its top-left at the cursor, and looks for another spot only if that
        /// rectangle leaves the client area or, when overlap is not allowed, hits the canvas. Both
        /// callers pass true.
        /// </summary>
        private void VerifyZoomLocation(System.Drawing.Point pos, bool allowZoomOverCanvas)
        {
            if (!this.showZoomer)
            {
                return;
            }

            System.Drawing.Size zoomerSize = this.zoomer.Size;
            // The offset is always zero, so the four candidates are the quadrants that touch the
            // cursor, and rectRD is the same as the first rectangle.
            Point offset = new Point(0, 0);
            this.zoomerRect = new Rectangle(pos, zoomerSize);
            this.zoomerRect.Offset(offset);

            if (!ClientRectangle.Contains(this.zoomerRect)
                || (!allowZoomOverCanvas && this.canvasRect.IntersectsWith(this.zoomerRect)))
            {
                Point zoomerDisplayOffset = Point.Empty;
                Rectangle rectLU = new Rectangle(pos.X - (offset.X + zoomerSize.Width), pos.Y - (offset.Y + zoomerSize.Height), zoomerSize.Width, zoomerSize.Height);
                Rectangle rectRU = new Rectangle(pos.X + offset.X, pos.Y - (offset.Y + zoomerSize.Height), zoomerSize.Width, zoomerSize.Height);
                Rectangle rectLD = new Rectangle(pos.X - (offset.X + zoomerSize.Width), pos.Y + offset.Y, zoomerSize.Width, zoomerSize.Height);
                Rectangle rectRD = new Rectangle(pos.X + offset.X, pos.Y + offset.Y, zoomerSize.Width, zoomerSize.Height);
                // Candidates are tried in the order down-right, down-left, up-right, up-left.
                // Example: a 100x100 zoomer in an 800x600 client with the cursor at (750,300)
                // fails down-right and fits down-left, giving an offset of (-100,0) and a
                // zoomerRect at (650,300).
                if (ClientRectangle.Contains(rectRD)
                    && (allowZoomOverCanvas || !this.canvasRect.IntersectsWith(rectRD)))
                {
                    zoomerDisplayOffset = new Point(offset.X, offset.Y);
                }
                else if (ClientRectangle.Contains(rectLD)
                    && (allowZoomOverCanvas || !this.canvasRect.IntersectsWith(rectLD)))
                {
                    zoomerDisplayOffset = new Point(-offset.X - zoomerSize.Width, offset.Y);
                }
                else if (ClientRectangle.Contains(rectRU)
                    && (allowZoomOverCanvas || !this.canvasRect.IntersectsWith(rectRU)))
                {
                    zoomerDisplayOffset = new Point(offset.X, -offset.Y - zoomerSize.Height);
                }
                else if (ClientRectangle.Contains(rectLU)
                    && (allowZoomOverCanvas || !this.canvasRect.IntersectsWith(rectLU)))
                {
                    zoomerDisplayOffset = new Point(-offset.X - zoomerSize.Width, -offset.Y - zoomerSize.Height);
                }

                // No place can show zoomer without overlapping canvas
                if (zoomerDisplayOffset == Point.Empty && !allowZoomOverCanvas)
                {
                    // Take another try
                    this.VerifyZoomLocation(pos, true);
                    return;
                }

                // Update zoomer display location
                zoomerDisplayOffset.Offset(pos);
                this.zoomerRect = new Rectangle(zoomerDisplayOffset, zoomerSize);
            }
        }
    }
}
