using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Interop;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// A text placed with a click. The text is typed into a small prompt at the click (Mono's
    /// TextBox does not draw reliably when placed on the surface), then drawn on the surface; a
    /// selected text can be dragged, and its font size and colour follow the toolbar.
    /// </summary>
    public class TextContainer : DrawableContainer
    {
        protected const int PADDING = 3;
        private string text = string.Empty;
        private Font font;

        public TextContainer(Surface parent) : base(parent)
        {
            AddField(FieldType.LINE_COLOR, Color.Red);
            AddField(FieldType.FONT_SIZE, 16f);
        }

        public override bool DrawOnClick
        {
            get { return true; }
        }

        public string Text
        {
            get { return text; }
            set
            {
                value = value ?? string.Empty;
                if (text == value)
                    return;
                Invalidate();
                text = value;
                UpdateSize();
                Invalidate();
                OnPropertyChanged("Text");
            }
        }

        protected Font TextFont
        {
            get
            {
                if (font == null)
                {
                    float size = Convert.ToSingle(GetField(FieldType.FONT_SIZE));
                    font = new Font(FontFamily.GenericSansSerif, size > 0 ? size : 16f);
                }
                return font;
            }
        }

        public override void HandleMouseDown(int x, int y)
        {
            base.HandleMouseDown(x, y);
            UpdateSize();
        }

        /// <summary>
        /// Asks for the text; false (the element is dropped) when cancelled or left empty.
        /// </summary>
        public override bool InitContent()
        {
            if (text.Length > 0)
                return true;
            using (TextPrompt prompt = new TextPrompt(TextFont, LineColor))
            {
                if (Parent != null)
                    prompt.Location = Parent.PointToScreen(new Point(Left, Top));
                DialogResult result = prompt.ShowDialog(Parent);
                // Without a window manager nothing gives the keyboard back to the editor (Esc, Ctrl+Z).
                if (Parent != null)
                    Parent.Focus();
                if (result != DialogResult.OK || prompt.Value.Trim().Length == 0)
                    return false;
                Text = prompt.Value;
            }
            return true;
        }

        public override void SetField(FieldType fieldType, object value)
        {
            base.SetField(fieldType, value);
            if (fieldType == FieldType.FONT_SIZE && font != null)
            {
                font.Dispose();
                font = null;
                UpdateSize();
            }
            Invalidate();
        }

        /// <summary>
        /// A fixed-size text keeps the size it was drawn with; AutosizeTextContainer follows the text.
        /// </summary>
        protected virtual void UpdateSize()
        {
        }

        protected Size MeasureText()
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                SizeF size = graphics.MeasureString(text.Length > 0 ? text : "W", TextFont);
                return new Size((int)Math.Ceiling(size.Width) + PADDING * 2, (int)Math.Ceiling(size.Height) + PADDING * 2);
            }
        }

        protected override void Draw(Graphics graphics, RenderMode renderMode)
        {
            if (text.Length == 0)
                return;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            using (Brush brush = new SolidBrush(LineColor))
            {
                graphics.DrawString(text, TextFont, brush, Bounds.X + PADDING, Bounds.Y + PADDING);
            }
        }

        public override void Dispose()
        {
            if (font != null)
            {
                font.Dispose();
                font = null;
            }
            base.Dispose();
        }

        /// <summary>
        /// The small borderless box the text is typed into: Enter keeps it, Esc drops it.
        /// </summary>
        private class TextPrompt : Form
        {
            private readonly TextBox textBox = new TextBox();

            public TextPrompt(Font font, Color color)
            {
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
                TopMost = true;
                KeyPreview = true;
                BackColor = Color.FromArgb(84, 170, 212);
                Padding = new Padding(1);
                textBox.Font = font;
                textBox.ForeColor = color;
                // A light colour is typed on a dark box, so that it can be read (white on white is not).
                textBox.BackColor = color.R * 0.299 + color.G * 0.587 + color.B * 0.114 > 128 ? Color.Black : Color.White;
                textBox.BorderStyle = BorderStyle.None;
                textBox.Dock = DockStyle.Fill;
                Controls.Add(textBox);
                ClientSize = new Size(Math.Max(240, (int)(font.Size * 16)), textBox.PreferredHeight + 2);
            }

            public string Value
            {
                get { return textBox.Text; }
            }

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                textBox.Focus();
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == Keys.Enter || keyData == Keys.Escape)
                {
                    DialogResult = keyData == Keys.Enter ? DialogResult.OK : DialogResult.Cancel;
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }

    /// <summary>
    /// A text whose bounds follow the typed text.
    /// </summary>
    public class AutosizeTextContainer : TextContainer
    {
        public AutosizeTextContainer(Surface parent) : base(parent)
        {
        }

        protected override void UpdateSize()
        {
            Size size = MeasureText();
            Width = size.Width;
            Height = size.Height;
        }

        /// <summary>
        /// Hovering a text shows that it can be dragged.
        /// </summary>
        public void OnMouseMove(MouseEventArgs e)
        {
            if (Parent != null)
                Parent.Cursor = Cursors.SizeAll;
        }
    }
}
