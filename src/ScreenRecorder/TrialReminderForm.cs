/*
 * Shows a modal trial reminder listing limits and benefits, with buttons to register, purchase or
 * continue. The constructor builds the controls, applies theme fonts, colours and images, then
 * fills in localized text, including the remaining trial days. Registering through a child dialog,
 * or pressing Cancel, ends the form by setting DialogResult. The static WarnTrial entry point does
 * not open this form; for unregistered users it hands off to Account.DisplayLimited.
 */
using System;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder
{
    public class TrialReminderForm : PopupFrameForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picLimit2;
        private System.Windows.Forms.PictureBox picLimit1;
        private System.Windows.Forms.Label lblLimit2;
        private System.Windows.Forms.Label lblLimitTitle;
        private System.Windows.Forms.Panel pnlBottom;
        private Controls.ImageButtonEx btnCancel;
        private Controls.ImageButtonEx btnPurchase;
        private Controls.ImageButtonEx btnRegister;
        private System.Windows.Forms.PictureBox picTick5;
        private System.Windows.Forms.PictureBox picTick4;
        private System.Windows.Forms.PictureBox picTick3;
        private System.Windows.Forms.PictureBox picTick2;
        private System.Windows.Forms.PictureBox picTick1;
        private System.Windows.Forms.Label lblLimit1;
        private System.Windows.Forms.Label lblBenefit5;
        private System.Windows.Forms.Label lblBenefit4;
        private System.Windows.Forms.Label lblBenefit3;
        private System.Windows.Forms.Label lblBenefit2;
        private System.Windows.Forms.Label lblBenefit1;
        private System.Windows.Forms.Label lblBenefitTitle;
        /// <summary>
        /// A label with a background colour acts as a thin horizontal rule; its width is recomputed
        /// whenever the form resizes.
        /// </summary>
        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.PictureBox picIcon;
        /// <summary>
        /// Rich-text label, so the day count inside the reminder sentence can get its own colour
        /// and font.
        /// </summary>
        private Controls.RtfLabel lblRemid;
        private System.Windows.Forms.Panel pnlContent;

        public static void WarnTrial(Form callerForm)
        {
            if (!RegisterMgr.IsRegistered)
            {
                Account.DisplayLimited();
            }
        }

        /// <summary>
        /// Order matters: controls must exist before styling, and the base font must be set before
        /// ShowTrialDaysLeft applies selection formatting to part of the text.
        /// </summary>
        private TrialReminderForm()
        {
            InitializeComponent();
            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Keeps equal margins on both sides: with Left 24 and client width 1348 the rule is
            // 1348 - 48 = 1300 wide. It only runs on later size changes, not at load.
            SizeChanged += (a, b) =>
                {
                    lblSeperator.Width = this.ClientSize.Width - lblSeperator.Left * 2;
                    lblSeperator.Height = 1;
                };
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            RegisterMgr.OpenPurchase(this);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // This form is TopMost, so it is lowered while the register dialog is open, keeping
            // that dialog from being hidden behind it; FormClosed restores the saved value.
            var topMosted = this.TopMost;
            this.TopMost = false;

            Form frm;
            if (RegisterMgr.OnlyLicenseCode)
            {
                frm = new RegisterForm2();
            }
            else
            {
                frm = new RegisterForm();
            }
            frm.FormClosed += (a, b) =>
                {
                    this.TopMost = topMosted;
                };
            var result = frm.ShowDialog(this);

            // A successful registration closes this modal form with OK as well.
            if (result == DialogResult.OK)
                this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ShowTrialDaysLeft()
        {
            const string search = "[#Days#]";

            int days = RegisterMgr.GetTrialDaysLeft();
            // Zero or negative days means the trial has expired; the placeholder is not
            // substituted and nothing is highlighted.
            if (days <= 0)
            {
                lblRemid.Text = Lang.Get("RegisterTrialExpired");
                return;
            }

            string template = Lang.Get("RegisterTrialDaysLeft");

            // 改变天数数字的颜色和字体
            int daysMessageIndex = template.IndexOf(search);
            // If the translation lacks the placeholder, the label keeps whatever text it already
            // had.
            if (daysMessageIndex == -1)
                return;

            string daysText = days.ToString();
            // Example: template "Only [#Days#] days left", days 7, index 5 gives "Only 7 days
            // left", then characters 5..5 are styled red at the large font.
            string text = template.Substring(0, daysMessageIndex) + daysText + template.Substring(daysMessageIndex + search.Length);
            lblRemid.Text = text;

            lblRemid.Select(daysMessageIndex, daysText.Length);
            lblRemid.SelectionColor = System.Drawing.Color.Red;
            lblRemid.SelectionFont = Fonts.Font32;
            // When the text is wider than the label it is given room for three lines of its
            // preferred height, otherwise two.
            if (lblRemid.PreferredSize.Width > lblRemid.Width)
            {
                lblRemid.Height = lblRemid.PreferredSize.Height * 3;
            }
            else
            {
                lblRemid.Height = lblRemid.PreferredSize.Height * 2;
            }
        }

        private void LoadVisualStyles()
        {
            Icon = ResMgr.Table.AppIcon;
            this.Font = Fonts.Font12;

            lblRemid.Font = Fonts.Font22Bold;
            lblLimitTitle.Font = lblBenefitTitle.Font = Fonts.Font14Bold;

            pnlContent.BackColor = ResMgr.Table.PopupWinBackColor;
            pnlBottom.BackColor = ResMgr.Table.PopupWinBottomBackColor;
            lblRemid.BackColor = ResMgr.Table.PopupWinBackColor;

            btnRegister.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Blue;
            btnPurchase.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Green;
            btnCancel.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Gray;

            picIcon.Image = ResMgr.Table.TrialReminderIcon;
            picLimit1.Image = picLimit2.Image = ResMgr.Table.Invalid;
            picTick1.Image = picTick2.Image = picTick3.Image = picTick4.Image = picTick5.Image = ResMgr.Table.Tick;
        }

        private void OnLanguageChanged()
        {
            this.Text = Lang.Get("RegisterTrialVersionReminder");

            if (RegisterMgr.IsRegistered)
            {
                lblRemid.Text = "";
            }

            lblLimitTitle.Text = Lang.Get("RegisterLimits");
            lblLimit1.Text = Lang.Get("RegisterLimits1");
            lblLimit2.Text = Lang.Get("RegisterLimits2");

            lblBenefitTitle.Text = Lang.Get("RegisterBenefits");
            lblBenefit1.Text = Lang.Get("RegisterBenefits1");
            lblBenefit2.Text = Lang.Get("RegisterBenefits2");
            lblBenefit3.Text = Lang.Get("RegisterBenefits3");
            lblBenefit4.Text = Lang.Get("RegisterBenefits4");
            lblBenefit5.Text = Lang.Get("RegisterBenefits5");

            btnRegister.Text = Lang.Get("ButtonRegister");
            btnPurchase.Text = Lang.Get("CommPurchase");
            // The cancel button doubles as "evaluate" while trial days remain, and reads as plain
            // cancel once they run out.
            btnCancel.Text = RegisterMgr.GetTrialDaysLeft() > 0 ? Lang.Get("ButtonEvaluate") : Lang.Get("ButtonCancel");
            
            ShowTrialDaysLeft();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes are laid out for 192 DPI and scaled by DPI; the bottom panel docks below an
        /// 84-pixel strip, the content panel fills the rest, and the form's 64-pixel top padding
        /// keeps both panels below that band.
        /// </summary>
        private void InitializeComponent()
        {
            this.picLimit2 = new System.Windows.Forms.PictureBox();
            this.picLimit1 = new System.Windows.Forms.PictureBox();
            this.lblLimit2 = new System.Windows.Forms.Label();
            this.lblLimitTitle = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new Controls.ImageButtonEx();
            this.btnPurchase = new Controls.ImageButtonEx();
            this.btnRegister = new Controls.ImageButtonEx();
            this.picTick5 = new System.Windows.Forms.PictureBox();
            this.picTick4 = new System.Windows.Forms.PictureBox();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.lblLimit1 = new System.Windows.Forms.Label();
            this.lblBenefit5 = new System.Windows.Forms.Label();
            this.lblBenefit4 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblRemid = new Controls.RtfLabel();
            this.pnlContent = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picLimit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimit1)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLimit2
            // 
            this.picLimit2.Location = new System.Drawing.Point(52, 404);
            this.picLimit2.Name = "picLimit2";
            this.picLimit2.Size = new System.Drawing.Size(22, 22);
            this.picLimit2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLimit2.TabIndex = 21;
            this.picLimit2.TabStop = false;
            // 
            // picLimit1
            // 
            this.picLimit1.Location = new System.Drawing.Point(52, 348);
            this.picLimit1.Name = "picLimit1";
            this.picLimit1.Size = new System.Drawing.Size(22, 22);
            this.picLimit1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLimit1.TabIndex = 20;
            this.picLimit1.TabStop = false;
            // 
            // lblLimit2
            // 
            this.lblLimit2.AutoSize = true;
            this.lblLimit2.Location = new System.Drawing.Point(80, 396);
            this.lblLimit2.Name = "lblLimit2";
            this.lblLimit2.Size = new System.Drawing.Size(44, 31);
            this.lblLimit2.TabIndex = 4;
            this.lblLimit2.Text = "tip";
            // 
            // lblLimitTitle
            // 
            this.lblLimitTitle.AutoSize = true;
            this.lblLimitTitle.ForeColor = System.Drawing.Color.FromArgb(62, 159, 167);
            this.lblLimitTitle.Location = new System.Drawing.Point(24, 284);
            this.lblLimitTitle.Name = "lblLimitTitle";
            this.lblLimitTitle.Size = new System.Drawing.Size(72, 31);
            this.lblLimitTitle.TabIndex = 2;
            this.lblLimitTitle.Text = "Note";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnPurchase);
            this.pnlBottom.Controls.Add(this.btnRegister);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 916);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(6);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1348, 84);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Gray;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(1116, 16);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(182, 56);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackColorTheme = Zenvitor.ScreenRecorder.Controls.ImageButtonEx.ColorTheme.Green;
            this.btnPurchase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.Icon = null;
            this.btnPurchase.Location = new System.Drawing.Point(910, 16);
            this.btnPurchase.Margin = new System.Windows.Forms.Padding(6);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(182, 56);
            this.btnPurchase.TabIndex = 1;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.Icon = null;
            this.btnRegister.Location = new System.Drawing.Point(704, 16);
            this.btnRegister.Margin = new System.Windows.Forms.Padding(6);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(182, 56);
            this.btnRegister.TabIndex = 0;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // picTick5
            // 
            this.picTick5.Location = new System.Drawing.Point(52, 752);
            this.picTick5.Name = "picTick5";
            this.picTick5.Size = new System.Drawing.Size(24, 22);
            this.picTick5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick5.TabIndex = 16;
            this.picTick5.TabStop = false;
            // 
            // picTick4
            // 
            this.picTick4.Location = new System.Drawing.Point(52, 696);
            this.picTick4.Name = "picTick4";
            this.picTick4.Size = new System.Drawing.Size(24, 22);
            this.picTick4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick4.TabIndex = 15;
            this.picTick4.TabStop = false;
            // 
            // picTick3
            // 
            this.picTick3.Location = new System.Drawing.Point(52, 640);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(24, 22);
            this.picTick3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick3.TabIndex = 14;
            this.picTick3.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Location = new System.Drawing.Point(52, 584);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(24, 22);
            this.picTick2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick2.TabIndex = 13;
            this.picTick2.TabStop = false;
            // 
            // picTick1
            // 
            this.picTick1.Location = new System.Drawing.Point(52, 528);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(24, 22);
            this.picTick1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick1.TabIndex = 12;
            this.picTick1.TabStop = false;
            // 
            // lblLimit1
            // 
            this.lblLimit1.AutoSize = true;
            this.lblLimit1.Location = new System.Drawing.Point(80, 340);
            this.lblLimit1.Name = "lblLimit1";
            this.lblLimit1.Size = new System.Drawing.Size(44, 31);
            this.lblLimit1.TabIndex = 3;
            this.lblLimit1.Text = "tip";
            // 
            // lblBenefit5
            // 
            this.lblBenefit5.AutoSize = true;
            this.lblBenefit5.Location = new System.Drawing.Point(80, 744);
            this.lblBenefit5.Name = "lblBenefit5";
            this.lblBenefit5.Size = new System.Drawing.Size(44, 31);
            this.lblBenefit5.TabIndex = 10;
            this.lblBenefit5.Text = "tip";
            // 
            // lblBenefit4
            // 
            this.lblBenefit4.AutoSize = true;
            this.lblBenefit4.Location = new System.Drawing.Point(80, 688);
            this.lblBenefit4.Name = "lblBenefit4";
            this.lblBenefit4.Size = new System.Drawing.Size(44, 31);
            this.lblBenefit4.TabIndex = 9;
            this.lblBenefit4.Text = "tip";
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.AutoSize = true;
            this.lblBenefit3.Location = new System.Drawing.Point(80, 630);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(44, 31);
            this.lblBenefit3.TabIndex = 8;
            this.lblBenefit3.Text = "tip";
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.AutoSize = true;
            this.lblBenefit2.Location = new System.Drawing.Point(80, 576);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(44, 31);
            this.lblBenefit2.TabIndex = 7;
            this.lblBenefit2.Text = "tip";
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.AutoSize = true;
            this.lblBenefit1.Location = new System.Drawing.Point(80, 520);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(44, 31);
            this.lblBenefit1.TabIndex = 6;
            this.lblBenefit1.Text = "tip";
            // 
            // lblBenefitTitle
            // 
            this.lblBenefitTitle.AutoSize = true;
            this.lblBenefitTitle.ForeColor = System.Drawing.Color.FromArgb(62, 159, 167);
            this.lblBenefitTitle.Location = new System.Drawing.Point(32, 462);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(72, 31);
            this.lblBenefitTitle.TabIndex = 5;
            this.lblBenefitTitle.Text = "Note";
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(200, 211, 219);
            this.lblSeperator.Location = new System.Drawing.Point(24, 250);
            this.lblSeperator.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(1300, 2);
            this.lblSeperator.TabIndex = 1;
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(32, 24);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(196, 196);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;
            // 
            // lblRemid
            // 
            this.lblRemid.BackColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.lblRemid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblRemid.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblRemid.ForeColor = System.Drawing.Color.FromArgb(255, 108, 0);
            this.lblRemid.Location = new System.Drawing.Point(260, 24);
            this.lblRemid.Name = "lblRemid";
            this.lblRemid.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lblRemid.Size = new System.Drawing.Size(1038, 196);
            this.lblRemid.TabIndex = 0;
            this.lblRemid.Text = "Your trial has expired";
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.picLimit2);
            this.pnlContent.Controls.Add(this.picLimit1);
            this.pnlContent.Controls.Add(this.lblLimit2);
            this.pnlContent.Controls.Add(this.lblLimit1);
            this.pnlContent.Controls.Add(this.lblLimitTitle);
            this.pnlContent.Controls.Add(this.picTick5);
            this.pnlContent.Controls.Add(this.picTick4);
            this.pnlContent.Controls.Add(this.picTick3);
            this.pnlContent.Controls.Add(this.picTick2);
            this.pnlContent.Controls.Add(this.picTick1);
            this.pnlContent.Controls.Add(this.lblBenefit5);
            this.pnlContent.Controls.Add(this.lblBenefit4);
            this.pnlContent.Controls.Add(this.lblBenefit3);
            this.pnlContent.Controls.Add(this.lblBenefit2);
            this.pnlContent.Controls.Add(this.lblBenefit1);
            this.pnlContent.Controls.Add(this.lblBenefitTitle);
            this.pnlContent.Controls.Add(this.lblSeperator);
            this.pnlContent.Controls.Add(this.picIcon);
            this.pnlContent.Controls.Add(this.lblRemid);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 64);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(6);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1348, 936);
            this.pnlContent.TabIndex = 2;
            // 
            // TrialReminderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.ClientSize = new System.Drawing.Size(1348, 1000);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlContent);
            this.Margin = new System.Windows.Forms.Padding(18);
            this.MaximumSize = new System.Drawing.Size(6480, 4152);
            this.Name = "TrialReminderForm";
            this.Padding = new System.Windows.Forms.Padding(0, 64, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TrialReminderForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picLimit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLimit1)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
