using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Provides an implementation of a DataGridViewCell which displays inline image
    /// with additional normal/hover behaviors.
    /// </summary>
    public class DataGridViewImageButtonCell : DataGridViewCustomImageCell
    {
        /// <summary>
        /// Backing field for MouseInButton; the setter repaints and sets the cursor only when the
        /// value really changes.
        /// </summary>
        private bool mouseInButton = false;

        #region Properties

        /// <summary>
        /// Gets or sets normal image displayed on the cell.
        /// </summary>
        [Category("Behavior"), DefaultValue(null),
        Description("Gets or sets normal image displayed on the cell.")]
        public Image ButtonImageNormal
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets image displayed on the cell when row is hovering or selected.
        /// </summary>
        [Category("Behavior"), DefaultValue(null),
        Description("Gets or sets image displayed on the cell when row is hovering or selected.")]
        public Image ButtonImageOn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets image displayed on the cell when cell is hovering.
        /// </summary>
        [Category("Behavior"), DefaultValue(null),
        Description("Gets or sets image displayed on the cell when cell is hovering.")]
        public Image ButtonImageHover
        {
            get;
            set;
        }

        /// <summary>
        /// The default of 16 by 16 is scaled for the screen DPI when the cell is created.
        /// </summary>
        [DefaultValue(typeof(Size), "16, 16"),
        Description("Gets or sets the size of the image button (the display region of the image), " +
            "if the value is less than or equal to zero, the region is located " +
            "according to the size of the real image")]
        public Size ButtonSize { get; set; } = DpiProcessor.GetScaledSize(16, 16);

        /// <summary>
        /// Gets or sets a value indicating whether the whole cell(including image button) could be
        /// clicked or not.
        /// </summary>
        [DefaultValue(true), Description("Gets or sets a value indicating whether the whole cell " +
            "could be clicked or not.")]
        public bool EnableButton { get; set; } = true;

        public bool MouseInButton
        {
            get
            {
                return mouseInButton;
            }
            set
            {
                if (mouseInButton != value)
                {
                    mouseInButton = value;
                    OnMouseInButtonChanged();
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the image button was clicked(if exists).
        /// </summary>
        [Category("Action"), Description("Occurs when the image button was clicked(if exists)")]
        public event EventHandler ImageButtonClick = delegate { };

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridViewImageButtonCell"/> class.
        /// </summary>
        public DataGridViewImageButtonCell()
        {
        }

        #endregion

        #region Event handling

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click counts as a button press only when the last mouse move put the pointer
            // inside the button rectangle.
            if (MouseInButton)
            {
                ImageButtonClick(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Button bounds are relative to the cell, and so is e.Location, so no offset is needed
            // here.
            MouseInButton = EnableButton && GetButtonRectangle().Contains(e.Location);
        }
       
        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);
            // Clearing the flag on leave repaints the button and resets the hand cursor.
            MouseInButton = false;
        }

        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            base.OnLeave(rowIndex, throughMouseClick);
            MouseInButton = false;
        }

        protected override void OnMouseInRowChanged()
        {
            base.OnMouseInRowChanged();
            // Entering or leaving the row switches between the normal and "on" images, so the
            // button area is redrawn.
            Invalidate(GetButtonRectangle());
        }

        #endregion

        #region Drawing

        protected override void Paint(Graphics graphics, Rectangle clipBounds,
            Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // record our original value
            bool paintContentForeground = (paintParts & DataGridViewPaintParts.ContentForeground) ==
                DataGridViewPaintParts.ContentForeground;

            // remove the ContentForeground flag so our style is not overriden
            paintParts = paintParts & ~DataGridViewPaintParts.ContentForeground;

            // call the base class to paint the default cell appearance
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState,
                value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // easy access to the value string
            string valueStr = value as string;

            // restore the ContentForeground flag and paint it
            if (paintContentForeground)
            {
                // The button image is drawn instead of the base content, which keeps the base from
                // drawing its own image over it.
                PaintContentForeground(graphics, cellBounds, valueStr);
            }
        }

        private void PaintContentForeground(Graphics graphics, Rectangle cellBounds, string valueStr)
        {
            // draw our icon. we cannot rely on the base class to draw it for us,
            // because we have nothing to draw, (our image is NULL)
            if (EnableButton)
            {
                Rectangle imgBounds = GetButtonRectangle();
                imgBounds.Offset(cellBounds.Location);

                // Hover over the button wins over hover over the row or its selection; with none,
                // the normal image is used, and a null image draws nothing.
                Image image = MouseInButton ? ButtonImageHover
                    : (MouseInRow || OwningRow?.Selected == true ? ButtonImageOn : ButtonImageNormal);

                if (image != null)
                    graphics.DrawImage(image, imgBounds);
            }
        }

        /// <summary>
        /// Returns bounds relative to the cell's top-left corner, vertically centred. For a
        /// 52-pixel row and a 22-pixel button the top is (52-22)/2 = 15.
        /// </summary>
        private Rectangle GetButtonRectangle()
        {
            // A cell not yet in a row or grid has no layout, so it gets an empty rectangle.
            if (OwningRow == null || OwningRow.DataGridView == null)
            {
                return Rectangle.Empty;
            }

            Rectangle cellBounds = OwningRow.DataGridView.GetCellDisplayRectangle(
                ColumnIndex, RowIndex, false);
            Rectangle btnBounds = new Rectangle(0, (cellBounds.Height - ButtonSize.Height) / 2,
                ButtonSize.Width, ButtonSize.Height);

            // corner case: part of the button is hidden
            if (btnBounds.Width <= 0 || btnBounds.Height <= 0){
                return Rectangle.Empty;
            }

            return btnBounds;
        }

        private void OnMouseInButtonChanged()
        {
            Invalidate(GetButtonRectangle());
            if (DataGridViewEx != null)
            {
                // The cursor is set on the whole grid, so the last cell to change its state
                // decides the cursor.
                DataGridViewEx.Cursor = MouseInButton ? Cursors.Hand : Cursors.Default;
            }
        }

        #endregion
    }
}
