using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Tool strip button that, while IsPaint is set, draws itself from state images at ImageSize,
    /// with an optional MaskColor background when checked or hovered.
    /// </summary>
    public class ToolStripButtonEx : ToolStripButton
    {
        private Image normalImage;

        public ToolStripButtonEx()
        {
            MaskColor = Color.Empty;
            ImageSize = new Size(16, 16);
        }

        /// <summary>
        /// The normal image; it is also the button's Image.
        /// </summary>
        [DefaultValue(null)]
        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                normalImage = value;
                Image = value;
            }
        }

        [DefaultValue(null)]
        public Image HoverImage { get; set; }

        [DefaultValue(null)]
        public Image DownImage { get; set; }

        /// <summary>
        /// Size the image is drawn at, centred in the button.
        /// </summary>
        public Size ImageSize { get; set; }

        /// <summary>
        /// The button paints itself instead of leaving it to the renderer.
        /// </summary>
        [DefaultValue(false)]
        public bool IsPaint { get; set; }

        /// <summary>
        /// Background drawn behind a checked or hovered button when ShowBack is set.
        /// </summary>
        public Color MaskColor { get; set; }

        [DefaultValue(false)]
        public bool ShowBack { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!IsPaint)
            {
                base.OnPaint(e);
                return;
            }

            Graphics g = e.Graphics;
            Rectangle bounds = new Rectangle(Point.Empty, Size);

            if (ShowBack && (Checked || Selected) && !MaskColor.IsEmpty)
            {
                using (Brush brush = new SolidBrush(MaskColor))
                {
                    g.FillRectangle(brush, bounds);
                }
            }

            Image fallback = Image ?? normalImage;
            Image image;
            if (Pressed)
            {
                image = DownImage ?? HoverImage ?? fallback;
            }
            else if (Selected || Checked)
            {
                image = HoverImage ?? fallback;
            }
            else
            {
                image = fallback;
            }

            if (image != null)
            {
                Size size = ImageSize.IsEmpty ? image.Size : ImageSize;
                Rectangle rect = new Rectangle((bounds.Width - size.Width) / 2, (bounds.Height - size.Height) / 2, size.Width, size.Height);
                if (Enabled)
                {
                    g.DrawImage(image, rect);
                }
                else
                {
                    using (Bitmap scaled = new Bitmap(image, size))
                    {
                        ControlPaint.DrawImageDisabled(g, scaled, rect.Left, rect.Top, Color.Transparent);
                    }
                }
            }
        }
    }
}
