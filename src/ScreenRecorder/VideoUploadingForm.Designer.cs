namespace Zenvitor.ScreenRecorder
{
    partial class VideoUploadingForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoUploadingForm));
            this.lblPasswordTips = new System.Windows.Forms.Label();
            this.splitter = new System.Windows.Forms.Splitter();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnOK = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.btnCancel = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picUpload = new System.Windows.Forms.PictureBox();
            this.pgbUpload = new Zenvitor.ScreenRecorder.Controls.UploadProgressBar();
            this.chkNeedPassword = new Zenvitor.ScreenRecorder.Controls.ImageCheckBox();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnSeePassword = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.pnlPassword = new System.Windows.Forms.Panel();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpload)).BeginInit();
            this.pnlPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPasswordTips
            // 
            this.lblPasswordTips.AutoSize = true;
            this.lblPasswordTips.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordTips.Location = new System.Drawing.Point(567, 598);
            this.lblPasswordTips.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblPasswordTips.MaximumSize = new System.Drawing.Size(438, 0);
            this.lblPasswordTips.Name = "lblPasswordTips";
            this.lblPasswordTips.Size = new System.Drawing.Size(141, 24);
            this.lblPasswordTips.TabIndex = 20;
            this.lblPasswordTips.Text = "PasswordTips";
            this.lblPasswordTips.Visible = false;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.splitter.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter.Location = new System.Drawing.Point(0, 747);
            this.splitter.Margin = new System.Windows.Forms.Padding(5);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(1050, 2);
            this.splitter.TabIndex = 18;
            this.splitter.TabStop = false;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnOK);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 749);
            this.pnlButton.Margin = new System.Windows.Forms.Padding(5);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(1050, 91);
            this.pnlButton.TabIndex = 19;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnOK.Enabled = false;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new System.Drawing.Point(630, 21);
            this.btnOK.Margin = new System.Windows.Forms.Padding(5);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnOK.Size = new System.Drawing.Size(175, 46);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.ToolTipText = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(840, 21);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnCancel.Size = new System.Drawing.Size(175, 46);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipText = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(30, 301);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(116, 24);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "Description";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(30, 135);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(48, 24);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Title";
            // 
            // picUpload
            // 
            this.picUpload.Location = new System.Drawing.Point(595, 178);
            this.picUpload.Margin = new System.Windows.Forms.Padding(5);
            this.picUpload.Name = "picUpload";
            this.picUpload.Size = new System.Drawing.Size(420, 238);
            this.picUpload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpload.TabIndex = 0;
            this.picUpload.TabStop = false;
            this.picUpload.Paint += new System.Windows.Forms.PaintEventHandler(this.picUpload_Paint);
            // 
            // pgbUpload
            // 
            this.pgbUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.pgbUpload.ForeColor = System.Drawing.Color.White;
            this.pgbUpload.IsUploading = false;
            this.pgbUpload.Location = new System.Drawing.Point(593, 427);
            this.pgbUpload.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pgbUpload.Maximum = ((long)(100));
            this.pgbUpload.Minimum = ((long)(0));
            this.pgbUpload.Name = "pgbUpload";
            this.pgbUpload.Size = new System.Drawing.Size(420, 35);
            this.pgbUpload.TabIndex = 17;
            this.pgbUpload.Value = ((long)(0));
            // 
            // chkNeedPassword
            // 
            this.chkNeedPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkNeedPassword.Checked = false;
            this.chkNeedPassword.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkNeedPassword.CheckedImage")));
            this.chkNeedPassword.CheckOnClick = true;
            this.chkNeedPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkNeedPassword.DescText = "";
            this.chkNeedPassword.HoverCheckedImg = null;
            this.chkNeedPassword.HoverUncheckedImg = null;
            this.chkNeedPassword.Location = new System.Drawing.Point(30, 520);
            this.chkNeedPassword.Margin = new System.Windows.Forms.Padding(9);
            this.chkNeedPassword.MinimumSize = new System.Drawing.Size(35, 35);
            this.chkNeedPassword.Name = "chkNeedPassword";
            this.chkNeedPassword.Size = new System.Drawing.Size(38, 35);
            this.chkNeedPassword.TabIndex = 13;
            this.chkNeedPassword.TextMaxWidth = 1000;
            this.chkNeedPassword.ToolTipText = "";
            this.chkNeedPassword.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkNeedPassword.UncheckedImage")));
            this.chkNeedPassword.CheckedChanged += new System.EventHandler(this.chkNeedPassword_CheckedChanged);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = true;
            this.lblErrorMsg.Location = new System.Drawing.Point(593, 483);
            this.lblErrorMsg.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblErrorMsg.MaximumSize = new System.Drawing.Size(438, 0);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(148, 24);
            this.lblErrorMsg.TabIndex = 21;
            this.lblErrorMsg.Text = "Error message";
            this.lblErrorMsg.Visible = false;
            // 
            // txtTitle
            // 
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTitle.Location = new System.Drawing.Point(35, 178);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(5);
            this.txtTitle.Multiline = true;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(520, 68);
            this.txtTitle.TabIndex = 22;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(35, 345);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(5);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(518, 120);
            this.txtDescription.TabIndex = 23;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(21, 16);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(5);
            this.txtPassword.MaxLength = 16;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(417, 32);
            this.txtPassword.TabIndex = 24;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnSeePassword
            // 
            this.btnSeePassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeePassword.ImageDown = null;
            this.btnSeePassword.ImageHover = null;
            this.btnSeePassword.ImageNormal = null;
            this.btnSeePassword.Location = new System.Drawing.Point(476, 10);
            this.btnSeePassword.Margin = new System.Windows.Forms.Padding(9);
            this.btnSeePassword.Name = "btnSeePassword";
            this.btnSeePassword.Size = new System.Drawing.Size(42, 42);
            this.btnSeePassword.TabIndex = 25;
            this.btnSeePassword.ToolTipText = "";
            this.btnSeePassword.Click += new System.EventHandler(this.btnCanSeePassword_Click);
            // 
            // pnlPassword
            // 
            this.pnlPassword.Controls.Add(this.txtPassword);
            this.pnlPassword.Controls.Add(this.btnSeePassword);
            this.pnlPassword.Location = new System.Drawing.Point(30, 567);
            this.pnlPassword.Margin = new System.Windows.Forms.Padding(5);
            this.pnlPassword.Name = "pnlPassword";
            this.pnlPassword.Size = new System.Drawing.Size(527, 63);
            this.pnlPassword.TabIndex = 26;
            this.pnlPassword.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPassword_Paint);
            // 
            // VideoUploadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(168F, 168F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1050, 840);
            this.Controls.Add(this.pnlPassword);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblPasswordTips);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pgbUpload);
            this.Controls.Add(this.chkNeedPassword);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picUpload);
            this.Margin = new System.Windows.Forms.Padding(28);
            this.MaximumSize = new System.Drawing.Size(8379, 5372);
            this.Name = "VideoUploadingForm";
            this.Padding = new System.Windows.Forms.Padding(0, 56, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Uploading";
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picUpload)).EndInit();
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox picUpload;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDescription;
        private Controls.ImageCheckBox chkNeedPassword;
        private Controls.UploadProgressBar pgbUpload;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Label lblPasswordTips;
        private System.Windows.Forms.Label lblErrorMsg;
        private Controls.CustomButton btnOK;
        private Controls.CustomButton btnCancel;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtPassword;
        private Controls.ImageButton btnSeePassword;
        private System.Windows.Forms.Panel pnlPassword;
    }
}
