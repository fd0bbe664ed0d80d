namespace Zenvitor.ScreenRecorder.Controls
{
    partial class SettingCtrlScreenshot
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingCtrlScreenshot));
            this.lblTitle = new System.Windows.Forms.Label();
            this.ichkHideSelf = new ImageCheckBox();
            this.ichkIncludeCursor = new ImageCheckBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(65, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Screenshot";
            // 
            // ichkHideSelf
            // 
            this.ichkHideSelf.BackColor = System.Drawing.Color.Transparent;
            this.ichkHideSelf.Checked = false;
            this.ichkHideSelf.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkHideSelf.CheckedImage")));
            this.ichkHideSelf.CheckOnClick = true;
            this.ichkHideSelf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ichkHideSelf.DescText = "Hide self";
            this.ichkHideSelf.HoverCheckedImg = null;
            this.ichkHideSelf.HoverUncheckedImg = null;
            this.ichkHideSelf.Location = new System.Drawing.Point(64, 52);
            this.ichkHideSelf.Margin = new System.Windows.Forms.Padding(4);
            this.ichkHideSelf.Name = "ichkHideSelf";
            this.ichkHideSelf.Size = new System.Drawing.Size(180, 14);
            this.ichkHideSelf.TabIndex = 39;
            this.ichkHideSelf.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkHideSelf.UncheckedImage")));
            // 
            // ichkIncludeCursor
            // 
            this.ichkIncludeCursor.BackColor = System.Drawing.Color.Transparent;
            this.ichkIncludeCursor.Checked = false;
            this.ichkIncludeCursor.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkIncludeCursor.CheckedImage")));
            this.ichkIncludeCursor.CheckOnClick = true;
            this.ichkIncludeCursor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ichkIncludeCursor.DescText = "Include cursor";
            this.ichkIncludeCursor.HoverCheckedImg = null;
            this.ichkIncludeCursor.HoverUncheckedImg = null;
            this.ichkIncludeCursor.Location = new System.Drawing.Point(64, 74);
            this.ichkIncludeCursor.Margin = new System.Windows.Forms.Padding(4);
            this.ichkIncludeCursor.Name = "ichkIncludeCursor";
            this.ichkIncludeCursor.Size = new System.Drawing.Size(180, 14);
            this.ichkIncludeCursor.TabIndex = 38;
            this.ichkIncludeCursor.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkIncludeCursor.UncheckedImage")));
            // 
            // SettingCtrlScreenshot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ichkHideSelf);
            this.Controls.Add(this.ichkIncludeCursor);
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlScreenshot";
            this.Size = new System.Drawing.Size(560, 352);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private ImageCheckBox ichkHideSelf;
        private ImageCheckBox ichkIncludeCursor;
    }
}
