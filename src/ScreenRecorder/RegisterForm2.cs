/*
 * A modal popup for entering a license code, which also shows who the program is registered for
 * once a license exists. The `registering` flag switches it between two modes. Entry mode shows
 * the code label, text box, Register and Purchase. Registered mode shows the award image, the
 * registered-for label and the change link, with Cancel relabelled OK. The constructor picks the
 * first mode from `RegisterMgr.IsRegistered`, and `OnLoad` applies text, visibility, info and
 * layout in turn. A successful registration shows a success dialog and closes this form with
 * `DialogResult.OK`.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder
{
    public class RegisterForm2 : PopupFrameForm
    {
        #region Initialize

        public RegisterForm2()
        {
            InitializeComponent();
            Font = Fonts.Font12;
            lblTip.Font = Fonts.Font13;
            lblRegistered.Font = Fonts.Font16;
            picAward.Size = DpiProcessor.GetScaledSize(23, 32);
            lblRegistered.MaximumSize = DpiProcessor.GetScaledSize(424, 112);

            // The designer starts Register disabled, and this handler keeps it disabled while the
            // box is empty. Whitespace-only text still enables it, but the click handler trims
            // that to empty and shows the invalid-license error.
            txtCode.TextChanged += (sender, args) => { btnRegister.Enabled = !string.IsNullOrEmpty(txtCode.Text); };
            btnRegister.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Blue;
            btnPurchase.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Green;
            btnCancel.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Gray;
            picIcon.Image = ResMgr.Table.RegisterIcon;
            picAward.Image = ResMgr.Table.RegisterAward;
            // This overrides the field's initial `true`, so an already registered user opens in
            // registered mode.
            registering = !RegisterMgr.IsRegistered;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Order matters here. `UpdateRegisteringStatus` runs after this and sets the Cancel
            // text again, this time with its colour theme. `UpdateRegisterInfo` fills the
            // auto-sized label before laying it out, because the centring depends on the label's
            // width.
            OnLanguageChanged();
            UpdateRegisteringStatus();
            UpdateRegisterInfo();
        }

        #endregion

        #region Events

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code)) { MessageBoxForm.Show(Lang.Get("RegisterInvalidLicense"), Lang.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            // If the register call returns false, the error shows and the dialog stays open so the
            // user can try again.
            if (!RegisterMgr.Register("", code))
            {
                MessageBoxForm.Show(Lang.Get("RegisterInvalidLicense"), Lang.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (var dlg = new RegisterSuccessForm())
            {
                dlg.ShowDialog();
            }
            // Setting `DialogResult` on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            RegisterMgr.OpenPurchase(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void lnkChangeCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This only shows the entry controls again and keeps the current registration. Layout
            // is not recomputed.
            registering = true;
            UpdateRegisteringStatus();
        }

        #endregion

        #region LayoutManager

        /// <summary>
        /// When true, entry mode is showing; when false, the registered-info mode is showing.
        /// </summary>
        private bool registering = true;

        private void UpdateRegisteringStatus()
        {
            lblCode.Visible = txtCode.Visible = registering;
            lnkChangeCode.Visible = !registering;
            lblRegistered.Visible = picAward.Visible = !registering;
            btnRegister.Visible = btnPurchase.Visible = registering;

            if (registering)
            {
                btnCancel.Text = Lang.Get("ButtonCancel");
                btnCancel.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Gray;
            }
            else
            {
                btnCancel.Text = Lang.Get("ButtonOK");
                btnCancel.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Blue;
            }                
        }

        private void UpdateRegisterInfo()
        {
            // The placeholder token in the localized string is replaced with the Windows user
            // name. The text is empty when not registered.
            lblRegistered.Text = RegisterMgr.IsRegistered
                ? Lang.Get("RegisterRegistredFor").Replace("[#email@email.com#]", Environment.UserName)
                : "";
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            SuspendLayout();

            lblTip.Top = picIcon.Top;
            lblTip.Size = DpiProcessor.GetScaledSize(440, 98);

            lblSeperator.Top = DpiProcessor.GetScaledValue(158, ScaleXY.Y);
            // The separator keeps equal margins on both sides. At 96 DPI, Left 12 and client width
            // 584 give a width of 584 − 24 = 560.
            lblSeperator.Width = ClientSize.Width - lblSeperator.Left * 2;
            lblSeperator.Height = 1;

            lblCode.Size = DpiProcessor.GetScaledSize(514, 24);

            // The award image and label are centred as one group inside the group box, with a
            // 4-pixel gap. For example, with a box width of 552, center.X is 276. An image width
            // of 23 plus a label width of 101 plus the gap gives 128, so picAward.Left = 212 and
            // lblRegistered.Left = 239.
            var center = new Point(gpbNote.ClientRectangle.Left + gpbNote.ClientRectangle.Width / 2, gpbNote.ClientRectangle.Top + gpbNote.ClientRectangle.Height / 2);
            var totalWidth = picAward.Width + lblRegistered.Width + 4;
            picAward.Left = center.X - totalWidth / 2;
            lblRegistered.Left = picAward.Right + 4;
            picAward.Top = center.Y - picAward.Height / 2;
            lblRegistered.Top = center.Y - lblRegistered.Height / 2;

            // This centres the link vertically against the Cancel button on the same row.
            lnkChangeCode.Top =  btnCancel.Top + btnCancel.Height / 2 - lnkChangeCode.Height / 2;
            ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            Text = Lang.Get("ButtonRegister");
            lblTip.Text = Lang.Get("RegisterTips");
            lblCode.Text = Lang.Get("RegisterLicenseCode");
            btnPurchase.Text = Lang.Get("CommPurchase");
            btnCancel.Text = Lang.Get("ButtonCancel");
            lnkChangeCode.Text = Lang.Get("RegisterChangeLicense");

            // The Register button's caption follows the stored registration state, not the current
            // mode.
            btnRegister.Text = RegisterMgr.IsRegistered ? Lang.Get("RegisterChangeLicense") : Lang.Get("ButtonRegister");
            btnCancel.Text = registering ? Lang.Get("ButtonCancel") : Lang.Get("ButtonOK");
            UpdateLayout();
        }

        #endregion

        #region Auto generated codes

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
            // `components` stays null unless the designer adds components to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterForm2));
            this.lnkChangeCode = new System.Windows.Forms.LinkLabel();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.gpbNote = new System.Windows.Forms.GroupBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblRegistered = new System.Windows.Forms.Label();
            this.picAward = new System.Windows.Forms.PictureBox();
            this.btnCancel = new Zenvitor.ScreenRecorder.Controls.ImageButtonEx();
            this.btnPurchase = new Zenvitor.ScreenRecorder.Controls.ImageButtonEx();
            this.btnRegister = new Zenvitor.ScreenRecorder.Controls.ImageButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.gpbNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).BeginInit();
            this.SuspendLayout();
            // 
            // lnkChangeCode
            // 
            this.lnkChangeCode.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.AutoSize = true;
            this.lnkChangeCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkChangeCode.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.Location = new System.Drawing.Point(16, 284);
            this.lnkChangeCode.Name = "lnkChangeCode";
            this.lnkChangeCode.Size = new System.Drawing.Size(134, 17);
            this.lnkChangeCode.TabIndex = 11;
            this.lnkChangeCode.TabStop = true;
            this.lnkChangeCode.Text = "Change register code";
            this.lnkChangeCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkChangeCode.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeCode_LinkClicked);
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(211)))), ((int)(((byte)(219)))));
            this.lblSeperator.Location = new System.Drawing.Point(12, 158);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(560, 1);
            this.lblSeperator.TabIndex = 5;
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(16, 44);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(98, 98);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 4;
            this.picIcon.TabStop = false;
            // 
            // lblTip
            // 
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.lblTip.Location = new System.Drawing.Point(126, 44);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(440, 98);
            this.lblTip.TabIndex = 3;
            this.lblTip.Text = "Tips";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gpbNote
            // 
            this.gpbNote.Controls.Add(this.txtCode);
            this.gpbNote.Controls.Add(this.lblCode);
            this.gpbNote.Controls.Add(this.lblRegistered);
            this.gpbNote.Controls.Add(this.picAward);
            this.gpbNote.Location = new System.Drawing.Point(16, 166);
            this.gpbNote.Name = "gpbNote";
            this.gpbNote.Size = new System.Drawing.Size(552, 96);
            this.gpbNote.TabIndex = 12;
            this.gpbNote.TabStop = false;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(21, 57);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(514, 23);
            this.txtCode.TabIndex = 1;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(21, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(514, 24);
            this.lblCode.TabIndex = 8;
            this.lblCode.Text = "Register code:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRegistered
            // 
            this.lblRegistered.AutoSize = true;
            this.lblRegistered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRegistered.Location = new System.Drawing.Point(110, 42);
            this.lblRegistered.Name = "lblRegistered";
            this.lblRegistered.Size = new System.Drawing.Size(101, 17);
            this.lblRegistered.TabIndex = 13;
            this.lblRegistered.Text = "Registered for...";
            this.lblRegistered.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAward
            // 
            this.picAward.Image = global::Zenvitor.ScreenRecorder.Properties.Resources.award;
            this.picAward.Location = new System.Drawing.Point(75, 32);
            this.picAward.Name = "picAward";
            this.picAward.Size = new System.Drawing.Size(23, 32);
            this.picAward.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAward.TabIndex = 14;
            this.picAward.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(476, 284);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.Icon = null;
            this.btnPurchase.Location = new System.Drawing.Point(364, 284);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(90, 28);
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
            this.btnRegister.Location = new System.Drawing.Point(252, 284);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(90, 28);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // RegisterForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(584, 328);
            this.Controls.Add(this.lnkChangeCode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblSeperator);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.gpbNote);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RegisterForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegisterForm2";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.gpbNote.ResumeLayout(false);
            this.gpbNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label lblSeperator;
        private PictureBox picIcon;
        private Label lblTip;
        private Label lblCode;
        private TextBox txtCode;
        private Controls.ImageButtonEx btnCancel;
        private Controls.ImageButtonEx btnPurchase;
        private Controls.ImageButtonEx btnRegister;
        private LinkLabel lnkChangeCode;
        private GroupBox gpbNote;
        private Label lblRegistered;
        private PictureBox picAward;

        #endregion
    }
}
