using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Flat renderer of the main tool strip and of the pop-up menus: plain fills in the
    /// resource table's menu colours, item images at ItemImageSize, and the table's check mark.
    /// </summary>
    public class MainToolstripRender : ToolStripProfessionalRenderer
    {
        public MainToolstripRender()
        {
            RoundedEdges = false;
            ItemImageSize = DpiProcessor.GetScaledSize(16, 16);
        }

        /// <summary>
        /// Size item images are drawn at.
        /// </summary>
        public Size ItemImageSize { get; set; }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Color back = e.ToolStrip is ToolStripDropDown ? ResMgr.Table.PopupMenuBackColor : e.ToolStrip.BackColor;
            using (Brush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
            {
                using (Pen pen = new Pen(ResMgr.Table.PopupMenuBorderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
                }
            }
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            // The image column has the menu's own background.
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            DrawItemBackground(e);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            DrawItemBackground(e);
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            DrawItemBackground(e);
        }

        private static void DrawItemBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            Rectangle rect = new Rectangle(Point.Empty, item.Size);
            bool dropDownOpen = item is ToolStripDropDownItem && ((ToolStripDropDownItem)item).DropDown.Visible && !(item.Owner is ToolStripDropDown);
            if ((item.Selected || item.Pressed || dropDownOpen) && item.Enabled)
            {
                using (Brush brush = new SolidBrush(ResMgr.Table.MenuItemHoverBackColor))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            if (!item.Enabled)
            {
                e.TextColor = ResMgr.Table.MenuItemDisabledForeColor;
            }
            else if (item.Selected || item.Pressed)
            {
                e.TextColor = ResMgr.Table.MainMenuHoverForeColor;
            }
            else
            {
                e.TextColor = ResMgr.Table.MainMenuNormalForeColor;
            }
            base.OnRenderItemText(e);
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            Image image = e.Image ?? e.Item.Image;
            if (image == null)
            {
                return;
            }
            Rectangle r = e.ImageRectangle;
            Size size = ItemImageSize.IsEmpty ? r.Size : ItemImageSize;
            Rectangle dest = new Rectangle(r.Left + (r.Width - size.Width) / 2, r.Top + (r.Height - size.Height) / 2, size.Width, size.Height);
            if (e.Item.Enabled)
            {
                e.Graphics.DrawImage(image, dest);
            }
            else
            {
                using (Bitmap scaled = new Bitmap(image, size))
                {
                    ControlPaint.DrawImageDisabled(e.Graphics, scaled, dest.Left, dest.Top, Color.Transparent);
                }
            }
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            Rectangle r = e.ImageRectangle;
            Image check = ResMgr.Table.Checked;
            if (check != null)
            {
                Size size = ItemImageSize.IsEmpty ? r.Size : ItemImageSize;
                e.Graphics.DrawImage(check, r.Left + (r.Width - size.Width) / 2, r.Top + (r.Height - size.Height) / 2, size.Width, size.Height);
            }
            else
            {
                using (Pen pen = new Pen(ResMgr.Table.MainMenuHoverForeColor, 2))
                {
                    int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
                    e.Graphics.DrawLines(pen, new[] { new Point(cx - 4, cy), new Point(cx - 1, cy + 3), new Point(cx + 4, cy - 3) });
                }
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
            using (Pen pen = new Pen(ResMgr.Table.PopupMenuSeperatorColor))
            {
                if (e.Vertical)
                {
                    e.Graphics.DrawLine(pen, r.Width / 2, r.Top + 2, r.Width / 2, r.Bottom - 2);
                }
                else
                {
                    e.Graphics.DrawLine(pen, r.Left + 4, r.Height / 2, r.Right - 4, r.Height / 2);
                }
            }
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = ResMgr.Table.MainMenuArrowColor;
            base.OnRenderArrow(e);
        }
    }
}
