/*
 * Shows a translucent white overlay. Each time the form becomes visible, it fills a bitmap the
 * size of its client area with white and hands it to UpdateLayeredWindow.
 */
using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder.BaseForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Zenvitor.ScreenRecorder
{
    public class DisableMaskForm : Zenvitor.ScreenRecorder.BaseForms.LayeredForm
    {
        /// <summary>
        /// Alpha 204 of 255 leaves the white about 80 percent opaque.
        /// </summary>
        private static readonly Brush bkgBrush = new SolidBrush(Color.FromArgb(204, Color.White));
        private static readonly Pen bkgPen = new Pen(Color.FromArgb(204, Color.White));
        private IContainer components = null;
        public DisableMaskForm()
            : base()
        {
            InitializeComponent();
            this.DisableUserClose = true;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTransparent(true);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // A zero width or height would make the Bitmap constructor throw, so nothing is
                // painted then. Because the bitmap is built only on becoming visible, a later
                // resize is not repainted here.
                if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
                {
                    using (Bitmap bmp = new Bitmap(ClientRectangle.Width, ClientRectangle.Height))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.FillRectangle(bkgBrush, ClientRectangle);
                        }
                        // Called after the Graphics is disposed, so the fill is complete. The
                        // bitmap is disposed after the update.
                        UpdateLayeredWindow(bmp);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DisableMaskForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 262);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisableMaskForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "DisableMaskForm";
            this.ResumeLayout(false);
        }
    }
}
