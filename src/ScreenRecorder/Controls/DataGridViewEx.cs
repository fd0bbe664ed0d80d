/*
 * Extends the standard grid with two things: hit-testing a Y coordinate to a row index, and
 * catching a small set of keys. While the protected editing flag is false, Delete, Shift+Delete,
 * F2 and Ctrl+A do not get the grid's own handling and raise HotKeyEvent instead. While editing is
 * true, every key goes to the base class unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    public class DataGridViewEx : DataGridView
    {
        public delegate void HotKeyEventHandler(object sender, HotKeyEventArgs e);
        public event HotKeyEventHandler HotKeyEvent = delegate { };

        protected bool editing;

        private IContainer components;

        public DataGridViewEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 根据鼠标Y坐标计算出对应的Row下标
        /// </summary>
        /// <param name="yPosition"></param>
        /// <returns>
        /// -1 : 鼠标位置在ColumnHeader上
        /// -2 : 没有Row与之对应
        /// n : 0 <= n < RowCount 鼠标位置所在列row的下标
        /// </returns>
        public int GetRowIndexAt(int yPosition)
        {
            // Uses <= so a Y exactly on the header's bottom edge still counts as header.
            if (ColumnHeadersVisible && yPosition <= this.ColumnHeadersHeight)
            {
                return -1;
            }

            // A negative first scrolling index means no row is on screen, so no lookup is
            // possible.
            if (FirstDisplayedScrollingRowIndex < 0)
            {
                return -2;
            }

            int rowIndex = FirstDisplayedScrollingRowIndex;
            // Passing true counts partially shown rows, so a row cut off at the bottom can still
            // be hit.
            int tobeFetched = DisplayedRowCount(true);
            // Starts at 1 so the loop tests exactly tobeFetched visible rows. For example, with
            // rows 5 to 8 shown and row 6 hidden, the count is 3 and rows 5, 7 and 8 are tested.
            int fetchedTotal = 1;

            while (fetchedTotal <= tobeFetched)
            {
                if (Rows[rowIndex].Visible)
                {
                    Rectangle rc = GetRowDisplayRectangle(rowIndex, true);
                    if (rc.Top <= yPosition && yPosition < rc.Bottom)
                        return rowIndex;
                    // Only visible rows count toward the total, while hidden ones just advance
                    // rowIndex.
                    fetchedTotal++;
                }
                rowIndex++;
            }

            return -2;
        }
        
        /// <summary>
        /// 屏蔽一些系统快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (editing)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            switch (keyData)
            {
                case Keys.Delete:
                case Keys.F2:
                case Keys.Delete | Keys.Shift:
                case Keys.A | Keys.Control:
				
                    if (HotKeyEvent != null)
                    {
                        HotKeyEvent(this, new HotKeyEventArgs(keyData));
                    }
                    
                    // Returning true marks the key as handled, which stops the grid's delete,
                    // begin-edit and select-all behavior even when no one listens.
                    return true;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed container is released here; the base class handles its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public class HotKeyEventArgs : EventArgs
        {
            public Keys KeyData
            {
                get;
                set;
            }

            public HotKeyEventArgs(Keys keyData)
            {
                this.KeyData = keyData;
            }
        }
    }
}
