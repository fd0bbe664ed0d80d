/*
 * Progress bar that paints a grey track, a blue fill proportional to Percent and a centred
 * percentage label in ForeColor, prefixed with LangEx.Get("UploadUploading") while IsUploading is
 * true.
 */
using System.Drawing;
using Zenvitor.ScreenRecorder.Drawing;

namespace Zenvitor.ScreenRecorder.Controls
{
    public class UploadProgressBar : CustomProgressBar
    {
        private static readonly Brush backBrush = new SolidBrush(Color.FromArgb(226, 226, 226));
        private static readonly Brush foreBrush = new SolidBrush(Color.FromArgb(0, 156, 255));

        public UploadProgressBar() : base()
        {
        }

        protected override void CustomPaint(Graphics graphics)
        {
            // At Maximum the whole rectangle is filled, so truncating the fill width cannot leave
            // a grey sliver.
            if (this.Value == this.Maximum)
            {
                graphics.FillRectangle(foreBrush, this.ClientRectangle);
            }
            else
            {
                graphics.FillRectangle(backBrush, this.ClientRectangle);
                // The fill width is truncated: 200 wide at 37 percent gives 74 pixels.
                Rectangle foreRect = new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top,
                    (int)(this.ClientRectangle.Width * this.Percent / 100.0f), this.ClientRectangle.Height);
                graphics.FillRectangle(foreBrush, foreRect);
            }

            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                string text = this.IsUploading
                    ? string.Format("{0} {1}%", LangEx.Get("UploadUploading"), this.Percent)
                    : this.Percent + "%";
                graphics.DrawString(text, this.Font, brush, this.ClientRectangle, StrFormat.BothCentered);
            }
        }

        public bool IsUploading { get; set; }
    }
}
