using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Read-only rich text used as a label: no border, no caret, no focus, no selection shown.
    /// </summary>
    public class RtfLabel : RichTextBox
    {
        public RtfLabel()
        {
            ReadOnly = true;
            TabStop = false;
            BorderStyle = BorderStyle.None;
            HideSelection = true;
            ScrollBars = RichTextBoxScrollBars.None;
            ShortcutsEnabled = false;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // A label takes no focus: hand it on to the next control.
            if (Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
            }
        }
    }
}
