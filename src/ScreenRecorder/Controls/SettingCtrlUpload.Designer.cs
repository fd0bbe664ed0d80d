namespace Zenvitor.ScreenRecorder.Controls
{
    partial class SettingCtrlUpload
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingCtrlUpload));
            this.chkOpenWebPage = new ImageCheckBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkOpenWebPage
            // 
            this.chkOpenWebPage.AutoSize = true;
            this.chkOpenWebPage.Checked = false;
            this.chkOpenWebPage.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOpenWebPage.CheckedImage")));
            this.chkOpenWebPage.CheckOnClick = true;
            this.chkOpenWebPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkOpenWebPage.DescText = "Open webpage after upload";
            this.chkOpenWebPage.HoverCheckedImg = null;
            this.chkOpenWebPage.HoverUncheckedImg = null;
            this.chkOpenWebPage.Location = new System.Drawing.Point(64, 39);
            this.chkOpenWebPage.Name = "chkOpenWebPage";
            this.chkOpenWebPage.Size = new System.Drawing.Size(182, 16);
            this.chkOpenWebPage.TabIndex = 32;
            this.chkOpenWebPage.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOpenWebPage.UncheckedImage")));
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTitle.TabIndex = 31;
            this.lblTitle.Text = "Upload";
            // 
            // SettingCtrlUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkOpenWebPage);
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlUpload";
            this.Size = new System.Drawing.Size(560, 84);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ImageCheckBox chkOpenWebPage;
        private System.Windows.Forms.Label lblTitle;
    }
}
