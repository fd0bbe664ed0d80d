using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Flat renderer of the drawing tool strips. The strip's Tag picks the palette: "cfg" is the
    /// settings row (widths, font size, colours), anything else the tools row.
    /// </summary>
    public class RecCtrlEditToolStripRender : ToolStripProfessionalRenderer
    {
        public RecCtrlEditToolStripRender()
        {
            RoundedEdges = false;
        }

        private static bool IsCfg(ToolStrip strip)
        {
            return strip != null && "cfg".Equals(strip.Tag as string);
        }

        private static Color CheckedBackColor(ToolStrip strip)
        {
            return IsCfg(strip) ? ResMgr.Table.EditCfgCheckedBackColor : ResMgr.Table.EditOperCheckedBackColor;
        }

        private static Color SeperatorColor(ToolStrip strip)
        {
            return IsCfg(strip) ? ResMgr.Table.EditCfgSeperatorColor : ResMgr.Table.EditOperSeperatorColor;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Color back = e.ToolStrip.BackColor;
            if (back.A == 0)
            {
                back = IsCfg(e.ToolStrip) ? ResMgr.Table.EditCfgBackColor : ResMgr.Table.EditOperBackColor;
            }
            using (Brush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // No border; ToolStripEx draws its own bottom line.
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton button = e.Item as ToolStripButton;
            bool active = e.Item.Selected || e.Item.Pressed || (button != null && button.Checked);
            if (active && e.Item.Enabled)
            {
                using (Brush brush = new SolidBrush(CheckedBackColor(e.ToolStrip)))
                {
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                }
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
            using (Pen pen = new Pen(SeperatorColor(e.ToolStrip)))
            {
                int x = r.Width / 2;
                int margin = r.Height / 5;
                e.Graphics.DrawLine(pen, x, r.Top + margin, x, r.Bottom - margin);
            }
        }
    }
}
