/*
 * An owner-drawn list box that draws the item under the mouse and the selected item in a blue text
 * brush and every other item in grey. It keeps the hovered index and the last selected index so
 * that, on a change, only the old and new item rectangles are invalidated instead of the whole
 * list. Entering or leaving the control repaints it fully through MouseIsOn. When disabled, each
 * drawn item gets a semi-transparent grey wash.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.ScreenRecorder.Controls
{
	/// <summary>
	/// 自定义列表框：
	/// 当鼠标靠近时，同步选中鼠标旁边的项；
	/// 窗口停用状态下，依然高亮显示当前选中的项；
	/// 处理项多于控件高度时的滚动问题。
	/// </summary>
	public class CustomListBox : ListBox
	{
		/// <summary>
		/// Indent of the text from the item's left edge, applied in OnDrawItem.
		/// </summary>
		protected readonly int textLeftPadding = DpiProcessor.GetScaledValue(4, ScaleXY.X);

		private static StringFormat strFormat;
		private static readonly Brush normalTextBrush;
		private static readonly Brush hoverTextBrush;
		private static readonly Brush disabledMaskingBrush;

		static CustomListBox()
		{
			// NoWrap keeps each item on one line; with NoClip, text longer than the item is not
			// clipped to the layout rectangle.
			strFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			normalTextBrush = new SolidBrush(Color.FromArgb(81, 81, 81));
			hoverTextBrush = new SolidBrush(Color.FromArgb(0, 156, 255));
			disabledMaskingBrush = new SolidBrush(Color.FromArgb(128, 238, 238, 238));

			strFormat.LineAlignment = StringAlignment.Center;
		}

		private bool mouseIsOn;
		/// <summary>
		/// -1 means no item is hovered or selected; InvalidateTwoItems ignores it.
		/// </summary>
		private int curOnItemIndex = -1;
		private int curSelectedIndex = -1;
		private bool highlightCurOnItem = true;
		private IContainer components;

		[DefaultValue(true)]
		public bool HighlightCurOnItem
		{
			get { return highlightCurOnItem; }
			set
			{
				if (highlightCurOnItem != value)
				{
					highlightCurOnItem = value;
					this.Invalidate();
				}
			}
		}

		public bool MouseIsOn
		{
			get { return mouseIsOn; }
			private set
			{
				if (mouseIsOn != value)
				{
					mouseIsOn = value;
					this.Invalidate();
				}
			}
		}

		public CustomListBox()
		{
			InitializeComponent();
		}


		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);

			// Must run before curSelectedIndex is updated, so the previously selected row is
			// repainted in the normal colour and the new one in the highlight colour.
			this.InvalidateTwoItems(curSelectedIndex, this.SelectedIndex);
			curSelectedIndex = this.SelectedIndex;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			MouseIsOn = true;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			// Cleared before MouseIsOn triggers the full repaint, so that repaint shows no hover
			// highlight.
			curOnItemIndex = -1;
			MouseIsOn = false;
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);

			// Matches the ItemHeight set in InitializeComponent, so rows are the same scaled 24
			// pixels either way.
			e.ItemHeight = DpiProcessor.GetScaledValue(24, ScaleXY.Y);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);

			try
			{
				// Empty or null item text leaves the row with only what the base drawing produced.
				string txt = (e.Index >= 0 ? Items[e.Index].ToString() : "");
				if (string.IsNullOrEmpty(txt))
				{
					return;
				}

				Rectangle theRect = new Rectangle(
					e.Bounds.X + textLeftPadding,
					e.Bounds.Y,
					e.Bounds.Width - textLeftPadding,
					e.Bounds.Height);

				// Hover is checked first, but hover and selection use the same brush, so the order
				// only matters when HighlightCurOnItem is off.
				if (this.HighlightCurOnItem && e.Index == curOnItemIndex && e.Index != -1)
				{
					e.Graphics.DrawString(txt, this.Font, hoverTextBrush, theRect, strFormat);
				}
				else if (e.Index != -1 && e.Index == this.SelectedIndex)
				{
					e.Graphics.DrawString(txt, Font, hoverTextBrush, theRect, strFormat);
				}
				else
				{
					e.Graphics.DrawString(txt, this.Font, normalTextBrush, theRect, strFormat);
				}

				if (!this.Enabled)
				{
					// Drawn after the text so the translucent grey dims it.
					e.Graphics.FillRectangle(disabledMaskingBrush, e.Bounds);
				}
			}
			catch
			{
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (!this.HighlightCurOnItem)
			{
				return;
			}

			// IndexFromPoint returns -1 below the last item, which clears the hover and repaints
			// only the old row.
			int idx = this.IndexFromPoint(e.Location);
			if (idx == curOnItemIndex)
			{
				return;
			}

			int lastIdx = curOnItemIndex;
			curOnItemIndex = idx;
			this.InvalidateTwoItems(lastIdx, curOnItemIndex);
		}

		/// <summary>
		/// Takes any pair of indices; values outside the item range, such as -1, are skipped.
		/// </summary>
		private void InvalidateTwoItems(int i, int j)
		{
			if (i >= 0 && i < this.Items.Count)
			{
				this.Invalidate(this.GetItemRectangle(i));
			}

			if (j >= 0 && j < this.Items.Count)
			{
				this.Invalidate(this.GetItemRectangle(j));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.DrawMode = DrawMode.OwnerDrawFixed;
			this.ItemHeight = DpiProcessor.GetScaledValue(24, ScaleXY.Y);
			this.ResumeLayout(false);
		}
	}
}
