/*
 * Draws a drop-down button entirely by hand. The owner strip's renderer paints only the
 * background; then the state image, caption and arrow are laid out from left to right. StateImage
 * picks the image for the pressed, open and hover states, with fallbacks. SetImages fills all
 * three images and the base Image together. Sizes and gaps are scaled for the display DPI through
 * DpiProcessor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Drop-down button of the main tool strip drawn as: state image at MarginLeft, bold caption,
    /// then the arrow image (or a small triangle) at the right.
    /// </summary>
    public class ToolStripDropDownButtonEx : ToolStripDropDownButton
    {
        private Image normalImage;

        public ToolStripDropDownButtonEx()
        {
            // The built-in arrow is hidden because OnPaint draws its own at the right edge.
            ShowDropDownArrow = false;
            HasImage = true;
        }

        [DefaultValue(null)]
        public Image NormalImage
        {
            get { return normalImage; }
            // Unlike SetImages, this leaves the base Image untouched and only repaints.
            set { normalImage = value; Invalidate(); }
        }

        [DefaultValue(null)]
        public Image HoverImage { get; set; }

        [DefaultValue(null)]
        public Image DownImage { get; set; }

        [DefaultValue(null)]
        public Image ArrowImage { get; set; }

        /// <summary>
        /// Draw the state image; without it the caption starts at MarginLeft.
        /// </summary>
        [DefaultValue(true)]
        public bool HasImage { get; set; }

        /// <summary>
        /// Left margin of the image, in unscaled pixels.
        /// </summary>
        [DefaultValue(0)]
        public int MarginLeft { get; set; }

        public void SetImages(Image normal, Image hover, Image down)
        {
            normalImage = normal;
            HoverImage = hover;
            DownImage = down;
            Image = normal;
            Invalidate();
        }

        private Image StateImage
        {
            get
            {
                // Falls back to the base Image when no NormalImage was given.
                Image normal = normalImage ?? Image;
                // An open drop-down keeps the pressed look even after the mouse is released.
                if (Pressed || DropDown.Visible)
                {
                    return DownImage ?? HoverImage ?? normal;
                }
                if (Selected)
                {
                    return HoverImage ?? normal;
                }
                return normal;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = new Rectangle(Point.Empty, Size);
            ToolStripRenderer renderer = Owner != null ? Owner.Renderer : null;
            if (renderer != null)
            {
                renderer.DrawDropDownButtonBackground(new ToolStripItemRenderEventArgs(g, this));
            }

            // MarginLeft is in 96-dpi pixels; x then moves right as each part is placed.
            int x = DpiProcessor.GetScaledValue(MarginLeft);
            Image img = StateImage;
            if (HasImage && img != null)
            {
                Size sz = img.GetScaledSize();
                g.DrawImage(img, x, (bounds.Height - sz.Height) / 2, sz.Width, sz.Height);
                // A scaled 6-pixel gap separates the image from the caption; without an image, the
                // caption starts right at the margin.
                x += sz.Width + DpiProcessor.GetScaledValue(6);
            }

            Image arrow = ArrowImage;
            Size arrowSize = arrow != null ? arrow.GetScaledSize() : DpiProcessor.GetScaledSize(8, 5);
            // Example at 96 dpi: a width of 120, right padding of 4 and the default 8-wide
            // triangle put the arrow at 108. With a 16-wide image from margin 0, x is 22 and the
            // caption gets 108 - 22 - 4 = 82 pixels.
            int arrowLeft = bounds.Width - Padding.Right - arrowSize.Width;

            Color textColor = !Enabled ? ResMgr.Table.MenuItemDisabledForeColor
                : (Selected || Pressed || DropDown.Visible) ? ResMgr.Table.MainMenuHoverForeColor : ResMgr.Table.MainMenuNormalForeColor;
            // The width is clamped to zero when the button is too narrow to hold the caption;
            // longer text ends in an ellipsis.
            Rectangle textRect = new Rectangle(x, 0, Math.Max(0, arrowLeft - x - DpiProcessor.GetScaledValue(4)), bounds.Height);
            TextRenderer.DrawText(g, Text, Font, textRect, textColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            int arrowTop = (bounds.Height - arrowSize.Height) / 2;
            if (arrow != null)
            {
                g.DrawImage(arrow, arrowLeft, arrowTop, arrowSize.Width, arrowSize.Height);
            }
            else
            {
                using (Brush brush = new SolidBrush(ResMgr.Table.MainMenuArrowColor))
                {
                    // A downward triangle: the top edge spans the arrow width and the tip sits in
                    // the middle of the bottom edge.
                    g.FillPolygon(brush, new[]
                    {
                        new Point(arrowLeft, arrowTop),
                        new Point(arrowLeft + arrowSize.Width, arrowTop),
                        new Point(arrowLeft + arrowSize.Width / 2, arrowTop + arrowSize.Height)
                    });
                }
            }
        }
    }
}
