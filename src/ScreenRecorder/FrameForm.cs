/*
 * Draws a window header on a borderless form and handles its mouse input. Painting fills the
 * header and draws the icon, the title and the close, maximize and minimize buttons, whose
 * rectangles are laid out right to left from the close button. The mouse handlers share hover and
 * pressed flags with painting. A left press starts one of three modes, tried in order: a header
 * button, an edge resize or a header drag. Later moves update that mode and the release ends it.
 * Maximizing sets Bounds to the screen's working area and keeps the earlier bounds for restoring.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.BaseForms;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Borderless window that draws its own header: icon, title, and close, maximize and minimize
    /// buttons with hover and pressed states. The header moves the window, and with CanResize the
    /// edges resize it. Subclasses change the look through the virtual pens, brushes and button
    /// rectangles.
    /// </summary>
    public class FrameForm : BaseForm
    {
        /// <summary>
        /// Mapped to StringAlignment Near, Center and Far when the title is drawn.
        /// </summary>
        public enum TextAlign
        {
            Left,
            Center,
            Right
        }

        /// <summary>
        /// Shared by every instance and never disposed; subclasses supply others through the
        /// virtual WinHeaderTopPen, WinHeaderBrush and WinTitleBrush properties.
        /// </summary>
        private static readonly Pen defaultHeaderTopPen = new Pen(Color.FromArgb(0, 120, 215));
        private static readonly Brush defaultHeaderBrush = new SolidBrush(Color.FromArgb(0, 120, 215));
        private static readonly Brush defaultTitleBrush = new SolidBrush(Color.White);

        /// <summary>
        /// Width of the band along each edge that resizes the window when CanResize is set.
        /// </summary>
        private readonly int resizeBorder = DpiProcessor.GetScaledValue(5);

        /// <summary>
        /// Starts at 30 pixels scaled for the vertical DPI; subclasses may write the field
        /// directly, which skips the repaint the HeaderHeight setter does.
        /// </summary>
        protected int headerHeight;

        private TextAlign titleAlign = TextAlign.Left;
        /// <summary>
        /// iconImgSet tells "never set" apart from "set to null", so assigning null hides the icon
        /// instead of bringing back the resource icon.
        /// </summary>
        private Image iconImg;
        private bool iconImgSet;

        /// <summary>
        /// Hover and pressed flags per button; the mouse handlers set at most one of each kind at a
        /// time, checking close first, then maximize, then minimize.
        /// </summary>
        private bool mouseHoverBtnClose;
        private bool mouseDownBtnClose;
        private bool mouseHoverBtnMax;
        private bool mouseDownBtnMax;
        private bool mouseHoverBtnMin;
        private bool mouseDownBtnMin;

        /// <summary>
        /// While dragging, the new location is the location at the press plus the cursor's screen
        /// movement since then. For example, a press at screen (500,300) with the window at
        /// (400,280), then the cursor at (520,310), moves the window to (420,290).
        /// </summary>
        private bool dragging;
        private Point dragStartScreen;
        private Point dragStartLocation;

        /// <summary>
        /// Edges being dragged while resizing; all false when not resizing.
        /// </summary>
        private bool resizeLeft, resizeTop, resizeRight, resizeBottom;
        /// <summary>
        /// Bounds at the press; ResizeTo always starts from these, not from the current bounds, so
        /// each move sets the size afresh.
        /// </summary>
        private Rectangle resizeStartBounds;

        /// <summary>
        /// Bounds before the window was maximized. X11 without a window manager does not resize a
        /// borderless window for WindowState, so maximizing is done here.
        /// </summary>
        private Rectangle restoreBounds = Rectangle.Empty;
        /// <summary>
        /// Own maximized flag, toggled only by OnMaxButtonClicked; it decides between restore and
        /// maximize instead of WindowState.
        /// </summary>
        private bool maximized;

        public FrameForm()
        {
            // Without a system frame, the header and the edges handled here are the only way to
            // move or resize the window.
            FormBorderStyle = FormBorderStyle.None;
            // All painting goes through OnPaint on a double buffer. ResizeRedraw repaints the
            // whole window on a size change, since the button positions depend on Width.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            headerHeight = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
        }

        #region properties

        /// <summary>
        /// Height of the drawn header; 0 means no header.
        /// </summary>
        public int HeaderHeight
        {
            get { return headerHeight; }
            set
            {
                // Repaints only on a real change, and repaints the whole window because the title
                // and button rectangles depend on the height.
                if (headerHeight != value)
                {
                    headerHeight = value;
                    Invalidate();
                }
            }
        }

        public TextAlign TitleAlign
        {
            get { return titleAlign; }
            set
            {
                if (titleAlign != value)
                {
                    titleAlign = value;
                    // Only the title area is repainted.
                    Invalidate(GetTitleRect());
                }
            }
        }

        /// <summary>
        /// Lets the user resize the window by dragging its edges.
        /// </summary>
        public bool CanResize { get; set; }

        /// <summary>
        /// Icon drawn at the left of the header; the product's header icon unless set.
        /// </summary>
        public Image IconImg
        {
            get
            {
                // The resource icon is fetched once, on the first read.
                if (!iconImgSet)
                {
                    iconImg = ResMgr.Table.HeaderIcon;
                    iconImgSet = true;
                }
                return iconImg;
            }
            set
            {
                iconImg = value;
                iconImgSet = true;
                Invalidate();
            }
        }

        protected Size IconSize
        {
            get
            {
                Image img = IconImg;
                // An empty size when there is no icon, so the title then starts 15 scaled pixels
                // from the left.
                return img == null ? Size.Empty : img.GetScaledSize();
            }
        }

        /// <summary>
        /// X where the buttons on the right of the header begin; the header moves the window only
        /// left of it. 0 or less means not set, and then only the window buttons are excluded.
        /// </summary>
        protected int RightmostButtonXIntercept { get; set; }

        protected virtual Pen WinHeaderTopPen
        {
            get { return defaultHeaderTopPen; }
        }

        protected virtual Brush WinHeaderBrush
        {
            get { return defaultHeaderBrush; }
        }

        protected virtual Brush WinTitleBrush
        {
            get { return defaultTitleBrush; }
        }

        protected bool MouseHoverBtnClose
        {
            get { return mouseHoverBtnClose; }
            private set { SetButtonState(ref mouseHoverBtnClose, value, GetCloseButtonRect()); }
        }

        protected bool MouseDownBtnClose
        {
            get { return mouseDownBtnClose; }
            private set { SetButtonState(ref mouseDownBtnClose, value, GetCloseButtonRect()); }
        }

        protected bool MouseHoverBtnMax
        {
            get { return mouseHoverBtnMax; }
            private set { SetButtonState(ref mouseHoverBtnMax, value, GetMaxButtonRect()); }
        }

        protected bool MouseDownBtnMax
        {
            get { return mouseDownBtnMax; }
            private set { SetButtonState(ref mouseDownBtnMax, value, GetMaxButtonRect()); }
        }

        protected bool MouseHoverBtnMin
        {
            get { return mouseHoverBtnMin; }
            private set { SetButtonState(ref mouseHoverBtnMin, value, GetMinButtonRect()); }
        }

        protected bool MouseDownBtnMin
        {
            get { return mouseDownBtnMin; }
            private set { SetButtonState(ref mouseDownBtnMin, value, GetMinButtonRect()); }
        }

        /// <summary>
        /// Invalidates only when the flag changes, and only the button's rectangle; a hidden button
        /// has an empty rectangle and triggers no repaint.
        /// </summary>
        private void SetButtonState(ref bool field, bool value, Rectangle rect)
        {
            if (field != value)
            {
                field = value;
                if (!rect.IsEmpty)
                {
                    Invalidate(rect);
                }
            }
        }

        #endregion

        #region positioning

        /// <summary>
        /// Places the window in the middle of its owner.
        /// </summary>
        public void CenterToOwner()
        {
            // A manual start position keeps the location set here from being replaced when the
            // window is shown. Without an owner, the window is centred on the working area of the
            // screen under the cursor.
            StartPosition = FormStartPosition.Manual;
            if (Owner != null)
            {
                CenterIn(Owner.Bounds);
            }
            else
            {
                CenterIn(Screen.FromPoint(Cursor.Position).WorkingArea);
            }
        }

        /// <summary>
        /// Places the window in the middle of its owner while the owner is shown and not
        /// minimized, otherwise in the middle of the owner's screen (or the primary screen).
        /// </summary>
        public void CenterToOwnerOrScreen()
        {
            StartPosition = FormStartPosition.Manual;
            Form owner = Owner;
            if (owner != null && owner.Visible && owner.WindowState != FormWindowState.Minimized)
            {
                CenterIn(owner.Bounds);
            }
            else
            {
                // A hidden or minimized owner is not used as the frame; its screen is used
                // instead, or the primary screen when there is no owner.
                Screen screen = owner != null ? Screen.FromControl(owner) : Screen.PrimaryScreen;
                CenterIn(screen.WorkingArea);
            }
        }

        private void CenterIn(Rectangle area)
        {
            // Example: an 800 by 600 window in a 1920 by 1040 area at (0,0) gets (560,220).
            var location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
            // The header stays on the screen when the window is larger than the area it is centred in.
            Rectangle work = Screen.FromRectangle(area).WorkingArea;
            // The left and top limits are applied last, so they win when the window is larger than
            // the working area. A 1200-high window centred at Y -80 is first pulled to -160 by the
            // bottom limit, then to 0.
            Location = new Point(Math.Max(work.Left, Math.Min(location.X, work.Right - Width)), Math.Max(work.Top, Math.Min(location.Y, work.Bottom - Height)));
        }

        #endregion

        #region buttons

        protected virtual Rectangle GetCloseButtonRect()
        {
            if (HeaderHeight <= 0)
            {
                return Rectangle.Empty;
            }
            // A square the size of the header height, at most 30 scaled pixels, flush with the
            // right edge and centred vertically. With header 30 and width 400 this gives close
            // (370,0,30,30), maximize (340,0,30,30) and minimize (310,0,30,30).
            int size = Math.Min(HeaderHeight, DpiProcessor.GetScaledValue(30));
            return new Rectangle(Width - size, (HeaderHeight - size) / 2, size, size);
        }

        protected virtual Rectangle GetMaxButtonRect()
        {
            // Empty when there is no header or no maximize box; an empty rectangle contains no
            // point, so the hover, press and drag tests pass over it.
            if (HeaderHeight <= 0 || !MaximizeBox)
            {
                return Rectangle.Empty;
            }
            Rectangle close = GetCloseButtonRect();
            return new Rectangle(close.Left - close.Width, close.Top, close.Width, close.Height);
        }

        protected virtual Rectangle GetMinButtonRect()
        {
            if (HeaderHeight <= 0 || !MinimizeBox)
            {
                return Rectangle.Empty;
            }
            // Sits left of the maximize button, or left of the close button when there is no
            // maximize box.
            Rectangle behind = MaximizeBox ? GetMaxButtonRect() : GetCloseButtonRect();
            return new Rectangle(behind.Left - behind.Width, behind.Top, behind.Width, behind.Height);
        }

        protected virtual Rectangle GetTitleRect()
        {
            // The title runs from 10 scaled pixels plus the icon width plus 5 more, up to 5 pixels
            // before the leftmost shown button. With a 16-pixel icon and buttons from 310, that is
            // 31 to 305. Math.Max keeps the width and height from going negative, and a top of 1
            // leaves the header's top line uncovered.
            int left = DpiProcessor.GetScaledValue(10) + IconSize.Width + DpiProcessor.GetScaledValue(5);
            int right = Width;
            foreach (Rectangle r in new[] { GetCloseButtonRect(), GetMaxButtonRect(), GetMinButtonRect() })
            {
                if (!r.IsEmpty)
                {
                    right = Math.Min(right, r.Left);
                }
            }
            return Rectangle.FromLTRB(left, 1, Math.Max(left, right - DpiProcessor.GetScaledValue(5)), Math.Max(1, HeaderHeight - 1));
        }

        protected virtual void DrawButtons(Graphics graphics)
        {
            // Pressed takes precedence over hover, and hover over normal.
            DrawButton(graphics, GetCloseButtonRect(), MouseDownBtnClose ? ResMgr.Table.CloseDown : MouseHoverBtnClose ? ResMgr.Table.CloseHover : ResMgr.Table.Close);
            if (MaximizeBox)
            {
                // The restore images show while the window is maximized, the maximize images
                // otherwise.
                bool max = WindowState == FormWindowState.Maximized;
                Image img = MouseDownBtnMax ? (max ? ResMgr.Table.HeaderRestoreBtnDown : ResMgr.Table.HeaderMaxBtnDown)
                    : MouseHoverBtnMax ? (max ? ResMgr.Table.HeaderRestoreBtnHover : ResMgr.Table.HeaderMaxBtnHover)
                    : (max ? ResMgr.Table.HeaderRestoreBtnNormal : ResMgr.Table.HeaderMaxBtnNormal);
                DrawButton(graphics, GetMaxButtonRect(), img);
            }
            if (MinimizeBox)
            {
                DrawButton(graphics, GetMinButtonRect(), MouseDownBtnMin ? ResMgr.Table.MinimizeDown : MouseHoverBtnMin ? ResMgr.Table.MinimizeHover : ResMgr.Table.Minimize);
            }
        }

        private static void DrawButton(Graphics graphics, Rectangle rect, Image image)
        {
            // Hidden buttons and buttons without an image are skipped; otherwise the image is
            // centred in the rectangle at its scaled size.
            if (rect.IsEmpty || image == null)
            {
                return;
            }
            Size sz = image.GetScaledSize();
            graphics.DrawImage(image, rect.Left + (rect.Width - sz.Width) / 2, rect.Top + (rect.Height - sz.Height) / 2, sz.Width, sz.Height);
        }

        /// <summary>
        /// The header's close button: closes the window unless a subclass does otherwise.
        /// </summary>
        protected virtual void OnCloseButtonClicked()
        {
            Close();
        }

        private void OnMaxButtonClicked()
        {
            // Restoring sets the state back to Normal before assigning the stored bounds, so that
            // Bounds assignment is the one that stands.
            if (maximized)
            {
                maximized = false;
                WindowState = FormWindowState.Normal;
                if (!restoreBounds.IsEmpty)
                {
                    Bounds = restoreBounds;
                }
            }
            else
            {
                maximized = true;
                restoreBounds = Bounds;
                // Without a window manager X11 leaves the size alone, so the screen's working
                // area is taken here first; the state follows.
                Bounds = Screen.FromControl(this).WorkingArea;
                WindowState = FormWindowState.Maximized;
            }
            // Repaints the whole window so the button switches between the maximize and restore
            // images.
            Invalidate();
        }

        private void OnMinButtonClicked()
        {
            WindowState = FormWindowState.Minimized;
        }

        #endregion

        #region painting

        protected override void OnPaint(PaintEventArgs e)
        {
            // With HeaderHeight 0 no part of the header is drawn; base.OnPaint runs last in either
            // case, so Paint handlers draw over the header.
            if (HeaderHeight > 0)
            {
                Graphics g = e.Graphics;
                g.FillRectangle(WinHeaderBrush, 0, 0, Width, HeaderHeight);
                g.DrawLine(WinHeaderTopPen, 0, 0, Width, 0);

                Image icon = IconImg;
                Size iconSize = IconSize;
                if (icon != null)
                {
                    // Drawn 10 scaled pixels from the left and centred in the header's height.
                    g.DrawImage(icon, DpiProcessor.GetScaledValue(10), (HeaderHeight - iconSize.Height) / 2, iconSize.Width, iconSize.Height);
                }

                Rectangle titleRect = GetTitleRect();
                // Skipped when there is no text or the buttons leave no room.
                if (!string.IsNullOrEmpty(Text) && titleRect.Width > 0)
                {
                    // NoWrap with ellipsis trimming keeps a long title on one line, cut short
                    // before the buttons.
                    using (StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap))
                    {
                        fmt.Trimming = StringTrimming.EllipsisCharacter;
                        fmt.LineAlignment = StringAlignment.Center;
                        fmt.Alignment = TitleAlign == TextAlign.Center ? StringAlignment.Center
                            : TitleAlign == TextAlign.Right ? StringAlignment.Far : StringAlignment.Near;
                        g.DrawString(Text, Font, WinTitleBrush, titleRect, fmt);
                    }
                }

                DrawButtons(g);
            }
            base.OnPaint(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only the header shows the text, so only the header is repainted.
            if (HeaderHeight > 0)
            {
                Invalidate(new Rectangle(0, 0, Width, HeaderHeight));
            }
        }

        #endregion

        #region mouse

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Screen coordinates are used because the window moves under the cursor, which shifts
            // the client coordinates in e.Location. A drag or resize in progress takes every move
            // and skips the hover update.
            if (dragging)
            {
                Point p = Cursor.Position;
                Location = new Point(dragStartLocation.X + p.X - dragStartScreen.X, dragStartLocation.Y + p.Y - dragStartScreen.Y);
                return;
            }
            if (resizeLeft || resizeTop || resizeRight || resizeBottom)
            {
                ResizeTo(Cursor.Position);
                return;
            }

            // Hover flags follow the cursor even with a button held; the resize cursor is updated
            // only with the left button up, so it stays fixed during a press.
            bool buttonDown = (e.Button & MouseButtons.Left) != 0;
            MouseHoverBtnClose = GetCloseButtonRect().Contains(e.Location);
            MouseHoverBtnMax = !MouseHoverBtnClose && GetMaxButtonRect().Contains(e.Location);
            MouseHoverBtnMin = !MouseHoverBtnClose && !MouseHoverBtnMax && GetMinButtonRect().Contains(e.Location);
            if (!buttonDown)
            {
                UpdateResizeCursor(e.Location);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a button press, resize or drag.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Pressing a button also marks it hovered. A press on a header button acts only on
            // release and starts no drag or resize.
            MouseDownBtnClose = MouseHoverBtnClose = GetCloseButtonRect().Contains(e.Location);
            MouseDownBtnMax = MouseHoverBtnMax = !MouseDownBtnClose && GetMaxButtonRect().Contains(e.Location);
            MouseDownBtnMin = MouseHoverBtnMin = !MouseDownBtnClose && !MouseDownBtnMax && GetMinButtonRect().Contains(e.Location);
            if (MouseDownBtnClose || MouseDownBtnMax || MouseDownBtnMin)
            {
                return;
            }

            // Edge resizing works only in the Normal state. GetResizeEdges writes the edges
            // straight into the four resize fields, which stay set until the release.
            if (CanResize && WindowState == FormWindowState.Normal && GetResizeEdges(e.Location, out resizeLeft, out resizeTop, out resizeRight, out resizeBottom))
            {
                resizeStartBounds = Bounds;
                return;
            }

            // A header press outside the buttons starts a drag.
            if (IsInDragArea(e.Location))
            {
                dragging = true;
                dragStartScreen = Cursor.Position;
                dragStartLocation = Location;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Any release ends a drag or resize, whatever the mouse button.
            dragging = false;
            resizeLeft = resizeTop = resizeRight = resizeBottom = false;

            // A click counts only when the release is inside the same button that was pressed;
            // pressing one button and releasing elsewhere does nothing.
            bool close = MouseDownBtnClose && GetCloseButtonRect().Contains(e.Location);
            bool max = MouseDownBtnMax && GetMaxButtonRect().Contains(e.Location);
            bool min = MouseDownBtnMin && GetMinButtonRect().Contains(e.Location);
            // Pressed flags are cleared before the action runs, so the buttons repaint in their
            // normal look.
            MouseDownBtnClose = MouseDownBtnMax = MouseDownBtnMin = false;

            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (close)
            {
                // Hover is cleared before the action, so the button is drawn normal afterwards.
                MouseHoverBtnClose = false;
                OnCloseButtonClicked();
            }
            else if (max)
            {
                MouseHoverBtnMax = false;
                OnMaxButtonClicked();
            }
            else if (min)
            {
                MouseHoverBtnMin = false;
                OnMinButtonClicked();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // The cursor is reset only when resizing is enabled, since only then is it ever
            // changed, and not while dragging.
            MouseHoverBtnClose = MouseHoverBtnMax = MouseHoverBtnMin = false;
            if (!dragging && CanResize)
            {
                Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // A double-click in the drag area acts like the maximize button, but only when that
            // button is shown.
            if (e.Button == MouseButtons.Left && MaximizeBox && !GetMaxButtonRect().IsEmpty && IsInDragArea(e.Location))
            {
                OnMaxButtonClicked();
            }
        }

        private bool IsInDragArea(Point pt)
        {
            // Only points in the header rows count, and only left of RightmostButtonXIntercept
            // when that is set.
            if (pt.Y < 0 || pt.Y >= HeaderHeight)
            {
                return false;
            }
            if (RightmostButtonXIntercept > 0 && pt.X >= RightmostButtonXIntercept)
            {
                return false;
            }
            return !GetCloseButtonRect().Contains(pt) && !GetMaxButtonRect().Contains(pt) && !GetMinButtonRect().Contains(pt);
        }

        private bool GetResizeEdges(Point pt, out bool left, out bool top, out bool right, out bool bottom)
        {
            // Bands of resizeBorder pixels along each client edge; a corner sets two flags. At 96
            // dpi with a 400 by 300 client area, (398,2) sets right and top.
            left = pt.X < resizeBorder;
            top = pt.Y < resizeBorder;
            right = pt.X >= ClientSize.Width - resizeBorder;
            bottom = pt.Y >= ClientSize.Height - resizeBorder;
            return left || top || right || bottom;
        }

        private void UpdateResizeCursor(Point pt)
        {
            if (!CanResize || WindowState != FormWindowState.Normal)
            {
                return;
            }
            bool l, t, r, b;
            Cursor cursor = Cursors.Default;
            if (GetResizeEdges(pt, out l, out t, out r, out b))
            {
                // Corners are checked first: top-left or bottom-right gives the NWSE diagonal
                // cursor, top-right or bottom-left gives NESW, and plain sides come after.
                if ((l && t) || (r && b))
                {
                    cursor = Cursors.SizeNWSE;
                }
                else if ((r && t) || (l && b))
                {
                    cursor = Cursors.SizeNESW;
                }
                else if (l || r)
                {
                    cursor = Cursors.SizeWE;
                }
                else
                {
                    cursor = Cursors.SizeNS;
                }
            }
            // The cursor is assigned only when it changes, so ordinary moves do not reset it each
            // time.
            if (Cursor != cursor)
            {
                Cursor = cursor;
            }
        }

        private void ResizeTo(Point screenPt)
        {
            Rectangle b = resizeStartBounds;
            int left = b.Left, top = b.Top, right = b.Right, bottom = b.Bottom;
            // The minimum is the larger of MinimumSize and 100 scaled pixels wide, or the header
            // plus 20 scaled pixels high.
            int minW = Math.Max(MinimumSize.Width, DpiProcessor.GetScaledValue(100));
            int minH = Math.Max(MinimumSize.Height, HeaderHeight + DpiProcessor.GetScaledValue(20));
            if (resizeLeft)
            {
                // A dragged left or top edge stops at the minimum size from the opposite edge
                // instead of pushing that edge. With a start of 100 to 500 and a minimum of 100, a
                // cursor at 450 gives a left edge of 400.
                left = Math.Min(screenPt.X, right - minW);
            }
            if (resizeRight)
            {
                // Right and Bottom are exclusive, so the +1 puts the pixel under the cursor inside
                // the window.
                right = Math.Max(screenPt.X + 1, left + minW);
            }
            if (resizeTop)
            {
                top = Math.Min(screenPt.Y, bottom - minH);
            }
            if (resizeBottom)
            {
                bottom = Math.Max(screenPt.Y + 1, top + minH);
            }
            Bounds = Rectangle.FromLTRB(left, top, right, bottom);
        }

        #endregion
    }
}
