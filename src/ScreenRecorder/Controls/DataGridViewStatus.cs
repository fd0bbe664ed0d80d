/*
 * Draws an upload status inside a DataGridView text cell and turns clicks on its small icons into
 * actions. Paint selects a layout from Status. Processing shows a progress bar with text, Waiting
 * shows an image and a cancel button, and the other states show up to three link icons packed from
 * the left. Hit tests and drawing share the same cell-relative slot rectangles, which come from
 * the cell's display rectangle. Mouse moves set four hover flags, and each flag's setter repaints
 * only its own slot. The cell hooks its grid's Scroll event so it repaints when moved, and the
 * column installs this cell as its template.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder.Controls
{
    public class DataGridViewStatusCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Brushes and the string format are static, so every status cell shares one instance of
        /// each.
        /// </summary>
        private static Brush progressBackBrush = new SolidBrush(ResMgr.Table.ProgressBackColor);
        private static Brush progressForeBrush = new SolidBrush(ResMgr.Table.ProgressForeColor);
        private static Brush progressTextBrush = new SolidBrush(ResMgr.Table.ProgressTextColor);
        private static StringFormat statusStrFmt = new StringFormat(StringFormatFlags.NoWrap);
        /// <summary>
        /// DPI-scaled slot geometry. If the scaled values were 8 and 16, slots 1, 2 and 3 would
        /// start at x = 8, 32 and 56.
        /// </summary>
        private static int innerButtonMargin = DpiProcessor.GetScaledValue(8, ScaleXY.X);
        private static int innerButtonSideLen = DpiProcessor.GetScaledValue(16, ScaleXY.X);
        /// <summary>
        /// Hover flags. After OnMouseMove at most one of them is true, because each later test
        /// excludes the earlier ones.
        /// </summary>
        private bool mouseInRightButton = false;
        private bool mouseInLeft1Button = false;
        private bool mouseInLeft2Button = false;
        private bool mouseInLeft3Button = false;
        /// <summary>
        /// The grid whose Scroll the cell handles, so that the handler can be taken off when it
        /// leaves.
        /// </summary>
        private DataGridView scrollGrid;

        /// <summary>
        /// Centers the progress text both ways in its rectangle.
        /// </summary>
        static DataGridViewStatusCell()
        {
            statusStrFmt.Alignment = StringAlignment.Center;
            statusStrFmt.LineAlignment = StringAlignment.Center;
        }

        public DataGridViewStatusCell()
            : base()
        {
            ReadOnly = true;
        }

        public void UpdateTooltip()
        {
            // The tooltip text depends only on Status.
            ToolTipText = GetToolTipText(this.Value as string);
        }

        /// <summary>
        /// Always reports false and discards assignments, including the one in the constructor.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        private double percent;
        /// <summary>
        /// Clamped to 0..100 after the change test. With percent at 100, setting 150 still counts
        /// as a change, stores 100 and repaints.
        /// </summary>
        public double Percent
        {
            get
            {
                return percent;
            }
            set
            {
                if (percent != value)
                {
                    percent = Math.Min(100, Math.Max(0, value));
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Writing this field directly skips the repaint and tooltip refresh that the property
        /// setter performs.
        /// </summary>
        public DataGridViewStatus status;
        public DataGridViewStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                if (status != value)
                {
                    status = value;
                    Invalidate();
                    UpdateTooltip();
                }
            }
        }

        /// <summary>
        /// Which of these three links are non-empty decides which icons are drawn and which slot
        /// each one occupies.
        /// </summary>
        public string YoutubeUrl { get; set; }

        public string FtpUrl { get; set; }

        public string ShowMoreUrl { get; set; }
        
        /// <summary>
        /// Repaints the whole cell, and does nothing while the cell belongs to no grid.
        /// </summary>
        public void Invalidate()
        {
            if (OwningRow != null && OwningRow.DataGridView != null)
            {
                OwningRow.DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check when no one has
        /// subscribed.
        /// </summary>
        public event EventHandler OperRightButtonClick = delegate { };

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            // e.Location is cell-relative, like every slot rectangle. Clicks dispatch by slot
            // whatever the Status, and the right slot is tested first.
            if (GetRightButtonRect().Contains(e.Location))
            {
                OperRightButtonClick(this, EventArgs.Empty);
            }
            else if (GetLeftButton1Rect().Contains(e.Location))
            {
               // Slot 1 holds the first non-empty link in the order YouTube, FTP, show-more,
               // matching DrawUrlIndicators.
               if (!String.IsNullOrEmpty(YoutubeUrl))
               {
                    OpenYoutubeUrl();
               } 
               else if (!String.IsNullOrEmpty(FtpUrl))
               {
                   OpenFtpUrl();
               }
               else if (!String.IsNullOrEmpty(ShowMoreUrl))
               {
                   OpenShowMoreUrl();
               }
            }
            else if (GetLeftButton2Rect().Contains(e.Location))
            {
              // Slot 2 is the FTP icon when YouTube and FTP are present, otherwise the show-more
              // icon. If only one link exists, nothing is drawn here and the branch opens nothing.
              if (!String.IsNullOrEmpty(YoutubeUrl) && !String.IsNullOrEmpty(FtpUrl))
               {
                   OpenFtpUrl();
               }
               else if (!String.IsNullOrEmpty(ShowMoreUrl))
               {
                   OpenShowMoreUrl();
               }
            }
            else if (GetLeftButton3Rect().Contains(e.Location))
            {
                // Opens show-more whenever it is set, even when fewer than three icons are drawn.
                if (!String.IsNullOrEmpty(ShowMoreUrl))
                {
                    OpenShowMoreUrl();
                }
            }
        }

        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Each setter repaints only when its flag changes, so moving within one slot causes no
            // redraw.
            MouseInRightButton = GetRightButtonRect().Contains(e.Location);
            MouseInLeft1Button = !MouseInRightButton && GetLeftButton1Rect().Contains(e.Location);
            MouseInLeft2Button = !MouseInRightButton && !MouseInLeft1Button && GetLeftButton2Rect().Contains(e.Location);
            MouseInLeft3Button = !MouseInRightButton && !MouseInLeft1Button && !MouseInLeft2Button && GetLeftButton3Rect().Contains(e.Location);
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);

            // Clears every hover flag, so all icons return to their normal image once the pointer
            // leaves.
            MouseInRightButton = MouseInLeft1Button = MouseInLeft2Button = MouseInLeft3Button = false;
        }

        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            base.OnLeave(rowIndex, throughMouseClick);

            MouseInRightButton = MouseInLeft1Button = MouseInLeft2Button = MouseInLeft3Button = false;
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            // The handler is taken off the grid the cell leaves.
            if (scrollGrid != null)
            {
                scrollGrid.Scroll -= OnGridScroll;
            }
            // The grid is remembered so the next change can unsubscribe from it.
            scrollGrid = DataGridView;
            if (DataGridView != null)
            {
                DataGridView.Scroll += OnGridScroll;
            }
        }

        /// <summary>
        /// Scrolling moves the cell's display rectangle, so the whole cell is redrawn.
        /// </summary>
        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            Invalidate();
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The selection background is dropped so selected rows keep the normal background.
            // Base still draws the text value, and the icons are painted over it.
            DataGridViewPaintParts basePaintParts = paintParts & ~DataGridViewPaintParts.SelectionBackground;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, basePaintParts);
            if ((paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground)
            {
                PaintContentForeground(graphics, cellBounds, value as string);
            }
        }

        /// <summary>
        /// Completed and Failed draw the status image in the right slot plus the link icons.
        /// Waiting draws its image in slot 1 plus the cancel button. Processing draws the progress
        /// bar. Any other status draws only the link icons.
        /// </summary>
        private void PaintContentForeground(Graphics graphics, Rectangle cellBounds, string valueStr)
        {
            if (Status == DataGridViewStatus.Completed
                || Status == DataGridViewStatus.Failed)
            {
                DrawStatusImage(graphics, cellBounds, Status);
                 DrawUrlIndicators(graphics, cellBounds);

            }
            else if (Status == DataGridViewStatus.Waiting)
            {
                DrawStatusImage(graphics, cellBounds, Status);
                DrawStopButton(graphics, cellBounds);
            }
            else if (Status == DataGridViewStatus.Processing)
            {
                DrawProcessingStatus(graphics, cellBounds);
            }
            else
            {
                DrawUrlIndicators(graphics, cellBounds);
            }
        }

        /// <summary>
        /// The slot rectangle is cell-relative and is offset by cellBounds.Location into Graphics
        /// coordinates. Any status outside the three cases leaves image null and draws nothing.
        /// </summary>
        private void DrawStatusImage(Graphics graphics, Rectangle cellBounds, DataGridViewStatus status)
        {
            Rectangle rect = Rectangle.Empty;
            Image image = null;
            switch (status)
            {
                case DataGridViewStatus.Completed:
                    rect = GetRightButtonRect();
                    image = ResMgr.Table.StatusOK;
                    break;
                case DataGridViewStatus.Failed:
                    rect = GetRightButtonRect();
                    image = ResMgr.Table.StatusError;
                    break;
                case DataGridViewStatus.Waiting:
                    rect = GetLeftButton1Rect();
                    image = ResMgr.Table.StatusWaiting;
                    break;
            }
            if (image != null && rect.Width > 0 && rect.Height > 0)
            {
                rect.Offset(cellBounds.Location);
                graphics.DrawImage(image, rect);
            }
        }

        /// <summary>
        /// The cell height is split into tenths: the text takes tenths 1 to 6 and the bar takes
        /// tenth 7. For a height of 40 that gives a tenth of 4, text at top+4 with height 24, and
        /// the bar at top+28 with height 4.
        /// </summary>
        private void DrawProcessingStatus(Graphics graphics, Rectangle cellBounds)
        {
            int innerVOfs = DpiProcessor.GetScaledValue(8, ScaleXY.X);
            int textLineHeight = cellBounds.Height / 10;

            // The width is reduced by five offsets to leave room for the cancel button. If the
            // offset were 8, a cell 200 wide would get a bar 160 wide.
            Rectangle progressBarRect = new Rectangle(cellBounds.Left + innerVOfs, cellBounds.Top + textLineHeight * 7, cellBounds.Width - innerVOfs * 5, textLineHeight);
            graphics.FillRectangle(progressBackBrush, progressBarRect);

            if (Percent > 0)
            {
                // The fill width is proportional to Percent and truncated: 160 * 37.5 / 100 = 60.
                Rectangle progressValueRect = new Rectangle(progressBarRect.Left, progressBarRect.Top, (int)(progressBarRect.Width * Percent / 100), progressBarRect.Height);
                graphics.FillRectangle(progressForeBrush, progressValueRect);
            }

            Rectangle statusTextRect = new Rectangle(cellBounds.Left + innerVOfs, cellBounds.Top + textLineHeight, cellBounds.Width - innerVOfs * 5, textLineHeight * 6);
            // The percentage is truncated for display, so 37.9 shows as 37.
            graphics.DrawString(string.Format("{0} {1}%", GetOperatingStr(), (int)Percent), Fonts.Font11, progressTextBrush, statusTextRect, statusStrFmt);

            DrawStopButton(graphics, cellBounds);
        }

        private void DrawStopButton(Graphics graphics, Rectangle cellBounds)
        {
            Rectangle rect = GetRightButtonRect();
            if (rect.Width > 0 && rect.Height > 0)
            {
                rect.Offset(cellBounds.Location);
                // The hover image appears only while the pointer is inside the right slot.
                graphics.DrawImage(MouseInRightButton ? ResMgr.Table.StatusCellCancelHover : ResMgr.Table.StatusCellCancelNormal, rect);
            }
        }

        /// <summary>
        /// Icons pack left in the order YouTube, FTP, show-more. With only FTP and show-more, FTP
        /// takes slot 1 and show-more takes slot 2. Hover is read from the flag of the slot each
        /// icon ends up in.
        /// </summary>
        private void DrawUrlIndicators(Graphics graphics, Rectangle cellBounds)
        {
            bool hasYoutube = !String.IsNullOrEmpty(YoutubeUrl);
            bool hasFtp = !String.IsNullOrEmpty(FtpUrl);
            bool hasShowMore = !String.IsNullOrEmpty(ShowMoreUrl);
            if (!hasYoutube && !hasFtp && !hasShowMore) {
                return;
            }
         
            Rectangle ytRect = hasYoutube ? GetLeftButton1Rect() : Rectangle.Empty;
            bool ytHover = hasYoutube && MouseInLeft1Button;
            
            // FTP moves to slot 2 only when a YouTube icon takes slot 1.
            Rectangle ftpRect = hasFtp ? (hasYoutube ? GetLeftButton2Rect() : GetLeftButton1Rect()) : Rectangle.Empty;
            bool ftpHover = hasFtp && (hasYoutube ? MouseInLeft2Button : MouseInLeft1Button);
            
            
            Rectangle showMoreRect;
            bool showMoreHover = false;
            if (hasShowMore)
            {
                // Show-more takes the slot after however many of the other two icons are present.
                if (hasYoutube && hasFtp)
                {
                    showMoreRect = GetLeftButton3Rect();
                    showMoreHover = MouseInLeft3Button;
                }
                else if (!hasYoutube && !hasFtp)
                {
                    showMoreRect = GetLeftButton1Rect();
                    showMoreHover = MouseInLeft1Button;
                }
                else
                {
                    showMoreRect = GetLeftButton2Rect();
                    showMoreHover = MouseInLeft2Button;
                }
            }
            else
            {
                showMoreRect = Rectangle.Empty;
            }

            if (ytRect.Width > 0 && ytRect.Height > 0)
            {
                ytRect.Offset(cellBounds.Location);
                graphics.DrawImage(ytHover ? ResMgr.Table.YoutubeHover : ResMgr.Table.Youtube, ytRect);
            }

            if (ftpRect.Width > 0 && ftpRect.Height > 0)
            {
                ftpRect.Offset(cellBounds.Location);
                graphics.DrawImage(ftpHover ? ResMgr.Table.FtpHoverNew : ResMgr.Table.Ftp, ftpRect);
            }

            if (showMoreRect.Width > 0 && showMoreRect.Height > 0)
            {
                showMoreRect.Offset(cellBounds.Location);
                graphics.DrawImage(showMoreHover ? ResMgr.Table.ShowMoreHover : ResMgr.Table.ShowMore, showMoreRect);
            }
        }

        /// <summary>
        /// Returns an empty string for any status outside the four listed.
        /// </summary>
        private string GetToolTipText(string valueStr)
        {
            switch (Status)
            {
                case DataGridViewStatus.Completed:
                    return Lang.Get("UploadSuccessful", false, false);
                case DataGridViewStatus.Failed:
                    return Lang.Get("UploadFailed", false, false);
                case DataGridViewStatus.Waiting:
                    return Lang.Get("UploadWaiting", false, false);
                case DataGridViewStatus.Processing:
                    return Lang.Get("UploadUploading", false, false);
                default:
                    return "";
            }
        }

        private string GetOperatingStr()
        {
            return Lang.Get("UploadUploading", false, false);
        }

        /// <summary>
        /// Converts a cell-relative rectangle to grid client coordinates and repaints only that
        /// area. An empty rectangle gives a zero-size area.
        /// </summary>
        private void Invalidate(Rectangle rect)
        {
            if (OwningRow != null && OwningRow.DataGridView != null)
            {
                rect.Offset(OwningRow.DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, true).Location);
                OwningRow.DataGridView.Invalidate(rect);
            }
        }

        /// <summary>
        /// Returns Empty when the cell belongs to no grid, so drawing and hit tests skip this slot.
        /// </summary>
        private Rectangle GetLeftButton1Rect()
        {
            if (OwningRow == null || OwningRow.DataGridView == null) return Rectangle.Empty;

            Rectangle r = OwningRow.DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            // The icon is centered vertically: a height of 40 with a side of 16 gives y = 12.
            Rectangle rect = new Rectangle(innerButtonMargin, (r.Height - innerButtonSideLen) / 2, innerButtonSideLen, innerButtonSideLen);
            if (rect.Width > 0 && rect.Height > 0)
            {
                return rect;
            }
            return Rectangle.Empty;
        }

        private Rectangle GetLeftButton2Rect()
        {
            if (OwningRow == null || OwningRow.DataGridView == null) return Rectangle.Empty;

            Rectangle r = OwningRow.DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            // Slot 2 starts one margin and one icon width after slot 1.
            Rectangle rect = new Rectangle(innerButtonMargin * 2 + innerButtonSideLen, (r.Height - innerButtonSideLen) / 2, innerButtonSideLen, innerButtonSideLen);
            if (rect.Width > 0 && rect.Height > 0)
            {
                return rect;
            }
            return Rectangle.Empty;
        }
        
        private Rectangle GetLeftButton3Rect()
        {
            if (OwningRow == null || OwningRow.DataGridView == null) return Rectangle.Empty;

            Rectangle r = OwningRow.DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            // Slot 3 starts two margins and two icon widths after slot 1.
            Rectangle rect = new Rectangle(innerButtonMargin * 3 + innerButtonSideLen * 2, (r.Height - innerButtonSideLen) / 2, innerButtonSideLen, innerButtonSideLen);
            if (rect.Width > 0 && rect.Height > 0)
            {
                return rect;
            }
            return Rectangle.Empty;
        }
        
        private Rectangle GetRightButtonRect()
        {
            if (OwningRow == null || OwningRow.DataGridView == null) return Rectangle.Empty;

            Rectangle r = OwningRow.DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            // x works out to the cell width minus margin minus side. With a width of 200, a margin
            // of 8 and a side of 16, that gives 176.
            Rectangle rect = new Rectangle(r.Right - innerButtonMargin - innerButtonSideLen - r.Left, (r.Height - innerButtonSideLen) / 2, innerButtonSideLen, innerButtonSideLen);
            if (rect.Width > 0 && rect.Height > 0)
            {
                return rect;
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// Setting this repaints only the right slot, which switches the cancel button between its
        /// hover and normal images.
        /// </summary>
        private bool MouseInRightButton
        {
            get
            {
                return mouseInRightButton;
            }
            set
            {
                if (mouseInRightButton != value)
                {
                    mouseInRightButton = value;
                    Invalidate(GetRightButtonRect());
                }
            }
        }

        private bool MouseInLeft1Button
        {
            get
            {
                return mouseInLeft1Button;
            }
            set
            {
                if (mouseInLeft1Button != value)
                {
                    mouseInLeft1Button = value;
                    Invalidate(GetLeftButton1Rect());
                }
            }
        }

        private bool MouseInLeft2Button
        {
            get
            {
                return mouseInLeft2Button;
            }
            set
            {
                if (mouseInLeft2Button != value)
                {
                    mouseInLeft2Button = value;
                    Invalidate(GetLeftButton2Rect());
                }
            }
        }

        private bool MouseInLeft3Button
        {
            get
            {
                return mouseInLeft3Button;
            }
            set
            {
                if (mouseInLeft3Button != value)
                {
                    mouseInLeft3Button = value;
                   Invalidate(GetLeftButton3Rect());
                }
            }
        }

        private void OpenYoutubeUrl()
        {
            FileManager.OpenWebUrl(YoutubeUrl);
        }

        /// <summary>
        /// Opens the directory part of FtpUrl rather than the URL itself, and does nothing when no
        /// directory can be taken from it.
        /// </summary>
        private void OpenFtpUrl()
        {
            String dirPath;
            String fileName;
            FileDirectoryProcessor.GetFileDirAndName(FtpUrl, out dirPath, out fileName);

            if (!String.IsNullOrEmpty(dirPath))
            {
                FileDirectoryProcessor.OpenDirectory(dirPath, "");
            }
        }

        private void OpenShowMoreUrl()
        {
            FileManager.OpenWebUrl(ShowMoreUrl);
        }



    }

    /// <summary>
    /// A column whose cells are status cells, enforced through the template setter.
    /// </summary>
    public class DataGridViewStatusColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewStatusColumn()
            : base()
        {
            // The template is what gives newly added rows status cells.
            this.CellTemplate = new DataGridViewStatusCell();
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Null is accepted, as are subclasses of the status cell. Any other cell type
                // throws.
                if (value != null && !typeof(DataGridViewStatusCell).IsAssignableFrom(value.GetType()))
                {
                    throw new Exception("DataGridViewStatusColumn must bind DataGridViewStatusCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
