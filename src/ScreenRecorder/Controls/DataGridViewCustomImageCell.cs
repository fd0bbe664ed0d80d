/*
 * Image cell that tracks whether the mouse is over its own row by listening to its grid's Scroll,
 * MouseMove and MouseLeave events. OnDataGridViewChanged moves those subscriptions whenever the
 * cell joins or leaves a grid, and each change of MouseInRow calls the virtual OnMouseInRowChanged
 * so subclasses can react, for example by repainting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    public class DataGridViewCustomImageCell : DataGridViewImageCell
    {
        protected bool mouseInRow;

        protected bool MouseInRow
        {
            get { return mouseInRow; }
            set
            {
                if (mouseInRow != value)
                {
                    mouseInRow = value;
                    this.OnMouseInRowChanged();
                }
            }
        }

        /// <summary>
        /// Null when the cell is in no grid or the grid is not a DataGridViewEx.
        /// </summary>
        protected DataGridViewEx DataGridViewEx => this.DataGridView as DataGridViewEx;

        /// <summary>
        /// The grid whose events the cell handles, so that they can be taken off when it leaves.
        /// </summary>
        private DataGridView eventsGrid;

        public DataGridViewCustomImageCell()
        {

        }

        public void Invalidate()
        {
            if (this.DataGridView != null)
            {
                this.DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>
        /// rect is relative to the cell and is shifted by the cell's displayed location into grid
        /// coordinates; for a cell not on screen that location is empty, so the rectangle stays at
        /// the grid origin.
        /// </summary>
        public void Invalidate(Rectangle rect)
        {
            if (this.DataGridView != null)
            {
                rect.Offset(this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, this.RowIndex, false).Location);
                this.DataGridView.Invalidate(rect);
            }
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            // The handlers are taken off the grid the cell leaves and added to the one it joins.
            if (this.eventsGrid != null)
            {
                this.eventsGrid.Scroll -= this.OnGridScroll;
                this.eventsGrid.MouseMove -= this.OnGridMouseMove;
                this.eventsGrid.MouseLeave -= this.OnGridMouseLeave;
            }
            this.eventsGrid = this.DataGridView;
            if (this.DataGridView != null)
            {
                this.DataGridView.Scroll += this.OnGridScroll;
                this.DataGridView.MouseMove += this.OnGridMouseMove;
                this.DataGridView.MouseLeave += this.OnGridMouseLeave;
            }
        }

        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            // The cell repaints on every scroll of its grid, since its displayed position changes.
            this.Invalidate();
        }

        private void OnGridMouseMove(object sender, MouseEventArgs e)
        {
            this.OnDataGridViewMouseMove(e.Location);
        }

        private void OnGridMouseLeave(object sender, EventArgs e)
        {
            this.MouseInRow = false;
        }

        protected virtual void OnMouseInRowChanged()
        {

        }

        private void OnDataGridViewMouseMove(Point location)
        {
            // A cell outside a valid row, such as one with RowIndex -1, counts as not under the
            // mouse.
            if (this.DataGridView == null || this.RowIndex < 0 || this.RowIndex >= this.DataGridView.RowCount)
            {
                this.MouseInRow = false;
                return;
            }

            // Passing true limits the rectangle to the visible part of the row; location comes
            // from the grid's MouseMove, so both are in grid client coordinates.
            var rect = this.DataGridView.GetRowDisplayRectangle(this.RowIndex, true);
            this.MouseInRow = rect.Contains(location);
        }
    }
}
