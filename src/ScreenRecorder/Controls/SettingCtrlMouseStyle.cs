/*
 * A settings page for mouse effects during recording. It has a master toggle for button animation
 * that enables or disables every other control, a click-animation toggle with left and right
 * colour swatches, and a hotspot toggle with a colour swatch and a size slider. LoadConfigs sets
 * the font, scales the swatch sizes and then copies AppConfig values into the controls, and
 * SaveConfigs copies them back. OnLanguageChanged sets the texts and then lays out the rows top to
 * bottom. Dragging the slider shows a preview tip. On release, a worker thread waits two seconds
 * and then hides the tip.
 */
using Zenvitor.CommUtilities;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace Zenvitor.ScreenRecorder.Controls
{
    public partial class SettingCtrlMouseStyle : SettingCtrlBase
    {
        /// <summary>
        /// Holds the delay thread started when a slider drag ends. HotspotSizeChanged aborts and
        /// joins it if it is still running, so an earlier delay can't hide the tip during a new
        /// drag.
        /// </summary>
        private Thread thread;
        private bool hideTips;

        /// <summary>
        /// Setting true hides the preview tip. Setting false only stores the flag and does not show
        /// the tip; HotspotSizeChanged is what makes it visible.
        /// </summary>
        public bool HideTips
        {
            get
            {
                return hideTips;
            }
            set
            {
                if (value)
                {
                    imageTip1.Visible = false;
                }
                hideTips = value;
            }
        }

        /// <summary>
        /// The slider's show event is handled by HotspotSizeChanged and its close event by
        /// HotspotSizeStopChanged. Together they pair the live preview with the delayed hide.
        /// </summary>
        public SettingCtrlMouseStyle()
        {
            InitializeComponent();

            lblSize.OnImageTipsShow += HotspotSizeChanged;
            lblSize.OnImageTipsClose += HotspotSizeStopChanged;
        }

        public override void SaveConfigs()
        {
            SaveConfigData();
        }

        public override void LoadConfigs()
        {
            this.Font = Fonts.Font12;
            AdjustDpiSettings();
            LoadConfigData();
        }

        /// <summary>
        /// Defaults: all three toggles off, red left clicks, blue right clicks, hotspot colour
        /// (0,156,255) and size 20, so the size label reads "20px". The preview tip takes the
        /// hotspot colour so it shows the current choice.
        /// </summary>
        public override void Reset()
        {
            base.Reset();

            chkAnimateBtns.Checked = chkAnimateClicks.Checked = chkMouseHotSpot.Checked = false;
            lblChoseLColor.Color = Color.Red;
            lblChoseRColor.Color = Color.Blue;
            lblChoseHotSpotColor.ForeColor = Color.FromArgb(0, 156, 255);
            imageTip1.ForeColor = lblChoseHotSpotColor.ForeColor;
            lblSize.ObjectSize = 20;
            lblSizeNum.Text = lblSize.ObjectSize.ToString() + "px";
            // Invalidate makes the label repaint with the new text.
            lblSizeNum.Invalidate();
        }

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("OptionsMouseStyle");
            chkAnimateBtns.DescText = LangEx.Get("OptionsAnimateMouseButtons");
            chkAnimateClicks.DescText = LangEx.Get("OptionsAnimateMouseClicks");
            lblLeftColor.Text = LangEx.Get("OptionsLeftClickColor");
            lblRightColor.Text = LangEx.Get("OptionsRightClickColor");
            chkMouseHotSpot.DescText = LangEx.Get("OptionsShowMouseHotspot");
            lblHotSpotColor.Text = LangEx.Get("OptionsHotspotColor");
            lblHotSpotSize.Text = LangEx.Get("OptionsHotspotSize");

            UpdateLayout();
        }

        /// <summary>
        /// Each row's Top comes from the Bottom of the row above plus a DPI-scaled gap, so these
        /// statements must keep their order. Heights and widths are set before any Left or Top that
        /// depends on them.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            lblTitle.Font = Fonts.Font14;
            lblLeftColor.Font = lblRightColor.Font  = lblHotSpotColor.Font = lblHotSpotSize.Font = Fonts.Font12;

            // All three colour labels get the same scaled height so their rows line up.
            lblRightColor.Height = lblHotSpotColor.Height = lblLeftColor.Height = DpiProcessor.GetScaledValue(24, ScaleXY.Y);
            lblLeftColor.Width += 4;
            lblChoseLColor.Left = lblLeftColor.Right + 1;
            lblRightColor.Width += 4;
            lblChoseRColor.Left = lblRightColor.Right + 1;
            lblHotSpotColor.Width += 4;
            lblChoseHotSpotColor.Left = lblHotSpotColor.Right + 1;

            // The three toggles share the same checked and unchecked images, the same left edge
            // and the same font.
            ImageCheckBox[] cks = new ImageCheckBox[] { chkAnimateBtns, chkAnimateClicks, chkMouseHotSpot };
            for (int i = 0; i < cks.Length; i++)
            {
                cks[i].CheckedImage = ResMgr.Table.OptionsDown;
                cks[i].UncheckedImage = ResMgr.Table.Options;
                cks[i].Left = chkAnimateBtns.Left;
                cks[i].Font = Fonts.Font12;
            }

            chkAnimateBtns.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue(9, ScaleXY.Y);
            chkAnimateClicks.Top = chkAnimateBtns.Bottom + DpiProcessor.GetScaledValue(14, ScaleXY.Y);
            lblLeftColor.Left = chkAnimateClicks.Left + DpiProcessor.GetScaledValue(20, ScaleXY.X);
            lblRightColor.Left = lblLeftColor.Left;
            lblLeftColor.Top = lblRightColor.Top = chkAnimateClicks.Bottom + DpiProcessor.GetScaledValue(14, ScaleXY.Y);
            lblChoseLColor.Left = lblLeftColor.Right + DpiProcessor.GetScaledValue(5, ScaleXY.X);
            lblRightColor.Left = lblChoseLColor.Right + DpiProcessor.GetScaledValue(26, ScaleXY.X);
            lblChoseRColor.Left = lblRightColor.Right + DpiProcessor.GetScaledValue(5, ScaleXY.X);
            // A zero gap puts the hotspot toggle directly under the right-colour row.
            chkMouseHotSpot.Top = lblChoseRColor.Bottom + DpiProcessor.GetScaledValue(0, ScaleXY.Y);
            lblHotSpotColor.Left = lblHotSpotSize.Left = chkAnimateClicks.Left + DpiProcessor.GetScaledValue(20, ScaleXY.X);
            lblHotSpotColor.Top = chkMouseHotSpot.Bottom + DpiProcessor.GetScaledValue(14, ScaleXY.Y);
            lblChoseHotSpotColor.Left = lblHotSpotColor.Right + DpiProcessor.GetScaledValue(2, ScaleXY.X);
            lblHotSpotSize.Top = lblHotSpotColor.Bottom + DpiProcessor.GetScaledValue(10, ScaleXY.Y);
            lblSize.Left = lblHotSpotSize.Right + DpiProcessor.GetScaledValue(12, ScaleXY.X);

            UIHelper.GetControlVerticalCenter(lblChoseLColor, lblLeftColor);
            UIHelper.GetControlVerticalCenter(lblChoseRColor, lblRightColor);
            UIHelper.GetControlVerticalCenter(lblSize, lblHotSpotSize);
            UIHelper.GetControlVerticalCenter(lblChoseHotSpotColor, lblHotSpotColor);

            // The preview tip sits below the slider. The control's height ends 5 px below the tip,
            // so space stays reserved even while the tip is hidden.
            imageTip1.ImageSize = DpiProcessor.GetScaledSize(new Size(66, 74));
            imageTip1.BorderImage = ResMgr.Table.Frame;

            imageTip1.Top = lblSize.Bottom + DpiProcessor.GetScaledValue(8, ScaleXY.Y);
            this.Height = imageTip1.Bottom + 5;
            UIHelper.GetControlVerticalCenter(lblSizeNum, lblSize);
            // The size text is placed after the slider's right edge, so the slider must be
            // positioned first.
            lblSizeNum.Left = lblSize.Right + DpiProcessor.GetScaledValue(14, ScaleXY.X);

            this.ResumeLayout();
        }

        private void chkAnimateClicks_CheckedChanged(object sender, EventArgs e)
        {
            chkAnimateClicks_CheckedChanged();
        }

        /// <summary>
        /// This parameterless form lets chkAnimateBtns_CheckedChanged reapply the click row state
        /// without event arguments. The swatches and labels follow the check, and the labels turn
        /// black (0,0,0) when on and grey (204,204,204) when off.
        /// </summary>
        private void chkAnimateClicks_CheckedChanged()
        {
            lblChoseLColor.Enabled = lblChoseRColor.Enabled = lblLeftColor.Enabled = lblRightColor.Enabled = chkAnimateClicks.Checked;

            if (chkAnimateClicks.Checked)
            {
                lblLeftColor.ForeColor = lblRightColor.ForeColor = Color.FromArgb(0, 0, 0);
            }
            else
            {
                lblLeftColor.ForeColor = lblRightColor.ForeColor = Color.FromArgb(204, 204, 204);
            }
        }

        private void chkMouseHotSpot_CheckedChanged(object sender, EventArgs e)
        {
            chkMouseHotSpot_CheckedChanged();
        }

        /// <summary>
        /// Same pattern for the hotspot row: the hotspot swatch and size slider follow the check,
        /// and their labels turn black or grey.
        /// </summary>
        private void chkMouseHotSpot_CheckedChanged()
        {
            lblChoseHotSpotColor.Enabled = lblSize.Enabled = chkMouseHotSpot.Checked;
            if (chkMouseHotSpot.Checked)
            {
                lblHotSpotColor.ForeColor = lblHotSpotSize.ForeColor = Color.FromArgb(0, 0, 0);
            }
            else
            {
                lblHotSpotColor.ForeColor = lblHotSpotSize.ForeColor = Color.FromArgb(204, 204, 204);
            }
        }

        private void lblChoseLColor_Click(object sender, EventArgs e)
        {
            ChooseColorForLabel(ref lblChoseLColor);
        }

        private void lblChoseRColor_Click(object sender, EventArgs e)
        {
            ChooseColorForLabel(ref lblChoseRColor);
        }

        /// <summary>
        /// The hotspot colour is kept in the ImageTip's ForeColor, not in a Color property. The tip
        /// is re-synced after the dialog whatever the result; on Cancel it just copies the
        /// unchanged colour again.
        /// </summary>
        private void lblChoseHotSpotColor_Click(object sender, EventArgs e)
        {
            using (var dialog = new ColorDialog())
            {
                var result = dialog.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    lblChoseHotSpotColor.ForeColor = dialog.Color;
                }
            }
            imageTip1.ForeColor = lblChoseHotSpotColor.ForeColor;
        }

        private void chkMouseHotSpot_BackColorChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The master toggle sets Enabled on every child control except itself and the title. When
        /// it is turned back on, both sub-handlers run again, so rows whose own toggle is off
        /// become disabled again. For example, with Btns on and Clicks off, the loop enables
        /// everything and then the click swatches are disabled and their labels greyed.
        /// </summary>
        private void chkAnimateBtns_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control control in Controls)
            {
                if(control != chkAnimateBtns && control != lblTitle)
                {
                    control.Enabled = chkAnimateBtns.Checked;
                }
            }

            if (chkAnimateBtns.Checked)
            {
                chkMouseHotSpot_CheckedChanged();
                chkAnimateClicks_CheckedChanged();
            }
        }

        /// <summary>
        /// The dialog is owned by this control, so it is modal over the settings page. The chosen
        /// colour is written to the passed swatch only on OK.
        /// </summary>
        private void ChooseColorForLabel(ref ColorCursor lbl)
        {
            using (var dialog = new ColorDialog())
            {
                var result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    lbl.Color = dialog.Color;
                }
            }
        }
        /// <summary>
        /// The hotspot swatch is scaled to 20x20 with a circle radius of 8. The click swatches are
        /// scaled to 30x30.
        /// </summary>
        private void AdjustDpiSettings()
        {
            lblChoseHotSpotColor.Size = DpiProcessor.GetScaledSize(20, 20);
            lblChoseHotSpotColor.CircleRadius = DpiProcessor.GetScaledValue(8, ScaleXY.X);
            lblChoseLColor.Size = lblChoseRColor.Size = DpiProcessor.GetScaledSize(30, 30);
        }

        /// <summary>
        /// The size text is built from the stored size, not read back from the slider.
        /// </summary>
        private void LoadConfigData()
        {
            chkAnimateBtns.Checked = AppConfig.RecAnimateButtonEnabled;
            chkAnimateClicks.Checked = AppConfig.RecAnimateClickEnabled;
            lblChoseLColor.Color = AppConfig.RecAnimateLeftColor;
            lblChoseRColor.Color = AppConfig.RecAnimateRightColor;
            chkMouseHotSpot.Checked = AppConfig.RecHotspotEnabled;
            lblChoseHotSpotColor.ForeColor = AppConfig.RecHotspotColor;
            lblSize.ObjectSize = AppConfig.RecHotspotSize;
            imageTip1.ForeColor = AppConfig.RecHotspotColor;
            lblSizeNum.Text = AppConfig.RecHotspotSize.ToString() + "px";
        }

        /// <summary>
        /// The hotspot colour is read from the swatch's ForeColor and the size from the slider's
        /// ObjectSize. Tip visibility is not saved.
        /// </summary>
        private void SaveConfigData()
        {
            AppConfig.RecAnimateButtonEnabled = chkAnimateBtns.Checked;
            AppConfig.RecAnimateClickEnabled = chkAnimateClicks.Checked;
            AppConfig.RecAnimateLeftColor = lblChoseLColor.Color;
            AppConfig.RecAnimateRightColor = lblChoseRColor.Color;
            AppConfig.RecHotspotEnabled = chkMouseHotSpot.Checked;
            AppConfig.RecHotspotColor = lblChoseHotSpotColor.ForeColor;
            AppConfig.RecHotspotSize = lblSize.ObjectSize;
        }
        
        /// <summary>
        /// Centres the tip over the slider thumb: slider Left + SlipperLeft − half the tip width +
        /// a scaled 3. For example, with Left 71, SlipperLeft 50 and tip width 82, that gives
        /// 71+50−41+3 = 83 before scaling. The radius uses integer halving, so a size of 21 gives a
        /// radius of 10.
        /// </summary>
        private void HotspotSizeChanged(object sender, EventArgs e)
        {
            if (thread != null)
            {
                if (thread.IsAlive)
                {
                    thread.Abort();
                    thread.Join();
                }
            }
            SizeLabel lbl = sender as SizeLabel;
            imageTip1.Left = lbl.SlipperLeft - imageTip1.Width / 2 + lbl.Left + DpiProcessor.GetScaledValue(3, ScaleXY.X);
            imageTip1.CircleRadius = lbl.ObjectSize / 2;
            imageTip1.Visible = true;
            lblSizeNum.Text = lbl.ObjectSize.ToString() + "px";
            lblSizeNum.Invalidate();
        }

        /// <summary>
        /// Each release starts a new thread. Setting HideTips to false only clears the flag.
        /// </summary>
        private void HotspotSizeStopChanged(object sender, EventArgs e)
        {
            HideTips = false;
            thread = new Thread(new ThreadStart(this.HideImageTips));
            thread.Start();
        }

        /// <summary>
        /// Runs on the worker thread and sleeps 2000 ms. It then hands the hide to
        /// SafeInvokeCallback through a MethodInvoker instead of setting imageTip1 directly from
        /// this thread.
        /// </summary>
        private void HideImageTips()
        {
            Thread.Sleep(2000);
            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                HideTips = true;
            }));
        }
    }
}
