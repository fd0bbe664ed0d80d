using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenRecorder.Controls
{
    partial class SettingCtrlMouseStyle
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.imageTip1 = new ImageTip();
            this.lblSizeNum = new TimeLabel();
            this.lblSize = new SizeLabel();
            this.lblHotSpotSize = new TimeLabel();
            this.chkAnimateBtns = new ImageCheckBox();
            this.lblChoseHotSpotColor = new ImageTip();
            this.chkAnimateClicks = new ImageCheckBox();
            this.lblChoseRColor = new ColorCursor();
            this.chkMouseHotSpot = new ImageCheckBox();
            this.lblChoseLColor = new ColorCursor();
            this.lblHotSpotColor = new TimeLabel();
            this.lblLeftColor = new TimeLabel();
            this.lblRightColor = new TimeLabel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(53, 12);
            this.lblTitle.TabIndex = 25;
            this.lblTitle.Text = "Language";
            // 
            // imageTip1
            // 
            this.imageTip1.BorderImage = null;
            this.imageTip1.CircleRadius = 0;
            this.imageTip1.ImageSize = new System.Drawing.Size(0, 0);
            this.imageTip1.Location = new System.Drawing.Point(67, 259);
            this.imageTip1.Margin = new System.Windows.Forms.Padding(4);
            this.imageTip1.Name = "imageTip1";
            this.imageTip1.Size = new System.Drawing.Size(82, 85);
            this.imageTip1.TabIndex = 24;
            this.imageTip1.Visible = false;
            // 
            // lblSizeNum
            // 
            this.lblSizeNum.AutoSize = true;
            this.lblSizeNum.Location = new System.Drawing.Point(247, 239);
            this.lblSizeNum.Name = "lblSizeNum";
            this.lblSizeNum.Size = new System.Drawing.Size(0, 18);
            this.lblSizeNum.TabIndex = 23;
            // 
            // lblSize
            // 
            this.lblSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.lblSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(154)))), ((int)(((byte)(251)))));
            this.lblSize.Location = new System.Drawing.Point(71, 239);
            this.lblSize.Margin = new System.Windows.Forms.Padding(4);
            this.lblSize.Name = "lblSize";
            this.lblSize.ObjectSize = 20;
            this.lblSize.Size = new System.Drawing.Size(200, 10);
            this.lblSize.SlipperLeft = 0;
            this.lblSize.TabIndex = 22;
            // 
            // lblHotSpotSize
            // 
            this.lblHotSpotSize.BackColor = System.Drawing.Color.Transparent;
            this.lblHotSpotSize.Location = new System.Drawing.Point(83, 212);
            this.lblHotSpotSize.Name = "lblHotSpotSize";
            this.lblHotSpotSize.Size = new System.Drawing.Size(129, 24);
            this.lblHotSpotSize.TabIndex = 21;
            // 
            // chkAnimateBtns
            // 
            this.chkAnimateBtns.Checked = true;
            this.chkAnimateBtns.CheckedImage = null;
            this.chkAnimateBtns.CheckOnClick = true;
            this.chkAnimateBtns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAnimateBtns.DescText = "";
            this.chkAnimateBtns.HoverCheckedImg = null;
            this.chkAnimateBtns.HoverUncheckedImg = null;
            this.chkAnimateBtns.Location = new System.Drawing.Point(64, 47);
            this.chkAnimateBtns.Margin = new System.Windows.Forms.Padding(4);
            this.chkAnimateBtns.Name = "chkAnimateBtns";
            this.chkAnimateBtns.Size = new System.Drawing.Size(22, 20);
            this.chkAnimateBtns.TabIndex = 11;
            this.chkAnimateBtns.TextMaxWidth = 1000;
            this.chkAnimateBtns.ToolTipText = "";
            this.chkAnimateBtns.UncheckedImage = null;
            this.chkAnimateBtns.CheckedChanged += new System.EventHandler(this.chkAnimateBtns_CheckedChanged);
            // 
            // lblChoseHotSpotColor
            // 
            this.lblChoseHotSpotColor.BackColor = System.Drawing.Color.Transparent;
            this.lblChoseHotSpotColor.BorderImage = null;
            this.lblChoseHotSpotColor.CircleRadius = 10;
            this.lblChoseHotSpotColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoseHotSpotColor.ImageSize = new System.Drawing.Size(30, 30);
            this.lblChoseHotSpotColor.Location = new System.Drawing.Point(249, 189);
            this.lblChoseHotSpotColor.Margin = new System.Windows.Forms.Padding(4);
            this.lblChoseHotSpotColor.Name = "lblChoseHotSpotColor";
            this.lblChoseHotSpotColor.Size = new System.Drawing.Size(30, 30);
            this.lblChoseHotSpotColor.TabIndex = 19;
            this.lblChoseHotSpotColor.Click += new System.EventHandler(this.lblChoseHotSpotColor_Click);
            // 
            // chkAnimateClicks
            // 
            this.chkAnimateClicks.Checked = true;
            this.chkAnimateClicks.CheckedImage = null;
            this.chkAnimateClicks.CheckOnClick = true;
            this.chkAnimateClicks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAnimateClicks.DescText = "";
            this.chkAnimateClicks.HoverCheckedImg = null;
            this.chkAnimateClicks.HoverUncheckedImg = null;
            this.chkAnimateClicks.Location = new System.Drawing.Point(64, 73);
            this.chkAnimateClicks.Margin = new System.Windows.Forms.Padding(4);
            this.chkAnimateClicks.Name = "chkAnimateClicks";
            this.chkAnimateClicks.Size = new System.Drawing.Size(22, 20);
            this.chkAnimateClicks.TabIndex = 12;
            this.chkAnimateClicks.TextMaxWidth = 1000;
            this.chkAnimateClicks.ToolTipText = "";
            this.chkAnimateClicks.UncheckedImage = null;
            this.chkAnimateClicks.CheckedChanged += new System.EventHandler(this.chkAnimateClicks_CheckedChanged);
            // 
            // lblChoseRColor
            // 
            this.lblChoseRColor.BackColor = System.Drawing.Color.Transparent;
            this.lblChoseRColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoseRColor.ImageDown = null;
            this.lblChoseRColor.ImageHover = null;
            this.lblChoseRColor.ImageNormal = null;
            this.lblChoseRColor.ImageSize = new System.Drawing.Size(30, 30);
            this.lblChoseRColor.Location = new System.Drawing.Point(251, 123);
            this.lblChoseRColor.Margin = new System.Windows.Forms.Padding(4);
            this.lblChoseRColor.Name = "lblChoseRColor";
            this.lblChoseRColor.Size = new System.Drawing.Size(30, 30);
            this.lblChoseRColor.TabIndex = 18;
            this.lblChoseRColor.ToolTipText = "";
            this.lblChoseRColor.Click += new System.EventHandler(this.lblChoseRColor_Click);
            // 
            // chkMouseHotSpot
            // 
            this.chkMouseHotSpot.Checked = true;
            this.chkMouseHotSpot.CheckedImage = null;
            this.chkMouseHotSpot.CheckOnClick = true;
            this.chkMouseHotSpot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkMouseHotSpot.DescText = "";
            this.chkMouseHotSpot.HoverCheckedImg = null;
            this.chkMouseHotSpot.HoverUncheckedImg = null;
            this.chkMouseHotSpot.Location = new System.Drawing.Point(64, 153);
            this.chkMouseHotSpot.Margin = new System.Windows.Forms.Padding(4);
            this.chkMouseHotSpot.Name = "chkMouseHotSpot";
            this.chkMouseHotSpot.Size = new System.Drawing.Size(22, 20);
            this.chkMouseHotSpot.TabIndex = 13;
            this.chkMouseHotSpot.TextMaxWidth = 1000;
            this.chkMouseHotSpot.ToolTipText = "";
            this.chkMouseHotSpot.UncheckedImage = null;
            this.chkMouseHotSpot.CheckedChanged += new System.EventHandler(this.chkMouseHotSpot_CheckedChanged);
            this.chkMouseHotSpot.BackColorChanged += new System.EventHandler(this.chkMouseHotSpot_BackColorChanged);
            // 
            // lblChoseLColor
            // 
            this.lblChoseLColor.BackColor = System.Drawing.Color.White;
            this.lblChoseLColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoseLColor.ImageDown = null;
            this.lblChoseLColor.ImageHover = null;
            this.lblChoseLColor.ImageNormal = null;
            this.lblChoseLColor.ImageSize = new System.Drawing.Size(30, 30);
            this.lblChoseLColor.Location = new System.Drawing.Point(253, 96);
            this.lblChoseLColor.Margin = new System.Windows.Forms.Padding(4);
            this.lblChoseLColor.Name = "lblChoseLColor";
            this.lblChoseLColor.Size = new System.Drawing.Size(30, 30);
            this.lblChoseLColor.TabIndex = 17;
            this.lblChoseLColor.ToolTipText = "";
            this.lblChoseLColor.Click += new System.EventHandler(this.lblChoseLColor_Click);
            // 
            // lblHotSpotColor
            // 
            this.lblHotSpotColor.BackColor = System.Drawing.Color.Transparent;
            this.lblHotSpotColor.Location = new System.Drawing.Point(83, 188);
            this.lblHotSpotColor.Name = "lblHotSpotColor";
            this.lblHotSpotColor.Size = new System.Drawing.Size(134, 24);
            this.lblHotSpotColor.TabIndex = 16;
            // 
            // lblLeftColor
            // 
            this.lblLeftColor.BackColor = System.Drawing.Color.Transparent;
            this.lblLeftColor.Location = new System.Drawing.Point(83, 96);
            this.lblLeftColor.Name = "lblLeftColor";
            this.lblLeftColor.Size = new System.Drawing.Size(145, 24);
            this.lblLeftColor.TabIndex = 14;
            // 
            // lblRightColor
            // 
            this.lblRightColor.BackColor = System.Drawing.Color.Transparent;
            this.lblRightColor.Location = new System.Drawing.Point(83, 122);
            this.lblRightColor.Name = "lblRightColor";
            this.lblRightColor.Size = new System.Drawing.Size(153, 24);
            this.lblRightColor.TabIndex = 15;
            // 
            // SettingCtrlMouseStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.imageTip1);
            this.Controls.Add(this.lblSizeNum);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblHotSpotSize);
            this.Controls.Add(this.chkAnimateBtns);
            this.Controls.Add(this.lblChoseHotSpotColor);
            this.Controls.Add(this.chkAnimateClicks);
            this.Controls.Add(this.lblChoseRColor);
            this.Controls.Add(this.chkMouseHotSpot);
            this.Controls.Add(this.lblChoseLColor);
            this.Controls.Add(this.lblHotSpotColor);
            this.Controls.Add(this.lblLeftColor);
            this.Controls.Add(this.lblRightColor);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SettingCtrlMouseStyle";
            this.Size = new System.Drawing.Size(522, 386);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ImageCheckBox chkAnimateBtns;
        private ImageTip lblChoseHotSpotColor;
        private ImageCheckBox chkAnimateClicks;
        private ColorCursor lblChoseRColor;
        private ImageCheckBox chkMouseHotSpot;
        private ColorCursor lblChoseLColor;
        private TimeLabel lblHotSpotColor;
        private TimeLabel lblLeftColor;
        private TimeLabel lblRightColor;
        private TimeLabel lblHotSpotSize;
        private SizeLabel lblSize;
        private TimeLabel lblSizeNum;
        private ImageTip imageTip1;
        private System.Windows.Forms.Label lblTitle;
    }
}
