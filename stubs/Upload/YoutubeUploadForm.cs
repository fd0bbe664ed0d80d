// Stand-in for the maker's upload library (Zenvitor.Net.Upload): the dialog that asks for the
// title, description and privacy of a YouTube upload. It is skipped (defaults are used) when
// "Set video information before upload" (AppConfig.UploadShowVideoInfo) is off.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.Net.Upload
{
    public class YoutubeUploadForm : Form
    {
        private readonly TextBox txtTitle = new TextBox();
        private readonly TextBox txtDesc = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };
        private readonly ComboBox cboPrivacy = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private static readonly string[] PrivacyValues = { "public", "unlisted", "private" };

        public static bool Show(Form owner, string filePath, out VideoMeta meta)
        {
            meta = new VideoMeta { Title = Path.GetFileNameWithoutExtension(filePath ?? "") };
            if (!AppConfig.UploadShowVideoInfo)
            {
                return true;
            }

            using (var form = new YoutubeUploadForm(meta.Title))
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                {
                    meta = null;
                    return false;
                }
                meta.Title = form.txtTitle.Text;
                meta.Description = form.txtDesc.Text;
                meta.Privacy = PrivacyValues[Math.Max(0, form.cboPrivacy.SelectedIndex)];
                return true;
            }
        }

        private YoutubeUploadForm(string title)
        {
            Text = LangEx.Get("UploadVideoInfo");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 280);

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(10) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 32));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 32));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));

            txtTitle.Text = title;
            txtTitle.Dock = txtDesc.Dock = cboPrivacy.Dock = DockStyle.Fill;
            cboPrivacy.Items.AddRange(new object[] { LangEx.Get("Public"), LangEx.Get("UploadUnPublic"), LangEx.Get("Private") });
            cboPrivacy.SelectedIndex = 2;

            layout.Controls.Add(new Label { Text = LangEx.Get("UploadTitle"), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            layout.Controls.Add(txtTitle, 1, 0);
            layout.Controls.Add(new Label { Text = LangEx.Get("UploadDesc"), AutoSize = true }, 0, 1);
            layout.Controls.Add(txtDesc, 1, 1);
            layout.Controls.Add(new Label { Text = LangEx.Get("UploadPrivacy"), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            layout.Controls.Add(cboPrivacy, 1, 2);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Name = "btnCancel", Text = LangEx.Get("ButtonCancel"), DialogResult = DialogResult.Cancel, AutoSize = true };
            var btnOK = new Button { Name = "btnOK", Text = LangEx.Get("ButtonUpload"), AutoSize = true };
            btnOK.Click += (s, e) =>
            {
                // A title is required, as on the site.
                if (txtTitle.Text.Trim() == "")
                {
                    txtTitle.Focus();
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            layout.Controls.Add(buttons, 0, 3);
            layout.SetColumnSpan(buttons, 2);

            Controls.Add(layout);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
