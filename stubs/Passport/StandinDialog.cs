// Plain dialog used by the stand-ins for the maker's account (Passport) and update libraries,
// whose own windows are not available: a message, an optional list and one or two buttons.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.CommUtilities.Native
{
    internal class StandinDialog : Form
    {
        private readonly Label lblMessage;

        public string Message { get { return lblMessage.Text; } }

        /// <summary>
        /// okText gives DialogResult.OK; cancelText (may be null) gives DialogResult.Cancel.
        /// </summary>
        public StandinDialog(string caption, string message, IList<string> items, string okText, string cancelText)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;
            Font = new Font(FontFamily.GenericSansSerif, 10f);

            string text = message ?? "";
            if (items != null && items.Count > 0)
            {
                foreach (var item in items)
                {
                    text += Environment.NewLine + "  \u2022 " + item;
                }
            }
            const int width = 440;
            // No window manager draws a caption under Xvfb, so the caption is repeated inside.
            var lblCaption = new Label
            {
                Name = "lblCaption",
                Text = caption,
                Font = new Font(Font, FontStyle.Bold),
                Location = new Point(16, 16),
                Size = new Size(width, 24)
            };
            lblMessage = new Label
            {
                Name = "lblMessage",
                Text = text,
                Location = new Point(16, 48)
            };
            using (var g = CreateGraphics())
            {
                var size = g.MeasureString(text, Font, width).ToSize();
                lblMessage.Size = new Size(width, size.Height + 8);
            }

            var pnlButtons = new FlowLayoutPanel
            {
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                Height = 44,
                Padding = new Padding(8)
            };
            if (cancelText != null)
            {
                var btnCancel = new Button { Name = "btnCancel", Text = cancelText, AutoSize = true, DialogResult = DialogResult.Cancel };
                pnlButtons.Controls.Add(btnCancel);
                CancelButton = btnCancel;
            }
            var btnOk = new Button { Name = "btnOk", Text = okText, AutoSize = true, DialogResult = DialogResult.OK };
            pnlButtons.Controls.Add(btnOk);
            if (cancelText == null)
            {
                CancelButton = btnOk;
            }
            AcceptButton = btnOk;

            Controls.Add(lblCaption);
            Controls.Add(lblMessage);
            Controls.Add(pnlButtons);

            ClientSize = new Size(width + 32, lblMessage.Bottom + 16 + pnlButtons.Height);
        }

        public static DialogResult Show(IWin32Window owner, string caption, string message, IList<string> items, string okText, string cancelText)
        {
            using (var dlg = new StandinDialog(caption, message, items, okText, cancelText))
            {
                if (owner != null)
                {
                    dlg.StartPosition = FormStartPosition.CenterParent;
                }
                return dlg.ShowDialog(owner);
            }
        }
    }
}
