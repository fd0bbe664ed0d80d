namespace Zenvitor.ScreenRecorder
{
    partial class WebcamRecordForm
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
            this.picCamShow = new System.Windows.Forms.PictureBox();
            this.pnlControl = new Zenvitor.ScreenRecorder.Controls.PanelEx();
            this.pnlCtrlBottom = new Zenvitor.ScreenRecorder.Controls.PanelEx();
            this.tsOperToolbar = new Zenvitor.ScreenRecorder.Controls.ToolStripEx();
            this.tsbtnStop = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStart = new System.Windows.Forms.ToolStripButton();
            this.cboOutputReso = new System.Windows.Forms.ComboBox();
            this.lblOutputReso = new System.Windows.Forms.Label();
            this.pnlCtrlTop = new Zenvitor.ScreenRecorder.Controls.PanelEx();
            this.picAudioShow = new Zenvitor.ScreenRecorder.Controls.AudioWavePainter();
            this.ibtnOptions = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.cboCameras = new System.Windows.Forms.ComboBox();
            this.lblSelCam = new System.Windows.Forms.Label();
            this.lblConnectCam = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCamShow)).BeginInit();
            this.pnlControl.SuspendLayout();
            this.pnlCtrlBottom.SuspendLayout();
            this.tsOperToolbar.SuspendLayout();
            this.pnlCtrlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioShow)).BeginInit();
            this.SuspendLayout();
            // 
            // picCamShow
            // 
            this.picCamShow.BackColor = System.Drawing.Color.Black;
            this.picCamShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCamShow.Location = new System.Drawing.Point(0, 37);
            this.picCamShow.Margin = new System.Windows.Forms.Padding(0);
            this.picCamShow.Name = "picCamShow";
            this.picCamShow.Size = new System.Drawing.Size(800, 445);
            this.picCamShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCamShow.TabIndex = 5;
            this.picCamShow.TabStop = false;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.pnlCtrlBottom);
            this.pnlControl.Controls.Add(this.pnlCtrlTop);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControl.Location = new System.Drawing.Point(0, 542);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(800, 80);
            this.pnlControl.TabIndex = 4;
            // 
            // pnlCtrlBottom
            // 
            this.pnlCtrlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlCtrlBottom.Controls.Add(this.tsOperToolbar);
            this.pnlCtrlBottom.Controls.Add(this.cboOutputReso);
            this.pnlCtrlBottom.Controls.Add(this.lblOutputReso);
            this.pnlCtrlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCtrlBottom.Location = new System.Drawing.Point(0, 40);
            this.pnlCtrlBottom.Name = "pnlCtrlBottom";
            this.pnlCtrlBottom.Size = new System.Drawing.Size(800, 40);
            this.pnlCtrlBottom.TabIndex = 1;
            // 
            // tsOperToolbar
            // 
            this.tsOperToolbar.AutoSize = false;
            this.tsOperToolbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsOperToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOperToolbar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsOperToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnStop,
            this.tsbtnStart});
            this.tsOperToolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsOperToolbar.Location = new System.Drawing.Point(604, 0);
            this.tsOperToolbar.Name = "tsOperToolbar";
            this.tsOperToolbar.Size = new System.Drawing.Size(196, 40);
            this.tsOperToolbar.TabIndex = 0;
            // 
            // tsbtnStop
            // 
            this.tsbtnStop.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnStop.AutoToolTip = false;
            this.tsbtnStop.Enabled = false;
            this.tsbtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStop.Name = "tsbtnStop";
            this.tsbtnStop.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.tsbtnStop.Size = new System.Drawing.Size(44, 37);
            this.tsbtnStop.Text = "Stop";
            this.tsbtnStop.Click += new System.EventHandler(this.tsbtnStop_Click);
            // 
            // tsbtnStart
            // 
            this.tsbtnStart.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnStart.AutoToolTip = false;
            this.tsbtnStart.Enabled = false;
            this.tsbtnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStart.Name = "tsbtnStart";
            this.tsbtnStart.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.tsbtnStart.Size = new System.Drawing.Size(44, 37);
            this.tsbtnStart.Text = "Start";
            this.tsbtnStart.Click += new System.EventHandler(this.tsbtnStart_Click);
            // 
            // cboOutputReso
            // 
            this.cboOutputReso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutputReso.Enabled = false;
            this.cboOutputReso.FormattingEnabled = true;
            this.cboOutputReso.Location = new System.Drawing.Point(140, 6);
            this.cboOutputReso.Name = "cboOutputReso";
            this.cboOutputReso.Size = new System.Drawing.Size(210, 23);
            this.cboOutputReso.TabIndex = 3;
            this.cboOutputReso.SelectedIndexChanged += new System.EventHandler(this.cboOutputReso_SelectedIndexChanged);
            // 
            // lblOutputReso
            // 
            this.lblOutputReso.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOutputReso.Location = new System.Drawing.Point(0, 0);
            this.lblOutputReso.Name = "lblOutputReso";
            this.lblOutputReso.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.lblOutputReso.Size = new System.Drawing.Size(134, 40);
            this.lblOutputReso.TabIndex = 1;
            this.lblOutputReso.Text = "Output resolution:";
            this.lblOutputReso.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlCtrlTop
            // 
            this.pnlCtrlTop.Controls.Add(this.picAudioShow);
            this.pnlCtrlTop.Controls.Add(this.ibtnOptions);
            this.pnlCtrlTop.Controls.Add(this.cboCameras);
            this.pnlCtrlTop.Controls.Add(this.lblSelCam);
            this.pnlCtrlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCtrlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlCtrlTop.Name = "pnlCtrlTop";
            this.pnlCtrlTop.Size = new System.Drawing.Size(800, 40);
            this.pnlCtrlTop.TabIndex = 4;
            // 
            // picAudioShow
            // 
            this.picAudioShow.BackColor = System.Drawing.Color.White;
            this.picAudioShow.Location = new System.Drawing.Point(599, 0);
            this.picAudioShow.Name = "picAudioShow";
            this.picAudioShow.Size = new System.Drawing.Size(201, 40);
            this.picAudioShow.TabIndex = 3;
            this.picAudioShow.TabStop = false;
            this.picAudioShow.Visible = false;
            this.picAudioShow.WaveDataNum = 32;
            this.picAudioShow.WaveWidth = 0;
            // 
            // ibtnOptions
            // 
            this.ibtnOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibtnOptions.ImageDown = null;
            this.ibtnOptions.ImageHover = null;
            this.ibtnOptions.ImageNormal = null;
            this.ibtnOptions.Location = new System.Drawing.Point(356, 12);
            this.ibtnOptions.Name = "ibtnOptions";
            this.ibtnOptions.Size = new System.Drawing.Size(16, 16);
            this.ibtnOptions.TabIndex = 2;
            this.ibtnOptions.ToolTipText = "";
            this.ibtnOptions.Click += new System.EventHandler(this.ibtnOptions_Click);
            // 
            // cboCameras
            // 
            this.cboCameras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCameras.FormattingEnabled = true;
            this.cboCameras.ItemHeight = 15;
            this.cboCameras.Location = new System.Drawing.Point(140, 7);
            this.cboCameras.Name = "cboCameras";
            this.cboCameras.Size = new System.Drawing.Size(210, 23);
            this.cboCameras.TabIndex = 1;
            this.cboCameras.SelectedIndexChanged += new System.EventHandler(this.cboCameras_SelectedIndexChanged);
            // 
            // lblSelCam
            // 
            this.lblSelCam.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSelCam.Location = new System.Drawing.Point(0, 0);
            this.lblSelCam.Name = "lblSelCam";
            this.lblSelCam.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.lblSelCam.Size = new System.Drawing.Size(134, 40);
            this.lblSelCam.TabIndex = 0;
            this.lblSelCam.Text = "Select web camera:";
            this.lblSelCam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConnectCam
            // 
            this.lblConnectCam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblConnectCam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblConnectCam.Location = new System.Drawing.Point(0, 482);
            this.lblConnectCam.Name = "lblConnectCam";
            this.lblConnectCam.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.lblConnectCam.Size = new System.Drawing.Size(800, 60);
            this.lblConnectCam.TabIndex = 6;
            this.lblConnectCam.Text = "Please connect a webcam";
            this.lblConnectCam.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // WebcamRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 622);
            this.Controls.Add(this.picCamShow);
            this.Controls.Add(this.lblConnectCam);
            this.Controls.Add(this.pnlControl);
            this.Margin = new System.Windows.Forms.Padding(8);
            this.MaximumSize = new System.Drawing.Size(3000, 1610);
            this.MinimizeBox = true;
            this.Name = "WebcamRecordForm";
            this.Padding = new System.Windows.Forms.Padding(0, 37, 0, 0);
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WebcamRecordForm";
            this.Shown += new System.EventHandler(this.WebcamRecordForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picCamShow)).EndInit();
            this.pnlControl.ResumeLayout(false);
            this.pnlCtrlBottom.ResumeLayout(false);
            this.tsOperToolbar.ResumeLayout(false);
            this.tsOperToolbar.PerformLayout();
            this.pnlCtrlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAudioShow)).EndInit();
            this.ResumeLayout(false);
        }

        private Zenvitor.ScreenRecorder.Controls.PanelEx pnlControl;
        private Zenvitor.ScreenRecorder.Controls.PanelEx pnlCtrlBottom;
        private Zenvitor.ScreenRecorder.Controls.PanelEx pnlCtrlTop;
        private System.Windows.Forms.PictureBox picCamShow;
        private System.Windows.Forms.ComboBox cboOutputReso;
        private System.Windows.Forms.Label lblOutputReso;
        private Zenvitor.ScreenRecorder.Controls.ImageButton ibtnOptions;
        private System.Windows.Forms.ComboBox cboCameras;
        private System.Windows.Forms.Label lblSelCam;
        private Zenvitor.ScreenRecorder.Controls.ToolStripEx tsOperToolbar;
        private System.Windows.Forms.ToolStripButton tsbtnStart;
        private System.Windows.Forms.ToolStripButton tsbtnStop;
        private System.Windows.Forms.Label lblConnectCam;
        private Zenvitor.ScreenRecorder.Controls.AudioWavePainter picAudioShow;
    }
}
