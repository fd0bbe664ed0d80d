using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Index entry of a tabbed list: a label that becomes selected when clicked and then shows the
    /// selected colours. GotSelected is raised on every change to selected, also from code.
    /// </summary>
    [DefaultEvent("GotSelected")]
    public class TabIndexButton : Label
    {
        private bool selected;
        private Color normalBackColor = Color.White;
        private Color normalForeColor = Color.Black;
        private Color selectedBackColor = Color.FromArgb(0, 156, 255);
        private Color selectedForeColor = Color.White;

        public event EventHandler GotSelected;

        public TabIndexButton()
        {
            Cursor = Cursors.Hand;
            AutoSize = false;
            // Shows the normal colours from the start, before any property is set.
            ApplyColors();
        }

        [DefaultValue(false)]
        public bool Selected
        {
            get { return selected; }
            set
            {
                // Only real changes act. Deselecting raises nothing, and neither does clicking an
                // already selected button.
                if (selected != value)
                {
                    selected = value;
                    ApplyColors();
                    if (selected)
                    {
                        GotSelected?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }

        public Color NormalBackColor
        {
            get { return normalBackColor; }
            // Each colour setter repaints the current state at once, selected or not.
            set { normalBackColor = value; ApplyColors(); }
        }

        public Color NormalForeColor
        {
            get { return normalForeColor; }
            set { normalForeColor = value; ApplyColors(); }
        }

        public Color SelectedBackColor
        {
            get { return selectedBackColor; }
            set { selectedBackColor = value; ApplyColors(); }
        }

        public Color SelectedForeColor
        {
            get { return selectedForeColor; }
            set { selectedForeColor = value; ApplyColors(); }
        }

        private void ApplyColors()
        {
            BackColor = selected ? selectedBackColor : normalBackColor;
            ForeColor = selected ? selectedForeColor : normalForeColor;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A click only ever selects; nothing here clears the other buttons.
            Selected = true;
        }
    }
}
