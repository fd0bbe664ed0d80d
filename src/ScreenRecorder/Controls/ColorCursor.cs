/*
 * A selectable colour swatch button that paints a filled ellipse in Color, hollowed with a white
 * centre unless IsSolid, over a light highlight when selected. Clicking sets IsSelected, whose
 * setter repaints and raises GotSelected only on a change to true, so clicking an already selected
 * swatch raises nothing. Nothing in the class clears IsSelected, so the owner must deselect the
 * other swatches. When IsCustom is set or the colour is fully transparent, painting is left
 * entirely to the base ImageButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.ScreenRecorder.Controls
{
	[DefaultEvent("GotSelected")]
	public class ColorCursor : ImageButton
	{
		/// <summary>
		/// Shared by every instance and never disposed, so it lives for the whole process.
		/// </summary>
		private static readonly Brush selectedBackBrush = new SolidBrush(Color.FromArgb(235, 242, 255));

		public bool showImage;
		private bool isSelected;
		private bool isSolid;
		private Color color = Color.Red;
		private IContainer components;

		[DefaultValue(false)]
		public bool IsSelected
		{
			get => isSelected;
			set
			{
				if (isSelected != value)
				{
					isSelected = value;
					this.OnIsSelectedChanged();
				}
			}
		}

		[DefaultValue(false)]
		public bool IsSolid
		{
			get => isSolid;
			set
			{
				if (isSolid != value)
				{
					isSolid = value;
					this.Invalidate();
				}
			}
		}

		[DefaultValue(typeof(Color), "Red")]
		public Color Color
		{
			get => color;
			set
			{
				if (color != value)
				{
					color = value;
					this.Invalidate();
				}
			}
		}

		[DefaultValue(false)]
		public bool IsCustom { get; set; }

		/// <summary>
		/// Raised only when IsSelected turns true, whether by a click or by code.
		/// </summary>
		public event EventHandler GotSelected;

		public ColorCursor()
		{
			InitializeComponent();

			ImageSize = DpiProcessor.GetScaledSize(30, 30);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			IsSelected = true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Custom and fully transparent swatches get no ellipse, highlight or overlay image,
			// only what the base class draws.
			if (IsCustom || Color.A == 0)
			{
				base.OnPaint(e);
				return;
			}

			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// 处理IsSelected的情况
			if (IsSelected)
			{
				e.Graphics.FillRectangle(selectedBackBrush, ClientRectangle);
			}

			// 颜色填充
			int width = this.ClientSize.Width / 2;
			int height = this.ClientSize.Height / 2;
			Rectangle rect = new Rectangle((Width - width) / 2, Height / 6, width, height);
			using (Brush brush = new SolidBrush(Color))
			{
				e.Graphics.FillEllipse(brush, rect);
			}

			// 处理IsSolid的情况
			if (!IsSolid)
			{
				Rectangle innerRect = rect;
				// Shrinks by a quarter of the ellipse size on each side; for 15×15 that is 3,
				// leaving a 9×9 white centre at (10, 8) and a ring of colour.
				innerRect.Inflate(-width / 4, -height / 4);
				e.Graphics.FillEllipse(Brushes.White, innerRect);
			}

            // 图片
            Point pt = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
			e.Graphics.DrawImage(ResMgr.Table.Asset, new Rectangle(pt, DpiProcessor.GetScaledSize(12, 16)));
		}

		private void OnIsSelectedChanged()
		{
			this.Invalidate();

			if (IsSelected)
			{
				GotSelected?.Invoke(this, EventArgs.Empty);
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
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.Transparent;
			this.Name = "ColorCursor";
			this.Size = new Size(30, 30);
			this.ResumeLayout(false);
		}
	}
}
