using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Pop-up panel placed over the other controls of its window.
    /// </summary>
    public class AnimatePanel : Panel
    {
        public AnimatePanel()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Shows the panel above its sibling controls.
        /// </summary>
        public void AnimateShow()
        {
            BringToFront();
            Visible = true;
        }
    }
}
