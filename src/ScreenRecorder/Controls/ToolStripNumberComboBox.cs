using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Tool strip combo box of numbers (a font size list). SelectedNum follows the selected item,
    /// and PropertyChanged("SelectedNum") is raised whenever the number changes.
    /// </summary>
    public class ToolStripNumberComboBox : ToolStripComboBox, INotifyPropertyChanged
    {
        private int selectedNum;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The chosen number. Setting it selects the item showing that number; with no such
        /// item the number is kept without a selection change.
        /// </summary>
        [DefaultValue(0)]
        public int SelectedNum
        {
            get { return selectedNum; }
            set
            {
                int index = IndexOfNumber(value);
                if (index >= 0 && index != SelectedIndex)
                {
                    // OnSelectedIndexChanged sets the number and raises PropertyChanged.
                    SelectedIndex = index;
                }
                SetNum(value);
            }
        }

        private int IndexOfNumber(int num)
        {
            string text = num.ToString();
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i] != null && Items[i].ToString() == text)
                {
                    return i;
                }
            }
            return -1;
        }

        private void SetNum(int num)
        {
            if (selectedNum != num)
            {
                selectedNum = num;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectedNum"));
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            int num;
            if (SelectedItem != null && int.TryParse(SelectedItem.ToString(), out num))
            {
                SetNum(num);
            }
        }
    }
}
