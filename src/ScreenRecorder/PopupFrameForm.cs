/*
 * Provides the popup variant of FrameForm: a window with no taskbar entry and no maximizing. Its
 * header draws a close button and, only when MinimizeBox is set, a minimize button at the right
 * edge, with the title between the icon and those buttons. The header pens, brushes and button
 * size are static, so all popups share them. Once loaded with an owner, the popup follows the
 * owner's visibility until it closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder
{
    public class PopupFrameForm : FrameForm
    {
        private System.ComponentModel.IContainer components = null;

        #region const variable
        /// <summary>
        /// Created once from the resource table and shared by every popup.
        /// </summary>
        static Pen winHeaderTopPen = new Pen(ResMgr.Table.PopupWinHeaderTopColor);
        static Brush winHeaderBrush = new SolidBrush(ResMgr.Table.PopupWinHeaderBackColor);
        static Brush winTitleBrush = new SolidBrush(ResMgr.Table.PopupWinHeaderForeColor);
        #endregion

        protected override Pen WinHeaderTopPen
        {
            get
            {
                return winHeaderTopPen;
            }
        }
        protected override Brush WinHeaderBrush
        {
            get
            {
                return winHeaderBrush;
            }
        }
        protected override Brush WinTitleBrush
        {
            get
            {
                return winTitleBrush;
            }
        }

        /// <summary>
        /// Hides the base property so callers can't enable maximizing: the getter always returns
        /// false and the setter ignores its value.
        /// </summary>
        public new bool MaximizeBox
        {
            get
            {
                return false;
            }
            set
            {
                base.MaximizeBox = false;
            }
        }

        #region constructor
        public PopupFrameForm()
            : base()
        {
            InitializeComponent();
            MaximizeBox = false;
            // Header height is 32 pixels before vertical DPI scaling.
            headerHeight = DpiProcessor.GetScaledValue(32, ScaleXY.Y);
        }
        #endregion

        #region static variable
        static Size buttonSize = DpiProcessor.GetScaledSize(32, 32);
        #endregion

        #region about button
        /// <summary>
        /// Image choice for each button: pressed wins over hover, which wins over normal.
        /// </summary>
        protected override void DrawButtons(Graphics graphics)
        {
            Image image = ResMgr.Table.Close;
            if (MouseDownBtnClose)
                image = ResMgr.Table.CloseDown;
            else if (MouseHoverBtnClose)
                image = ResMgr.Table.CloseHover;
            DrawButtonImage(graphics, image, GetCloseButtonRect());

            if (this.MinimizeBox)
            {
                image = ResMgr.Table.Minimize;
                if (MouseDownBtnMin)
                    image = ResMgr.Table.MinimizeDown;
                else if (MouseHoverBtnMin)
                    image = ResMgr.Table.MinimizeHover;
                DrawButtonImage(graphics, image, GetMinButtonRect());
            }
        }
        /// <summary>
        /// When NeedScale is set, the bitmap's size is halved before GetScaledSize, and the result
        /// is centred in buttonRect; a 16-pixel result in a 32-pixel rect is drawn 8 pixels in. A
        /// null image draws nothing.
        /// </summary>
        void DrawButtonImage(Graphics graphics, Image image, Rectangle buttonRect)
        {
            if (image != null)
            {
                Size sz = DpiProcessor.GetScaledSize(
                    DpiProcessor.NeedScale ? image.Width / 2 : image.Width,
                    DpiProcessor.NeedScale ? image.Height / 2 : image.Height);
                graphics.DrawImage(image,
                    buttonRect.Left + (buttonRect.Width - sz.Width) / 2,
                    buttonRect.Top + (buttonRect.Height - sz.Height) / 2,
                    sz.Width, sz.Height);
            }
        }

        /// <summary>
        /// Sits flush with the right edge and is vertically centred in the header.
        /// </summary>
        protected override Rectangle GetCloseButtonRect()
        {
            return new Rectangle(Width - buttonSize.Width,
                (HeaderHeight - buttonSize.Height) / 2, buttonSize.Width, buttonSize.Height);
        }
        protected override Rectangle GetMaxButtonRect()
        {
            return Rectangle.Empty;
        }
        /// <summary>
        /// Directly left of the close button, or empty when MinimizeBox is off.
        /// </summary>
        protected override Rectangle GetMinButtonRect()
        {
            if (!this.MinimizeBox)
                return Rectangle.Empty;
            return new Rectangle(Width - buttonSize.Width - buttonSize.Width,
                (HeaderHeight - buttonSize.Height) / 2, buttonSize.Width, buttonSize.Height);
        }

        /// <summary>
        /// The title runs from the icon plus 10 scaled pixels to the buttons, inset by a 5-pixel
        /// gap on each side and 1 pixel at top and bottom. Unscaled at width 284, the right edge is
        /// 284 - 32 - 5 = 247, or 215 with a minimize button.
        /// </summary>
        protected override Rectangle GetTitleRect()
        {
            int LT = DpiProcessor.GetScaledValue(10, ScaleXY.X) + IconSize.Width;
            int RB = Width - buttonSize.Width;
            if (this.MinimizeBox)
                RB -= buttonSize.Width;
            int gap = DpiProcessor.GetScaledValue(5, ScaleXY.X);
            return Rectangle.FromLTRB(LT + gap, 1, RB - gap, HeaderHeight - 1);
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Owner != null)
                Owner.VisibleChanged += new EventHandler(OnOwnerVisibleChanged);
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegates for the same instance and
        /// method compare equal.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (Owner != null)
                Owner.VisibleChanged -= new EventHandler(OnOwnerVisibleChanged);
        }

        /// <summary>
        /// Hides or shows the popup along with its owner.
        /// </summary>
        void OnOwnerVisibleChanged(object sender, EventArgs e)
        {
            if (Owner != null)
                this.Visible = Owner.Visible;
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupFrameForm";
            this.ShowInTaskbar = false;
            this.Text = "PopupForm";
            this.ResumeLayout(false);
        }
    }
}
