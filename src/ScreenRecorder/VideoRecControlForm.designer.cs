using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.ScreenRecorder.Properties;

namespace Zenvitor.ScreenRecorder
{
    partial class VideoRecControlForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // A form closed before its window exists is disposed without FormClosing, so the
                // handlers subscribed through the type are removed here too.
                LangProcessor.LanguageChanged -= OnLanguageChanged;
                UnBindRecEvents();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoRecControlForm));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new Zenvitor.ScreenRecorder.Controls.ToolStripSeparatorEx();
            this.toolStripSeparator2 = new Zenvitor.ScreenRecorder.Controls.ToolStripSeparatorEx();
            this.toolStripButton1 = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.pnlEditCfg = new System.Windows.Forms.Panel();
            this.tsEditCfg = new Zenvitor.ScreenRecorder.Controls.ToolStripEx();
            this.tsbtnEditCfgThin = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditCfgMiddle = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditCfgThick = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tslblA = new System.Windows.Forms.ToolStripLabel();
            this.tscboFontSize = new Zenvitor.ScreenRecorder.Controls.ToolStripNumberComboBox();
            this.toolStripSeparatorEx1 = new Zenvitor.ScreenRecorder.Controls.ToolStripSeparatorEx();
            this.tsColorEditCfg = new Zenvitor.ScreenRecorder.Controls.ToolStripColorBox();
            this.pnlEditCfgTri = new System.Windows.Forms.Panel();
            this.picEditCfgTri = new System.Windows.Forms.PictureBox();
            this.pnlLine2 = new Zenvitor.ScreenRecorder.Controls.PanelEx();
            this.pnlEditOper = new System.Windows.Forms.Panel();
            this.tsEditOper = new Zenvitor.ScreenRecorder.Controls.ToolStripEx();
            this.tsbtnEditRect = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditEllipse = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditLine = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditArrow = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditBrush = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditHighlighter = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditText = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.toolStripSeparatorEx2 = new Zenvitor.ScreenRecorder.Controls.ToolStripSeparatorEx();
            this.tsbtnEditUndo = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditClear = new Zenvitor.ScreenRecorder.Controls.ToolStripButtonEx();
            this.pnlLine1 = new Zenvitor.ScreenRecorder.Controls.PanelEx();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.separator2 = new Zenvitor.ScreenRecorder.Controls.Separator();
            this.separator1 = new Zenvitor.ScreenRecorder.Controls.Separator();
            this.btnArrow = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.btnHide = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.tsbtnWebcams = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.tsbtnEdit = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.btnMicrophone = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.btnSystemSound = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.pnlPicbox = new System.Windows.Forms.Panel();
            this.picVuMeter = new Zenvitor.ScreenRecorder.Controls.AudioWavePainter();
            this.lblTime = new Zenvitor.ScreenRecorder.Controls.TimeLabel();
            this.tsbtnStop = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.tsbtnPause = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.cmsCamera = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.picEditOperTri = new System.Windows.Forms.PictureBox();
            this.pnlEditTri = new System.Windows.Forms.Panel();
            this.pnlEdit.SuspendLayout();
            this.pnlEditCfg.SuspendLayout();
            this.tsEditCfg.SuspendLayout();
            this.pnlEditCfgTri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditCfgTri)).BeginInit();
            this.pnlEditOper.SuspendLayout();
            this.tsEditOper.SuspendLayout();
            this.pnlToolbar.SuspendLayout();
            this.pnlPicbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVuMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditOperTri)).BeginInit();
            this.pnlEditTri.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 44);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 6);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.DownImage = null;
            this.toolStripButton1.HoverImage = null;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageSize = new System.Drawing.Size(20, 20);
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.IsPaint = false;
            this.toolStripButton1.MaskColor = System.Drawing.Color.Empty;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.NormalImage = null;
            this.toolStripButton1.ShowBack = false;
            this.toolStripButton1.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // pnlEdit
            // 
            this.pnlEdit.BackColor = System.Drawing.Color.FromArgb(245, 246, 250);
            this.pnlEdit.Controls.Add(this.pnlEditCfg);
            this.pnlEdit.Controls.Add(this.pnlEditCfgTri);
            this.pnlEdit.Controls.Add(this.pnlLine2);
            this.pnlEdit.Controls.Add(this.pnlEditOper);
            this.pnlEdit.Controls.Add(this.pnlLine1);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEdit.Location = new System.Drawing.Point(5, 49);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(560, 99);
            this.pnlEdit.TabIndex = 5;
            // 
            // pnlEditCfg
            // 
            this.pnlEditCfg.Controls.Add(this.tsEditCfg);
            this.pnlEditCfg.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEditCfg.Location = new System.Drawing.Point(0, 55);
            this.pnlEditCfg.Name = "pnlEditCfg";
            this.pnlEditCfg.Size = new System.Drawing.Size(560, 34);
            this.pnlEditCfg.TabIndex = 8;
            // 
            // tsEditCfg
            // 
            this.tsEditCfg.AllowItemReorder = true;
            this.tsEditCfg.AutoSize = false;
            this.tsEditCfg.BackColor = System.Drawing.Color.Transparent;
            this.tsEditCfg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsEditCfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsEditCfg.GripMargin = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.tsEditCfg.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEditCfg.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsEditCfg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnEditCfgThin,
            this.tsbtnEditCfgMiddle,
            this.tsbtnEditCfgThick,
            this.tslblA,
            this.tscboFontSize,
            this.toolStripSeparatorEx1,
            this.tsColorEditCfg});
            this.tsEditCfg.Location = new System.Drawing.Point(0, 0);
            this.tsEditCfg.Name = "tsEditCfg";
            this.tsEditCfg.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tsEditCfg.Size = new System.Drawing.Size(560, 34);
            this.tsEditCfg.TabIndex = 0;
            this.tsEditCfg.Tag = "cfg";
            // 
            // tsbtnEditCfgThin
            // 
            this.tsbtnEditCfgThin.AutoSize = false;
            this.tsbtnEditCfgThin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgThin.DownImage = null;
            this.tsbtnEditCfgThin.HoverImage = null;
            this.tsbtnEditCfgThin.Image = null;
            this.tsbtnEditCfgThin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgThin.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditCfgThin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgThin.IsPaint = false;
            this.tsbtnEditCfgThin.Margin = new System.Windows.Forms.Padding(7, 0, 1, 0);
            this.tsbtnEditCfgThin.MaskColor = System.Drawing.Color.FromArgb(219, 229, 248);
            this.tsbtnEditCfgThin.Name = "tsbtnEditCfgThin";
            this.tsbtnEditCfgThin.NormalImage = null;
            this.tsbtnEditCfgThin.ShowBack = true;
            this.tsbtnEditCfgThin.Size = new System.Drawing.Size(39, 39);
            this.tsbtnEditCfgThin.Click += new System.EventHandler(this.tsbtnEditCfgThin_Click);
            // 
            // tsbtnEditCfgMiddle
            // 
            this.tsbtnEditCfgMiddle.AutoSize = false;
            this.tsbtnEditCfgMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgMiddle.DownImage = null;
            this.tsbtnEditCfgMiddle.HoverImage = null;
            this.tsbtnEditCfgMiddle.Image = null;
            this.tsbtnEditCfgMiddle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgMiddle.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditCfgMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgMiddle.IsPaint = false;
            this.tsbtnEditCfgMiddle.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsbtnEditCfgMiddle.MaskColor = System.Drawing.Color.FromArgb(219, 229, 248);
            this.tsbtnEditCfgMiddle.Name = "tsbtnEditCfgMiddle";
            this.tsbtnEditCfgMiddle.NormalImage = null;
            this.tsbtnEditCfgMiddle.ShowBack = true;
            this.tsbtnEditCfgMiddle.Size = new System.Drawing.Size(39, 39);
            this.tsbtnEditCfgMiddle.Click += new System.EventHandler(this.tsbtnEditCfgMiddle_Click);
            // 
            // tsbtnEditCfgThick
            // 
            this.tsbtnEditCfgThick.AutoSize = false;
            this.tsbtnEditCfgThick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgThick.DownImage = null;
            this.tsbtnEditCfgThick.HoverImage = null;
            this.tsbtnEditCfgThick.Image = null;
            this.tsbtnEditCfgThick.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgThick.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditCfgThick.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgThick.IsPaint = false;
            this.tsbtnEditCfgThick.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsbtnEditCfgThick.MaskColor = System.Drawing.Color.FromArgb(219, 229, 248);
            this.tsbtnEditCfgThick.Name = "tsbtnEditCfgThick";
            this.tsbtnEditCfgThick.NormalImage = null;
            this.tsbtnEditCfgThick.ShowBack = true;
            this.tsbtnEditCfgThick.Size = new System.Drawing.Size(39, 39);
            this.tsbtnEditCfgThick.Click += new System.EventHandler(this.tsbtnEditCfgThick_Click);
            // 
            // tslblA
            // 
            this.tslblA.AutoSize = false;
            this.tslblA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslblA.LinkColor = System.Drawing.Color.Blue;
            this.tslblA.LinkVisited = true;
            this.tslblA.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tslblA.Name = "tslblA";
            this.tslblA.Size = new System.Drawing.Size(28, 28);
            this.tslblA.Visible = false;
            // 
            // tscboFontSize
            // 
            this.tscboFontSize.AutoSize = false;
            this.tscboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscboFontSize.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tscboFontSize.Name = "tscboFontSize";
            this.tscboFontSize.SelectedNum = 0;
            this.tscboFontSize.Size = new System.Drawing.Size(48, 25);
            this.tscboFontSize.Visible = false;
            // 
            // toolStripSeparatorEx1
            // 
            this.toolStripSeparatorEx1.AutoSize = false;
            this.toolStripSeparatorEx1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.toolStripSeparatorEx1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparatorEx1.Name = "toolStripSeparatorEx1";
            this.toolStripSeparatorEx1.Size = new System.Drawing.Size(6, 34);
            // 
            // tsColorEditCfg
            // 
            this.tsColorEditCfg.AutoSize = false;
            this.tsColorEditCfg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsColorEditCfg.Margin = new System.Windows.Forms.Padding(0);
            this.tsColorEditCfg.Name = "tsColorEditCfg";
            this.tsColorEditCfg.SelectedColor = System.Drawing.Color.Red;
            this.tsColorEditCfg.Size = new System.Drawing.Size(250, 32);
            // 
            // pnlEditCfgTri
            // 
            this.pnlEditCfgTri.Controls.Add(this.picEditCfgTri);
            this.pnlEditCfgTri.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEditCfgTri.Location = new System.Drawing.Point(0, 50);
            this.pnlEditCfgTri.Name = "pnlEditCfgTri";
            this.pnlEditCfgTri.Size = new System.Drawing.Size(560, 5);
            this.pnlEditCfgTri.TabIndex = 1;
            // 
            // picEditCfgTri
            // 
            this.picEditCfgTri.BackColor = System.Drawing.Color.Transparent;
            this.picEditCfgTri.Location = new System.Drawing.Point(0, 0);
            this.picEditCfgTri.Name = "picEditCfgTri";
            this.picEditCfgTri.Size = new System.Drawing.Size(5, 5);
            this.picEditCfgTri.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditCfgTri.TabIndex = 5;
            this.picEditCfgTri.TabStop = false;
            this.picEditCfgTri.Visible = false;
            // 
            // pnlLine2
            // 
            this.pnlLine2.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.pnlLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine2.Location = new System.Drawing.Point(0, 49);
            this.pnlLine2.Name = "pnlLine2";
            this.pnlLine2.Size = new System.Drawing.Size(560, 1);
            this.pnlLine2.TabIndex = 6;
            // 
            // pnlEditOper
            // 
            this.pnlEditOper.Controls.Add(this.tsEditOper);
            this.pnlEditOper.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEditOper.Location = new System.Drawing.Point(0, 1);
            this.pnlEditOper.Name = "pnlEditOper";
            this.pnlEditOper.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlEditOper.Size = new System.Drawing.Size(560, 48);
            this.pnlEditOper.TabIndex = 0;
            // 
            // tsEditOper
            // 
            this.tsEditOper.AutoSize = false;
            this.tsEditOper.BackColor = System.Drawing.Color.FromArgb(245, 246, 250);
            this.tsEditOper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsEditOper.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEditOper.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsEditOper.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnEditRect,
            this.tsbtnEditEllipse,
            this.tsbtnEditLine,
            this.tsbtnEditArrow,
            this.tsbtnEditBrush,
            this.tsbtnEditHighlighter,
            this.tsbtnEditText,
            this.toolStripSeparatorEx2,
            this.tsbtnEditUndo,
            this.tsbtnEditClear});
            this.tsEditOper.Location = new System.Drawing.Point(0, 2);
            this.tsEditOper.Name = "tsEditOper";
            this.tsEditOper.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tsEditOper.Size = new System.Drawing.Size(560, 46);
            this.tsEditOper.TabIndex = 0;
            this.tsEditOper.Tag = "oper";
            // 
            // tsbtnEditRect
            // 
            this.tsbtnEditRect.AutoSize = false;
            this.tsbtnEditRect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbtnEditRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditRect.DownImage = null;
            this.tsbtnEditRect.HoverImage = null;
            this.tsbtnEditRect.Image = null;
            this.tsbtnEditRect.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditRect.IsPaint = false;
            this.tsbtnEditRect.Margin = new System.Windows.Forms.Padding(7, 0, 4, 0);
            this.tsbtnEditRect.MaskColor = System.Drawing.Color.Empty;
            this.tsbtnEditRect.Name = "tsbtnEditRect";
            this.tsbtnEditRect.NormalImage = null;
            this.tsbtnEditRect.ShowBack = false;
            this.tsbtnEditRect.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditRect.Text = "Rectangle";
            this.tsbtnEditRect.Click += new System.EventHandler(this.tsbtnEditRect_Click);
            // 
            // tsbtnEditEllipse
            // 
            this.tsbtnEditEllipse.AutoSize = false;
            this.tsbtnEditEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditEllipse.DownImage = null;
            this.tsbtnEditEllipse.HoverImage = null;
            this.tsbtnEditEllipse.Image = null;
            this.tsbtnEditEllipse.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditEllipse.IsPaint = false;
            this.tsbtnEditEllipse.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditEllipse.MaskColor = System.Drawing.Color.Empty;
            this.tsbtnEditEllipse.Name = "tsbtnEditEllipse";
            this.tsbtnEditEllipse.NormalImage = null;
            this.tsbtnEditEllipse.ShowBack = false;
            this.tsbtnEditEllipse.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditEllipse.Text = "Ellipse";
            this.tsbtnEditEllipse.Click += new System.EventHandler(this.tsbtnEditEllipse_Click);
            // 
            // tsbtnEditLine
            // 
            this.tsbtnEditLine.AutoSize = false;
            this.tsbtnEditLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditLine.DownImage = null;
            this.tsbtnEditLine.HoverImage = null;
            this.tsbtnEditLine.Image = null;
            this.tsbtnEditLine.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditLine.IsPaint = false;
            this.tsbtnEditLine.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditLine.MaskColor = System.Drawing.Color.Empty;
            this.tsbtnEditLine.Name = "tsbtnEditLine";
            this.tsbtnEditLine.NormalImage = null;
            this.tsbtnEditLine.ShowBack = false;
            this.tsbtnEditLine.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditLine.Text = "Line";
            this.tsbtnEditLine.Click += new System.EventHandler(this.tsbtnEditLine_Click);
            // 
            // tsbtnEditArrow
            // 
            this.tsbtnEditArrow.AutoSize = false;
            this.tsbtnEditArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditArrow.DownImage = null;
            this.tsbtnEditArrow.HoverImage = null;
            this.tsbtnEditArrow.Image = null;
            this.tsbtnEditArrow.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditArrow.IsPaint = false;
            this.tsbtnEditArrow.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditArrow.MaskColor = System.Drawing.Color.Empty;
            this.tsbtnEditArrow.Name = "tsbtnEditArrow";
            this.tsbtnEditArrow.NormalImage = null;
            this.tsbtnEditArrow.ShowBack = false;
            this.tsbtnEditArrow.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditArrow.Text = "Arrow";
            this.tsbtnEditArrow.Click += new System.EventHandler(this.tsbtnEditArrow_Click);
            // 
            // tsbtnEditBrush
            // 
            this.tsbtnEditBrush.AutoSize = false;
            this.tsbtnEditBrush.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditBrush.DownImage = null;
            this.tsbtnEditBrush.HoverImage = null;
            this.tsbtnEditBrush.Image = null;
            this.tsbtnEditBrush.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditBrush.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditBrush.IsPaint = false;
            this.tsbtnEditBrush.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditBrush.MaskColor = System.Drawing.Color.Empty;
            this.tsbtnEditBrush.Name = "tsbtnEditBrush";
            this.tsbtnEditBrush.NormalImage = null;
            this.tsbtnEditBrush.ShowBack = false;
            this.tsbtnEditBrush.Size = new System.Drawing.Size(28, 24);
            this.tsbtnEditBrush.Text = "Curve";
            this.tsbtnEditBrush.Click += new System.EventHandler(this.tsbtnEditBrush_Click);
            // 
            // tsbtnEditHighlighter
            // 
            this.tsbtnEditHighlighter.AutoSize = false;
            this.tsbtnEditHighlighter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditHighlighter.DownImage = null;
            this.tsbtnEditHighlighter.HoverImage = null;
            this.tsbtnEditHighlighter.Image = null;
            this.tsbtnEditHighlighter.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditHighlighter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditHighlighter.IsPaint = false;
            this.tsbtnEditHighlighter.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditHighlighter.MaskColor = System.Drawing.Color.Empty;
            this.tsbtnEditHighlighter.Name = "tsbtnEditHighlighter";
            this.tsbtnEditHighlighter.NormalImage = null;
            this.tsbtnEditHighlighter.ShowBack = false;
            this.tsbtnEditHighlighter.Size = new System.Drawing.Size(28, 24);
            this.tsbtnEditHighlighter.Text = "Brush";
            this.tsbtnEditHighlighter.Click += new System.EventHandler(this.tsbtnEditHighlighter_Click);
            // 
            // tsbtnEditText
            // 
            this.tsbtnEditText.AutoSize = false;
            this.tsbtnEditText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditText.DownImage = null;
            this.tsbtnEditText.HoverImage = null;
            this.tsbtnEditText.Image = null;
            this.tsbtnEditText.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditText.IsPaint = false;
            this.tsbtnEditText.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditText.MaskColor = System.Drawing.Color.Empty;
            this.tsbtnEditText.Name = "tsbtnEditText";
            this.tsbtnEditText.NormalImage = null;
            this.tsbtnEditText.ShowBack = false;
            this.tsbtnEditText.Size = new System.Drawing.Size(28, 24);
            this.tsbtnEditText.Text = "Text";
            this.tsbtnEditText.Click += new System.EventHandler(this.tsbtnEditText_Click);
            // 
            // toolStripSeparatorEx2
            // 
            this.toolStripSeparatorEx2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripSeparatorEx2.Name = "toolStripSeparatorEx2";
            this.toolStripSeparatorEx2.Size = new System.Drawing.Size(6, 42);
            // 
            // tsbtnEditUndo
            // 
            this.tsbtnEditUndo.AutoSize = false;
            this.tsbtnEditUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditUndo.DownImage = null;
            this.tsbtnEditUndo.HoverImage = null;
            this.tsbtnEditUndo.Image = null;
            this.tsbtnEditUndo.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditUndo.IsPaint = false;
            this.tsbtnEditUndo.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditUndo.MaskColor = System.Drawing.Color.Empty;
            this.tsbtnEditUndo.Name = "tsbtnEditUndo";
            this.tsbtnEditUndo.NormalImage = null;
            this.tsbtnEditUndo.ShowBack = false;
            this.tsbtnEditUndo.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditUndo.Text = "Undo";
            this.tsbtnEditUndo.Click += new System.EventHandler(this.tsbtnEditUndo_Click);
            // 
            // tsbtnEditClear
            // 
            this.tsbtnEditClear.AutoSize = false;
            this.tsbtnEditClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditClear.DownImage = null;
            this.tsbtnEditClear.HoverImage = null;
            this.tsbtnEditClear.Image = null;
            this.tsbtnEditClear.ImageSize = new System.Drawing.Size(20, 20);
            this.tsbtnEditClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditClear.IsPaint = false;
            this.tsbtnEditClear.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditClear.MaskColor = System.Drawing.Color.Empty;
            this.tsbtnEditClear.Name = "tsbtnEditClear";
            this.tsbtnEditClear.NormalImage = null;
            this.tsbtnEditClear.ShowBack = false;
            this.tsbtnEditClear.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditClear.Text = "Clear";
            this.tsbtnEditClear.Click += new System.EventHandler(this.tsbtnEditClear_Click);
            // 
            // pnlLine1
            // 
            this.pnlLine1.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.pnlLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine1.Location = new System.Drawing.Point(0, 0);
            this.pnlLine1.Name = "pnlLine1";
            this.pnlLine1.Size = new System.Drawing.Size(560, 1);
            this.pnlLine1.TabIndex = 1;
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BackColor = System.Drawing.Color.White;
            this.pnlToolbar.Controls.Add(this.separator2);
            this.pnlToolbar.Controls.Add(this.separator1);
            this.pnlToolbar.Controls.Add(this.btnArrow);
            this.pnlToolbar.Controls.Add(this.btnHide);
            this.pnlToolbar.Controls.Add(this.tsbtnWebcams);
            this.pnlToolbar.Controls.Add(this.tsbtnEdit);
            this.pnlToolbar.Controls.Add(this.btnMicrophone);
            this.pnlToolbar.Controls.Add(this.btnSystemSound);
            this.pnlToolbar.Controls.Add(this.pnlPicbox);
            this.pnlToolbar.Controls.Add(this.lblTime);
            this.pnlToolbar.Controls.Add(this.tsbtnStop);
            this.pnlToolbar.Controls.Add(this.tsbtnPause);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(5, 0);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlToolbar.Size = new System.Drawing.Size(560, 49);
            this.pnlToolbar.TabIndex = 3;
            this.pnlToolbar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlToolbar_MouseDown);
            this.pnlToolbar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlToolbar_MouseMove);
            this.pnlToolbar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlToolbar_MouseUp);
            // 
            // separator2
            // 
            this.separator2.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.separator2.Location = new System.Drawing.Point(207, 0);
            this.separator2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(3, 47);
            this.separator2.TabIndex = 18;
            // 
            // separator1
            // 
            this.separator1.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.separator1.Location = new System.Drawing.Point(107, 0);
            this.separator1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(3, 47);
            this.separator1.TabIndex = 17;
            // 
            // btnArrow
            // 
            this.btnArrow.BackColor = System.Drawing.Color.Transparent;
            this.btnArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnArrow.ImageDown = null;
            this.btnArrow.ImageHover = null;
            this.btnArrow.ImageNormal = null;
            this.btnArrow.Location = new System.Drawing.Point(373, 1);
            this.btnArrow.Margin = new System.Windows.Forms.Padding(0, 1, 0, 10);
            this.btnArrow.Name = "btnArrow";
            this.btnArrow.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnArrow.Size = new System.Drawing.Size(10, 19);
            this.btnArrow.TabIndex = 15;
            this.btnArrow.ToolTipText = "";
            this.btnArrow.Click += new System.EventHandler(this.btnArrow_Click);
            // 
            // btnHide
            // 
            this.btnHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHide.ImageDown = null;
            this.btnHide.ImageHover = null;
            this.btnHide.ImageNormal = null;
            this.btnHide.Location = new System.Drawing.Point(484, 0);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(18, 18);
            this.btnHide.TabIndex = 12;
            this.btnHide.ToolTipText = "";
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // tsbtnWebcams
            // 
            this.tsbtnWebcams.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnWebcams.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsbtnWebcams.ImageDown = null;
            this.tsbtnWebcams.ImageHover = null;
            this.tsbtnWebcams.ImageNormal = null;
            this.tsbtnWebcams.Location = new System.Drawing.Point(355, 0);
            this.tsbtnWebcams.Margin = new System.Windows.Forms.Padding(0, 1, 0, 10);
            this.tsbtnWebcams.Name = "tsbtnWebcams";
            this.tsbtnWebcams.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsbtnWebcams.Size = new System.Drawing.Size(150, 150);
            this.tsbtnWebcams.TabIndex = 0;
            this.tsbtnWebcams.ToolTipText = "";
            this.tsbtnWebcams.Click += new System.EventHandler(this.tsbtnWebcams_ButtonClick);
            // 
            // tsbtnEdit
            // 
            this.tsbtnEdit.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsbtnEdit.ImageDown = null;
            this.tsbtnEdit.ImageHover = null;
            this.tsbtnEdit.ImageNormal = null;
            this.tsbtnEdit.Location = new System.Drawing.Point(403, 1);
            this.tsbtnEdit.Margin = new System.Windows.Forms.Padding(0, 1, 2, 10);
            this.tsbtnEdit.Name = "tsbtnEdit";
            this.tsbtnEdit.Size = new System.Drawing.Size(150, 150);
            this.tsbtnEdit.TabIndex = 16;
            this.tsbtnEdit.ToolTipText = "";
            this.tsbtnEdit.Click += new System.EventHandler(this.tsbtnEdit_Click);
            // 
            // btnMicrophone
            // 
            this.btnMicrophone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMicrophone.Enabled = false;
            this.btnMicrophone.ImageDown = null;
            this.btnMicrophone.ImageHover = null;
            this.btnMicrophone.ImageNormal = null;
            this.btnMicrophone.Location = new System.Drawing.Point(310, 0);
            this.btnMicrophone.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnMicrophone.Name = "btnMicrophone";
            this.btnMicrophone.Size = new System.Drawing.Size(150, 150);
            this.btnMicrophone.TabIndex = 1;
            this.btnMicrophone.TabStop = false;
            this.btnMicrophone.ToolTipText = "";
            this.btnMicrophone.Click += new System.EventHandler(this.btnMicrophone_Click);
            // 
            // btnSystemSound
            // 
            this.btnSystemSound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSystemSound.Enabled = false;
            this.btnSystemSound.ImageDown = null;
            this.btnSystemSound.ImageHover = null;
            this.btnSystemSound.ImageNormal = null;
            this.btnSystemSound.Location = new System.Drawing.Point(257, 0);
            this.btnSystemSound.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnSystemSound.Name = "btnSystemSound";
            this.btnSystemSound.Size = new System.Drawing.Size(150, 150);
            this.btnSystemSound.TabIndex = 0;
            this.btnSystemSound.TabStop = false;
            this.btnSystemSound.ToolTipText = "";
            this.btnSystemSound.Click += new System.EventHandler(this.btnSystemSound_Click);
            // 
            // pnlPicbox
            // 
            this.pnlPicbox.BackColor = System.Drawing.Color.White;
            this.pnlPicbox.Controls.Add(this.picVuMeter);
            this.pnlPicbox.Location = new System.Drawing.Point(218, 0);
            this.pnlPicbox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPicbox.Name = "pnlPicbox";
            this.pnlPicbox.Size = new System.Drawing.Size(52, 50);
            this.pnlPicbox.TabIndex = 1;
            // 
            // picVuMeter
            // 
            this.picVuMeter.BackColor = System.Drawing.Color.White;
            this.picVuMeter.Location = new System.Drawing.Point(12, 10);
            this.picVuMeter.Name = "picVuMeter";
            this.picVuMeter.Size = new System.Drawing.Size(324, 38);
            this.picVuMeter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picVuMeter.TabIndex = 8;
            this.picVuMeter.TabStop = false;
            this.picVuMeter.WaveDataNum = 64;
            this.picVuMeter.WaveWidth = 4;
            // 
            // lblTime
            // 
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTime.Location = new System.Drawing.Point(116, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblTime.Size = new System.Drawing.Size(93, 26);
            this.lblTime.TabIndex = 0;
            // 
            // tsbtnStop
            // 
            this.tsbtnStop.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsbtnStop.ImageDown = null;
            this.tsbtnStop.ImageHover = null;
            this.tsbtnStop.ImageNormal = null;
            this.tsbtnStop.Location = new System.Drawing.Point(58, 1);
            this.tsbtnStop.Margin = new System.Windows.Forms.Padding(0, 1, 0, 10);
            this.tsbtnStop.Name = "tsbtnStop";
            this.tsbtnStop.Size = new System.Drawing.Size(26, 26);
            this.tsbtnStop.TabIndex = 13;
            this.tsbtnStop.ToolTipText = "";
            this.tsbtnStop.Click += new System.EventHandler(this.tsbtnStop_Click);
            // 
            // tsbtnPause
            // 
            this.tsbtnPause.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsbtnPause.ImageDown = null;
            this.tsbtnPause.ImageHover = null;
            this.tsbtnPause.ImageNormal = null;
            this.tsbtnPause.Location = new System.Drawing.Point(12, 1);
            this.tsbtnPause.Margin = new System.Windows.Forms.Padding(0, 1, 2, 10);
            this.tsbtnPause.Name = "tsbtnPause";
            this.tsbtnPause.Size = new System.Drawing.Size(26, 26);
            this.tsbtnPause.TabIndex = 14;
            this.tsbtnPause.ToolTipText = "";
            this.tsbtnPause.Click += new System.EventHandler(this.tsbtnPause_Click);
            // 
            // cmsCamera
            // 
            this.cmsCamera.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsCamera.Name = "cmsCamera";
            this.cmsCamera.Size = new System.Drawing.Size(61, 4);
            // 
            // picEditOperTri
            // 
            this.picEditOperTri.BackColor = System.Drawing.Color.Transparent;
            this.picEditOperTri.Location = new System.Drawing.Point(281, 0);
            this.picEditOperTri.Name = "picEditOperTri";
            this.picEditOperTri.Size = new System.Drawing.Size(12, 11);
            this.picEditOperTri.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditOperTri.TabIndex = 4;
            this.picEditOperTri.TabStop = false;
            this.picEditOperTri.Visible = false;
            // 
            // pnlEditTri
            // 
            this.pnlEditTri.BackColor = System.Drawing.Color.FromArgb(245, 246, 250);
            this.pnlEditTri.Controls.Add(this.picEditOperTri);
            this.pnlEditTri.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEditTri.Location = new System.Drawing.Point(5, 140);
            this.pnlEditTri.Name = "pnlEditTri";
            this.pnlEditTri.Size = new System.Drawing.Size(560, 0);
            this.pnlEditTri.TabIndex = 4;
            // 
            // VideoRecControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(245, 246, 250);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(569, 148);
            this.Controls.Add(this.pnlEditTri);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.pnlToolbar);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(11520, 6880);
            this.Name = "VideoRecControlForm";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 4, 8);
            this.ShowInTaskbar = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TitleAlign = FrameForm.TextAlign.Center;
            this.TopMost = true;
            this.pnlEdit.ResumeLayout(false);
            this.pnlEditCfg.ResumeLayout(false);
            this.tsEditCfg.ResumeLayout(false);
            this.tsEditCfg.PerformLayout();
            this.pnlEditCfgTri.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEditCfgTri)).EndInit();
            this.pnlEditOper.ResumeLayout(false);
            this.tsEditOper.ResumeLayout(false);
            this.tsEditOper.PerformLayout();
            this.pnlToolbar.ResumeLayout(false);
            this.pnlPicbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVuMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditOperTri)).EndInit();
            this.pnlEditTri.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private ToolStripButtonEx toolStripButton1;
        private TimeLabel lblTime;
        private ImageButton btnHide;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip cmsCamera;
        private ImageButton tsbtnEdit;
        private ImageButton btnArrow;
        private Separator separator2;
        private Separator separator1;
        private PanelEx pnlLine1;
        private ImageButton btnMicrophone;
        private ImageButton btnSystemSound;
        private System.Windows.Forms.Panel pnlPicbox;
        private AudioWavePainter picVuMeter;
        private PanelEx pnlLine2;
        private System.Windows.Forms.PictureBox picEditOperTri;
        private System.Windows.Forms.Panel pnlEditTri;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.Panel pnlEditCfg;
        private System.Windows.Forms.PictureBox picEditCfgTri;
        private System.Windows.Forms.Panel pnlEditCfgTri;
        private ToolStripSeparatorEx toolStripSeparator1;
        private ToolStripSeparatorEx toolStripSeparator2;
        private ToolStripEx tsEditCfg;
        private ToolStripButtonEx tsbtnEditCfgThin;
        private ToolStripButtonEx tsbtnEditCfgMiddle;
        private ToolStripButtonEx tsbtnEditCfgThick;
        private System.Windows.Forms.ToolStripLabel tslblA;
        private ToolStripNumberComboBox tscboFontSize;
        private ToolStripSeparatorEx toolStripSeparatorEx1;
        private ToolStripColorBox tsColorEditCfg;
        private System.Windows.Forms.Panel pnlEditOper;
        private ToolStripEx tsEditOper;
        private ToolStripButtonEx tsbtnEditRect;
        private ToolStripButtonEx tsbtnEditEllipse;
        private ToolStripButtonEx tsbtnEditLine;
        private ToolStripButtonEx tsbtnEditArrow;
        private ToolStripButtonEx tsbtnEditBrush;
        private ToolStripButtonEx tsbtnEditHighlighter;
        private ToolStripButtonEx tsbtnEditText;
        private ToolStripSeparatorEx toolStripSeparatorEx2;
        private ToolStripButtonEx tsbtnEditUndo;
        private ToolStripButtonEx tsbtnEditClear;
        private System.Windows.Forms.Panel pnlToolbar;
        private ImageButton tsbtnWebcams;
        private ImageButton tsbtnPause;
        private ImageButton tsbtnStop;
    }
}
