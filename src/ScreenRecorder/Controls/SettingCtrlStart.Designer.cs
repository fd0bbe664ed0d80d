namespace Zenvitor.ScreenRecorder.Controls
{
    partial class SettingCtrlStart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingCtrlStart));
            this.lblTitle = new System.Windows.Forms.Label();
            this.chkRunWithWindows = new ImageCheckBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(35, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Start";
            // 
            // chkRunWithWindows
            // 
            this.chkRunWithWindows.AutoSize = true;
            this.chkRunWithWindows.Checked = false;
            this.chkRunWithWindows.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRunWithWindows.CheckedImage")));
            this.chkRunWithWindows.CheckOnClick = true;
            this.chkRunWithWindows.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRunWithWindows.DescText = "Start with windows";
            this.chkRunWithWindows.HoverCheckedImg = null;
            this.chkRunWithWindows.HoverUncheckedImg = null;
            this.chkRunWithWindows.Location = new System.Drawing.Point(64, 38);
            this.chkRunWithWindows.Name = "chkRunWithWindows";
            this.chkRunWithWindows.Size = new System.Drawing.Size(139, 16);
            this.chkRunWithWindows.TabIndex = 32;
            this.chkRunWithWindows.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkRunWithWindows.UncheckedImage")));
            // 
            // SettingCtrlStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkRunWithWindows);
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlStart";
            this.Size = new System.Drawing.Size(560, 84);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private ImageCheckBox chkRunWithWindows;
    }
}
