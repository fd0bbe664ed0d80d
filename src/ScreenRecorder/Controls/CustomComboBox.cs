/*
 * Owner-drawn drop-down list combo box: OnDrawItem paints each list row at a fixed scaled height,
 * and OnPaint draws only the selected item's text in the closed box. Text colour comes from an
 * instance brush rebuilt whenever ForeColor changes, falling back to a shared light grey brush
 * while ForeColor is Color.Empty. DropDown and DropDownClosed handlers keep a flag that WndProc
 * reads to decide whether message 522 reaches the base control, and the hover flag is cleared on
 * mouse leave or when the list closes with the cursor outside the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.CommUtilities.Dpi;

namespace Zenvitor.ScreenRecorder.Controls
{
    public class CustomComboBox : ComboBox
    {
        /// <summary>
        /// Static drawing objects shared by every instance; Dispose does not release them.
        /// </summary>
        private static StringFormat strFormat;
        private static Brush textBrush;
        private static Brush hoverBrush;
        private static Brush backBrush;
        private static Pen hoverBorderPen;

        private Color foreColor = Color.Empty;
        /// <summary>
        /// Kept in its own field starting at Color.Empty rather than in the base colour, and Empty
        /// means textBrush is used. A change disposes and replaces the instance brush.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return this.foreColor;
            }
            set
            {
                if (this.foreColor != value)
                {
                    this.foreColor = value;
                    this.brush?.Dispose();
                    this.brush = new SolidBrush(this.ForeColor);
                }
            }
        }

        [DefaultValue(false)]
        public bool EnableMouseWheel { get; set; }

        protected readonly int textLeftPadding = DpiProcessor.GetScaledValue(4, ScaleXY.X);
        private Brush brush;

        /// <summary>
        /// True between DropDown and DropDownClosed; WndProc lets message 522 through while it is
        /// set.
        /// </summary>
        private bool dropdownOpened = false;
        public bool MouseIsOn
        {
            get
            {
                return this.mouseIsOn;
            }
            private set
            {
                if (this.mouseIsOn != value)
                {
                    this.mouseIsOn = value;
                    this.Invalidate();
                }
            }
        }
        private bool mouseIsOn = false;

        static CustomComboBox()
        {
            strFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            textBrush = new SolidBrush(Color.FromArgb(204, 204, 204));
            hoverBrush = new SolidBrush(Color.FromArgb(0, 156, 255));
            backBrush = new SolidBrush(Color.FromArgb(241, 246, 255));
            hoverBorderPen = new Pen(Color.FromArgb(114, 190, 212));

            strFormat.LineAlignment = StringAlignment.Center;
        }

        public bool ShowBack { get; set; }

        public CustomComboBox() : base()
        {
            this.InitializeComponent();

            // Together with OwnerDrawVariable from InitializeComponent, these styles make OnPaint
            // draw the closed box and OnDrawItem the list rows.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            this.DropDownHeight = DpiProcessor.GetScaledValue(240, ScaleXY.Y);

            this.DropDown += (o, e) =>
            {
                this.dropdownOpened = true;
            };
            this.DropDownClosed += (o, e) =>
            {
                this.dropdownOpened = false;
            };
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);

            // OwnerDrawVariable asks for each item's height, and every item gets the same scaled
            // 24.
            e.ItemHeight = DpiProcessor.GetScaledValue(24, ScaleXY.Y);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            // Created lazily here or in DrawText when ForeColor was never set; it then holds
            // Color.Empty but goes unused, because Empty selects textBrush.
            if (this.brush == null)
            {
                this.brush = new SolidBrush(this.ForeColor);
            }

            // The edit area is painted by OnPaint, so only list rows are drawn here.
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
                return;

            // Index -1 and items whose ToString is empty leave the row unpainted.
            string text = e.Index != -1 ? this.Items[e.Index].ToString() : "";
            if (string.IsNullOrEmpty(text))
                return;

            var textRect = new Rectangle(e.Bounds.X + this.textLeftPadding, e.Bounds.Y, e.Bounds.Width - this.textLeftPadding, e.Bounds.Height);

            // Rows neither focused nor selected get a white fill and the normal text colour; the
            // highlighted row gets the blue hover brush, on backBrush only when ShowBack is set.
            if ((e.State & (DrawItemState.Focus | DrawItemState.Selected)) == 0)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.Graphics.DrawString(text, this.Font, this.ForeColor == Color.Empty ? textBrush : this.brush, textRect, strFormat);
            }
            else
            {
                e.Graphics.FillRectangle(ShowBack ? backBrush : Brushes.White, e.Bounds);
                e.Graphics.DrawString(text, this.Font, hoverBrush, textRect, strFormat);
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            // RectangleToScreen puts the client area into screen coordinates to compare with
            // Cursor.Position, so hover stays on if the list closes while the cursor is still over
            // the box.
            if (!this.RectangleToScreen(this.ClientRectangle).Contains(System.Windows.Forms.Cursor.Position))
            {
                this.MouseIsOn = false;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.MouseIsOn = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MouseIsOn = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            this.DrawText(e.Graphics);
            this.DrawArrow(e.Graphics);
        }

        protected override void WndProc(ref Message m)
        {
            // Message 522 is swallowed when EnableMouseWheel is false and the list is closed;
            // while the list is open it passes to the base control.
            if (m.Msg == 522 && !this.EnableMouseWheel && !this.dropdownOpened)
            {
                return;
            }
            base.WndProc(ref m);
        }

        private void DrawText(Graphics graphics)
        {
            if (this.brush == null)
            {
                this.brush = new SolidBrush(this.ForeColor);
            }

            // The width leaves a square as wide as the control is tall at the right: a 120x24 box
            // with 4 padding gets text 92 wide.
            Rectangle textRect = new Rectangle(this.ClientRectangle.Left + this.textLeftPadding, this.ClientRectangle.Top,
                this.ClientRectangle.Width - this.ClientRectangle.Height - this.textLeftPadding, this.ClientRectangle.Height);

            string text = this.SelectedIndex != -1 ? this.Items[this.SelectedIndex].ToString() : "";

            graphics.DrawString(text, this.Font, this.ForeColor == Color.Empty ? textBrush : this.brush, textRect, strFormat);
        }

        private void DrawArrow(Graphics graphics)
        {
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            // The instance brush belongs to this control; the static brushes stay shared.
            if (disposing) this.brush?.Dispose();

            base.Dispose(disposing);
        }

        #endregion
    }
}
