/*
 * Fills a combo box from an array, using either the values' text or parallel display labels, and
 * selects the entry whose value matches the current value. If nothing matches and fix is set, it
 * selects the default instead and returns it.
 */
using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder
{
    static class ComboBoxExtensions
    {
        public static T LoadItemsWithFix<T>(this ComboBox cboCtrl, T[] dataArray, T curValue, T defaultValue, string[] showingArray = null, bool fix = true)
        {
            cboCtrl.Items.Clear();
            // When labels are given but their count differs, the box is left empty and curValue
            // comes back unchanged.
            if (showingArray != null && dataArray.Length != showingArray.Length) return curValue;
            for (int i = 0; i < dataArray.Length; ++i)
            {
                if (showingArray != null)
                    cboCtrl.Items.Add(showingArray[i]);
                else
                    cboCtrl.Items.Add(dataArray[i].ToString());
                // Matching compares lowercased text, so with duplicate matches the last one stays
                // selected.
                if (dataArray[i].ToString().ToLower() == curValue.ToString().ToLower())
                    cboCtrl.SelectedIndex = i;
            }
            if (cboCtrl.SelectedIndex != -1) return curValue;
            if (fix)
            {
                for (int i = 0; i < dataArray.Length; ++i)
                {
                    if (dataArray[i].ToString().ToLower() == defaultValue.ToString().ToLower())
                    {
                        cboCtrl.SelectedIndex = i;
                        break;
                    }
                }
                // The default is returned even if no item matches it, leaving nothing selected.
                return defaultValue;
            }
            return curValue;
        }
    }
}
