namespace Zenvitor.ScreenRecorder
{
    partial class RegisterForm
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
            this.lblSeperator = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.btnCancel = new Zenvitor.ScreenRecorder.Controls.ImageButtonEx();
            this.btnPurchase = new Zenvitor.ScreenRecorder.Controls.ImageButtonEx();
            this.btnRegister = new Zenvitor.ScreenRecorder.Controls.ImageButtonEx();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lnkChangeCode = new System.Windows.Forms.LinkLabel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.gpbNote = new System.Windows.Forms.GroupBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblRegisteredFor = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.picAward = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.gpbNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(211)))), ((int)(((byte)(219)))));
            this.lblSeperator.Location = new System.Drawing.Point(12, 125);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(560, 1);
            this.lblSeperator.TabIndex = 5;
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(16, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(98, 98);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 4;
            this.picIcon.TabStop = false;
            // 
            // lblTip
            // 
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.lblTip.Location = new System.Drawing.Point(129, 12);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(436, 98);
            this.lblTip.TabIndex = 3;
            this.lblTip.Text = "Tips";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(119)))), ((int)(((byte)(204)))));
            this.lblNote.Location = new System.Drawing.Point(28, 142);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(40, 17);
            this.lblNote.TabIndex = 6;
            this.lblNote.Text = "Note:";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Gray;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(475, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Green;
            this.btnPurchase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.Icon = null;
            this.btnPurchase.Location = new System.Drawing.Point(372, 8);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(91, 26);
            this.btnPurchase.TabIndex = 3;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRegister.Enabled = false;
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.Icon = null;
            this.btnRegister.Location = new System.Drawing.Point(269, 8);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(91, 26);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lnkChangeCode);
            this.pnlBottom.Controls.Add(this.btnRegister);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnPurchase);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 348);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(584, 42);
            this.pnlBottom.TabIndex = 9;
            // 
            // lnkChangeCode
            // 
            this.lnkChangeCode.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.AutoSize = true;
            this.lnkChangeCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkChangeCode.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.Location = new System.Drawing.Point(16, 8);
            this.lnkChangeCode.Name = "lnkChangeCode";
            this.lnkChangeCode.Size = new System.Drawing.Size(134, 17);
            this.lnkChangeCode.TabIndex = 5;
            this.lnkChangeCode.TabStop = true;
            this.lnkChangeCode.Text = "Change register code";
            this.lnkChangeCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkChangeCode.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeCode_LinkClicked);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblNote);
            this.pnlContent.Controls.Add(this.lblSeperator);
            this.pnlContent.Controls.Add(this.picIcon);
            this.pnlContent.Controls.Add(this.lblTip);
            this.pnlContent.Controls.Add(this.gpbNote);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 32);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(584, 316);
            this.pnlContent.TabIndex = 10;
            // 
            // gpbNote
            // 
            this.gpbNote.Controls.Add(this.txtEmail);
            this.gpbNote.Controls.Add(this.txtCode);
            this.gpbNote.Controls.Add(this.lblCode);
            this.gpbNote.Controls.Add(this.lblRegisteredFor);
            this.gpbNote.Controls.Add(this.lblEmail);
            this.gpbNote.Controls.Add(this.picAward);
            this.gpbNote.Location = new System.Drawing.Point(16, 144);
            this.gpbNote.Name = "gpbNote";
            this.gpbNote.Size = new System.Drawing.Size(550, 152);
            this.gpbNote.TabIndex = 9;
            this.gpbNote.TabStop = false;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(25, 53);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(500, 23);
            this.txtEmail.TabIndex = 9;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(25, 112);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(500, 23);
            this.txtCode.TabIndex = 10;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(25, 81);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(500, 24);
            this.lblCode.TabIndex = 12;
            this.lblCode.Text = "Register code:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRegisteredFor
            // 
            this.lblRegisteredFor.AutoSize = true;
            this.lblRegisteredFor.Location = new System.Drawing.Point(113, 72);
            this.lblRegisteredFor.Name = "lblRegisteredFor";
            this.lblRegisteredFor.Size = new System.Drawing.Size(0, 17);
            this.lblRegisteredFor.TabIndex = 13;
            this.lblRegisteredFor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(25, 22);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(500, 24);
            this.lblEmail.TabIndex = 11;
            this.lblEmail.Text = "Email address:";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // picAward
            // 
            this.picAward.Image = global::Zenvitor.ScreenRecorder.Properties.Resources.award;
            this.picAward.Location = new System.Drawing.Point(75, 68);
            this.picAward.Name = "picAward";
            this.picAward.Size = new System.Drawing.Size(23, 32);
            this.picAward.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAward.TabIndex = 14;
            this.picAward.TabStop = false;
            // 
            // RegisterForm
            // 
            this.AcceptButton = this.btnRegister;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 390);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.Margin = new System.Windows.Forms.Padding(9);
            this.MaximumSize = new System.Drawing.Size(3240, 2076);
            this.Name = "RegisterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegisterForm";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.gpbNote.ResumeLayout(false);
            this.gpbNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblNote;
        private Controls.ImageButtonEx btnCancel;
        private Controls.ImageButtonEx btnPurchase;
        private Controls.ImageButtonEx btnRegister;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.GroupBox gpbNote;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblRegisteredFor;
        private System.Windows.Forms.LinkLabel lnkChangeCode;
        private System.Windows.Forms.PictureBox picAward;


    }
}
