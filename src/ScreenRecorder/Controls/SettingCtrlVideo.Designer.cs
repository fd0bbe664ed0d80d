using Zenvitor.CommUtilities;
using Zenvitor.Utils;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder.Controls
{
    partial class SettingCtrlVideo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.cboQuality = new RoundDropDownList();
            this.lblQuality = new System.Windows.Forms.Label();
            this.cboCodec = new RoundDropDownList();
            this.lblEditor = new System.Windows.Forms.Label();
            this.cboFrameRate = new RoundDropDown();
            this.lblBitRate = new System.Windows.Forms.Label();
            this.cboBitRate = new RoundDropDown();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.cboOutputType = new RoundDropDownList();
            this.lblOutputType = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblFrameRateTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(35, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Video";
            // 
            // cboQuality
            // 
            this.cboQuality.Font = new System.Drawing.Font("Arial", 9F);
            this.cboQuality.Location = new System.Drawing.Point(142, 208);
            this.cboQuality.Name = "cboQuality";
            this.cboQuality.Size = new System.Drawing.Size(200, 20);
            this.cboQuality.TabIndex = 44;
            // 
            // lblQuality
            // 
            this.lblQuality.AutoSize = true;
            this.lblQuality.Location = new System.Drawing.Point(99, 211);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(29, 12);
            this.lblQuality.TabIndex = 43;
            this.lblQuality.Text = "品质";
            this.lblQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCodec
            // 
            this.cboCodec.Font = new System.Drawing.Font("Arial", 9F);
            this.cboCodec.Location = new System.Drawing.Point(142, 148);
            this.cboCodec.Name = "cboCodec";
            this.cboCodec.Size = new System.Drawing.Size(200, 20);
            this.cboCodec.TabIndex = 42;
            // 
            // lblEditor
            // 
            this.lblEditor.AutoSize = true;
            this.lblEditor.Location = new System.Drawing.Point(87, 151);
            this.lblEditor.Name = "lblEditor";
            this.lblEditor.Size = new System.Drawing.Size(41, 12);
            this.lblEditor.TabIndex = 41;
            this.lblEditor.Text = "编辑器";
            this.lblEditor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFrameRate
            // 
            this.cboFrameRate.BackColor = System.Drawing.Color.Transparent;
            this.cboFrameRate.Font = new System.Drawing.Font("Arial", 9F);
            this.cboFrameRate.Location = new System.Drawing.Point(142, 47);
            this.cboFrameRate.Name = "cboFrameRate";
            this.cboFrameRate.ReadOnly = false;
            this.cboFrameRate.Size = new System.Drawing.Size(200, 20);
            this.cboFrameRate.StartInput = false;
            this.cboFrameRate.TabIndex = 40;
            // 
            // lblBitRate
            // 
            this.lblBitRate.AutoSize = true;
            this.lblBitRate.Location = new System.Drawing.Point(87, 95);
            this.lblBitRate.Name = "lblBitRate";
            this.lblBitRate.Size = new System.Drawing.Size(41, 12);
            this.lblBitRate.TabIndex = 39;
            this.lblBitRate.Text = "比特率";
            this.lblBitRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBitRate
            // 
            this.cboBitRate.BackColor = System.Drawing.Color.Transparent;
            this.cboBitRate.Font = new System.Drawing.Font("Arial", 9F);
            this.cboBitRate.Location = new System.Drawing.Point(142, 92);
            this.cboBitRate.Name = "cboBitRate";
            this.cboBitRate.ReadOnly = false;
            this.cboBitRate.Size = new System.Drawing.Size(200, 20);
            this.cboBitRate.StartInput = false;
            this.cboBitRate.TabIndex = 38;
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.AutoSize = true;
            this.lblFrameRate.Location = new System.Drawing.Point(61, 47);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size(41, 12);
            this.lblFrameRate.TabIndex = 37;
            this.lblFrameRate.Text = "帧速率";
            this.lblFrameRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboOutputType
            // 
            this.cboOutputType.Font = new System.Drawing.Font("Arial", 9F);
            this.cboOutputType.Location = new System.Drawing.Point(214, -46);
            this.cboOutputType.Name = "cboOutputType";
            this.cboOutputType.Size = new System.Drawing.Size(200, 20);
            this.cboOutputType.TabIndex = 36;
            // 
            // lblOutputType
            // 
            this.lblOutputType.AutoSize = true;
            this.lblOutputType.Location = new System.Drawing.Point(61, 40);
            this.lblOutputType.Name = "lblOutputType";
            this.lblOutputType.Size = new System.Drawing.Size(53, 12);
            this.lblOutputType.TabIndex = 35;
            this.lblOutputType.Text = "输出格式";
            this.lblOutputType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(374, 95);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 45;
            this.lblUnit.Text = "kbps";
            // 
            // lblFrameRateTip
            // 
            this.lblFrameRateTip.AutoSize = true;
            this.lblFrameRateTip.Location = new System.Drawing.Point(142, 118);
            this.lblFrameRateTip.Name = "lblFrameRateTip";
            this.lblFrameRateTip.Size = new System.Drawing.Size(89, 12);
            this.lblFrameRateTip.TabIndex = 46;
            this.lblFrameRateTip.Text = "Frame rate tip";
            // 
            // SettingCtrlVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblFrameRateTip);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.cboQuality);
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.cboCodec);
            this.Controls.Add(this.lblEditor);
            this.Controls.Add(this.cboFrameRate);
            this.Controls.Add(this.lblBitRate);
            this.Controls.Add(this.cboBitRate);
            this.Controls.Add(this.lblFrameRate);
            this.Controls.Add(this.cboOutputType);
            this.Controls.Add(this.lblOutputType);
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlVideo";
            this.Size = new System.Drawing.Size(560, 282);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private RoundDropDownList cboQuality;
        private System.Windows.Forms.Label lblQuality;
        private RoundDropDownList cboCodec;
        private System.Windows.Forms.Label lblEditor;
        private RoundDropDown cboFrameRate;
        private System.Windows.Forms.Label lblBitRate;
        private RoundDropDown cboBitRate;
        private System.Windows.Forms.Label lblFrameRate;
        private RoundDropDownList cboOutputType;
        private System.Windows.Forms.Label lblOutputType;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblFrameRateTip;
    }
}
