using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// About dialog: logo, product name, version, copyright and a link to the home page.
    /// </summary>
    public class AboutForm : PopupFrameForm
    {
        private static AboutForm showingInstance;

        private IContainer components = null;
        private PictureBox picLogo;
        private Label lblName;
        private Label lblVersion;
        private Label lblCopyright;
        private LinkLabel lnkHomePage;
        private CustomButton btnOK;
        private Panel pnlBottom;

        /// <summary>Shows the dialog modally; a second call only raises the open one.</summary>
        public static void ShowForm(IWin32Window owner)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            try
            {
                using (var frm = new AboutForm())
                {
                    showingInstance = frm;
                    var ownerForm = owner as Form;
                    // CenterParent, set in InitializeComponent, needs an owner form that can be
                    // seen, so otherwise the dialog is centred on the screen.
                    if (ownerForm == null || !ownerForm.Visible || ownerForm.WindowState == FormWindowState.Minimized)
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                    }
                    // ShowDialog blocks until the dialog closes, so showingInstance stays set for
                    // as long as it is open.
                    frm.ShowDialog(owner);
                }
            }
            finally
            {
                showingInstance = null;
            }
        }

        public AboutForm()
            : base()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
            this.lblName.Font = Fonts.Font16;
            this.pnlBottom.BackColor = ResMgr.Table.PopupWinBottomBackColor;
            this.picLogo.Image = ResMgr.Table.LargeLogo;

            this.Text = LangEx.Get("CommAbout");
            this.lblName.Text = App.Name;
            this.lblVersion.Text = App.Version;
            this.lblCopyright.Text = App.Copyright;
            this.lnkHomePage.Text = Urls.HomePage;
            this.btnOK.Text = Lang.Get("ButtonOK");

            this.lnkHomePage.LinkClicked += (a, b) => FileManager.OpenWebUrl(Urls.HomePage);
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            this.btnOK.Click += (a, b) => { this.DialogResult = DialogResult.OK; };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.btnOK.UpdateWidth();
            // This runs in OnLoad, after UpdateWidth has fitted the button to its localised text
            // and the docked panel has its width, leaving a 12 pixel right margin.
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
            this.picLogo = new PictureBox();
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.lblCopyright = new Label();
            this.lnkHomePage = new LinkLabel();
            this.btnOK = new CustomButton();
            this.pnlBottom = new Panel();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Location = new Point(24, 56);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(96, 96);
            this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Location = new Point(136, 52);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(300, 30);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(136, 86);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(300, 22);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new Point(136, 110);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new Size(300, 22);
            // 
            // lnkHomePage
            // 
            this.lnkHomePage.Location = new Point(136, 134);
            this.lnkHomePage.Name = "lnkHomePage";
            this.lnkHomePage.Size = new Size(300, 22);
            this.lnkHomePage.TabIndex = 1;
            this.lnkHomePage.TabStop = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(356, 8);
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
            this.pnlBottom.Size = new Size(456, 42);
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(456, 216);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lnkHomePage);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.picLogo);
            this.Name = "AboutForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
