using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Flat renderer of the webcam window's tool strip: the video record background, a slightly
    /// darker fill under a hovered or pressed button, and separators in the record separator
    /// colour.
    /// </summary>
    public class RecControlToolStripRender : ToolStripProfessionalRenderer
    {
        public RecControlToolStripRender()
        {
            RoundedEdges = false;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush brush = new SolidBrush(ResMgr.Table.VideoRecordBackColor))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            DrawActiveBackground(e);
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            DrawActiveBackground(e);
        }

        private static void DrawActiveBackground(ToolStripItemRenderEventArgs e)
        {
            if ((e.Item.Selected || e.Item.Pressed) && e.Item.Enabled)
            {
                Color back = ResMgr.Table.VideoRecordBackColor;
                float factor = e.Item.Pressed ? 0.8f : 0.9f;
                Color dark = Color.FromArgb((int)(back.R * factor), (int)(back.G * factor), (int)(back.B * factor));
                using (Brush brush = new SolidBrush(dark))
                {
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                }
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
            using (Pen pen = new Pen(ResMgr.Table.VideoRecordSeperatorColor))
            {
                if (e.Vertical)
                {
                    e.Graphics.DrawLine(pen, r.Width / 2, r.Top + r.Height / 5, r.Width / 2, r.Bottom - r.Height / 5);
                }
                else
                {
                    e.Graphics.DrawLine(pen, r.Left, r.Height / 2, r.Right, r.Height / 2);
                }
            }
        }
    }
}
