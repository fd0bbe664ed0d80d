using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    public static class UIHelper
    {
        /// <summary>
        /// Moves the control up or down so that it is centred vertically on the reference: inside
        /// it when the reference is its parent, else beside it (same parent).
        /// </summary>
        public static void GetControlVerticalCenter(Control control, Control reference)
        {
            if (control == null || reference == null)
                return;
            if (reference == control.Parent)
                control.Top = (reference.ClientSize.Height - control.Height) / 2;
            else
                control.Top = reference.Top + (reference.Height - control.Height) / 2;
        }
    }
}
