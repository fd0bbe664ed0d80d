/*
 * Shows a small thank-you dialog with an award image, a localized message and one OK button in a
 * bottom strip. The constructor builds the controls, applies theme colours and images from
 * ResMgr.Table and fills the texts from Lang. OnLoad then sizes the button to its text and
 * right-aligns it in the docked panel.
 */
using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Thanks the user after the licence server accepted a code (never reached while the
    /// licence server refuses every code).
    /// </summary>
    public class RegisterSuccessForm : PopupFrameForm
    {
        private IContainer components = null;
        private PictureBox picAward;
        private Label lblMessage;
        private CustomButton btnOK;
        private Panel pnlBottom;

        public RegisterSuccessForm()
            : base()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
            this.Icon = ResMgr.Table.AppIcon;
            this.pnlBottom.BackColor = ResMgr.Table.PopupWinBottomBackColor;
            this.picAward.Image = ResMgr.Table.RegisterAward;
            // Setting DialogResult closes a modally shown dialog and returns OK; the same button
            // is also the accept and cancel button, so Enter and Esc both give OK.
            btnOK.Click += (a, b) => { this.DialogResult = DialogResult.OK; };

            this.Text = Lang.Get("ButtonRegister");
            this.lblMessage.Text = Lang.Get("RegisterThankYou");
            // The email comes back empty unless the stored licence is still accepted, so the extra
            // line appears only for a valid licence.
            string email = RegisterMgr.GetRegisteredEmailShownOnUI();
            if (!string.IsNullOrEmpty(email))
            {
                // The literal token inside the localized text is replaced by the registered email.
                this.lblMessage.Text += Environment.NewLine + Lang.Get("RegisterRegistredFor").Replace("[#email@email.com#]", email);
            }
            this.btnOK.Text = Lang.Get("ButtonOK");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Button width and panel width are only final once the form loads, so placement waits
            // until then; for example, a 423 px panel and an 88 px button give Left 323.
            this.btnOK.UpdateWidth();
            this.btnOK.Left = pnlBottom.ClientSize.Width - btnOK.Width - 12;
        }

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
            this.picAward = new PictureBox();
            this.lblMessage = new Label();
            this.btnOK = new CustomButton();
            this.pnlBottom = new Panel();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // picAward
            // 
            this.picAward.Location = new Point(24, 56);
            this.picAward.Name = "picAward";
            this.picAward.Size = new Size(32, 32);
            this.picAward.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(70, 52);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(330, 80);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(320, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(88, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.ToolTipText = "";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.White;
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(423, 42);
            // 
            // RegisterSuccessForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(423, 180);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picAward);
            this.Name = "RegisterSuccessForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Register";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
