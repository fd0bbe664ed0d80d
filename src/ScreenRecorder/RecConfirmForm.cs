using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.ScreenRecorder.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Reminder shown before a recording starts: the hotkeys that stop, pause and show or hide
    /// during the recording. OK starts the recording, Cancel aborts it. "Don't show again" turns
    /// the reminder off (AppConfig.RecShowHotkeyReminder).
    /// </summary>
    public class RecConfirmForm : PopupFrameForm
    {
        private IContainer components = null;
        private Label lblMessage;
        private CheckBox chkDoNoShow;
        private CustomButton btnCancel;
        private CustomButton btnOK;
        private Panel pnlBottom;

        public RecConfirmForm()
            : base()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
            this.pnlBottom.BackColor = ResMgr.Table.PopupWinBottomBackColor;
            btnOK.Click += (a, b) => { this.DialogResult = DialogResult.OK; };
            btnCancel.Click += (a, b) => { this.DialogResult = DialogResult.Cancel; };
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.btnCancel.UpdateWidth();
            this.btnOK.UpdateWidth();
            btnOK.Left = btnCancel.Left - btnOK.Width - 6;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            X11Shape.TakeFocus(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (chkDoNoShow.Checked)
            {
                AppConfig.RecShowHotkeyReminder = false;
            }
        }

        /// <summary>The reminder lines, one per configured hotkey.</summary>
        internal static string GetReminderText()
        {
            var lines = new List<string> { LangEx.Get("RecHotkeyReminder") };
            if (AppConfig.HotkeyEnabled)
            {
                AddLine(lines, "HotkeyStartStop", AppConfig.HotkeyStartStop);
                AddLine(lines, "HotkeyPauseResume", AppConfig.HotkeyPauseResume);
                AddLine(lines, "HotkeyShowHide", AppConfig.HotkeyShowHide);
            }
            return string.Join(Environment.NewLine, lines);
        }

        private static void AddLine(List<string> lines, string key, string hotkey)
        {
            if (!string.IsNullOrEmpty(hotkey))
            {
                lines.Add(string.Format("    {0}:  {1}", LangEx.Get(key), hotkey));
            }
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("RecHotkeyReminderTitle");
            this.lblMessage.Text = GetReminderText();
            this.btnOK.Text = Lang.Get("ButtonOK");
            this.btnCancel.Text = Lang.Get("ButtonCancel");
            this.chkDoNoShow.Text = Lang.Get("CommDontShowAgain");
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
            this.lblMessage = new Label();
            this.chkDoNoShow = new CheckBox();
            this.btnCancel = new CustomButton();
            this.btnOK = new CustomButton();
            this.pnlBottom = new Panel();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(24, 48);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(400, 110);
            this.lblMessage.TabIndex = 0;
            // 
            // chkDoNoShow
            // 
            this.chkDoNoShow.Location = new Point(18, 8);
            this.chkDoNoShow.Name = "chkDoNoShow";
            this.chkDoNoShow.Size = new Size(203, 26);
            this.chkDoNoShow.TabIndex = 1;
            this.chkDoNoShow.Text = "Don't show again";
            this.chkDoNoShow.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ForeColor = Color.FromArgb(153, 153, 153);
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new Point(350, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipText = "";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new Point(256, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(88, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.ToolTipText = "";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.White;
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.chkDoNoShow);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 168);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(453, 42);
            this.pnlBottom.TabIndex = 4;
            // 
            // RecConfirmForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(453, 210);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblMessage);
            this.Name = "RecConfirmForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hotkey reminder";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
