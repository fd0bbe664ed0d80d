namespace Zenvitor.ScreenRecorder
{
    partial class AudioRecControlForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.pnlPicbox = new System.Windows.Forms.Panel();
            this.picVuMeter = new Zenvitor.ScreenRecorder.Controls.AudioWavePainter();
            this.separator2 = new Zenvitor.ScreenRecorder.Controls.Separator();
            this.separator1 = new Zenvitor.ScreenRecorder.Controls.Separator();
            this.btnHide = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.btnMicrophone = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.btnSystemSound = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.lblTime = new Zenvitor.ScreenRecorder.Controls.TimeLabel();
            this.tsbtnStop = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.tsbtnPause = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.pnlToolbar.SuspendLayout();
            this.pnlPicbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVuMeter)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(4, 1, 2, 2);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(65, 65);
            this.toolStripButton1.Text = "Pause";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(65, 65);
            this.toolStripButton2.Text = "Stop";
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BackColor = System.Drawing.Color.White;
            this.pnlToolbar.Controls.Add(this.pnlPicbox);
            this.pnlToolbar.Controls.Add(this.separator2);
            this.pnlToolbar.Controls.Add(this.separator1);
            this.pnlToolbar.Controls.Add(this.btnHide);
            this.pnlToolbar.Controls.Add(this.btnMicrophone);
            this.pnlToolbar.Controls.Add(this.btnSystemSound);
            this.pnlToolbar.Controls.Add(this.lblTime);
            this.pnlToolbar.Controls.Add(this.tsbtnStop);
            this.pnlToolbar.Controls.Add(this.tsbtnPause);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 0);
            this.pnlToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(577, 47);
            this.pnlToolbar.TabIndex = 7;
            this.pnlToolbar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlToolbar_MouseDown);
            this.pnlToolbar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlToolbar_MouseMove);
            this.pnlToolbar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlToolbar_MouseUp);
            // 
            // pnlPicbox
            // 
            this.pnlPicbox.BackColor = System.Drawing.Color.White;
            this.pnlPicbox.Controls.Add(this.picVuMeter);
            this.pnlPicbox.Location = new System.Drawing.Point(228, 0);
            this.pnlPicbox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPicbox.Name = "pnlPicbox";
            this.pnlPicbox.Size = new System.Drawing.Size(101, 47);
            this.pnlPicbox.TabIndex = 27;
            // 
            // picVuMeter
            // 
            this.picVuMeter.BackColor = System.Drawing.Color.White;
            this.picVuMeter.Location = new System.Drawing.Point(12, 10);
            this.picVuMeter.Name = "picVuMeter";
            this.picVuMeter.Size = new System.Drawing.Size(324, 38);
            this.picVuMeter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picVuMeter.TabIndex = 8;
            this.picVuMeter.TabStop = false;
            this.picVuMeter.WaveDataNum = 64;
            this.picVuMeter.WaveWidth = 4;
            // 
            // separator2
            // 
            this.separator2.ForeColor = System.Drawing.Color.LightGray;
            this.separator2.Location = new System.Drawing.Point(207, 0);
            this.separator2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(3, 47);
            this.separator2.TabIndex = 26;
            this.separator2.Load += new System.EventHandler(this.separator2_Load);
            // 
            // separator1
            // 
            this.separator1.ForeColor = System.Drawing.Color.LightGray;
            this.separator1.Location = new System.Drawing.Point(107, 0);
            this.separator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(3, 47);
            this.separator1.TabIndex = 25;
            this.separator1.Load += new System.EventHandler(this.separator1_Load);
            // 
            // btnHide
            // 
            this.btnHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHide.ImageDown = null;
            this.btnHide.ImageHover = null;
            this.btnHide.ImageNormal = null;
            this.btnHide.Location = new System.Drawing.Point(465, 10);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(18, 18);
            this.btnHide.TabIndex = 22;
            this.btnHide.ToolTipText = "";
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnMicrophone
            // 
            this.btnMicrophone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMicrophone.ImageDown = null;
            this.btnMicrophone.ImageHover = null;
            this.btnMicrophone.ImageNormal = null;
            this.btnMicrophone.Location = new System.Drawing.Point(334, 10);
            this.btnMicrophone.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMicrophone.Name = "btnMicrophone";
            this.btnMicrophone.Size = new System.Drawing.Size(18, 18);
            this.btnMicrophone.TabIndex = 21;
            this.btnMicrophone.TabStop = false;
            this.btnMicrophone.ToolTipText = "";
            this.btnMicrophone.Click += new System.EventHandler(this.btnMicrophone_Click);
            // 
            // btnSystemSound
            // 
            this.btnSystemSound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSystemSound.ImageDown = null;
            this.btnSystemSound.ImageHover = null;
            this.btnSystemSound.ImageNormal = null;
            this.btnSystemSound.Location = new System.Drawing.Point(257, 10);
            this.btnSystemSound.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnSystemSound.Name = "btnSystemSound";
            this.btnSystemSound.Size = new System.Drawing.Size(18, 18);
            this.btnSystemSound.TabIndex = 19;
            this.btnSystemSound.TabStop = false;
            this.btnSystemSound.ToolTipText = "";
            this.btnSystemSound.Click += new System.EventHandler(this.btnSystemSound_Click);
            // 
            // lblTime
            // 
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTime.Location = new System.Drawing.Point(110, 0);
            this.lblTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTime.Name = "lblTime";
            this.lblTime.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.lblTime.Size = new System.Drawing.Size(95, 47);
            this.lblTime.TabIndex = 20;
            this.lblTime.Load += new System.EventHandler(this.lblTime_Load);
            // 
            // tsbtnStop
            // 
            this.tsbtnStop.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsbtnStop.ImageDown = null;
            this.tsbtnStop.ImageHover = null;
            this.tsbtnStop.ImageNormal = null;
            this.tsbtnStop.Location = new System.Drawing.Point(58, 6);
            this.tsbtnStop.Margin = new System.Windows.Forms.Padding(0, 1, 0, 10);
            this.tsbtnStop.Name = "tsbtnStop";
            this.tsbtnStop.Size = new System.Drawing.Size(35, 34);
            this.tsbtnStop.TabIndex = 23;
            this.tsbtnStop.ToolTipText = "";
            this.tsbtnStop.Click += new System.EventHandler(this.tsbtnStop_Click);
            // 
            // tsbtnPause
            // 
            this.tsbtnPause.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsbtnPause.ImageDown = null;
            this.tsbtnPause.ImageHover = null;
            this.tsbtnPause.ImageNormal = null;
            this.tsbtnPause.Location = new System.Drawing.Point(12, 6);
            this.tsbtnPause.Margin = new System.Windows.Forms.Padding(0, 1, 2, 10);
            this.tsbtnPause.Name = "tsbtnPause";
            this.tsbtnPause.Size = new System.Drawing.Size(35, 34);
            this.tsbtnPause.TabIndex = 24;
            this.tsbtnPause.ToolTipText = "";
            this.tsbtnPause.Click += new System.EventHandler(this.tsbtnPause_Click);
            // 
            // AudioRecControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(577, 47);
            this.Controls.Add(this.pnlToolbar);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(11520, 6880);
            this.Name = "AudioRecControlForm";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AudioRecControlForm";
            this.TopMost = true;
            this.pnlToolbar.ResumeLayout(false);
            this.pnlPicbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVuMeter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion  

        private System.Windows.Forms.Panel pnlToolbar;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private Controls.Separator separator2;
        private Controls.Separator separator1;
        private Controls.ImageButton btnHide;
        private Controls.ImageButton btnMicrophone;
        private Controls.ImageButton btnSystemSound;
        private Controls.TimeLabel lblTime;
        private Controls.ImageButton tsbtnStop;
        private Controls.ImageButton tsbtnPause;
        private System.Windows.Forms.Panel pnlPicbox;
        private Controls.AudioWavePainter picVuMeter;

    }
}
