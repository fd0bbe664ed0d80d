using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.ScreenRecorder.Properties;

namespace Zenvitor.ScreenRecorder
{
    public partial class RecorderMainForm
    {
        private System.ComponentModel.IContainer components = null;

        private Panel pnlContent;
        private Panel pnlMainMenu;
        private ToolStripDropDownButtonEx tsbtnStartRecord;
        private ToolStripDropDownButtonEx tsbtnAudioInput;
        private ImageButtonEx tsbtnScreenshot;
        private ImageButtonEx tsbtnSchedule;
        private ToolStripMenuItemEx tsmiRecordRegion;
        private ToolStripMenuItemEx tsmiRecordFullScreen;
        private ToolStripMenuItemEx tsmiRecordWindow;
        private ToolStripMenuItemEx tsmiRecordAroundMouse;
        private ToolStripMenuItemEx tsmiRecordWebcam;
        private ToolStripMenuItemEx tsmiRecordAudio;
        private ToolStripMenuItemEx tsmiRecordiOS;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItemEx tsmiAudioNone;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItemEx tsmiAudioSysSound;
        private ToolStripMenuItemEx tsmiAudioMicrophone;
        private ToolStripMenuItemEx tsmiAudioSysAndMic;
        private ToolStripMenuItemEx tsmiUpdate;
        private ToolStripMenuItemEx tsmiForum;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItemEx tsmiAbout;
        private ToolStripSeparator toolStripSeparator8;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip notifyIconMenu;
        private ToolStripMenuItemEx tsmiNiStartRec;
        private ToolStripMenuItemEx tsmiNiStopRec;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItemEx tsmiNiShowMainWin;
        private ToolStripMenuItemEx tsmiNiBuy;
        private ToolStripMenuItemEx tsmiNiExit;
        private ContextMenuStrip moreMenu;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItemEx tsmiAudioVolume;
        private ToolStripMenuItemEx tsmiSupport;
        private ToolStripMenuItemEx tsmiFAQ;
        private ContextMenuStrip supportMenu;
        private ToolStripMenuItemEx tsmiTechSupport;
        private ToolStripMenuItemEx tsmiFeedback;
        private ContextMenuStrip toolsMenu;
        private ToolStripMenuItemEx tsmiZenvitorStore;
        private ToolStripMenuItemEx tsmiApowerMirror;
        private ToolStripMenuItemEx tsmiVideoConverter;
        private ToolStripMenuItemEx tsmiIOS;
        private ContextMenuStrip shareMenu;
        private ToolStripMenuItemEx tsmiSetting;
        private ToolStripMenuItemEx tsmiBuy;
        private ToolStripSeparator separator1;
        internal ToolStripEx mainMenu;
        private ToolStripMenuItemEx tsmiOnlineVideoEditor;
        private PanelEx pnlFileList;
        private FileListView fileListView;
        private ToolStripMenuItemEx tsmiVelreDexVideoMaster;
        private ToolStripMenuItemEx tsmiVelreDexVideoKeeper;
        private ToolStripMenuItemEx tsmiVelreDexPDFConverter;
        private ToolStripMenuItemEx tsmiVelreDexIPhoneScreenRecorder;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecorderMainForm));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlFileList = new Zenvitor.ScreenRecorder.Controls.PanelEx();
            this.fileListView = new Zenvitor.ScreenRecorder.Controls.FileListView();
            this.pnlMainMenu = new System.Windows.Forms.Panel();
            this.tsbtnSchedule = new Zenvitor.ScreenRecorder.Controls.ImageButtonEx();
            this.tsbtnScreenshot = new Zenvitor.ScreenRecorder.Controls.ImageButtonEx();
            this.mainMenu = new Zenvitor.ScreenRecorder.Controls.ToolStripEx();
            this.tsbtnStartRecord = new Zenvitor.ScreenRecorder.Controls.ToolStripDropDownButtonEx();
            this.tsbtnAudioInput = new Zenvitor.ScreenRecorder.Controls.ToolStripDropDownButtonEx();
            this.tsmiAudioSysSound = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiAudioMicrophone = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiAudioSysAndMic = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiAudioNone = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAudioVolume = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiRecordFullScreen = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiRecordRegion = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiRecordAudio = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiRecordWebcam = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiRecordAroundMouse = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRecordWindow = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRecordiOS = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiFAQ = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiForum = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiSupport = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiUpdate = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiAbout = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiZenvitorStore = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiApowerMirror = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiVideoConverter = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiOnlineVideoEditor = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiNiShowMainWin = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiNiStartRec = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiNiStopRec = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNiBuy = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiNiExit = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.moreMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSetting = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiBuy = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.supportMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiTechSupport = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiFeedback = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.toolsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiIOS = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiVelreDexVideoMaster = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiVelreDexVideoKeeper = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiVelreDexPDFConverter = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiVelreDexIPhoneScreenRecorder = new Zenvitor.ScreenRecorder.Controls.ToolStripMenuItemEx();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.shareMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlContent.SuspendLayout();
            this.pnlFileList.SuspendLayout();
            this.pnlMainMenu.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.notifyIconMenu.SuspendLayout();
            this.moreMenu.SuspendLayout();
            this.supportMenu.SuspendLayout();
            this.toolsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pnlFileList);
            this.pnlContent.Controls.Add(this.pnlMainMenu);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 70);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1715, 977);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlFileList
            // 
            this.pnlFileList.Controls.Add(this.fileListView);
            this.pnlFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFileList.Location = new System.Drawing.Point(0, 105);
            this.pnlFileList.Margin = new System.Windows.Forms.Padding(5);
            this.pnlFileList.Name = "pnlFileList";
            this.pnlFileList.Size = new System.Drawing.Size(1715, 872);
            this.pnlFileList.TabIndex = 1;
            // 
            // fileListView
            // 
            this.fileListView.BackColor = System.Drawing.Color.White;
            this.fileListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileListView.Location = new System.Drawing.Point(0, 0);
            this.fileListView.Margin = new System.Windows.Forms.Padding(9);
            this.fileListView.Name = "fileListView";
            this.fileListView.Size = new System.Drawing.Size(1715, 872);
            this.fileListView.TabIndex = 2;
            // 
            // pnlMainMenu
            // 
            this.pnlMainMenu.Controls.Add(this.tsbtnSchedule);
            this.pnlMainMenu.Controls.Add(this.tsbtnScreenshot);
            this.pnlMainMenu.Controls.Add(this.mainMenu);
            this.pnlMainMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMainMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMainMenu.Margin = new System.Windows.Forms.Padding(5);
            this.pnlMainMenu.Name = "pnlMainMenu";
            this.pnlMainMenu.Size = new System.Drawing.Size(1715, 105);
            this.pnlMainMenu.TabIndex = 0;
            // 
            // tsbtnSchedule
            // 
            this.tsbtnSchedule.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsbtnSchedule.DownIcon = null;
            this.tsbtnSchedule.HoverIcon = null;
            this.tsbtnSchedule.Icon = null;
            this.tsbtnSchedule.Location = new System.Drawing.Point(571, 0);
            this.tsbtnSchedule.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.tsbtnSchedule.MarginLeft = 0;
            this.tsbtnSchedule.Name = "tsbtnSchedule";
            this.tsbtnSchedule.NormalIcon = null;
            this.tsbtnSchedule.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsbtnSchedule.Size = new System.Drawing.Size(212, 105);
            this.tsbtnSchedule.TabIndex = 0;
            this.tsbtnSchedule.Text = "Settings";
            this.tsbtnSchedule.TimeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(157)))), ((int)(((byte)(248)))));
            this.tsbtnSchedule.TimeText = "";
            this.tsbtnSchedule.Click += tsbtnSchedule_Click;
            // 
            // tsbtnScreenshot
            // 
            this.tsbtnScreenshot.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsbtnScreenshot.DownIcon = null;
            this.tsbtnScreenshot.HoverIcon = null;
            this.tsbtnScreenshot.Icon = null;
            this.tsbtnScreenshot.Location = new System.Drawing.Point(321, 0);
            this.tsbtnScreenshot.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.tsbtnScreenshot.MarginLeft = 0;
            this.tsbtnScreenshot.Name = "tsbtnScreenshot";
            this.tsbtnScreenshot.NormalIcon = null;
            this.tsbtnScreenshot.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsbtnScreenshot.Size = new System.Drawing.Size(250, 105);
            this.tsbtnScreenshot.TabIndex = 1;
            this.tsbtnScreenshot.Text = "Screenshot";
            this.tsbtnScreenshot.TimeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(157)))), ((int)(((byte)(248)))));
            this.tsbtnScreenshot.TimeText = "";
            this.tsbtnScreenshot.Click += tsbtnScreenshot_ButtonClick;
            // 
            // mainMenu
            // 
            this.mainMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.mainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnStartRecord,
            this.tsbtnAudioInput});
            this.mainMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mainMenu.Size = new System.Drawing.Size(321, 105);
            this.mainMenu.TabIndex = 0;
            // 
            // tsbtnStartRecord
            // 
            this.tsbtnStartRecord.ArrowImage = ((System.Drawing.Image)(resources.GetObject("tsbtnStartRecord.ArrowImage")));
            this.tsbtnStartRecord.AutoSize = false;
            this.tsbtnStartRecord.AutoToolTip = false;
            this.tsbtnStartRecord.BackColor = System.Drawing.Color.Maroon;
            this.tsbtnStartRecord.DownImage = null;
            this.tsbtnStartRecord.HasImage = true;
            this.tsbtnStartRecord.HoverImage = null;
            this.tsbtnStartRecord.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnStartRecord.Image")));
            this.tsbtnStartRecord.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnStartRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStartRecord.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.tsbtnStartRecord.MarginLeft = 0;
            this.tsbtnStartRecord.Name = "tsbtnStartRecord";
            this.tsbtnStartRecord.NormalImage = null;
            this.tsbtnStartRecord.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tsbtnStartRecord.Size = new System.Drawing.Size(130, 55);
            this.tsbtnStartRecord.Tag = "StartRecord";
            this.tsbtnStartRecord.Text = "Record";
            this.tsbtnStartRecord.DropDownOpening += tsbtnStartRecord_DropDownOpening;
            // 
            // tsbtnAudioInput
            // 
            this.tsbtnAudioInput.ArrowImage = ((System.Drawing.Image)(resources.GetObject("tsbtnAudioInput.ArrowImage")));
            this.tsbtnAudioInput.AutoSize = false;
            this.tsbtnAudioInput.AutoToolTip = false;
            this.tsbtnAudioInput.DownImage = null;
            this.tsbtnAudioInput.HasImage = true;
            this.tsbtnAudioInput.HoverImage = null;
            this.tsbtnAudioInput.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAudioInput.Image")));
            this.tsbtnAudioInput.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnAudioInput.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAudioInput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsbtnAudioInput.MarginLeft = 0;
            this.tsbtnAudioInput.Name = "tsbtnAudioInput";
            this.tsbtnAudioInput.NormalImage = null;
            this.tsbtnAudioInput.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tsbtnAudioInput.Size = new System.Drawing.Size(173, 55);
            this.tsbtnAudioInput.Text = "Audio input";
            this.tsbtnAudioInput.DropDownOpening += new System.EventHandler(this.tsbtnAudioInput_DropDownOpening);
            // 
            // tsmiAudioSysSound
            // 
            this.tsmiAudioSysSound.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAudioSysSound.ForeColor = System.Drawing.Color.White;
            this.tsmiAudioSysSound.HoverForeColor = System.Drawing.Color.White;
            this.tsmiAudioSysSound.HoverImage = null;
            this.tsmiAudioSysSound.Image = ((System.Drawing.Image)(resources.GetObject("tsmiAudioSysSound.Image")));
            this.tsmiAudioSysSound.MaxWidth = 0;
            this.tsmiAudioSysSound.Name = "tsmiAudioSysSound";
            this.tsmiAudioSysSound.NormalForeColor = System.Drawing.Color.White;
            this.tsmiAudioSysSound.NormalImage = null;
            this.tsmiAudioSysSound.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiAudioSysSound.Size = new System.Drawing.Size(257, 30);
            this.tsmiAudioSysSound.Text = "System sound";
            this.tsmiAudioSysSound.Click += tsmiAudioSysSound_Click;
            // 
            // tsmiAudioMicrophone
            // 
            this.tsmiAudioMicrophone.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAudioMicrophone.ForeColor = System.Drawing.Color.White;
            this.tsmiAudioMicrophone.HoverForeColor = System.Drawing.Color.White;
            this.tsmiAudioMicrophone.HoverImage = null;
            this.tsmiAudioMicrophone.Image = ((System.Drawing.Image)(resources.GetObject("tsmiAudioMicrophone.Image")));
            this.tsmiAudioMicrophone.MaxWidth = 0;
            this.tsmiAudioMicrophone.Name = "tsmiAudioMicrophone";
            this.tsmiAudioMicrophone.NormalForeColor = System.Drawing.Color.White;
            this.tsmiAudioMicrophone.NormalImage = null;
            this.tsmiAudioMicrophone.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiAudioMicrophone.Size = new System.Drawing.Size(257, 30);
            this.tsmiAudioMicrophone.Text = "Microphone";
            this.tsmiAudioMicrophone.Click += tsmiAudioMicrophone_Click;
            // 
            // tsmiAudioSysAndMic
            // 
            this.tsmiAudioSysAndMic.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAudioSysAndMic.ForeColor = System.Drawing.Color.White;
            this.tsmiAudioSysAndMic.HoverForeColor = System.Drawing.Color.White;
            this.tsmiAudioSysAndMic.HoverImage = null;
            this.tsmiAudioSysAndMic.Image = ((System.Drawing.Image)(resources.GetObject("tsmiAudioSysAndMic.Image")));
            this.tsmiAudioSysAndMic.MaxWidth = 0;
            this.tsmiAudioSysAndMic.Name = "tsmiAudioSysAndMic";
            this.tsmiAudioSysAndMic.NormalForeColor = System.Drawing.Color.White;
            this.tsmiAudioSysAndMic.NormalImage = null;
            this.tsmiAudioSysAndMic.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiAudioSysAndMic.Size = new System.Drawing.Size(257, 30);
            this.tsmiAudioSysAndMic.Text = "System sound and microphone";
            this.tsmiAudioSysAndMic.Click += tsmiAudioSysAndMic_Click;
            // 
            // tsmiAudioNone
            // 
            this.tsmiAudioNone.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAudioNone.ForeColor = System.Drawing.Color.White;
            this.tsmiAudioNone.HoverForeColor = System.Drawing.Color.White;
            this.tsmiAudioNone.HoverImage = null;
            this.tsmiAudioNone.Image = ((System.Drawing.Image)(resources.GetObject("tsmiAudioNone.Image")));
            this.tsmiAudioNone.MaxWidth = 0;
            this.tsmiAudioNone.Name = "tsmiAudioNone";
            this.tsmiAudioNone.NormalForeColor = System.Drawing.Color.White;
            this.tsmiAudioNone.NormalImage = null;
            this.tsmiAudioNone.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiAudioNone.Size = new System.Drawing.Size(257, 30);
            this.tsmiAudioNone.Text = "None";
            this.tsmiAudioNone.Click += tsmiAudioNone_Click;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(254, 6);
            // 
            // tsmiAudioVolume
            // 
            this.tsmiAudioVolume.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAudioVolume.ForeColor = System.Drawing.Color.White;
            this.tsmiAudioVolume.HoverForeColor = System.Drawing.Color.White;
            this.tsmiAudioVolume.HoverImage = null;
            this.tsmiAudioVolume.MaxWidth = 0;
            this.tsmiAudioVolume.Name = "tsmiAudioVolume";
            this.tsmiAudioVolume.NormalForeColor = System.Drawing.Color.White;
            this.tsmiAudioVolume.NormalImage = null;
            this.tsmiAudioVolume.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiAudioVolume.Size = new System.Drawing.Size(257, 30);
            this.tsmiAudioVolume.Text = "Volume...";
            this.tsmiAudioVolume.Click += tsmiAudioVolume_Click;
            // 
            // tsmiRecordFullScreen
            // 
            this.tsmiRecordFullScreen.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsmiRecordFullScreen.ForeColor = System.Drawing.Color.White;
            this.tsmiRecordFullScreen.HoverForeColor = System.Drawing.Color.White;
            this.tsmiRecordFullScreen.HoverImage = null;
            this.tsmiRecordFullScreen.MaxWidth = 0;
            this.tsmiRecordFullScreen.Name = "tsmiRecordFullScreen";
            this.tsmiRecordFullScreen.NormalForeColor = System.Drawing.Color.White;
            this.tsmiRecordFullScreen.NormalImage = null;
            this.tsmiRecordFullScreen.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiRecordFullScreen.Size = new System.Drawing.Size(162, 30);
            this.tsmiRecordFullScreen.Text = "Full screen";
            this.tsmiRecordFullScreen.Click += tsmiRecordFullScreen_Click;
            // 
            // tsmiRecordRegion
            // 
            this.tsmiRecordRegion.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsmiRecordRegion.ForeColor = System.Drawing.Color.White;
            this.tsmiRecordRegion.HoverForeColor = System.Drawing.Color.White;
            this.tsmiRecordRegion.HoverImage = null;
            this.tsmiRecordRegion.MaxWidth = 0;
            this.tsmiRecordRegion.Name = "tsmiRecordRegion";
            this.tsmiRecordRegion.NormalForeColor = System.Drawing.Color.White;
            this.tsmiRecordRegion.NormalImage = null;
            this.tsmiRecordRegion.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiRecordRegion.Size = new System.Drawing.Size(162, 30);
            this.tsmiRecordRegion.Text = "Region";
            this.tsmiRecordRegion.Click += tsmiRecordRegion_Click;
            // 
            // tsmiRecordAudio
            // 
            this.tsmiRecordAudio.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsmiRecordAudio.ForeColor = System.Drawing.Color.White;
            this.tsmiRecordAudio.HoverForeColor = System.Drawing.Color.White;
            this.tsmiRecordAudio.HoverImage = null;
            this.tsmiRecordAudio.MaxWidth = 0;
            this.tsmiRecordAudio.Name = "tsmiRecordAudio";
            this.tsmiRecordAudio.NormalForeColor = System.Drawing.Color.White;
            this.tsmiRecordAudio.NormalImage = null;
            this.tsmiRecordAudio.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiRecordAudio.Size = new System.Drawing.Size(162, 30);
            this.tsmiRecordAudio.Text = "RecordAudio";
            this.tsmiRecordAudio.Click += tsmiRecordAudio_Click;
            // 
            // tsmiRecordWebcam
            // 
            this.tsmiRecordWebcam.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsmiRecordWebcam.ForeColor = System.Drawing.Color.White;
            this.tsmiRecordWebcam.HoverForeColor = System.Drawing.Color.White;
            this.tsmiRecordWebcam.HoverImage = null;
            this.tsmiRecordWebcam.MaxWidth = 0;
            this.tsmiRecordWebcam.Name = "tsmiRecordWebcam";
            this.tsmiRecordWebcam.NormalForeColor = System.Drawing.Color.White;
            this.tsmiRecordWebcam.NormalImage = null;
            this.tsmiRecordWebcam.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiRecordWebcam.Size = new System.Drawing.Size(162, 30);
            this.tsmiRecordWebcam.Text = "Web cameras";
            this.tsmiRecordWebcam.Click += tsmiRecordWebcam_Click;
            // 
            // tsmiRecordAroundMouse
            // 
            this.tsmiRecordAroundMouse.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsmiRecordAroundMouse.ForeColor = System.Drawing.Color.White;
            this.tsmiRecordAroundMouse.HoverForeColor = System.Drawing.Color.White;
            this.tsmiRecordAroundMouse.HoverImage = null;
            this.tsmiRecordAroundMouse.MaxWidth = 0;
            this.tsmiRecordAroundMouse.Name = "tsmiRecordAroundMouse";
            this.tsmiRecordAroundMouse.NormalForeColor = System.Drawing.Color.White;
            this.tsmiRecordAroundMouse.NormalImage = null;
            this.tsmiRecordAroundMouse.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiRecordAroundMouse.Size = new System.Drawing.Size(162, 30);
            this.tsmiRecordAroundMouse.Text = "Around mouse";
            this.tsmiRecordAroundMouse.Click += tsmiRecordAroundMouse_Click;
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(144, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(254, 6);
            // 
            // tsmiRecordWindow
            // 
            this.tsmiRecordWindow.Enabled = false;
            this.tsmiRecordWindow.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsmiRecordWindow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.tsmiRecordWindow.HoverForeColor = System.Drawing.Color.White;
            this.tsmiRecordWindow.HoverImage = null;
            this.tsmiRecordWindow.MaxWidth = 0;
            this.tsmiRecordWindow.Name = "tsmiRecordWindow";
            this.tsmiRecordWindow.NormalForeColor = System.Drawing.Color.White;
            this.tsmiRecordWindow.NormalImage = null;
            this.tsmiRecordWindow.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiRecordWindow.Size = new System.Drawing.Size(162, 30);
            this.tsmiRecordWindow.Text = "Window";
            this.tsmiRecordWindow.Visible = false;
            this.tsmiRecordWindow.Click += tsmiRecordWindow_Click;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // tsmiRecordiOS
            // 
            this.tsmiRecordiOS.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsmiRecordiOS.ForeColor = System.Drawing.Color.White;
            this.tsmiRecordiOS.HoverForeColor = System.Drawing.Color.White;
            this.tsmiRecordiOS.HoverImage = null;
            this.tsmiRecordiOS.MaxWidth = 0;
            this.tsmiRecordiOS.Name = "tsmiRecordiOS";
            this.tsmiRecordiOS.NormalForeColor = System.Drawing.Color.White;
            this.tsmiRecordiOS.NormalImage = null;
            this.tsmiRecordiOS.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiRecordiOS.Size = new System.Drawing.Size(162, 30);
            this.tsmiRecordiOS.Text = "iOS Recorder";
            this.tsmiRecordiOS.Click += tsmiRecordiOS_Click;
            // 
            // tsmiFAQ
            // 
            this.tsmiFAQ.AutoSize = false;
            this.tsmiFAQ.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiFAQ.ForeColor = System.Drawing.Color.White;
            this.tsmiFAQ.HoverForeColor = System.Drawing.Color.White;
            this.tsmiFAQ.HoverImage = null;
            this.tsmiFAQ.MaxWidth = 0;
            this.tsmiFAQ.Name = "tsmiFAQ";
            this.tsmiFAQ.NormalForeColor = System.Drawing.Color.White;
            this.tsmiFAQ.NormalImage = null;
            this.tsmiFAQ.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiFAQ.Size = new System.Drawing.Size(177, 35);
            this.tsmiFAQ.Text = "FAQ";
            this.tsmiFAQ.Click += new System.EventHandler(this.tsmiFAQ_Click);
            // 
            // tsmiForum
            // 
            this.tsmiForum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiForum.ForeColor = System.Drawing.Color.White;
            this.tsmiForum.HoverForeColor = System.Drawing.Color.White;
            this.tsmiForum.HoverImage = null;
            this.tsmiForum.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.tsmiForum.MaxWidth = 0;
            this.tsmiForum.Name = "tsmiForum";
            this.tsmiForum.NormalForeColor = System.Drawing.Color.White;
            this.tsmiForum.NormalImage = null;
            this.tsmiForum.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiForum.Size = new System.Drawing.Size(256, 42);
            this.tsmiForum.Text = "Forum";
            this.tsmiForum.Click += new System.EventHandler(this.tsmiForum_Click);
            // 
            // tsmiSupport
            // 
            this.tsmiSupport.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiSupport.ForeColor = System.Drawing.Color.White;
            this.tsmiSupport.HoverForeColor = System.Drawing.Color.White;
            this.tsmiSupport.HoverImage = null;
            this.tsmiSupport.MaxWidth = 0;
            this.tsmiSupport.Name = "tsmiSupport";
            this.tsmiSupport.NormalForeColor = System.Drawing.Color.White;
            this.tsmiSupport.NormalImage = null;
            this.tsmiSupport.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiSupport.Size = new System.Drawing.Size(256, 42);
            this.tsmiSupport.Text = "Support";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(253, 6);
            // 
            // tsmiUpdate
            // 
            this.tsmiUpdate.AutoSize = false;
            this.tsmiUpdate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiUpdate.ForeColor = System.Drawing.Color.White;
            this.tsmiUpdate.HoverForeColor = System.Drawing.Color.White;
            this.tsmiUpdate.HoverImage = null;
            this.tsmiUpdate.MaxWidth = 0;
            this.tsmiUpdate.Name = "tsmiUpdate";
            this.tsmiUpdate.NormalForeColor = System.Drawing.Color.White;
            this.tsmiUpdate.NormalImage = null;
            this.tsmiUpdate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiUpdate.Size = new System.Drawing.Size(177, 35);
            this.tsmiUpdate.Text = "Check for update";
            this.tsmiUpdate.Click += tsmiUpdate_Click;
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.AutoSize = false;
            this.tsmiAbout.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAbout.ForeColor = System.Drawing.Color.White;
            this.tsmiAbout.HoverForeColor = System.Drawing.Color.White;
            this.tsmiAbout.HoverImage = null;
            this.tsmiAbout.MaxWidth = 0;
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.NormalForeColor = System.Drawing.Color.White;
            this.tsmiAbout.NormalImage = null;
            this.tsmiAbout.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiAbout.Size = new System.Drawing.Size(177, 35);
            this.tsmiAbout.Text = "About";
            this.tsmiAbout.Click += tsmiAbout_Click;
            // 
            // tsmiZenvitorStore
            // 
            this.tsmiZenvitorStore.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiZenvitorStore.ForeColor = System.Drawing.Color.White;
            this.tsmiZenvitorStore.HoverForeColor = System.Drawing.Color.White;
            this.tsmiZenvitorStore.HoverImage = null;
            this.tsmiZenvitorStore.MaxWidth = 0;
            this.tsmiZenvitorStore.Name = "tsmiZenvitorStore";
            this.tsmiZenvitorStore.NormalForeColor = System.Drawing.Color.White;
            this.tsmiZenvitorStore.NormalImage = null;
            this.tsmiZenvitorStore.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiZenvitorStore.Size = new System.Drawing.Size(320, 40);
            this.tsmiZenvitorStore.Text = "Phone Manager";
            this.tsmiZenvitorStore.Click += new System.EventHandler(this.tsmiZenvitorStore_Click);
            // 
            // tsmiApowerMirror
            // 
            this.tsmiApowerMirror.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiApowerMirror.ForeColor = System.Drawing.Color.White;
            this.tsmiApowerMirror.HoverForeColor = System.Drawing.Color.White;
            this.tsmiApowerMirror.HoverImage = null;
            this.tsmiApowerMirror.MaxWidth = 0;
            this.tsmiApowerMirror.Name = "tsmiApowerMirror";
            this.tsmiApowerMirror.NormalForeColor = System.Drawing.Color.White;
            this.tsmiApowerMirror.NormalImage = null;
            this.tsmiApowerMirror.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiApowerMirror.Size = new System.Drawing.Size(320, 40);
            this.tsmiApowerMirror.Text = "Screen Capture Pro";
            this.tsmiApowerMirror.Click += tsmiApowerMirror_Click;
            // 
            // tsmiVideoConverter
            // 
            this.tsmiVideoConverter.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiVideoConverter.ForeColor = System.Drawing.Color.White;
            this.tsmiVideoConverter.HoverForeColor = System.Drawing.Color.White;
            this.tsmiVideoConverter.HoverImage = null;
            this.tsmiVideoConverter.MaxWidth = 0;
            this.tsmiVideoConverter.Name = "tsmiVideoConverter";
            this.tsmiVideoConverter.NormalForeColor = System.Drawing.Color.White;
            this.tsmiVideoConverter.NormalImage = null;
            this.tsmiVideoConverter.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiVideoConverter.Size = new System.Drawing.Size(320, 40);
            this.tsmiVideoConverter.Text = "Online Video Converter";
            this.tsmiVideoConverter.Click += tsmiVideoConverter_Click;
            // 
            // tsmiOnlineVideoEditor
            // 
            this.tsmiOnlineVideoEditor.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiOnlineVideoEditor.ForeColor = System.Drawing.Color.White;
            this.tsmiOnlineVideoEditor.HoverForeColor = System.Drawing.Color.White;
            this.tsmiOnlineVideoEditor.HoverImage = null;
            this.tsmiOnlineVideoEditor.MaxWidth = 0;
            this.tsmiOnlineVideoEditor.Name = "tsmiOnlineVideoEditor";
            this.tsmiOnlineVideoEditor.NormalForeColor = System.Drawing.Color.White;
            this.tsmiOnlineVideoEditor.NormalImage = null;
            this.tsmiOnlineVideoEditor.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiOnlineVideoEditor.Size = new System.Drawing.Size(320, 40);
            this.tsmiOnlineVideoEditor.Text = "Online Audio Recorder";
            this.tsmiOnlineVideoEditor.Click += tsmiOnlineVideoEditor_Click;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyIconMenu;
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // notifyIconMenu
            // 
            this.notifyIconMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNiShowMainWin,
            this.tsmiNiStartRec,
            this.tsmiNiStopRec,
            this.toolStripSeparator9,
            this.tsmiNiBuy,
            this.tsmiNiExit});
            this.notifyIconMenu.Name = "notifyIconMenu";
            this.notifyIconMenu.Size = new System.Drawing.Size(260, 190);
            this.notifyIconMenu.Opening += new System.ComponentModel.CancelEventHandler(this.notifyIconMenu_Opening);
            // 
            // tsmiNiShowMainWin
            // 
            this.tsmiNiShowMainWin.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiNiShowMainWin.ForeColor = System.Drawing.Color.White;
            this.tsmiNiShowMainWin.HoverForeColor = System.Drawing.Color.White;
            this.tsmiNiShowMainWin.HoverImage = null;
            this.tsmiNiShowMainWin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiNiShowMainWin.MaxWidth = 0;
            this.tsmiNiShowMainWin.Name = "tsmiNiShowMainWin";
            this.tsmiNiShowMainWin.NormalForeColor = System.Drawing.Color.White;
            this.tsmiNiShowMainWin.NormalImage = null;
            this.tsmiNiShowMainWin.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tsmiNiShowMainWin.Size = new System.Drawing.Size(259, 32);
            this.tsmiNiShowMainWin.Text = "Show main window";
            this.tsmiNiShowMainWin.Click += tsmiNiShowMainWin_Click;
            // 
            // tsmiNiStartRec
            // 
            this.tsmiNiStartRec.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiNiStartRec.ForeColor = System.Drawing.Color.White;
            this.tsmiNiStartRec.HoverForeColor = System.Drawing.Color.White;
            this.tsmiNiStartRec.HoverImage = null;
            this.tsmiNiStartRec.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiNiStartRec.MaxWidth = 0;
            this.tsmiNiStartRec.Name = "tsmiNiStartRec";
            this.tsmiNiStartRec.NormalForeColor = System.Drawing.Color.White;
            this.tsmiNiStartRec.NormalImage = null;
            this.tsmiNiStartRec.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tsmiNiStartRec.Size = new System.Drawing.Size(259, 32);
            this.tsmiNiStartRec.Text = "Start recording";
            this.tsmiNiStartRec.Click += tsmiNiStartRec_Click;
            // 
            // tsmiNiStopRec
            // 
            this.tsmiNiStopRec.Enabled = false;
            this.tsmiNiStopRec.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiNiStopRec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.tsmiNiStopRec.HoverForeColor = System.Drawing.Color.White;
            this.tsmiNiStopRec.HoverImage = null;
            this.tsmiNiStopRec.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiNiStopRec.MaxWidth = 0;
            this.tsmiNiStopRec.Name = "tsmiNiStopRec";
            this.tsmiNiStopRec.NormalForeColor = System.Drawing.Color.White;
            this.tsmiNiStopRec.NormalImage = null;
            this.tsmiNiStopRec.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tsmiNiStopRec.Size = new System.Drawing.Size(259, 32);
            this.tsmiNiStopRec.Text = "Stop recording";
            this.tsmiNiStopRec.Visible = false;
            this.tsmiNiStopRec.Click += tsmiNiStopRec_Click;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.AutoSize = false;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(256, 26);
            // 
            // tsmiNiBuy
            // 
            this.tsmiNiBuy.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiNiBuy.ForeColor = System.Drawing.Color.White;
            this.tsmiNiBuy.HoverForeColor = System.Drawing.Color.White;
            this.tsmiNiBuy.HoverImage = null;
            this.tsmiNiBuy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiNiBuy.MaxWidth = 0;
            this.tsmiNiBuy.Name = "tsmiNiBuy";
            this.tsmiNiBuy.NormalForeColor = System.Drawing.Color.White;
            this.tsmiNiBuy.NormalImage = null;
            this.tsmiNiBuy.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tsmiNiBuy.Size = new System.Drawing.Size(259, 32);
            this.tsmiNiBuy.Text = "Buy";
            this.tsmiNiBuy.Click += tsmiNiBuy_Click;
            // 
            // tsmiNiExit
            // 
            this.tsmiNiExit.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiNiExit.ForeColor = System.Drawing.Color.White;
            this.tsmiNiExit.HoverForeColor = System.Drawing.Color.White;
            this.tsmiNiExit.HoverImage = null;
            this.tsmiNiExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiNiExit.MaxWidth = 0;
            this.tsmiNiExit.Name = "tsmiNiExit";
            this.tsmiNiExit.NormalForeColor = System.Drawing.Color.White;
            this.tsmiNiExit.NormalImage = null;
            this.tsmiNiExit.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tsmiNiExit.Size = new System.Drawing.Size(259, 32);
            this.tsmiNiExit.Text = "Exit";
            this.tsmiNiExit.Click += tsmiNiExit_Click;
            // 
            // moreMenu
            // 
            this.moreMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.moreMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSetting,
            this.tsmiFAQ,
            this.tsmiForum,
            this.tsmiSupport,
            this.toolStripSeparator5,
            this.tsmiBuy,
            this.tsmiUpdate,
            this.tsmiAbout});
            this.moreMenu.Name = "winMenu";
            this.moreMenu.Size = new System.Drawing.Size(257, 319);
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.AutoSize = false;
            this.tsmiSetting.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiSetting.ForeColor = System.Drawing.Color.White;
            this.tsmiSetting.HoverForeColor = System.Drawing.Color.White;
            this.tsmiSetting.HoverImage = null;
            this.tsmiSetting.MaxWidth = 0;
            this.tsmiSetting.Name = "tsmiSetting";
            this.tsmiSetting.NormalForeColor = System.Drawing.Color.White;
            this.tsmiSetting.NormalImage = null;
            this.tsmiSetting.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiSetting.Size = new System.Drawing.Size(177, 35);
            this.tsmiSetting.Text = "Setting";
            this.tsmiSetting.Click += tsmiSetting_Click;
            // 
            // tsmiBuy
            // 
            this.tsmiBuy.AutoSize = false;
            this.tsmiBuy.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiBuy.ForeColor = System.Drawing.Color.White;
            this.tsmiBuy.HoverForeColor = System.Drawing.Color.White;
            this.tsmiBuy.HoverImage = null;
            this.tsmiBuy.MaxWidth = 0;
            this.tsmiBuy.Name = "tsmiBuy";
            this.tsmiBuy.NormalForeColor = System.Drawing.Color.White;
            this.tsmiBuy.NormalImage = null;
            this.tsmiBuy.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiBuy.Size = new System.Drawing.Size(177, 35);
            this.tsmiBuy.Text = "Buy";
            this.tsmiBuy.Click += tsmiBuy_Click;
            // 
            // supportMenu
            // 
            this.supportMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.supportMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTechSupport,
            this.tsmiFeedback});
            this.supportMenu.Name = "supportMenu";
            this.supportMenu.Size = new System.Drawing.Size(207, 100);
            // 
            // tsmiTechSupport
            // 
            this.tsmiTechSupport.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiTechSupport.ForeColor = System.Drawing.Color.White;
            this.tsmiTechSupport.HoverForeColor = System.Drawing.Color.White;
            this.tsmiTechSupport.HoverImage = null;
            this.tsmiTechSupport.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tsmiTechSupport.MaxWidth = 0;
            this.tsmiTechSupport.Name = "tsmiTechSupport";
            this.tsmiTechSupport.NormalForeColor = System.Drawing.Color.White;
            this.tsmiTechSupport.NormalImage = null;
            this.tsmiTechSupport.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiTechSupport.Size = new System.Drawing.Size(206, 42);
            this.tsmiTechSupport.Text = "Tech Support";
            this.tsmiTechSupport.Click += new System.EventHandler(this.tsmiTechSupport_Click);
            // 
            // tsmiFeedback
            // 
            this.tsmiFeedback.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiFeedback.ForeColor = System.Drawing.Color.White;
            this.tsmiFeedback.HoverForeColor = System.Drawing.Color.White;
            this.tsmiFeedback.HoverImage = null;
            this.tsmiFeedback.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tsmiFeedback.MaxWidth = 0;
            this.tsmiFeedback.Name = "tsmiFeedback";
            this.tsmiFeedback.NormalForeColor = System.Drawing.Color.White;
            this.tsmiFeedback.NormalImage = null;
            this.tsmiFeedback.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiFeedback.Size = new System.Drawing.Size(206, 42);
            this.tsmiFeedback.Text = "Feedback";
            this.tsmiFeedback.Click += new System.EventHandler(this.tsmiFeedback_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiIOS,
            this.tsmiOnlineVideoEditor,
            this.tsmiVideoConverter,
            this.tsmiApowerMirror,
            this.tsmiVelreDexVideoMaster,
            this.tsmiVelreDexVideoKeeper,
            this.tsmiVelreDexPDFConverter,
            this.tsmiVelreDexIPhoneScreenRecorder,
            this.separator1,
            this.tsmiZenvitorStore});
            this.toolsMenu.Name = "winMenu";
            this.toolsMenu.Size = new System.Drawing.Size(321, 390);
            // 
            // tsmiIOS
            // 
            this.tsmiIOS.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiIOS.ForeColor = System.Drawing.Color.White;
            this.tsmiIOS.HoverForeColor = System.Drawing.Color.White;
            this.tsmiIOS.HoverImage = null;
            this.tsmiIOS.MaxWidth = 0;
            this.tsmiIOS.Name = "tsmiIOS";
            this.tsmiIOS.NormalForeColor = System.Drawing.Color.White;
            this.tsmiIOS.NormalImage = null;
            this.tsmiIOS.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiIOS.Size = new System.Drawing.Size(320, 40);
            this.tsmiIOS.Text = "IOS";
            this.tsmiIOS.Click += tsmiIOS_Click;
            // 
            // tsmiVelreDexVideoMaster
            // 
            this.tsmiVelreDexVideoMaster.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiVelreDexVideoMaster.ForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexVideoMaster.HoverForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexVideoMaster.HoverImage = null;
            this.tsmiVelreDexVideoMaster.MaxWidth = 0;
            this.tsmiVelreDexVideoMaster.Name = "tsmiVelreDexVideoMaster";
            this.tsmiVelreDexVideoMaster.NormalForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexVideoMaster.NormalImage = null;
            this.tsmiVelreDexVideoMaster.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiVelreDexVideoMaster.Size = new System.Drawing.Size(320, 40);
            this.tsmiVelreDexVideoMaster.Text = "Screen Capture Pro";
            this.tsmiVelreDexVideoMaster.Click += tsmiVelreDexVideoMaster_Click;
            // 
            // tsmiVelreDexVideoKeeper
            // 
            this.tsmiVelreDexVideoKeeper.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiVelreDexVideoKeeper.ForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexVideoKeeper.HoverForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexVideoKeeper.HoverImage = null;
            this.tsmiVelreDexVideoKeeper.MaxWidth = 0;
            this.tsmiVelreDexVideoKeeper.Name = "tsmiVelreDexVideoKeeper";
            this.tsmiVelreDexVideoKeeper.NormalForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexVideoKeeper.NormalImage = null;
            this.tsmiVelreDexVideoKeeper.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiVelreDexVideoKeeper.Size = new System.Drawing.Size(320, 40);
            this.tsmiVelreDexVideoKeeper.Text = "Screen Capture Pro";
            this.tsmiVelreDexVideoKeeper.Click += new System.EventHandler(this.tsmiVelreDexVideoKeeper_Click);
            // 
            // tsmiVelreDexPDFConverter
            // 
            this.tsmiVelreDexPDFConverter.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiVelreDexPDFConverter.ForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexPDFConverter.HoverForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexPDFConverter.HoverImage = null;
            this.tsmiVelreDexPDFConverter.MaxWidth = 0;
            this.tsmiVelreDexPDFConverter.Name = "tsmiVelreDexPDFConverter";
            this.tsmiVelreDexPDFConverter.NormalForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexPDFConverter.NormalImage = null;
            this.tsmiVelreDexPDFConverter.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiVelreDexPDFConverter.Size = new System.Drawing.Size(320, 40);
            this.tsmiVelreDexPDFConverter.Text = "Screen Capture Pro";
            this.tsmiVelreDexPDFConverter.Click += tsmiVelreDexPDFConverter_Click;
            // 
            // tsmiVelreDexIPhoneScreenRecorder
            // 
            this.tsmiVelreDexIPhoneScreenRecorder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiVelreDexIPhoneScreenRecorder.ForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexIPhoneScreenRecorder.HoverForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexIPhoneScreenRecorder.HoverImage = null;
            this.tsmiVelreDexIPhoneScreenRecorder.MaxWidth = 0;
            this.tsmiVelreDexIPhoneScreenRecorder.Name = "tsmiVelreDexIPhoneScreenRecorder";
            this.tsmiVelreDexIPhoneScreenRecorder.NormalForeColor = System.Drawing.Color.White;
            this.tsmiVelreDexIPhoneScreenRecorder.NormalImage = null;
            this.tsmiVelreDexIPhoneScreenRecorder.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tsmiVelreDexIPhoneScreenRecorder.Size = new System.Drawing.Size(320, 40);
            this.tsmiVelreDexIPhoneScreenRecorder.Text = "Screen Capture Pro";
            this.tsmiVelreDexIPhoneScreenRecorder.Click += tsmiIPhoneScreenRecorder_Click;
            // 
            // separator1
            // 
            this.separator1.AutoSize = false;
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(317, 26);
            // 
            // shareMenu
            // 
            this.shareMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.shareMenu.Name = "winMenu";
            this.shareMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // RecorderMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(168F, 168F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(1715, 1096);
            this.Controls.Add(this.pnlContent);
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaximumSize = new System.Drawing.Size(3920, 2578);
            this.Name = "RecorderMainForm";
            this.Padding = new System.Windows.Forms.Padding(0, 70, 0, 49);
            RightmostButtonXIntercept = 201;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            pnlContent.ResumeLayout(false);
            pnlFileList.ResumeLayout(false);
            pnlMainMenu.ResumeLayout(false);
            pnlMainMenu.PerformLayout();
            mainMenu.ResumeLayout(false);
            mainMenu.PerformLayout();
            notifyIconMenu.ResumeLayout(false);
            moreMenu.ResumeLayout(false);
            supportMenu.ResumeLayout(false);
            toolsMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
