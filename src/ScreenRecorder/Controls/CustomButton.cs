/*
 * Owner-drawn flat button that fills itself with a colour chosen from mouse state and draws its
 * text centred, with a grey outlined style when IsCancel is set. Mouse enter, leave, down and up
 * handlers flip two private flags whose setters repaint only on change, and OnPaint reads those
 * flags through DrawBackground and then DrawText. UpdateWidth and UpdateWidthAutoAjust resize the
 * button from the measured text; nothing in the control calls them itself, so the owner calls them
 * after Text or Font change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities.Dpi;
using Zenvitor.ScreenRecorder.Drawing;

namespace Zenvitor.ScreenRecorder.Controls
{
    internal class CustomButton : Button
    {
        /// <summary>
        /// Shared by all instances: no wrapping or clipping and centred both ways, so DrawText can
        /// pass the whole client rectangle.
        /// </summary>
        private static StringFormat strFmt;

        /// <summary>
        /// Scratch value rewritten by DrawBackground on every paint; its initial value is never
        /// drawn.
        /// </summary>
        Color color = Color.FromArgb(255, 255, 255);

        private ToolTip toolTip = new ToolTip();
        private string toolTipText = "";


        /// <summary>
        /// Clear colour used by OnPaint while CustomBackColor is false, in place of BackColor.
        /// </summary>
        private static Color defaultBackColor = Color.FromArgb(255, 255, 255);

        private bool _isCancel;
        public bool IsCancel
        {
            get
            {
                return this._isCancel;
            }
            set
            {
                this._isCancel = value;
            }
        }

        public Color DownColor { get; set; } = Color.FromArgb(19, 87, 189);

        public Color HoverColor { get; set; } = Color.FromArgb(42, 123, 244);

        public Color NormalColor { get; set; } = Color.FromArgb(0, 156, 255);

        public string ToolTipText
        {
            get
            {
                return this.toolTipText;
            }
            set
            {
                this.toolTipText = value;
                this.toolTip.SetToolTip(this, string.IsNullOrEmpty(this.toolTipText) ? "" : this.toolTipText);
            }
        }

        [DefaultValue(false)]
        public bool CustomBackColor { get; set; }

        private bool mouseIsOn = false;
        private bool MouseIsOn
        {
            get
            {
                return this.mouseIsOn;
            }
            set
            {
                if (this.mouseIsOn != value)
                {
                    this.mouseIsOn = value;
                    this.Invalidate();
                }
            }
        }

        private bool mouseIsDown = false;
        /// <summary>
        /// Set on mouse down and cleared on mouse up; DrawBackground checks it before MouseIsOn, so
        /// a pressed button shows the down colour whether or not the cursor is over it.
        /// </summary>
        private bool MouseIsDown
        {
            get
            {
                return this.mouseIsDown;
            }
            set
            {
                if (this.mouseIsDown != value)
                {
                    this.mouseIsDown = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Width becomes the measured text plus a scaled 12-pixel margin on each side, but never
        /// less than a scaled 85; at a scale of 1, text 50 wide gives 74, raised to 85, while text
        /// 100 wide gives 124.
        /// </summary>
        public void UpdateWidth()
        {
            using (Graphics g = this.CreateGraphics())
            {
                StringFormat strfmt = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
                Size size = g.MeasureString(this.Text, this.Font, this.Width, strfmt).ToSize();
                int w = size.Width + DpiProcessor.GetScaledValue(12, ScaleXY.X) * 2;
                int minWidth = DpiProcessor.GetScaledValue(85, ScaleXY.X);      //高分辨率
                this.Width = w > minWidth ? w : minWidth;
            }
        }

        /// <summary>
        /// Starts from a scaled 12-pixel font and shrinks it one pixel at a time until the text
        /// fits maxWidth, then widens the button to text plus a scaled 10 only if the text is wider
        /// than the current width, so the button is never narrowed. maxWidth must admit the text at
        /// some positive size, because the loop has no lower bound and Font rejects a size of zero.
        /// </summary>
        public void UpdateWidthAutoAjust(int maxWidth)
        {
            using (Graphics g = this.CreateGraphics())
            {
                float size = DpiProcessor.GetScaledValue(12, ScaleXY.Y);        //高分辨率
                this.Font = new Font(this.Font.FontFamily.Name, size, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                var textSize = g.MeasureString(this.Text, this.Font);

                while (textSize.Width > maxWidth)
                {
                    size -= 1;
                    // The font made by the step before is released once it is replaced.
                    Font oldFont = this.Font;
                    this.Font = new Font(this.Font.FontFamily.Name, size, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                    oldFont.Dispose();
                    textSize = g.MeasureString(this.Text, this.Font);
                }

                this.Width = textSize.Width > this.Width ? (int)textSize.Width + DpiProcessor.GetScaledValue(10, ScaleXY.X) : this.Width;
            }
        }


        static CustomButton()
        {
            strFmt = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            strFmt.LineAlignment = StringAlignment.Center;
            strFmt.Alignment = StringAlignment.Center;
        }

        public CustomButton()
        {
            // UserPaint with double buffering hands all drawing to OnPaint, so the system button
            // face is not drawn.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            this.ForeColor = Color.White;

            this.CustomBackColor = false;
        }

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            this.MouseIsDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            this.MouseIsDown = false;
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

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            // DrawBackground then fills the whole control, so this clear colour shows through only
            // where the chosen fill colour is translucent.
            if (this.CustomBackColor)
            {
                pevent.Graphics.Clear(this.BackColor);
            }
            else
            {
                pevent.Graphics.Clear(defaultBackColor);
            }

            this.DrawBackground(pevent.Graphics);
            this.DrawText(pevent.Graphics);

            // The disabled mask is painted last so it covers both the fill and the text.
            if (!this.Enabled)
            {
                pevent.Graphics.FillRectangle(DisableMask.DisabledMaskBrush, this.ClientRectangle);
            }
        }


        private void DrawBackground(Graphics g)
        {
            // Normal buttons take DownColor, HoverColor or NormalColor in that priority; cancel
            // buttons use fixed greys and also overwrite ForeColor, which is why DrawText has to
            // run after this method.
            if (!this.IsCancel)
            {
                if (this.MouseIsDown)
                {
                    this.color = this.DownColor;
                }
                else if (this.MouseIsOn)
                {
                    this.color = this.HoverColor;
                }
                else
                {
                    this.color = this.NormalColor;
                }
            }
            else
            {
                if (this.MouseIsDown)
                {
                    this.color = Color.FromArgb(153, 153, 153);
                    this.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else if (this.MouseIsOn)
                {
                    this.color = Color.FromArgb(170, 170, 170);
                    this.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    this.color = Color.FromArgb(255, 255, 255);
                    this.ForeColor = Color.FromArgb(153, 153, 153);
                }
            }

            using (Brush brush = new SolidBrush(this.color))
            {
                g.FillRectangle(brush, new RectangleF(0, 0, this.Width, this.Height));
            }

            // Only cancel buttons get an outline, since their idle fill is the same white as the
            // default background.
            if (this.IsCancel)
            {
                DrawBorders(g);
            }
        }

        private void DrawBorders(Graphics graphics)
        {
            using (Pen pen = new Pen(Color.FromArgb(170, 170, 170), 1.5f))
            {
                // Width - 1 and Height - 1 keep the right and bottom edges of the outline inside
                // the client area.
                graphics.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
            }
        }

        private void DrawText(Graphics graphics)
        {
            // Nothing is drawn for null or empty Text.
            if (string.IsNullOrEmpty(this.Text))
                return;
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, strFmt);
            }
        }
    }
}
