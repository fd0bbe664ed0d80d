/*
 * Builds a colour picker inside a tool strip by hosting a flow panel of ColorCursor swatches, one
 * per preset colour plus a custom swatch. Clicking a preset routes its GotSelected event into
 * SelectedColor. That setter re-marks which preset is selected and raises PropertyChanged only
 * when the colour really changes. The custom swatch instead opens a ColorDialog, raising
 * BeginChoosingColor before it and EndChoosingColor after it, and feeds the result through the
 * same setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Colour palette for a tool strip: a row of preset colour swatches and one custom swatch that
    /// opens the colour dialog. SelectedColor is the chosen colour; PropertyChanged
    /// ("SelectedColor") is raised when it changes. BeginChoosingColor and EndChoosingColor
    /// bracket the time the colour dialog is open.
    /// </summary>
    public class ToolStripColorBox : ToolStripControlHost, INotifyPropertyChanged
    {
        /// <summary>
        /// The order here is the left-to-right order of the swatches; a colour set from outside is
        /// matched against these by ARGB value.
        /// </summary>
        private static readonly Color[] presetColors =
        {
            Color.Red,
            Color.FromArgb(255, 192, 0),
            Color.Yellow,
            Color.FromArgb(0, 176, 80),
            Color.FromArgb(0, 156, 255),
            Color.FromArgb(112, 48, 160),
            Color.Black,
            Color.White
        };

        private readonly List<ColorCursor> swatches = new List<ColorCursor>();
        private readonly ColorCursor customSwatch;
        private Color selectedColor = Color.Empty;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler BeginChoosingColor;
        public event EventHandler EndChoosingColor;

        public ToolStripColorBox()
            : base(new FlowLayoutPanel())
        {
            // The base constructor keeps the panel as Control, so the cast gives back the panel it
            // was handed.
            FlowLayoutPanel panel = (FlowLayoutPanel)Control;
            panel.FlowDirection = FlowDirection.LeftToRight;
            panel.WrapContents = false;
            panel.Margin = Padding.Empty;
            panel.Padding = Padding.Empty;
            panel.BackColor = Color.Transparent;

            // Every swatch, the custom one included, shares this size, scaled from 24 by 30 at 96
            // dpi; at 144 dpi it is 36 by 45.
            Size swatchSize = DpiProcessor.GetScaledSize(24, 30);
            foreach (Color color in presetColors)
            {
                ColorCursor swatch = new ColorCursor();
                swatch.Color = color;
                swatch.IsSolid = true;
                swatch.Size = swatchSize;
                swatch.Margin = Padding.Empty;
                swatch.Cursor = Cursors.Hand;
                swatch.GotSelected += OnSwatchSelected;
                swatches.Add(swatch);
                panel.Controls.Add(swatch);
            }

            // Kept out of swatches, so the setter's loop never selects or deselects it.
            customSwatch = new ColorCursor();
            customSwatch.IsCustom = true;
            customSwatch.Size = swatchSize;
            customSwatch.Margin = Padding.Empty;
            customSwatch.Cursor = Cursors.Hand;
            customSwatch.ImageSize = DpiProcessor.GetScaledSize(16, 16);
            customSwatch.SetImages(ResMgr.Table.DotDot, ResMgr.Table.DotDot, ResMgr.Table.DotDot);
            customSwatch.Click += OnCustomClick;
            // The custom swatch opens the dialog; it never stays selected itself.
            customSwatch.GotSelected += (s, e) => customSwatch.IsSelected = false;
            panel.Controls.Add(customSwatch);

            // selectedColor starts Empty, so this always counts as a change: the red preset is
            // marked and PropertyChanged is raised before any handler can be attached.
            SelectedColor = Color.Red;
        }

        /// <summary>
        /// The chosen colour. Setting it selects the matching preset swatch, or none.
        /// </summary>
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                foreach (ColorCursor swatch in swatches)
                {
                    // Colours are compared by ARGB value, so Color.Red and FromArgb(255, 0, 0)
                    // match the same swatch. A fully transparent value marks no swatch, and a
                    // colour outside the presets leaves every swatch unmarked.
                    swatch.IsSelected = swatch.Color.ToArgb() == value.ToArgb() && value.A != 0;
                }
                // ToArgb alone can't tell Color.Empty from transparent black, since both give 0,
                // so IsEmpty is compared too.
                if (selectedColor.ToArgb() != value.ToArgb() || selectedColor.IsEmpty != value.IsEmpty)
                {
                    selectedColor = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectedColor"));
                }
            }
        }

        private void OnSwatchSelected(object sender, EventArgs e)
        {
            SelectedColor = ((ColorCursor)sender).Color;
        }

        private void OnCustomClick(object sender, EventArgs e)
        {
            // Raised before the dialog opens; the finally below raises EndChoosingColor even when
            // the dialog throws, so listeners always see the pair.
            BeginChoosingColor?.Invoke(this, EventArgs.Empty);
            try
            {
                using (ColorDialog dialog = new ColorDialog())
                {
                    // With no colour chosen yet, the dialog starts on red.
                    dialog.Color = selectedColor.IsEmpty ? Color.Red : selectedColor;
                    dialog.FullOpen = true;
                    if (dialog.ShowDialog(Control.FindForm()) == DialogResult.OK)
                    {
                        // On Cancel the colour is left unchanged.
                        SelectedColor = dialog.Color;
                    }
                }
            }
            finally
            {
                EndChoosingColor?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
