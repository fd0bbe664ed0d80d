using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.BaseForms
{
    /// <summary>
    /// Base of every window of the program. With DisableUserClose set, a close asked for by the
    /// user is refused; the program closes such a window with DoClose.
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// Set by DoClose and left set, because a modal window finishes closing only after Close
        /// has returned.
        /// </summary>
        private bool closingByProgram;

        public bool DisableUserClose { get; set; }

        /// <summary>
        /// Mono maps a window created with WS_VISIBLE inside CreateWindow and runs OnLoad there,
        /// before the control records its creating thread, so Invoke from a thread started in
        /// OnLoad ran on that thread. Without it the window is shown once the handle exists.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!Created)
                {
                    cp.Style &= ~0x10000000; // WS_VISIBLE
                }
                return cp;
            }
        }

        /// <summary>
        /// Closes the window even when DisableUserClose is set.
        /// </summary>
        public void DoClose()
        {
            closingByProgram = true;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Mono reports UserClosing for Close() called from code too, so only DoClose lets such
            // a window go. Closing with the owner or at application exit is never refused.
            if (DisableUserClose && !closingByProgram && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
