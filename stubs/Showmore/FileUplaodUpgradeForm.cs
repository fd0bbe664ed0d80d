// Replacement for the maker's ShowMore cloud library (Zenvitor.CommUtilities.Showmore): the notice
// shown when the cloud refuses a file for lack of space. It only informs; nothing is sold here.
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.CommUtilities.Showmore
{
    public class FileUplaodUpgradeForm : Form
    {
        public FileUplaodUpgradeForm()
        {
            Text = LangEx.Get("UploadFailed");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 130);

            var label = new Label
            {
                Text = LangEx.Get("UpgradeSpace"),
                Location = new Point(16, 16),
                Size = new Size(328, 60)
            };
            var ok = new Button
            {
                Text = LangEx.Get("ButtonOK"),
                DialogResult = DialogResult.OK,
                Location = new Point(264, 88),
                AutoSize = true
            };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = CancelButton = ok;
        }
    }
}
