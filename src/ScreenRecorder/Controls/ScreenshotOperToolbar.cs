using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// The vertical bar beside the screenshot canvas: Done (copy and close), Cancel, capture
    /// again, and Share, which opens a strip of share targets to its right.
    /// </summary>
    public class ScreenshotOperToolbar : ScreenshotToolbar
    {
        public readonly int NORMAL_WIDTH = DpiProcessor.GetScaledValue(34, ScaleXY.X);
        public readonly int WIDDER_WIDTH = DpiProcessor.GetScaledValue(34 + 120, ScaleXY.X);

        private readonly ToolStrip tsOper = new ToolStrip();
        private readonly ToolStrip tsShare = new ToolStrip();
        private readonly ToolStripButton tsbtnDone;
        private readonly ToolStripButton tsbtnCancel;
        private readonly ToolStripButton tsbtnResume;
        private readonly ToolStripButton tsbtnShare;

        public ScreenshotOperToolbar()
        {
            SuspendLayout();
            ToolStripRenderer render = new ScreenshotToolbarRender();
            Size buttonSize = DpiProcessor.GetScaledSize(30, 28);

            tsOper.Dock = DockStyle.Left;
            tsOper.Width = NORMAL_WIDTH;
            tsOper.AutoSize = false;
            tsOper.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            tsOper.GripStyle = ToolStripGripStyle.Hidden;
            tsOper.Padding = new Padding(1);
            tsOper.Tag = "draw";
            tsOper.Renderer = render;
            tsOper.BackColor = ResMgr.Table.EditOperBackColor;
            tsbtnDone = AddButton(tsOper, ResMgr.Table.EditOKNormal, ResMgr.Table.EditOKHover, buttonSize, OnDoneClick);
            tsbtnCancel = AddButton(tsOper, ResMgr.Table.EditCancelNormal, ResMgr.Table.EditCancelHover, buttonSize,
                (s, e) => RaiseEvent(EventType.Canceled));
            tsbtnResume = AddButton(tsOper, ResMgr.Table.EditScreenshot, ResMgr.Table.EditScreenshot, buttonSize,
                (s, e) => { ShowShareTargets(false); RaiseEvent(EventType.Resumed); });
            tsbtnShare = AddButton(tsOper, ResMgr.Table.ImageShareNormal, ResMgr.Table.ImageShareHover, buttonSize,
                (s, e) => ShowShareTargets(!tsShare.Visible));

            tsShare.Dock = DockStyle.Fill;
            tsShare.AutoSize = false;
            tsShare.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            tsShare.GripStyle = ToolStripGripStyle.Hidden;
            tsShare.Padding = new Padding(1);
            tsShare.Tag = "cfg";
            tsShare.Renderer = render;
            tsShare.BackColor = ResMgr.Table.EditCfgBackColor;
            tsShare.Visible = false;
            AddShareButton(ShareTarget.Facebook, "Facebook", ResMgr.Table.FaceBook, buttonSize);
            AddShareButton(ShareTarget.Twitter, "Twitter", ResMgr.Table.Twitter, buttonSize);
            AddShareButton(ShareTarget.GooglePlus, "Google+", ResMgr.Table.GooglePlus, buttonSize);
            AddShareButton(ShareTarget.Pinterest, "Pinterest", ResMgr.Table.Pinterest, buttonSize);

            Controls.Add(tsShare);
            Controls.Add(tsOper);
            BackColor = ResMgr.Table.EditBackColor;
            Width = NORMAL_WIDTH;
            Height = tsOper.Items.Count * (buttonSize.Height + 2) + 4;
            ResumeLayout();

            OnLanguageChanged();
        }

        private ToolStripButton AddButton(ToolStrip strip, Image normal, Image hover, Size size, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton
            {
                AutoSize = false,
                Size = size,
                DisplayStyle = ToolStripItemDisplayStyle.Image,
                Image = normal,
                Margin = new Padding(0, 1, 0, 1)
            };
            button.MouseEnter += (s, e) => button.Image = hover;
            button.MouseLeave += (s, e) => button.Image = normal;
            button.Click += click;
            strip.Items.Add(button);
            return button;
        }

        private void AddShareButton(ShareTarget target, string text, Image image, Size size)
        {
            ToolStripButton button = AddButton(tsShare, image, image, new Size(WIDDER_WIDTH - NORMAL_WIDTH - 2, size.Height), (s, e) =>
            {
                SharingDest = target;
                RaiseEvent(EventType.SharingTo);
            });
            button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.ForeColor = Color.White;
            button.Text = text;
        }

        private void ShowShareTargets(bool show)
        {
            tsShare.Visible = show;
            tsbtnShare.Checked = show;
            Width = show ? WIDDER_WIDTH : NORMAL_WIDTH;
        }

        private void OnDoneClick(object sender, EventArgs e)
        {
            try
            {
                using (ClipboardDestionation clipboard = new ClipboardDestionation())
                {
                    if (!clipboard.Export(Surf))
                        return;
                }
            }
            catch (Exception ex)
            {
                MessageBoxForm.Show(Lang.Get("CommFaildCopyToClipboard") + "\n" + ex.Message, App.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            RaiseEvent(EventType.Finished);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(borderPen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        private void OnLanguageChanged()
        {
            tsbtnDone.Text = tsbtnDone.ToolTipText = Lang.Get("Done");
            tsbtnCancel.Text = tsbtnCancel.ToolTipText = Lang.Get("ButtonCancel");
            tsbtnResume.Text = tsbtnResume.ToolTipText = Lang.Get("ButtonTakeScreenshot");
            tsbtnShare.Text = tsbtnShare.ToolTipText = Lang.Get("ButtonShare");
        }
    }
}
