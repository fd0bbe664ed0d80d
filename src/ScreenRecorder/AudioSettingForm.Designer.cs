namespace Zenvitor.ScreenRecorder
{
    partial class AudioSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioSettingForm));
            this.lblMicrophone = new System.Windows.Forms.Label();
            this.lblSysAudio = new System.Windows.Forms.Label();
            this.btnCancel = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.btnOk = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.btnMicrophone = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.btnSysAudio = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.pgbMicrophone = new Zenvitor.ScreenRecorder.Controls.VolumeLevelingProgressBar();
            this.cboMicrophone = new Zenvitor.ScreenRecorder.Controls.RoundDropDownList();
            this.cboSysAudio = new Zenvitor.ScreenRecorder.Controls.RoundDropDownList();
            this.pgbSysAudio = new Zenvitor.ScreenRecorder.Controls.VolumeLevelingProgressBar();
            this.SuspendLayout();
            // 
            // lblMicrophone
            // 
            this.lblMicrophone.AutoSize = true;
            this.lblMicrophone.BackColor = System.Drawing.Color.White;
            this.lblMicrophone.Location = new System.Drawing.Point(20, 172);
            this.lblMicrophone.Name = "lblMicrophone";
            this.lblMicrophone.Size = new System.Drawing.Size(71, 15);
            this.lblMicrophone.TabIndex = 15;
            this.lblMicrophone.Text = "Microphone";
            // 
            // lblSysAudio
            // 
            this.lblSysAudio.AutoSize = true;
            this.lblSysAudio.Location = new System.Drawing.Point(20, 81);
            this.lblSysAudio.Name = "lblSysAudio";
            this.lblSysAudio.Size = new System.Drawing.Size(86, 15);
            this.lblSysAudio.TabIndex = 1;
            this.lblSysAudio.Text = "System sound";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownColor = System.Drawing.Color.FromArgb(19, 87, 189);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnCancel.HoverColor = System.Drawing.Color.FromArgb(42, 123, 244);
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(396, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalColor = System.Drawing.Color.FromArgb(0, 156, 255);
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipText = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(0, 156, 255);
            this.btnOk.DownColor = System.Drawing.Color.FromArgb(19, 87, 189);
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.HoverColor = System.Drawing.Color.FromArgb(42, 123, 244);
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(495, 290);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalColor = System.Drawing.Color.FromArgb(0, 156, 255);
            this.btnOk.Size = new System.Drawing.Size(85, 28);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.ToolTipText = "";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnMicrophone
            // 
            this.btnMicrophone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMicrophone.ImageDown = null;
            this.btnMicrophone.ImageHover = null;
            this.btnMicrophone.ImageNormal = null;
            this.btnMicrophone.Location = new System.Drawing.Point(561, 180);
            this.btnMicrophone.Name = "btnMicrophone";
            this.btnMicrophone.Size = new System.Drawing.Size(16, 16);
            this.btnMicrophone.TabIndex = 7;
            this.btnMicrophone.ToolTipText = "";
            this.btnMicrophone.Click += new System.EventHandler(this.Audio_Click);
            // 
            // btnSysAudio
            // 
            this.btnSysAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSysAudio.ImageDown = null;
            this.btnSysAudio.ImageHover = null;
            this.btnSysAudio.ImageNormal = null;
            this.btnSysAudio.Location = new System.Drawing.Point(564, 72);
            this.btnSysAudio.Name = "btnSysAudio";
            this.btnSysAudio.Size = new System.Drawing.Size(16, 16);
            this.btnSysAudio.TabIndex = 6;
            this.btnSysAudio.ToolTipText = "";
            this.btnSysAudio.Click += new System.EventHandler(this.Audio_Click);
            // 
            // pgbMicrophone
            // 
            this.pgbMicrophone.Count = 40;
            this.pgbMicrophone.Location = new System.Drawing.Point(76, 212);
            this.pgbMicrophone.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pgbMicrophone.Name = "pgbMicrophone";
            this.pgbMicrophone.RealtimeVolumeValue = 0F;
            this.pgbMicrophone.SettingVolumeValue = 0F;
            this.pgbMicrophone.ShowPercentValue = false;
            this.pgbMicrophone.ShowSmallRect = true;
            this.pgbMicrophone.Size = new System.Drawing.Size(474, 46);
            this.pgbMicrophone.TabIndex = 5;
            this.pgbMicrophone.VerticalLineSpace = 32;
            // 
            // cboMicrophone
            // 
            this.cboMicrophone.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboMicrophone.Location = new System.Drawing.Point(80, 172);
            this.cboMicrophone.Name = "cboMicrophone";
            this.cboMicrophone.Size = new System.Drawing.Size(474, 32);
            this.cboMicrophone.TabIndex = 4;
            // 
            // cboSysAudio
            // 
            this.cboSysAudio.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboSysAudio.Location = new System.Drawing.Point(80, 64);
            this.cboSysAudio.Name = "cboSysAudio";
            this.cboSysAudio.Size = new System.Drawing.Size(474, 32);
            this.cboSysAudio.TabIndex = 3;
            // 
            // pgbSysAudio
            // 
            this.pgbSysAudio.Count = 40;
            this.pgbSysAudio.Location = new System.Drawing.Point(80, 104);
            this.pgbSysAudio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgbSysAudio.Name = "pgbSysAudio";
            this.pgbSysAudio.RealtimeVolumeValue = 0F;
            this.pgbSysAudio.SettingVolumeValue = 0F;
            this.pgbSysAudio.ShowPercentValue = false;
            this.pgbSysAudio.ShowSmallRect = true;
            this.pgbSysAudio.Size = new System.Drawing.Size(474, 46);
            this.pgbSysAudio.TabIndex = 0;
            this.pgbSysAudio.VerticalLineSpace = 32;
            // 
            // AudioSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 348);
            this.Controls.Add(this.lblMicrophone);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnMicrophone);
            this.Controls.Add(this.btnSysAudio);
            this.Controls.Add(this.pgbMicrophone);
            this.Controls.Add(this.cboMicrophone);
            this.Controls.Add(this.cboSysAudio);
            this.Controls.Add(this.lblSysAudio);
            this.Controls.Add(this.pgbSysAudio);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(1920, 1020);
            this.Name = "AudioSettingForm";
            this.Padding = new System.Windows.Forms.Padding(0, 60, 0, 0);
            this.Text = "AudioSettingForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Zenvitor.ScreenRecorder.Controls.VolumeLevelingProgressBar pgbSysAudio;
        private System.Windows.Forms.Label lblSysAudio;
        private Zenvitor.ScreenRecorder.Controls.RoundDropDownList cboSysAudio;
        private Zenvitor.ScreenRecorder.Controls.RoundDropDownList cboMicrophone;
        private Zenvitor.ScreenRecorder.Controls.VolumeLevelingProgressBar pgbMicrophone;
        private Zenvitor.ScreenRecorder.Controls.ImageButton btnSysAudio;
        private Zenvitor.ScreenRecorder.Controls.ImageButton btnMicrophone;
        private Zenvitor.ScreenRecorder.Controls.CustomButton btnCancel;
        private Zenvitor.ScreenRecorder.Controls.CustomButton btnOk;
        private System.Windows.Forms.Label lblMicrophone;
    }
}
