/*
 * Runs the program's registration dialog. A static entry point keeps at most one modal instance
 * open. The registering flag switches the form between entering details (email and code boxes,
 * Register and Purchase buttons) and the registered view (award picture, registered-for text,
 * change-code link). The constructor sets fonts, colours and images and seeds the flag from
 * RegisterMgr.IsRegistered; OnLoad then applies localized text and layout, the mode's visibility
 * and the registered-for line. Register checks the input, calls RegisterMgr.Register and, on
 * success, shows a confirmation dialog and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder
{
    public partial class RegisterForm : PopupFrameForm
    {
        /// <summary>
        /// Holds the dialog ShowForm has open, or null. It is set before ShowDialog and cleared in
        /// the finally block, so a second call during that time only brings the existing form to
        /// the front.
        /// </summary>
        static RegisterForm showingInstance;

        public static void ShowForm(Form owner)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            try
            {
                using (var frm = new RegisterForm())
                {
                    showingInstance = frm;
                    frm.Owner = owner;

                    // Centering on the parent needs an owner that is present, visible and not
                    // minimized; failing any of these, the dialog is centered on the screen.
                    if (frm.Owner == null || !frm.Owner.Visible || frm.Owner.WindowState == FormWindowState.Minimized)
                        frm.StartPosition = FormStartPosition.CenterScreen;
                    else
                        frm.StartPosition = FormStartPosition.CenterParent;
                    // Blocks until the dialog closes; the using block then disposes it, and the
                    // finally block resets showingInstance even if ShowDialog throws.
                    frm.ShowDialog();
                }
            }
            finally
            {
                showingInstance = null;
            }
        }

        /// <summary>
        /// True shows the entry fields and false shows the registered view. The constructor
        /// overwrites it from RegisterMgr, and the change-code link sets it back to true.
        /// </summary>
        private bool registering = true;

        public RegisterForm()
        {
            InitializeComponent();
            this.Icon = ResMgr.Table.AppIcon;

            this.Font = Fonts.Font12;
            lblTip.Font = Fonts.Font14Bold;
            lblRegisteredFor.Font = Fonts.Font16;
            lblRegisteredFor.MaximumSize = DpiProcessor.GetScaledSize(412, 80);

            pnlContent.BackColor = ResMgr.Table.PopupWinBackColor;
            pnlBottom.BackColor = ResMgr.Table.PopupWinBottomBackColor;

            btnRegister.BackColorTheme = ImageButtonEx.ColorTheme.Blue;
            btnPurchase.BackColorTheme = ImageButtonEx.ColorTheme.Green;
            btnCancel.BackColorTheme = ImageButtonEx.ColorTheme.Gray;

            this.picIcon.Image = ResMgr.Table.RegisterIcon;
            this.picAward.Image = ResMgr.Table.RegisterAward;

            // Both handlers keep Register enabled only while both boxes hold text, starting from
            // the disabled state set in the designer. Whitespace-only text still enables it; the
            // click handler trims and rejects that.
            txtEmail.TextChanged += (a, b) => { btnRegister.Enabled = !string.IsNullOrEmpty(txtEmail.Text) && !string.IsNullOrEmpty(txtCode.Text); };
            txtCode.TextChanged += (a, b) => { btnRegister.Enabled = !string.IsNullOrEmpty(txtEmail.Text) && !string.IsNullOrEmpty(txtCode.Text); };

            registering = !RegisterMgr.IsRegistered;
        }
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// OnLanguageChanged fills the texts and runs UpdateLayout, then
			// UpdateRegisteringStatus applies visibility for the current mode.
			OnLanguageChanged();
            UpdateRegisteringStatus();
            UpdateRegisterInfo();
		}

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            if (string.IsNullOrEmpty(email) || !email.Contains("@") || !email.Contains("."))
            {
                MessageBoxForm.Show(Lang.Get("RegisterInvalidEmail").Replace("[#NewLine#]", "\n"), Lang.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                MessageBoxForm.Show(Lang.Get("RegisterInvalidLicense"), Lang.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A rejected code gets the same message as an empty one.
            if (!RegisterMgr.Register(email, code))
            {
                MessageBoxForm.Show(Lang.Get("RegisterInvalidLicense"), Lang.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (var frm = new RegisterSuccessForm())
                frm.ShowDialog();
            // Setting DialogResult closes the modal form and returns control to ShowForm.
            this.DialogResult = DialogResult.OK;
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            RegisterMgr.OpenPurchase(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // In the registered view this button reads OK, but it still closes with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void lnkChangeCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the entry fields again; the stored registration is left as it is until a new
            // Register succeeds.
            registering = true;
            UpdateRegisteringStatus();
        }

        private void UpdateRegisteringStatus()
        {
            lblNote.Text = registering ? Lang.Get("RegisterNote") : Lang.Get("RegisterThankYou");

            lblEmail.Visible = lblCode.Visible = txtEmail.Visible = txtCode.Visible = registering;
            lnkChangeCode.Visible = !registering;
            lblRegisteredFor.Visible = picAward.Visible = !registering;
            btnRegister.Visible = btnPurchase.Visible = registering;

            if (registering)
            {
                this.btnCancel.Text = Lang.Get("ButtonCancel");
                this.btnCancel.BackColorTheme = ImageButtonEx.ColorTheme.Gray;
            }
            else
            {
                this.btnCancel.Text = Lang.Get("ButtonOK");
                this.btnCancel.BackColorTheme = ImageButtonEx.ColorTheme.Blue;
            }
        }

        private void UpdateRegisterInfo()
        {
            // Stays empty when unregistered; otherwise the email placeholder in the localized text
            // is replaced with RegisterMgr's display email.
            lblRegisteredFor.Text = !RegisterMgr.IsRegistered ? "" : Lang.Get("RegisterRegistredFor").Replace("[#email@email.com#]", RegisterMgr.GetRegisteredEmailShownOnUI());
        }

        void UpdateLayout()
        {
            lblTip.Size = DpiProcessor.GetScaledSize(436, 98);
            lnkChangeCode.Top = btnCancel.Top + (btnCancel.Height - lnkChangeCode.Height) / 2;

            lblSeperator.Width = ClientSize.Width - lblSeperator.Left * 2;
            lblSeperator.Height = 1;

            lblEmail.Size = lblCode.Size = DpiProcessor.GetScaledSize(500, 24);

            // Centers the award picture and label as a pair inside the group box. With width 550,
            // center X is 275; a 23-wide picture and a 200-wide label give totalWidth 227, so
            // picAward.Left = 275 - 113 = 162 and the label starts at 185 + 4 = 189.
            Point center = new Point(gpbNote.ClientRectangle.Left + gpbNote.ClientRectangle.Width / 2, gpbNote.ClientRectangle.Top + gpbNote.ClientRectangle.Height / 2);
            int totalWidth = picAward.Width + lblRegisteredFor.PreferredWidth + 4;
            picAward.Left = center.X - totalWidth / 2;
            lblRegisteredFor.Left = picAward.Right + 4;
            picAward.Top = center.Y - picAward.Height / 2;
            lblRegisteredFor.Top = center.Y - lblRegisteredFor.PreferredHeight / 2;
        }

        void OnLanguageChanged()
        {
            this.Text = Lang.Get("ButtonRegister");
            lblTip.Text = Lang.Get("RegisterTips");
            lblEmail.Text = Lang.Get("RegisterEmailAddress");
            lblCode.Text = Lang.Get("RegisterLicenseCode");
            btnRegister.Text = Lang.Get("ButtonRegister");
            btnPurchase.Text = Lang.Get("CommPurchase");
            lnkChangeCode.Text = Lang.Get("RegisterChangeLicense");
            lblNote.Text = registering ? Lang.Get("RegisterNote") : Lang.Get("RegisterThankYou");
            // Repeats UpdateRegisteringStatus's mode-dependent wording so that refreshing the
            // language keeps the current mode's texts.
            btnCancel.Text = registering ? Lang.Get("ButtonCancel") : Lang.Get("ButtonOK");
            UpdateRegisterInfo();
            UpdateLayout();
        }
    }
}
