namespace Zenvitor.ScreenRecorder.Controls
{
    partial class SettingCtrlRecording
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
            this.chkProveEfficiencyOfCollection = new ImageCheckBox();
            this.chkImprovePerformance = new ImageCheckBox();
            this.chkPreventScreenStill = new ImageCheckBox();
            this.chkTranslucentForm = new ImageCheckBox();
            this.chkHideIcon = new ImageCheckBox();
            this.chkHideTaskbar = new ImageCheckBox();
            this.chkCloseScreenProtect = new ImageCheckBox();
            this.chkChangeRegion = new ImageCheckBox();
            this.chkRecordRegionBorder = new ImageCheckBox();
            this.chkAudioTips = new ImageCheckBox();
            this.chkShowCountDown = new ImageCheckBox();
            this.chkRecIncludeMouse = new ImageCheckBox();
            this.chkShowToolbar = new ImageCheckBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(59, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Recording";
            // 
            // chkProveEfficiencyOfCollection
            // 
            this.chkProveEfficiencyOfCollection.Checked = false;
            this.chkProveEfficiencyOfCollection.CheckOnClick = true;
            this.chkProveEfficiencyOfCollection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkProveEfficiencyOfCollection.DescText = "Improeve collection efficiency";
            this.chkProveEfficiencyOfCollection.HoverCheckedImg = null;
            this.chkProveEfficiencyOfCollection.HoverUncheckedImg = null;
            this.chkProveEfficiencyOfCollection.Location = new System.Drawing.Point(64, 483);
            this.chkProveEfficiencyOfCollection.Margin = new System.Windows.Forms.Padding(6);
            this.chkProveEfficiencyOfCollection.Name = "chkProveEfficiencyOfCollection";
            this.chkProveEfficiencyOfCollection.Size = new System.Drawing.Size(213, 16);
            this.chkProveEfficiencyOfCollection.TabIndex = 62;
            this.chkProveEfficiencyOfCollection.TextMaxWidth = 1000;
            this.chkProveEfficiencyOfCollection.ToolTipText = "";
            // 
            // chkImprovePerformance
            // 
            this.chkImprovePerformance.AutoSize = true;
            this.chkImprovePerformance.Checked = false;
            this.chkImprovePerformance.CheckOnClick = true;
            this.chkImprovePerformance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkImprovePerformance.DescText = "Use hard coding";
            this.chkImprovePerformance.HoverCheckedImg = null;
            this.chkImprovePerformance.HoverUncheckedImg = null;
            this.chkImprovePerformance.Location = new System.Drawing.Point(64, 461);
            this.chkImprovePerformance.Margin = new System.Windows.Forms.Padding(6);
            this.chkImprovePerformance.Name = "chkImprovePerformance";
            this.chkImprovePerformance.Size = new System.Drawing.Size(120, 16);
            this.chkImprovePerformance.TabIndex = 61;
            this.chkImprovePerformance.TextMaxWidth = 1000;
            this.chkImprovePerformance.ToolTipText = "";
            // 
            // chkPreventScreenStill
            // 
            this.chkPreventScreenStill.AutoSize = true;
            this.chkPreventScreenStill.Checked = false;
            this.chkPreventScreenStill.CheckOnClick = true;
            this.chkPreventScreenStill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkPreventScreenStill.DescText = "Prevent screen still";
            this.chkPreventScreenStill.HoverCheckedImg = null;
            this.chkPreventScreenStill.HoverUncheckedImg = null;
            this.chkPreventScreenStill.Location = new System.Drawing.Point(64, 430);
            this.chkPreventScreenStill.Margin = new System.Windows.Forms.Padding(6);
            this.chkPreventScreenStill.Name = "chkPreventScreenStill";
            this.chkPreventScreenStill.Size = new System.Drawing.Size(151, 16);
            this.chkPreventScreenStill.TabIndex = 60;
            this.chkPreventScreenStill.TextMaxWidth = 1000;
            this.chkPreventScreenStill.ToolTipText = "";
            // 
            // chkTranslucentForm
            // 
            this.chkTranslucentForm.AutoSize = true;
            this.chkTranslucentForm.Checked = false;
            this.chkTranslucentForm.CheckOnClick = true;
            this.chkTranslucentForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkTranslucentForm.DescText = "Transparent window";
            this.chkTranslucentForm.HoverCheckedImg = null;
            this.chkTranslucentForm.HoverUncheckedImg = null;
            this.chkTranslucentForm.Location = new System.Drawing.Point(64, 408);
            this.chkTranslucentForm.Margin = new System.Windows.Forms.Padding(6);
            this.chkTranslucentForm.Name = "chkTranslucentForm";
            this.chkTranslucentForm.Size = new System.Drawing.Size(139, 16);
            this.chkTranslucentForm.TabIndex = 59;
            this.chkTranslucentForm.TextMaxWidth = 1000;
            this.chkTranslucentForm.ToolTipText = "";
            // 
            // chkHideIcon
            // 
            this.chkHideIcon.AutoSize = true;
            this.chkHideIcon.Checked = false;
            this.chkHideIcon.CheckOnClick = true;
            this.chkHideIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkHideIcon.DescText = "Hide desktop icons";
            this.chkHideIcon.HoverCheckedImg = null;
            this.chkHideIcon.HoverUncheckedImg = null;
            this.chkHideIcon.Location = new System.Drawing.Point(64, 365);
            this.chkHideIcon.Margin = new System.Windows.Forms.Padding(6);
            this.chkHideIcon.Name = "chkHideIcon";
            this.chkHideIcon.Size = new System.Drawing.Size(139, 16);
            this.chkHideIcon.TabIndex = 58;
            this.chkHideIcon.TextMaxWidth = 1000;
            this.chkHideIcon.ToolTipText = "";
            // 
            // chkHideTaskbar
            // 
            this.chkHideTaskbar.AutoSize = true;
            this.chkHideTaskbar.Checked = false;
            this.chkHideTaskbar.CheckOnClick = true;
            this.chkHideTaskbar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkHideTaskbar.DescText = "Auto hide task bar";
            this.chkHideTaskbar.HoverCheckedImg = null;
            this.chkHideTaskbar.HoverUncheckedImg = null;
            this.chkHideTaskbar.Location = new System.Drawing.Point(64, 386);
            this.chkHideTaskbar.Margin = new System.Windows.Forms.Padding(6);
            this.chkHideTaskbar.Name = "chkHideTaskbar";
            this.chkHideTaskbar.Size = new System.Drawing.Size(139, 16);
            this.chkHideTaskbar.TabIndex = 57;
            this.chkHideTaskbar.TextMaxWidth = 1000;
            this.chkHideTaskbar.ToolTipText = "";
            // 
            // chkCloseScreenProtect
            // 
            this.chkCloseScreenProtect.AutoSize = true;
            this.chkCloseScreenProtect.Checked = false;
            this.chkCloseScreenProtect.CheckOnClick = true;
            this.chkCloseScreenProtect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCloseScreenProtect.DescText = "Disable screen saver";
            this.chkCloseScreenProtect.HoverCheckedImg = null;
            this.chkCloseScreenProtect.HoverUncheckedImg = null;
            this.chkCloseScreenProtect.Location = new System.Drawing.Point(64, 343);
            this.chkCloseScreenProtect.Margin = new System.Windows.Forms.Padding(6);
            this.chkCloseScreenProtect.Name = "chkCloseScreenProtect";
            this.chkCloseScreenProtect.Size = new System.Drawing.Size(151, 16);
            this.chkCloseScreenProtect.TabIndex = 56;
            this.chkCloseScreenProtect.TextMaxWidth = 1000;
            this.chkCloseScreenProtect.ToolTipText = "";
            // 
            // chkChangeRegion
            // 
            this.chkChangeRegion.AutoSize = true;
            this.chkChangeRegion.Checked = false;
            this.chkChangeRegion.CheckOnClick = true;
            this.chkChangeRegion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkChangeRegion.DescText = "Allow change region";
            this.chkChangeRegion.HoverCheckedImg = null;
            this.chkChangeRegion.HoverUncheckedImg = null;
            this.chkChangeRegion.Location = new System.Drawing.Point(64, 321);
            this.chkChangeRegion.Margin = new System.Windows.Forms.Padding(6);
            this.chkChangeRegion.Name = "chkChangeRegion";
            this.chkChangeRegion.Size = new System.Drawing.Size(145, 16);
            this.chkChangeRegion.TabIndex = 55;
            this.chkChangeRegion.TextMaxWidth = 1000;
            this.chkChangeRegion.ToolTipText = "";
            // 
            // chkRecordRegionBorder
            // 
            this.chkRecordRegionBorder.AutoSize = true;
            this.chkRecordRegionBorder.Checked = false;
            this.chkRecordRegionBorder.CheckOnClick = true;
            this.chkRecordRegionBorder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRecordRegionBorder.DescText = "Show recording bounds";
            this.chkRecordRegionBorder.HoverCheckedImg = null;
            this.chkRecordRegionBorder.HoverUncheckedImg = null;
            this.chkRecordRegionBorder.Location = new System.Drawing.Point(64, 299);
            this.chkRecordRegionBorder.Margin = new System.Windows.Forms.Padding(6);
            this.chkRecordRegionBorder.Name = "chkRecordRegionBorder";
            this.chkRecordRegionBorder.Size = new System.Drawing.Size(157, 16);
            this.chkRecordRegionBorder.TabIndex = 54;
            this.chkRecordRegionBorder.TextMaxWidth = 1000;
            this.chkRecordRegionBorder.ToolTipText = "";
            // 
            // chkAudioTips
            // 
            this.chkAudioTips.AutoSize = true;
            this.chkAudioTips.Checked = false;
            this.chkAudioTips.CheckOnClick = true;
            this.chkAudioTips.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAudioTips.DescText = "Beep on start";
            this.chkAudioTips.HoverCheckedImg = null;
            this.chkAudioTips.HoverUncheckedImg = null;
            this.chkAudioTips.Location = new System.Drawing.Point(64, 277);
            this.chkAudioTips.Margin = new System.Windows.Forms.Padding(6);
            this.chkAudioTips.Name = "chkAudioTips";
            this.chkAudioTips.Size = new System.Drawing.Size(108, 16);
            this.chkAudioTips.TabIndex = 53;
            this.chkAudioTips.TextMaxWidth = 1000;
            this.chkAudioTips.ToolTipText = "";
            // 
            // chkShowCountDown
            // 
            this.chkShowCountDown.AutoSize = true;
            this.chkShowCountDown.Checked = false;
            this.chkShowCountDown.CheckOnClick = true;
            this.chkShowCountDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkShowCountDown.DescText = "Show count down";
            this.chkShowCountDown.HoverCheckedImg = null;
            this.chkShowCountDown.HoverUncheckedImg = null;
            this.chkShowCountDown.Location = new System.Drawing.Point(64, 230);
            this.chkShowCountDown.Margin = new System.Windows.Forms.Padding(6);
            this.chkShowCountDown.Name = "chkShowCountDown";
            this.chkShowCountDown.Size = new System.Drawing.Size(120, 16);
            this.chkShowCountDown.TabIndex = 52;
            this.chkShowCountDown.TextMaxWidth = 1000;
            this.chkShowCountDown.ToolTipText = "";
            // 
            // chkRecIncludeMouse
            // 
            this.chkRecIncludeMouse.AutoSize = true;
            this.chkRecIncludeMouse.Checked = false;
            this.chkRecIncludeMouse.CheckOnClick = true;
            this.chkRecIncludeMouse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRecIncludeMouse.DescText = "Show cursor in recording";
            this.chkRecIncludeMouse.HoverCheckedImg = null;
            this.chkRecIncludeMouse.HoverUncheckedImg = null;
            this.chkRecIncludeMouse.Location = new System.Drawing.Point(64, 82);
            this.chkRecIncludeMouse.Margin = new System.Windows.Forms.Padding(6);
            this.chkRecIncludeMouse.Name = "chkRecIncludeMouse";
            this.chkRecIncludeMouse.Size = new System.Drawing.Size(176, 16);
            this.chkRecIncludeMouse.TabIndex = 49;
            this.chkRecIncludeMouse.TextMaxWidth = 1000;
            this.chkRecIncludeMouse.ToolTipText = "";
            this.chkRecIncludeMouse.CheckedChanged += new System.EventHandler(this.chkRecIncludeMouse_CheckedChanged);
            // 
            // chkShowToolbar
            // 
            this.chkShowToolbar.Checked = true;
            this.chkShowToolbar.CheckOnClick = true;
            this.chkShowToolbar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkShowToolbar.DescText = "HideToolbar";
            this.chkShowToolbar.HoverCheckedImg = null;
            this.chkShowToolbar.HoverUncheckedImg = null;
            this.chkShowToolbar.Location = new System.Drawing.Point(64, 502);
            this.chkShowToolbar.Margin = new System.Windows.Forms.Padding(6);
            this.chkShowToolbar.Name = "chkHideToolbar";
            this.chkShowToolbar.Size = new System.Drawing.Size(96, 16);
            this.chkShowToolbar.TabIndex = 63;
            this.chkShowToolbar.TextMaxWidth = 1000;
            this.chkShowToolbar.ToolTipText = "";
            this.chkShowToolbar.Visible = true;
            // 
            // SettingCtrlRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkShowToolbar);
            this.Controls.Add(this.chkProveEfficiencyOfCollection);
            this.Controls.Add(this.chkImprovePerformance);
            this.Controls.Add(this.chkPreventScreenStill);
            this.Controls.Add(this.chkTranslucentForm);
            this.Controls.Add(this.chkHideIcon);
            this.Controls.Add(this.chkHideTaskbar);
            this.Controls.Add(this.chkCloseScreenProtect);
            this.Controls.Add(this.chkChangeRegion);
            this.Controls.Add(this.chkRecordRegionBorder);
            this.Controls.Add(this.chkAudioTips);
            this.Controls.Add(this.chkShowCountDown);
            this.Controls.Add(this.chkRecIncludeMouse);
            this.Controls.Add(this.lblTitle);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "SettingCtrlRecording";
            this.Size = new System.Drawing.Size(560, 533);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private ImageCheckBox chkProveEfficiencyOfCollection;
        private ImageCheckBox chkImprovePerformance;
        private ImageCheckBox chkPreventScreenStill;
        private ImageCheckBox chkTranslucentForm;
        private ImageCheckBox chkHideIcon;
        private ImageCheckBox chkHideTaskbar;
        private ImageCheckBox chkCloseScreenProtect;
        private ImageCheckBox chkChangeRegion;
        private ImageCheckBox chkRecordRegionBorder;
        private ImageCheckBox chkAudioTips;
        private ImageCheckBox chkShowCountDown;
        private ImageCheckBox chkRecIncludeMouse;
        private ImageCheckBox chkShowToolbar;
    }
}
