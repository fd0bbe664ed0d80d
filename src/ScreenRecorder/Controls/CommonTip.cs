/*
 * Paints the image from ResMgr.Table.CommonTipImage centred in the control at ImageSize, and shows
 * TipText as a hover tooltip. The tooltip is created in InitializeComponent inside the components
 * container, so the constructor must run before TipText is set, and Dispose releases the tooltip
 * through that container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities.Dpi;

namespace Zenvitor.ScreenRecorder.Controls
{
    public class CommonTip : PictureBox
    {
        private IContainer components;
        private ToolTip toolTip;

        private string tipText = "";
        public string TipText
        {
            get
            {
                return this.tipText;
            }
            set
            {
                // The comparison runs before null is mapped to "", so assigning null while the
                // text is already "" still resets the tooltip to empty text.
                if (this.tipText != value)
                {
                    this.tipText = value ?? "";
                    this.toolTip.SetToolTip(this, this.tipText);
                }
            }
        }

        /// <summary>
        /// Used only by OnPaint for the drawn image; the control's own Size is separate.
        /// </summary>
        public Size ImageSize { get; set; } = DpiProcessor.GetScaledSize(16, 16);

        public CommonTip() : base()
        {
            this.InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Image image = ResMgr.Table.CommonTipImage;
            Size imageSize = this.ImageSize;

            // Centres by integer halving: a 20x20 client with a 16x16 image gives a rectangle at
            // (2, 2), and odd leftovers fall to the right and bottom.
            Rectangle rec = new Rectangle(this.ClientRectangle.Left + this.ClientRectangle.Width / 2 - imageSize.Width / 2,
                this.ClientRectangle.Top + this.ClientRectangle.Height / 2 - imageSize.Height / 2,
                imageSize.Width,
                imageSize.Height);
            pe.Graphics.DrawImage(image, rec);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.Size = new System.Drawing.Size(16, 16);

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
