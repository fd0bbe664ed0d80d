/*
 * Shows a themed modal message box for the OK, OKCancel and YesNo button sets, and hands any other
 * set to the standard MessageBox.Show. Each static Show call builds a private instance. Its
 * constructor fills in the caption, the localized button texts, the icon and the message, and
 * grows the content panel and the form when the measured text is too tall. The click handlers turn
 * the two buttons into OK/Cancel or Yes/No results. One overload adds a don't-show-again check
 * box: the caller sets ShowDontShowAgain before ShowDialog, OnLoad applies it, and
 * DontShowAgainResult is read back after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder.Controls;

namespace Zenvitor.ScreenRecorder
{
    public class MessageBoxForm : PopupFrameForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblMessage;
        private Zenvitor.ScreenRecorder.Controls.CustomButton btnCancel;
        private Zenvitor.ScreenRecorder.Controls.CustomButton btnOk;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.CheckBox chkNotShowAgain;

        /// <summary>
        /// Holds the requested button set so the click handlers can choose between Yes/No and
        /// OK/Cancel results.
        /// </summary>
        MessageBoxButtons showingButtons = MessageBoxButtons.OKCancel;
        Size defaultLabelSize = Size.Empty;
        StringFormat textStrFormat = new StringFormat(StringFormatFlags.NoClip);

        /// <summary>
        /// Any set other than OK, OKCancel and YesNo goes to the standard MessageBox, since this
        /// form has only two buttons. With an owner the dialog centres on it, otherwise on the
        /// screen.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.OK
                || buttons == MessageBoxButtons.YesNo)
            {
                using (MessageBoxForm form = new MessageBoxForm(text, caption, buttons, icon))
                {
                    form.StartPosition = (owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);
                    return form.ShowDialog(owner);
                }
            }
            else
                return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>
        /// Ownerless variant; the form keeps the CenterScreen start position set in
        /// InitializeComponent.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.OK
                || buttons == MessageBoxButtons.YesNo)
            {
                using (MessageBoxForm form = new MessageBoxForm(text, caption, buttons, icon))
                {
                    return form.ShowDialog();
                }
            }
            else
                return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Variant that can show the don't-show-again check box and reports its state through
        /// notShowAgainRet. The fallback path has no check box, so it forces the flag to false.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showNotShowAgain, ref bool notShowAgainRet)
        {
            if (buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.OK
                || buttons == MessageBoxButtons.YesNo)
            {
                using (MessageBoxForm form = new MessageBoxForm(text, caption, buttons, icon))
                {
                    form.StartPosition = (owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);
                    form.ShowDontShowAgain = showNotShowAgain;
                    DialogResult ret = form.ShowDialog(owner);
                    // Read after ShowDialog returns. Closing a modal form does not dispose it, so the
                    // property is still readable until the using block ends.
                    notShowAgainRet = form.DontShowAgainResult;
                    return ret;
                }
            }
            else
            {
                notShowAgainRet = false;
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
        }

        /// <summary>
        /// Must be set before the form loads, because OnLoad copies it to the check box's
        /// visibility.
        /// </summary>
        public bool ShowDontShowAgain
        {
            get;
            set;
        }
        /// <summary>
        /// Set only by the check box handler, so it stays false unless the shown box was ticked.
        /// </summary>
        public bool DontShowAgainResult
        {
            get;
            private set;
        }

        private MessageBoxForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();
            this.Text = caption;
            // The font is set before ShowText so the label, which inherits it, is measured with
            // the final font.
            this.Font = Fonts.Font12;

            showingButtons = buttons;
            defaultLabelSize = lblMessage.Size;

            ShowDontShowAgain = false;
            DontShowAgainResult = false;

            this.pnlButtons.BackColor = ResMgr.Table.PopupWinBottomBackColor;
            ShowText(text);
            ShowButtons(buttons);
            ShowTheIcon(icon);
        }

        /// <summary>
        /// Visibility is applied here rather than in the constructor because the Show overload sets
        /// ShowDontShowAgain after construction.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.chkNotShowAgain.Visible = ShowDontShowAgain;
        }

        private void ShowText(string text)
        {
            lblMessage.Text = text;
            OnMessageLabelTextChanged();

            this.chkNotShowAgain.Text = Zenvitor.CommUtilities.Lang.Get("CommDontShowAgain", false, false);
            // Centres the check box vertically on btnOk: with the designer sizes, 8 + 26/2 - 26/2
            // puts its top at 8.
            chkNotShowAgain.Top = btnOk.Top + btnOk.Height / 2 - chkNotShowAgain.Height / 2;
        }

        /// <summary>
        /// OK needs only one button, so btnOk moves into btnCancel's right-hand slot and btnCancel
        /// is hidden. Any unlisted value gets that same OK layout.
        /// </summary>
        private void ShowButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    btnOk.Text = Zenvitor.CommUtilities.Lang.Get("ButtonOK", false, false);
                    btnCancel.Text = Zenvitor.CommUtilities.Lang.Get("ButtonCancel", false, false);
                    break;
                case MessageBoxButtons.YesNo:
                    btnOk.Text = Zenvitor.CommUtilities.Lang.Get("ButtonYes", false, false);
                    btnCancel.Text = Zenvitor.CommUtilities.Lang.Get("ButtonNo", false, false);
                    break;
                case MessageBoxButtons.OK:
                default:
                    btnOk.Text = Zenvitor.CommUtilities.Lang.Get("ButtonOK", false, false);
                    btnOk.Left = btnCancel.Left;
                    btnCancel.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Hand, Stop, Asterisk and Exclamation share values with Error, Information and Warning,
        /// so they get the same images; None hides the picture box.
        /// </summary>
        private void ShowTheIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    picIcon.Image = ResMgr.Table.MessageBoxError;
                    break;
                case MessageBoxIcon.Question:
                    picIcon.Image = ResMgr.Table.MessageBoxQuestion;
                    break;
                case MessageBoxIcon.Warning:
                    picIcon.Image = ResMgr.Table.MessageBoxWarn;
                    break;
                case MessageBoxIcon.Information:
                    picIcon.Image = ResMgr.Table.MessageBoxInfo;
                    break;
                default:
                    picIcon.Visible = false;
                    break;
            }
        }

        private void chkNotShowAgain_CheckedChanged(object sender, EventArgs e)
        {
            // Requiring Visible keeps the result false when the box was never shown.
            DontShowAgainResult = chkNotShowAgain.Visible && chkNotShowAgain.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (showingButtons == MessageBoxButtons.YesNo || showingButtons == MessageBoxButtons.YesNoCancel)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (showingButtons == MessageBoxButtons.YesNo || showingButtons == MessageBoxButtons.YesNoCancel)
            {
                DialogResult = DialogResult.No;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void UpdateLabelPos()
        {
            lblMessage.Top = pnlContent.Height / 2 - lblMessage.Height / 2;
        }

        /// <summary>
        /// Measures the wrapped message at the label's current width and adds two font heights of
        /// slack.
        /// </summary>
        private void OnMessageLabelTextChanged()
        {
            SuspendLayout();

            using (Graphics graphics = lblMessage.CreateGraphics())
            {
                SizeF size = graphics.MeasureString(lblMessage.Text, lblMessage.Font,
                    lblMessage.Width, textStrFormat);
                lblMessage.Height = (int)size.Height + lblMessage.Font.Height * 2;
            }

            // Only an oversized label grows the panel, grows the form by the same amount and moves
            // the label to the new centre. For example, with padding 18 on a 121 panel the limit
            // is 85, so a 132 label makes the panel 168 and the form 47 taller. Shorter text keeps
            // the designer positions.
            if (lblMessage.Height > pnlContent.Height - pnlContent.Padding.Top - pnlContent.Padding.Bottom)
            {
                int oldHeight = pnlContent.Height;
                pnlContent.Height = lblMessage.Height + pnlContent.Padding.Top + pnlContent.Padding.Bottom;
                Height += pnlContent.Height - oldHeight;
                UpdateLabelPos();
                // The icon is aligned with the label's top, not centred.
                picIcon.Top = lblMessage.Top;
            }

            ResumeLayout();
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
        /// Designer layout: the 37-pixel top padding leaves room above the docked panels, and
        /// AcceptButton and CancelButton route Enter and Esc to btnOk and btnCancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.chkNotShowAgain = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.btnOk = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.White;
            this.pnlButtons.Controls.Add(this.chkNotShowAgain);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 158);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(427, 42);
            this.pnlButtons.TabIndex = 4;
            // 
            // chkNotShowAgain
            // 
            this.chkNotShowAgain.Location = new System.Drawing.Point(21, 8);
            this.chkNotShowAgain.Name = "chkNotShowAgain";
            this.chkNotShowAgain.Size = new System.Drawing.Size(207, 26);
            this.chkNotShowAgain.TabIndex = 8;
            this.chkNotShowAgain.Text = "Don't show again";
            this.chkNotShowAgain.UseVisualStyleBackColor = true;
            this.chkNotShowAgain.Visible = false;
            this.chkNotShowAgain.CheckedChanged += new System.EventHandler(this.chkNotShowAgain_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownColor = System.Drawing.Color.FromArgb(19, 87, 189);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnCancel.HoverColor = System.Drawing.Color.FromArgb(42, 123, 244);
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(326, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalColor = System.Drawing.Color.FromArgb(0, 156, 255);
            this.btnCancel.Size = new System.Drawing.Size(84, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipText = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AutoSize = true;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.btnOk.DownColor = System.Drawing.Color.FromArgb(19, 87, 189);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.HoverColor = System.Drawing.Color.FromArgb(42, 123, 244);
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(230, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalColor = System.Drawing.Color.FromArgb(0, 156, 255);
            this.btnOk.Size = new System.Drawing.Size(84, 26);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.ToolTipText = "";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(21, 34);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(48, 48);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Location = new System.Drawing.Point(90, 34);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(312, 64);
            this.lblMessage.TabIndex = 5;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.lblMessage);
            this.pnlContent.Controls.Add(this.picIcon);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 37);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(18);
            this.pnlContent.Size = new System.Drawing.Size(427, 121);
            this.pnlContent.TabIndex = 8;
            // 
            // MessageBoxForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(427, 200);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlButtons);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(2400, 1288);
            this.Name = "MessageBoxForm";
            this.Padding = new System.Windows.Forms.Padding(0, 37, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageBoxForm";
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
