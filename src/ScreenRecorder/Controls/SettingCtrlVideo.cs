/*
 * Edits the video recording settings: output format, a codec for each format, frame rate, bitrate
 * and quality priority. LoadConfigs fills each list from RecordEnv and the language table and
 * turns out-of-range stored values into 0, which means automatic. SaveConfigs parses the edited
 * texts back into AppConfig. Codec picks are held per format in tempPreferedCodecs and passed to
 * CodecProcessor on save. A format change can also store a corrected codec at once.
 */
using Zenvitor.CommUtilities;
using Zenvitor.Utils;
using Zenvitor.Utils.Record;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// 设置录像参数控件
    /// </summary>
    public partial class SettingCtrlVideo : SettingCtrlBase
    {
        /// <summary>
        /// Upper bitrate limit, in kbps as the unit label shows; larger values are saved and loaded
        /// as 0, which means automatic.
        /// </summary>
        readonly int MAX_BITRATE = 20000;
        /// <summary>
        /// MIN_BITRATE and MIN_FRAMERATE are never assigned, so both are 0 and the lower checks
        /// only reject negative values.
        /// </summary>
        readonly int MIN_BITRATE;
        readonly int MAX_FRAMERATE = 60;
        readonly int MIN_FRAMERATE;
        /// <summary>
        /// Stored priority keys, indexed in step with the three entries of cboQuality: index 0 is
        /// Performance, 1 is Balance and 2 is Quality.
        /// </summary>
        readonly string[] videoPrioritys = new string[] { "Performance", "Balance", "Quality" };

        /// <summary>
        /// Maps the output format text to the codec picked for it; the entries are pending until
        /// SaveConfigs passes each pair to CodecProcessor.
        /// </summary>
        Dictionary<string, string> tempPreferedCodecs = new Dictionary<string, string>();

        public SettingCtrlVideo()
        {
            InitializeComponent();

            LoadVisualStyles();

            cboOutputType.ComboBox.SelectedIndexChanged += cboOutputType_SelectedIndexChanged;

            cboCodec.ComboBox.SelectedIndexChanged += cboCodec_SelectedIndexChanged;

            cboFrameRate.TextBox.KeyPress += cboFrameRate_KeyPress;
            cboBitRate.TextBox.KeyPress += cboBitrate_KeyPress;

            // A height of 0 leaves the height unbounded, so the auto-sized tip wraps at 400 scaled
            // pixels and grows downward, which pushes the codec and quality rows lower in
            // UpdateLayout.
            lblFrameRateTip.MaximumSize = DpiHelper.GetScaledSize(400, 0);
        }

        public override void SaveConfigs()
        {
            if (cboOutputType.ComboBox.SelectedItem != null)
            {
                AppConfig.OutputVideoFileFormat = cboOutputType.ComboBox.SelectedItem.ToString();
            }

            int frameRate = 0;
            // TryParse leaves 0 on failure, so text such as the localized "Auto" is saved as 0; a
            // parsed 75 is above MAX_FRAMERATE and is also reset to 0.
            bool result = int.TryParse(cboFrameRate.Text, out frameRate);
            //超出范围也默认使用“自动”
            if (result && (frameRate < MIN_FRAMERATE || frameRate > MAX_FRAMERATE))
            {
                frameRate = 0;
            }
            AppConfig.RecVideoFrameRate = frameRate;

            int bitrate = 0;
            result = int.TryParse(cboBitRate.Text, out bitrate);
            //超出范围也默认使用“自动”
            if (result && (bitrate < MIN_BITRATE || bitrate > MAX_BITRATE))
            {
                bitrate = 0;
            }
            AppConfig.RecVideoBitrate = bitrate;

            // Every format whose codec was changed since the control was created is written, not
            // only the format now shown.
            foreach (KeyValuePair<string, string> item in tempPreferedCodecs)
            {
                CodecProcessor.SetPreferredCodec(item.Key, item.Value);
            }

            // SelectedIndex is -1 when nothing is selected; the range check keeps that value from
            // indexing videoPrioritys.
            if (cboQuality.ComboBox.SelectedIndex >= 0 && cboQuality.ComboBox.SelectedIndex < videoPrioritys.Length)
            {
                AppConfig.RecPriority = videoPrioritys[cboQuality.ComboBox.SelectedIndex];
            }
        }

        public override void LoadConfigs()
        {
            var cbo = cboOutputType.ComboBox;
            AppConfig.OutputVideoFileFormat = ComboBoxExtensions.LoadItemsWithFix(cbo, RecordEnv.VideoFileFormats, AppConfig.OutputVideoFileFormat, "MP4");

            if (AppConfig.RecVideoFrameRate < MIN_FRAMERATE || AppConfig.RecVideoFrameRate > MAX_FRAMERATE)
            {
                AppConfig.RecVideoFrameRate = 0;
            }

            //刷新可选的帧速率列表，根据显示器检测结果
            string[] rateStrs = RecordEnv.FrameRates.Select((rate) => rate == 0 ? LangEx.Get("Auto") : rate.ToString()).ToArray();
            // A 0 in RecordEnv.FrameRates is listed as the localized "Auto" word, matching how
            // SaveConfigs turns text that won't parse back into 0.
            cboFrameRate.ListBox.Items.Clear();
            cboFrameRate.ListBox.Items.AddRange(rateStrs);
            cboFrameRate.Text = AppConfig.RecVideoFrameRate == 0 ? LangEx.Get("Auto") : AppConfig.RecVideoFrameRate.ToString();

            // && binds tighter than ||, so 0 is kept and only negative values or values above
            // 20000 are cleared; for example, 25000 loads as "Auto".
            if (AppConfig.RecVideoBitrate < MIN_BITRATE && AppConfig.RecVideoBitrate != 0 || AppConfig.RecVideoBitrate > MAX_BITRATE)
            {
                AppConfig.RecVideoBitrate = 0;
            }

            //刷新可选的比特率列表
            string[] bitrateStrs = RecordEnv.Bitrates.Select((rate) => rate == 0 ? LangEx.Get("Auto") : rate.ToString()).ToArray();
            cboBitRate.ListBox.Items.Clear();
            cboBitRate.ListBox.Items.AddRange(bitrateStrs);
            cboBitRate.Text = AppConfig.RecVideoBitrate == 0 ? LangEx.Get("Auto") : AppConfig.RecVideoBitrate.ToString();

            cbo = cboQuality.ComboBox;
            var names = new string[] { LangEx.Get("RecordAudioQualityStandard"), LangEx.Get("RecordVideoQualityHigh"), LangEx.Get("RecordQualityPriority") };
            // The combo shows localized names while the config keeps the English priority key;
            // "Balance" is passed as the fallback.
            AppConfig.RecPriority = ComboBoxExtensions.LoadItemsWithFix(cbo, videoPrioritys, AppConfig.RecPriority, "Balance", names);
        }

        public override void Reset()
        {
            base.Reset();
            cboOutputType.ComboBox.SelectedIndex = 0;
            // The "Auto" text does not parse as an integer, so a save that follows stores 0 for
            // both rate fields.
            cboFrameRate.Text = Zenvitor.CommUtilities.Lang.Get("Auto", false, false);
            cboBitRate.Text = Zenvitor.CommUtilities.Lang.Get("Auto", false, false);
            cboCodec.ComboBox.SelectedIndex = 0;
            cboQuality.ComboBox.SelectedIndex = 1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Size size = DpiHelper.GetScaledSize(4, 4);
            // Draws a 4-pixel bullet before the frame-rate tip. All drop-downs share one Left, and
            // the tip starts 6 scaled pixels right of it, so the dot sits just left of the text, 6
            // scaled pixels below the tip's top.
            e.Graphics.FillEllipse(Brushes.Black, cboBitRate.Left, lblFrameRateTip.Top + DpiHelper.GetScaledValue(6, DpiHelper.ScaleXY.Y), size.Width, size.Height);
        }

        private void cboOutputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ext = cboOutputType.ComboBox.SelectedItem.ToString();
            // Codecs are looked up by the lower-case extension, while tempPreferedCodecs and
            // CodecProcessor use the format text as shown.
            string[] codecs = RecVideo.GetVideoCodecs(ext.ToLower());
            if (codecs != null && codecs.Length > 0)
            {
                string defaultCodec = codecs[0];
                //判断是否存在临时修改的设置
                string tempUse = "";
                // A pending pick from tempPreferedCodecs wins; if none is set, the persisted
                // preference for the format is used.
                if (tempPreferedCodecs.ContainsKey(ext))
                {
                    tempUse = tempPreferedCodecs[ext];
                }
                if (string.IsNullOrEmpty(tempUse))
                {
                    tempUse = CodecProcessor.GetPreferredCodec(ext);
                }

                string codecUse = ComboBoxExtensions.LoadItemsWithFix(cboCodec.ComboBox, codecs, tempUse, defaultCodec);
                // If the list settles on a codec other than the wanted one, that codec goes to
                // CodecProcessor right away, not only on save.
                if (codecUse != tempUse)
                {
                    CodecProcessor.SetPreferredCodec(ext, codecUse);
                }
            }
            // When no codecs are found, the list is not reloaded, so the enabled state reflects
            // whatever items it still holds.
            cboCodec.ComboBox.Enabled = cboCodec.ComboBox.Items.Count > 0;
        }

        private void cboCodec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCodec.ComboBox.SelectedItem != null && cboOutputType.ComboBox.SelectedItem != null)
            {
                string ext = cboOutputType.ComboBox.SelectedItem.ToString();
                string codec = cboCodec.ComboBox.SelectedItem.ToString();
                if (tempPreferedCodecs.ContainsKey(ext))
                {
                    tempPreferedCodecs[ext] = codec;
                }
                else
                    tempPreferedCodecs.Add(ext, codec);
            }
        }

        protected override void OnLanguageChanged()
        {
            lblOutputType.Text = LangEx.Get("OptionsOutputType");
            lblTitle.Text = LangEx.Get("OptionsVideo");
            lblFrameRate.Text = LangEx.Get("OptionsFrameRate");
            lblFrameRateTip.Text = LangEx.Get("OptionsFrameRateTip");
            lblBitRate.Text = LangEx.Get("OptionsBitrate");
            lblEditor.Text = LangEx.Get("OptionsCodec");
            lblQuality.Text = LangEx.Get("OptionsQuality");

            UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();
            cboBitRate.AutoSize = cboOutputType.AutoSize = cboCodec.AutoSize = cboQuality.AutoSize = cboFrameRate.AutoSize = false;

            cboBitRate.Height = cboOutputType.Height = cboCodec.Height = cboQuality.Height = cboFrameRate.Height = DpiProcessor.GetScaledValue(30, ScaleXY.Y);

            // The rows stack down from the title, each label placed below the previous one's
            // bottom; the tip row uses a 16-pixel gap scaled on the X axis.
            lblOutputType.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue(16, ScaleXY.Y);
            lblFrameRate.Top = lblOutputType.Bottom + DpiProcessor.GetScaledValue(36, ScaleXY.Y);
            lblBitRate.Top = lblFrameRate.Bottom + DpiProcessor.GetScaledValue(36, ScaleXY.Y);
            lblFrameRateTip.Top = lblBitRate.Bottom + DpiHelper.GetScaledValue(16, DpiHelper.ScaleXY.X);
            lblEditor.Top = lblFrameRateTip.Bottom + DpiProcessor.GetScaledValue(20, ScaleXY.Y);
            lblQuality.Top = lblEditor.Bottom + DpiProcessor.GetScaledValue(36, ScaleXY.Y);

            lblUnit.Top = lblBitRate.Top + (lblBitRate.Height - lblUnit.Height) / 2;

            SetLabelLeft();

            // Each drop-down is centred on its label: with a 16-pixel label and a 30-pixel box,
            // (16 - 30) / 2 = -7, so the box starts 7 pixels above the label.
            cboBitRate.Top = lblBitRate.Top + (lblBitRate.Height - cboBitRate.Height) / 2;
            cboOutputType.Top = lblOutputType.Top + (lblOutputType.Height - cboOutputType.Height) / 2;
            cboCodec.Top = lblEditor.Top + (lblEditor.Height - cboCodec.Height) / 2;
            cboFrameRate.Top = lblFrameRate.Top + (lblFrameRate.Height - cboFrameRate.Height) / 2;
            cboQuality.Top = lblQuality.Top + (lblQuality.Height - cboQuality.Height) / 2;

            int dx = DpiProcessor.GetScaledValue(12, ScaleXY.X);
            // All drop-downs share one column, 12 scaled pixels right of the output-type label;
            // OnPaint uses that shared Left to place the bullet.
            cboOutputType.Left = cboQuality.Left = cboFrameRate.Left = cboCodec.Left = cboBitRate.Left = lblOutputType.Right + dx;

            lblFrameRateTip.Left = cboFrameRate.Left + DpiHelper.GetScaledValue(6, DpiHelper.ScaleXY.X);
            lblUnit.Left = cboBitRate.Right + DpiProcessor.GetScaledValue(15, ScaleXY.X);

            this.Height = cboQuality.Bottom + DpiHelper.GetScaledValue(6, DpiHelper.ScaleXY.X);

            this.ResumeLayout();
        }

        private void LoadVisualStyles()
        {
            // Setting the control font lets the child labels inherit Font12, except the title,
            // which gets Font14.
            this.Font = Fonts.Font12;
            lblTitle.Font = Fonts.Font14;

            Color color = Color.FromArgb(52, 52, 52);
            cboBitRate.TextBox.ForeColor = cboFrameRate.TextBox.ForeColor = color;

            //下拉框ComboBox
            cboCodec.ComboBox.ForeColor = cboOutputType.ComboBox.ForeColor = cboQuality.ComboBox.ForeColor = color;
        }

        private void SetLabelLeft()
        {
            using (Graphics g = this.CreateGraphics())
            {
                // lblOutputType is not in this list; its right edge is the line the other four
                // labels are aligned to.
                Label[] labels = new Label[] { lblBitRate, lblEditor, lblFrameRate, lblQuality };
                for (int i = 0; i < 4; ++i)
                {
                    SizeF size = g.MeasureString(labels[i].Text, labels[i].Font);
                    // Example: with lblOutputType.Right at 114 and a measured width of 41.6, the
                    // label's Left becomes 114 - 41 = 73.
                    labels[i].Left = lblOutputType.Right - (int)size.Width;
                }
            }
        }

        private void cboFrameRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, Backspace and '.' reach the text box; any other key is swallowed by setting
            // Handled.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != (char)Keys.Back && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        private void cboBitrate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same filter as the frame rate box but without '.', so only digits and Backspace
            // get through.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    e.Handled = true;
                }
            }
        }
    }
}
