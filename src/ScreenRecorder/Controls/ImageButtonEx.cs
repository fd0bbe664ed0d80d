using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities.Dpi;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Flat push button filled in one of a few colour themes, optionally with an icon at the left
    /// and a time text after the caption (the schedule countdown).
    /// </summary>
    public class ImageButtonEx : Button
    {
        public enum ColorTheme
        {
            Blue,
            Green,
            Gray,
            White
        }

        private ColorTheme backColorTheme = ColorTheme.Blue;
        private Image icon;
        private Image normalIcon;
        private Image hoverIcon;
        private Image downIcon;
        private bool showIcon;
        private int marginLeft;
        private string timeText = "";
        private Color timeColor = Color.FromArgb(72, 157, 248);

        private bool mouseHover;
        private bool mouseDown;

        public ImageButtonEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Cursor = Cursors.Hand;
            ForeColor = Color.White;
        }

        [DefaultValue(ColorTheme.Blue)]
        public ColorTheme BackColorTheme
        {
            get { return backColorTheme; }
            set { backColorTheme = value; Invalidate(); }
        }

        /// <summary>
        /// Icon shown when no state icon is set.
        /// </summary>
        public Image Icon
        {
            get { return icon; }
            set { icon = value; Invalidate(); }
        }

        public Image NormalIcon
        {
            get { return normalIcon; }
            set { normalIcon = value; Invalidate(); }
        }

        public Image HoverIcon
        {
            get { return hoverIcon; }
            set { hoverIcon = value; Invalidate(); }
        }

        public Image DownIcon
        {
            get { return downIcon; }
            set { downIcon = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool ShowIcon
        {
            get { return showIcon; }
            set { showIcon = value; FitWidth(); Invalidate(); }
        }

        /// <summary>
        /// Left margin of the icon, in unscaled pixels.
        /// </summary>
        public int MarginLeft
        {
            get { return marginLeft; }
            set { marginLeft = value; Invalidate(); }
        }

        /// <summary>
        /// Text drawn after the caption in TimeColor.
        /// </summary>
        public string TimeText
        {
            get { return timeText; }
            set
            {
                if (timeText != value)
                {
                    timeText = value ?? "";
                    FitWidth();
                    Invalidate();
                }
            }
        }

        public Color TimeColor
        {
            get { return timeColor; }
            set { timeColor = value; Invalidate(); }
        }

        public void SetImages(Image normal, Image hover, Image down)
        {
            normalIcon = normal;
            hoverIcon = hover;
            downIcon = down;
            Invalidate();
        }

        private Color FillColor
        {
            get
            {
                switch (backColorTheme)
                {
                    case ColorTheme.Green:
                        return mouseDown ? Color.FromArgb(61, 141, 38) : mouseHover ? Color.FromArgb(96, 190, 67) : Color.FromArgb(82, 176, 52);
                    case ColorTheme.Gray:
                        return mouseDown ? Color.FromArgb(120, 120, 120) : mouseHover ? Color.FromArgb(165, 165, 165) : Color.FromArgb(150, 150, 150);
                    case ColorTheme.White:
                        return mouseDown || mouseHover ? ResMgr.Table.MenuItemHoverBackColor : Color.White;
                    default:
                        // The colours of CustomButton.
                        return mouseDown ? Color.FromArgb(19, 87, 189) : mouseHover ? Color.FromArgb(42, 123, 244) : Color.FromArgb(0, 156, 255);
                }
            }
        }

        private Color TextColor
        {
            get
            {
                if (backColorTheme == ColorTheme.White)
                {
                    return mouseDown || mouseHover ? ResMgr.Table.MainMenuHoverForeColor : ResMgr.Table.MainMenuNormalForeColor;
                }
                return ForeColor;
            }
        }

        private Image CurrentIcon
        {
            get
            {
                if (mouseDown && downIcon != null)
                {
                    return downIcon;
                }
                if ((mouseDown || mouseHover) && hoverIcon != null)
                {
                    return hoverIcon;
                }
                return normalIcon ?? icon;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            using (Brush back = new SolidBrush(FillColor))
            {
                g.FillRectangle(back, ClientRectangle);
            }

            using (Brush textBrush = new SolidBrush(TextColor))
            using (StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap))
            {
                fmt.LineAlignment = StringAlignment.Center;
                fmt.Trimming = StringTrimming.EllipsisCharacter;

                Image img = showIcon ? CurrentIcon : null;
                if (img != null)
                {
                    Size sz = img.GetScaledSize();
                    int x = Padding.Left + DpiProcessor.GetScaledValue(marginLeft);
                    g.DrawImage(img, x, (Height - sz.Height) / 2, sz.Width, sz.Height);
                    x += sz.Width + DpiProcessor.GetScaledValue(8);

                    SizeF textSize = g.MeasureString(Text, Font);
                    fmt.Alignment = StringAlignment.Near;
                    g.DrawString(Text, Font, textBrush, new RectangleF(x, 0, Math.Max(0, Width - x - Padding.Right), Height), fmt);
                    if (!string.IsNullOrEmpty(timeText))
                    {
                        float tx = x + textSize.Width;
                        using (Brush timeBrush = new SolidBrush(timeColor))
                        {
                            g.DrawString(timeText, Font, timeBrush, new RectangleF(tx, 0, Math.Max(0, Width - tx), Height), fmt);
                        }
                    }
                }
                else
                {
                    fmt.Alignment = StringAlignment.Center;
                    string text = string.IsNullOrEmpty(timeText) ? Text : Text + timeText;
                    g.DrawString(text, Font, textBrush, ClientRectangle, fmt);
                }
            }

            if (!Enabled)
            {
                g.FillRectangle(DisableMask.DisabledMaskBrush, ClientRectangle);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitWidth();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitWidth();
        }

        /// <summary>
        /// With an icon the button takes the width of its icon, caption and time text, so the
        /// countdown after the caption stays visible.
        /// </summary>
        private void FitWidth()
        {
            Image img = CurrentIcon;
            if (!showIcon || img == null)
            {
                return;
            }
            Width = Padding.Horizontal + DpiProcessor.GetScaledValue(marginLeft) + img.GetScaledSize().Width + DpiProcessor.GetScaledValue(8)
                + TextRenderer.MeasureText(Text + timeText, Font).Width;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseHover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseHover = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button == MouseButtons.Left)
            {
                mouseDown = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            mouseDown = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled)
            {
                mouseDown = mouseHover = false;
            }
            Invalidate();
        }
    }
}
