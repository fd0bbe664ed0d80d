/*
 * Shows a dialog asking whether closing the main window minimizes it to the tray or exits the
 * program. Choices are written to AppConfig as soon as a control changes, not when OK is pressed,
 * so Cancel does not undo them. OK and Cancel only set DialogResult. OnLoad checks the radio
 * matching the stored setting after the handlers are bound, so that event writes back the same
 * value.
 */
using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Zenvitor.ScreenRecorder
{
    public class CloseActionForm : PopupFrameForm
    {
        private IContainer components = null;
        private RadioButton radioMinimize;
        private RadioButton radioExit;
        private CheckBox chkDoNoShow;
        private CustomButton btnCancel;
        private CustomButton btnOK;
        private Panel pnlBottom;
        public CloseActionForm()
            : base()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
            this.pnlBottom.BackColor = ResMgr.Table.PopupWinBottomBackColor;
            BindEvents();
            OnLanguageChanged();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer pre-checks radioMinimize. When AppCloseToTray is false, checking
            // radioExit here fires both radios' handlers, which store false again.
            radioExit.Checked = !AppConfig.AppCloseToTray;
            // Runs after the constructor set the localized button texts.
            this.btnCancel.UpdateWidth();
            this.btnOK.UpdateWidth();
        }
        private void BindEvents()
        {
            // The stored flag is the inverse of the box: ticking "don't show" sets AppExitConfirm
            // to false.
            chkDoNoShow.CheckedChanged += (a, b) => { AppConfig.AppExitConfirm = !this.chkDoNoShow.Checked; };
            btnOK.Click += (a, b) =>
            {
                this.DialogResult = DialogResult.OK;
            };
            btnCancel.Click += (a, b) =>
            {
                this.DialogResult = DialogResult.Cancel;
            };
            // Both radios compute the value from radioExit, so whichever one fires, AppCloseToTray
            // ends up as the inverse of the Exit choice.
            this.radioExit.CheckedChanged += new EventHandler((a, b) => { AppConfig.AppCloseToTray = !this.radioExit.Checked; });
            this.radioMinimize.CheckedChanged += new EventHandler((a, b) => { AppConfig.AppCloseToTray = !this.radioExit.Checked; });
        }

        private void OnLanguageChanged()
        {
            this.Text = Lang.Get("CommCloseActionTitle");
            this.btnOK.Text = Lang.Get("ButtonOK");
            this.btnCancel.Text = Lang.Get("ButtonCancel");
            this.chkDoNoShow.Text = Lang.Get("CommDontShowAgain");
            this.radioMinimize.Text = Lang.Get("CommCloseActionMinimizeToSystemTray");
            this.radioExit.Text = Lang.Get("CommCloseActionExitProgram");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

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
            this.radioMinimize = new RadioButton();
            this.radioExit = new RadioButton();
            this.chkDoNoShow = new CheckBox();
            this.btnCancel = new CustomButton();
            this.btnOK = new CustomButton();
            this.pnlBottom = new Panel();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioMinimize
            // 
            this.radioMinimize.Checked = true;
            this.radioMinimize.Location = new Point(124, 66);
            this.radioMinimize.Name = "radioMinimize";
            this.radioMinimize.Size = new Size(261, 29);
            this.radioMinimize.TabIndex = 0;
            this.radioMinimize.TabStop = true;
            this.radioMinimize.Text = "Minimize to system tray";
            this.radioMinimize.UseVisualStyleBackColor = true;
            // 
            // radioExit
            // 
            this.radioExit.Location = new Point(124, 101);
            this.radioExit.Name = "radioExit";
            this.radioExit.Size = new Size(261, 29);
            this.radioExit.TabIndex = 1;
            this.radioExit.TabStop = true;
            this.radioExit.Text = "Exit program";
            this.radioExit.UseVisualStyleBackColor = true;
            // 
            // chkDoNoShow
            // 
            this.chkDoNoShow.Location = new Point(18, 8);
            this.chkDoNoShow.Name = "chkDoNoShow";
            this.chkDoNoShow.Size = new Size(203, 26);
            this.chkDoNoShow.TabIndex = 2;
            this.chkDoNoShow.Text = "Don't ask me again";
            this.chkDoNoShow.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.DownColor = Color.FromArgb(19, 87, 189);
            this.btnCancel.ForeColor = Color.FromArgb(153, 153, 153);
            this.btnCancel.HoverColor = Color.FromArgb(42, 123, 244);
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new Point(320, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalColor = Color.FromArgb(0, 156, 255);
            this.btnCancel.Size = new Size(88, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipText = "";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.DownColor = Color.FromArgb(19, 87, 189);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.HoverColor = Color.FromArgb(42, 123, 244);
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new Point(226, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalColor = Color.FromArgb(0, 156, 255);
            this.btnOK.Size = new Size(88, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.ToolTipText = "";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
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
            this.pnlBottom.Size = new Size(423, 42);
            this.pnlBottom.TabIndex = 6;
            // 
            // CloseActionForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(423, 210);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.radioExit);
            this.Controls.Add(this.radioMinimize);
            this.Name = "CloseActionForm";
            this.Padding = new Padding(0, 30, 0, 0);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Close Action";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
