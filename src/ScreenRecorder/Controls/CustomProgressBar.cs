/*
 * A progress bar using long values that keeps Minimum ≤ Value ≤ Maximum. A bound that would cross
 * the other is silently ignored, and a value outside the bounds is clamped to the nearer one. Each
 * change repaints the background in BackColor and a left-aligned bar in ForeColor whose width is
 * proportional to Value within the range.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.ScreenRecorder.Controls
{
	/// <summary>
	/// 和系统的进度条类似。
	/// </summary>
	public class CustomProgressBar : UserControl
	{
		[DefaultValue(0)]
		public long Minimum
		{
			get { return this.min; }
			set
			{
				// A Minimum above Maximum is ignored rather than thrown; Value is then pulled up
				// if needed.
				if (this.min != value && value <= this.Maximum)
				{
					this.min = value;
					if (this.Value < this.min)
					{
						this.Value = this.min;
					}

					this.Invalidate();
				}
			}
		}

		[DefaultValue(100)]
		public long Maximum
		{
			get { return this.max; }
			set
			{
				if (this.max != value && value >= this.Minimum)
				{
					this.max = value;
					if (this.Value > this.max)
					{
						this.Value = this.max;
					}

					this.Invalidate();
				}
			}
		}

		[DefaultValue(0)]
		public long Value
		{
			get { return this.val; }
			set
			{
				// Clamps to the bounds, e.g. with 0..100, setting 150 stores 100 and -5 stores 0.
				long theVal = (value > this.Maximum ? this.Maximum : value < this.Minimum ? this.Minimum : value);
				if (this.val != theVal)
				{
					this.val = theVal;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Integer percentage, truncated: Min 0, Max 200, Value 50 gives 100*50/200 = 25. An empty
		/// range (Min == Max) reports 100.
		/// </summary>
		public long Percent => this.Minimum < this.Maximum ? 100L * (this.Value - this.Minimum) / (this.Maximum - this.Minimum) : 100L;

		private long min;
		private long max = 100L;
		private long val;
		private IContainer components;

		public CustomProgressBar()
		{
			InitializeComponent();

			this.BackColor = ResMgr.Table.ProgressBackColor;
			this.ForeColor = ResMgr.Table.ProgressForeColor;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			this.CustomPaint(e.Graphics);
		}

		protected virtual void CustomPaint(Graphics graphics)
		{
			using (Brush brushBack = new SolidBrush(this.BackColor))
			{
				graphics.FillRectangle(brushBack, this.ClientRectangle);
			}

			using (Brush brushFore = new SolidBrush(this.ForeColor))
			{
				// Filling fully here also covers an empty range, where the division below would be
				// by zero.
				if (this.Value == this.Maximum)
				{
					graphics.FillRectangle(brushFore, this.ClientRectangle);
					return;
				}

				if (this.Value > this.Minimum && this.Maximum > this.Minimum)
				{
					long temp = this.Value - this.Minimum;
					Rectangle rect = new Rectangle(
						this.ClientRectangle.Left, this.ClientRectangle.Top,
						(int)(this.ClientRectangle.Width * temp / (this.Maximum - this.Minimum)),
						this.ClientRectangle.Height);
					graphics.FillRectangle(brushFore, rect);
				}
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
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.Name = "CustomProgressBar";
			this.Size = new Size(320, 16);
			this.ResumeLayout(false);
		}
	}
}
