/*
 * Swaps a menu item's image and text colour as the mouse enters and leaves it, and caps the width
 * it asks for. The image and the colour each change only when the matching value was set, so an
 * item with none of them set keeps its own image and colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Menu item with a second image and text colour for when the mouse is over it, and an
    /// optional maximum width.
    /// </summary>
    public class ToolStripMenuItemEx : ToolStripMenuItem
    {
        public ToolStripMenuItemEx()
        {
            // Empty colours mean the item's ForeColor is never changed on enter or leave.
            NormalForeColor = Color.Empty;
            HoverForeColor = Color.Empty;
        }

        [DefaultValue(null)]
        public Image NormalImage { get; set; }

        [DefaultValue(null)]
        public Image HoverImage { get; set; }

        public Color NormalForeColor { get; set; }

        public Color HoverForeColor { get; set; }

        /// <summary>
        /// Largest width of the item; 0 means no limit.
        /// </summary>
        [DefaultValue(0)]
        public int MaxWidth { get; set; }

        public void SetImages(Image normal, Image hover)
        {
            NormalImage = normal;
            HoverImage = hover;
            // Shows the normal image at once, before any hover.
            Image = normal;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (HoverImage != null)
            {
                Image = HoverImage;
            }
            if (!HoverForeColor.IsEmpty)
            {
                ForeColor = HoverForeColor;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (NormalImage != null)
            {
                Image = NormalImage;
            }
            if (!NormalForeColor.IsEmpty)
            {
                ForeColor = NormalForeColor;
            }
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            Size size = base.GetPreferredSize(constrainingSize);
            // A MaxWidth of 0 or below sets no limit. For example, a preferred 260 by 22 with
            // MaxWidth 200 returns 200 by 22; the height is never touched.
            if (MaxWidth > 0 && size.Width > MaxWidth)
            {
                size.Width = MaxWidth;
            }
            return size;
        }
    }
}
