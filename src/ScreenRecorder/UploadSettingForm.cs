/*
 * Edits the upload settings for two destinations: a YouTube page with two checkboxes, and an FTP
 * page with host, port, user, password and remote directory fields. On load the fields are filled
 * from AppConfig, the tab chosen by ShowingTab is selected, and change handlers are attached that
 * show or hide the warning icons as the user types. Pressing OK runs the checks enabled by
 * ValidateYouTube and ValidateFtp. If they pass, it writes every field back to AppConfig and sets
 * DialogResult. ShowingTab is read once in OnLoad, so callers set it before the form is shown.
 * Texts come from Lang, followed by a layout pass that centres labels and tips on their text
 * boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder.Controls;

namespace Zenvitor.ScreenRecorder
{
    public class UploadSettingForm : PopupFrameForm
    {
        /// <summary>
        /// Values double as tab page indices: Youtube 0 matches pagYoutube, which is added first to
        /// tabMain, and FTP 1 matches pagFtp. Reordering the pages breaks the int casts in OnLoad
        /// and UpdateInputFocus.
        /// </summary>
        public enum Tab
        {
            Youtube = 0,
            FTP = 1,
        }

        // 匿名 FTP 用户名
        private const string AnonymousFtpUser = "anonymous";

        // FTP 标签尺寸
        private const int FtpLabelWidth = 146;
        /// <summary>
        /// Unscaled label size; UpdateLayout passes it through DpiProcessor.GetScaledSize for every
        /// label on each layout pass.
        /// </summary>
        private const int FtpLabelHeight = 24;

        // 链接地址
        private const string LinkUrlAccessGoogle = "https://www.google.com/settings/security/lesssecureapps";
        /// <summary>
        /// Both addresses are opened through FileManager.OpenWebUrl by the link handlers below.
        /// </summary>
        private const string LinkUrlUploadYoutube = "https://www.youtube.com/upload";

        private System.ComponentModel.IContainer components;
        private Panel pnlBottom;
        private CustomButton btnCancel;
        private CustomButton btnOK;
        private TabControl tabMain;
        private TabPage pagYoutube;
        private TabPage pagFtp;
        private GroupBox gpbFtpSvr;
        private CheckBox chkSetVideoInfo;
        private CheckBox chkOpenWeb;
        private CommonTip ctDir;
        private CommonTip ctPass;
        private CommonTip ctUserName;
        private CommonTip ctPort;
        private CommonTip ctUrl;
        private AnimateWarning warnPassword;
        private AnimateWarning warnUrl;
        internal TextBox txtFtpUrl;
        internal TextBox txtFtpDir;
        internal Label lblDir;
        internal TextBox txtFtpPassword;
        internal Label lblPassword;
        internal TextBox txtFtpUser;
        internal TextBox txtFtpPort;
        internal Label lblUserName;
        internal Label lblPort;
        internal Label lblSvrUrl;
        private ToolTip toolTip;
        private LinkLabel lnkUploadOnWeb;

        // 当前显示的选项页
        public Tab ShowingTab { get; set; }

        // 是否验证 YouTube 信息
        public bool ValidateYouTube { get; set; }

        // 是否验证 FTP 信息
        public bool ValidateFtp { get; set; }

        public UploadSettingForm()
            : base()
        {
            // 初始化界面
            InitializeComponent();

            // Replaces the designer's fixed 120x26 tab item size with a DPI-scaled size of the
            // same nominal value.
            tabMain.ItemSize = DpiProcessor.GetScaledSize(120, 26);
            pnlBottom.BackColor = ResMgr.Table.PopupWinBottomBackColor;
            
            // 参数设置
            ShowingTab = Tab.Youtube;
            // Both checks are off by default, so OK saves without validation unless the caller
            // enables them.
            ValidateYouTube = false;
            ValidateFtp = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 读取配置
            LoadConfigs();

            // 显示页面
            tabMain.SelectedIndex = (int)ShowingTab;

            // 控件尺寸发生改变时
            this.SizeChanged += (a, b) => this.UpdateLayout();

            // 地址栏发生改变
            txtFtpUrl.TextChanged += (a, b) => warnUrl.Visible = (ValidateFtp && (this.txtFtpUrl.Text == ""));

            // 密码或者用户名发生改变
            EventHandler passwordChanged = (a, b) => warnPassword.Visible = ((this.txtFtpPassword.Text == "") && (this.txtFtpUser.Text != "") && (this.txtFtpUser.Text.ToLower() != AnonymousFtpUser));
            // These handlers are attached after LoadConfigs, so loading values into the fields
            // doesn't fire them, and the warnings stay hidden until the user edits. The password
            // warning shows when the password is empty, the user is non-empty, and the user is not
            // anonymous in any letter case. For example, user "Bob" with an empty password shows
            // it, while "ANONYMOUS" or an empty user does not. Unlike the URL warning, it does not
            // depend on ValidateFtp.
            txtFtpUser.TextChanged += passwordChanged;
            txtFtpPassword.TextChanged += passwordChanged;

            // 更新界面
            this.OnLanguageChanged();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Focus is applied again once the form is on screen. Setting SelectedIndex to FTP in
            // OnLoad already reaches UpdateInputFocus through tabMain_SelectedIndexChanged.
            this.UpdateInputFocus();
        }

        #region 内部函数

        // 载入设置
        private void LoadConfigs()
        {
            // SaveConfigs writes these same seven values back, so a new setting needs a line in
            // both methods.
            this.chkOpenWeb.Checked = AppConfig.UploadYouTubeOpenWeb;
            this.chkSetVideoInfo.Checked = AppConfig.UploadShowVideoInfo;
            this.txtFtpUrl.Text = AppConfig.UploadFtpUrl;
            this.txtFtpPort.Text = AppConfig.UploadFtpPort;
            this.txtFtpUser.Text = AppConfig.UploadFtpUserName;
            this.txtFtpPassword.Text = AppConfig.UploadFtpPassword;
            this.txtFtpDir.Text = AppConfig.UploadFtpRemoteDir;
        }

        // 保存设置
        private void SaveConfigs()
        {
            AppConfig.UploadYouTubeOpenWeb = this.chkOpenWeb.Checked;
            AppConfig.UploadShowVideoInfo = this.chkSetVideoInfo.Checked;
            AppConfig.UploadFtpUrl = this.txtFtpUrl.Text;
            AppConfig.UploadFtpPort = this.txtFtpPort.Text;
            AppConfig.UploadFtpUserName = this.txtFtpUser.Text;
            AppConfig.UploadFtpPassword = this.txtFtpPassword.Text;
            AppConfig.UploadFtpRemoteDir = this.txtFtpDir.Text;
        }

        // 验证输入是否合法
        private bool ValidateYoutubeSettings()
        {
            // Always passes, so enabling ValidateYouTube never blocks OK.
            return true;
        }

        // 验证输入是否合法
        private bool ValidateFtpSettings()
        {
            // Both checks run without an early return, so an empty host and a missing password
            // raise both warnings at once.
            bool valid = true;
            
            // 服务器地址不能为空
            if (this.txtFtpUrl.Text == "")
            {
                warnUrl.Warn();
                valid = false;
            }

            // 密码不能为空(如果用户名不是 anonymous)
            if ((this.txtFtpPassword.Text == "") && (this.txtFtpUser.Text != "") && (this.txtFtpUser.Text.ToLower() != AnonymousFtpUser))
            {
                // Same rule as the TextChanged handler in OnLoad; it is repeated here so OK
                // catches the case even if the user never edited either field.
                warnPassword.Warn();
                valid = false;
            }

            return valid;
        }

        // 更新输入框的焦点
        private void UpdateInputFocus()
        {
            // Only the FTP page has a field to focus; on the YouTube page focus is left where it
            // is.
            if (this.tabMain.SelectedIndex == (int)Tab.FTP)
            {
                this.txtFtpUrl.Focus();
            }
        }

        // 更新布局
        private void UpdateLayout()
        {
            // 左侧的提示
            Control[] tLabels = new Control[] { this.lblSvrUrl, this.lblPort, this.lblUserName, this.lblPassword, this.lblDir };

            // 输入框
            Control[] tInputs = new Control[] { this.txtFtpUrl, this.txtFtpPort, this.txtFtpUser, this.txtFtpPassword, this.txtFtpDir };

            // 工具提示
            Control[] tTips = new Control[] { this.ctUrl, this.ctPort, this.ctUserName, this.ctPass, this.ctDir };

            // The three arrays are parallel by row, so index i must name the same field in each;
            // the bound 5 matches their length.
            for (int i = 0; i < 5; i++)
            {
                // 标签尺寸
                tLabels[i].Size = DpiProcessor.GetScaledSize(FtpLabelWidth, FtpLabelHeight);
                // Example: txtFtpUrl with Top 33 and preferred height 21 gives centre 33 + 10 =
                // 43, with integer division rounding down. A label scaled to height 24 then gets
                // Top 31, and a 16-pixel tip gets Top 35.
                int tCenter = tInputs[i].Top + tInputs[i].PreferredSize.Height / 2;

                // 处理垂直位置
                tLabels[i].Top = tCenter - tLabels[i].Height / 2;
                tTips[i].Top = tCenter - tTips[i].Height / 2;
            }

            // 感叹号的垂直位置跟提示的一样
            warnUrl.Top = ctUrl.Top;
            // Each warning icon sits to the right of its tip, so it copies the tip's Top instead
            // of being centred separately.
            warnPassword.Top = ctPass.Top;
        }

        #endregion

        #region 消息响应

        // 单击「确定」按钮
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 验证设置
            if (this.ValidateYouTube && (!this.ValidateYoutubeSettings())) return;
            // Returning here leaves DialogResult unset, so the form stays open with the warnings
            // showing; settings are saved only after every enabled check passes.
            if (this.ValidateFtp && (!this.ValidateFtpSettings())) return;

            this.SaveConfigs();

            // On a modal form this closes it and returns OK to the ShowDialog caller.
            this.DialogResult = DialogResult.OK;
        }

        // 单击「取消」按钮
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        // 跳转到「访问谷歌」安全设置
        private void lnkNote_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileManager.OpenWebUrl(LinkUrlAccessGoogle);
        }

        // 跳转到「上传视频」
        private void lnkUploadOnWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileManager.OpenWebUrl(LinkUrlUploadYoutube);
        }

        // 单击页框
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateInputFocus();
        }

        // 「端口」的文本框输入非数字时自动禁止
        private void txtFtpPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only the digits and backspace ('\b'); the designer's MaxLength of 5
            // caps the field at five characters.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                // 如果用户按下的是退格
                if (e.KeyChar != '\b')
                {
                    // 取消这条消息
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region 界面处理

        // 如果启用多语言支持且语言发生变化时
        private void OnLanguageChanged()
        {
            // Youtube 选项卡
            this.Text = Lang.Get("UploadSettings");
            this.lnkUploadOnWeb.Text = Lang.Get("UploadOnYouTubeCom");
            this.chkOpenWeb.Text = Lang.Get("UploadOpenWeb");
            this.chkSetVideoInfo.Text =  Lang.Get("UploadSetVideoInfo");

            // FTP 选项卡
            this.gpbFtpSvr.Text = Lang.Get("UploadFtpServer");
            this.lblSvrUrl.Text = Lang.Get("UploadFtpHostName");
            this.lblPort.Text = Lang.Get("UploadFtpPort");
            this.lblUserName.Text = Lang.Get("UploadFtpUserName");
            this.lblPassword.Text = Lang.Get("UploadPassword");
            this.lblDir.Text = Lang.Get("UploadFtpRemoteDir");           

            //工具提示
            this.ctUrl.TipText = Lang.Get("UploadFtpHostNameTip");
            this.ctPort.TipText = Lang.Get("UploadFtpPortTip");
            this.ctUserName.TipText = Lang.Get("UploadFtpUserNameTip");
            this.ctPass.TipText = Lang.Get("UploadFtpPasswordTip");
            this.ctDir.TipText = Lang.Get("UploadFtpRemoteDirTip");

            //提示文字
            this.warnUrl.TipText = Lang.Get("UploadHostNotBlank");
            this.warnPassword.TipText = Lang.Get("UploadPasswordNeed");

            this.btnOK.Text = Lang.Get("ButtonOK");
            this.btnCancel.Text = Lang.Get("ButtonCancel");

            // Texts may change label contents, so labels are rescaled and labels, tips and
            // warnings are recentred against their text boxes.
            this.UpdateLayout();
        }

        #endregion

        #region 界面设计

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components is the container that toolTip was created with, so disposing it
                // releases the tooltip.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout at 96 DPI with AutoScaleMode.Dpi, using unscaled positions and sizes.
        /// Layout is suspended until all controls are added. The English texts set here are
        /// replaced by OnLanguageChanged during OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadSettingForm));
            this.tabMain = new TabControl();
            this.pagYoutube = new TabPage();
            this.lnkUploadOnWeb = new LinkLabel();
            this.chkOpenWeb = new CheckBox();
            this.chkSetVideoInfo = new CheckBox();
            this.pagFtp = new TabPage();
            this.gpbFtpSvr = new GroupBox();
            this.ctDir = new CommonTip();
            this.ctPass = new CommonTip();
            this.ctUserName = new CommonTip();
            this.ctPort = new CommonTip();
            this.ctUrl = new CommonTip();
            this.warnPassword = new AnimateWarning();
            this.warnUrl = new AnimateWarning();
            this.txtFtpUrl = new TextBox();
            this.txtFtpDir = new TextBox();
            this.lblDir = new Label();
            this.txtFtpPassword = new TextBox();
            this.lblPassword = new Label();
            this.txtFtpUser = new TextBox();
            this.txtFtpPort = new TextBox();
            this.lblUserName = new Label();
            this.lblPort = new Label();
            this.lblSvrUrl = new Label();
            this.pnlBottom = new Panel();
            this.btnCancel = new CustomButton();
            this.btnOK = new CustomButton();
            this.toolTip = new ToolTip(this.components);
            this.tabMain.SuspendLayout();
            this.pagYoutube.SuspendLayout();
            this.pagFtp.SuspendLayout();
            this.gpbFtpSvr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnUrl)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.pagYoutube);
            this.tabMain.Controls.Add(this.pagFtp);
            this.tabMain.ItemSize = new Size(120, 26);
            this.tabMain.Location = new Point(16, 48);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(508, 312);
            this.tabMain.SizeMode = TabSizeMode.Fixed;
            this.tabMain.TabIndex = 4;
            this.tabMain.SelectedIndexChanged += new EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // pagYoutube
            // 
            this.pagYoutube.Controls.Add(this.lnkUploadOnWeb);
            this.pagYoutube.Controls.Add(this.chkOpenWeb);
            this.pagYoutube.Controls.Add(this.chkSetVideoInfo);
            this.pagYoutube.Location = new Point(4, 30);
            this.pagYoutube.Name = "pagYoutube";
            this.pagYoutube.Padding = new Padding(3);
            this.pagYoutube.Size = new Size(500, 278);
            this.pagYoutube.TabIndex = 0;
            this.pagYoutube.Text = "Youtube";
            this.pagYoutube.UseVisualStyleBackColor = true;
            // 
            // lnkUploadOnWeb
            // 
            this.lnkUploadOnWeb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lnkUploadOnWeb.AutoSize = true;
            this.lnkUploadOnWeb.Cursor = Cursors.Hand;
            this.lnkUploadOnWeb.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lnkUploadOnWeb.Location = new Point(13, 20);
            this.lnkUploadOnWeb.Name = "lnkUploadOnWeb";
            this.lnkUploadOnWeb.Size = new Size(137, 15);
            this.lnkUploadOnWeb.TabIndex = 6;
            this.lnkUploadOnWeb.TabStop = true;
            this.lnkUploadOnWeb.Text = "Upload on youtube.com";
            this.lnkUploadOnWeb.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkUploadOnWeb_LinkClicked);
            // 
            // chkOpenWeb
            // 
            this.chkOpenWeb.Location = new Point(16, 50);
            this.chkOpenWeb.Name = "chkOpenWeb";
            this.chkOpenWeb.Size = new Size(446, 22);
            this.chkOpenWeb.TabIndex = 2;
            this.chkOpenWeb.Text = "Open the video page when upload completes";
            this.chkOpenWeb.UseVisualStyleBackColor = true;
            // 
            // chkSetVideoInfo
            // 
            this.chkSetVideoInfo.Location = new Point(16, 84);
            this.chkSetVideoInfo.Name = "chkSetVideoInfo";
            this.chkSetVideoInfo.Size = new Size(444, 22);
            this.chkSetVideoInfo.TabIndex = 3;
            this.chkSetVideoInfo.Text = "Set video info before upload";
            this.chkSetVideoInfo.UseVisualStyleBackColor = true;
            // 
            // pagFtp
            // 
            this.pagFtp.Controls.Add(this.gpbFtpSvr);
            this.pagFtp.Location = new Point(4, 30);
            this.pagFtp.Name = "pagFtp";
            this.pagFtp.Padding = new Padding(3);
            this.pagFtp.Size = new Size(500, 278);
            this.pagFtp.TabIndex = 1;
            this.pagFtp.Text = "FTP";
            this.pagFtp.UseVisualStyleBackColor = true;
            // 
            // gpbFtpSvr
            // 
            this.gpbFtpSvr.Controls.Add(this.ctDir);
            this.gpbFtpSvr.Controls.Add(this.ctPass);
            this.gpbFtpSvr.Controls.Add(this.ctUserName);
            this.gpbFtpSvr.Controls.Add(this.ctPort);
            this.gpbFtpSvr.Controls.Add(this.ctUrl);
            this.gpbFtpSvr.Controls.Add(this.warnPassword);
            this.gpbFtpSvr.Controls.Add(this.warnUrl);
            this.gpbFtpSvr.Controls.Add(this.txtFtpUrl);
            this.gpbFtpSvr.Controls.Add(this.txtFtpDir);
            this.gpbFtpSvr.Controls.Add(this.lblDir);
            this.gpbFtpSvr.Controls.Add(this.txtFtpPassword);
            this.gpbFtpSvr.Controls.Add(this.lblPassword);
            this.gpbFtpSvr.Controls.Add(this.txtFtpUser);
            this.gpbFtpSvr.Controls.Add(this.txtFtpPort);
            this.gpbFtpSvr.Controls.Add(this.lblUserName);
            this.gpbFtpSvr.Controls.Add(this.lblPort);
            this.gpbFtpSvr.Controls.Add(this.lblSvrUrl);
            this.gpbFtpSvr.Location = new Point(16, 16);
            this.gpbFtpSvr.Name = "gpbFtpSvr";
            this.gpbFtpSvr.Size = new Size(468, 240);
            this.gpbFtpSvr.TabIndex = 1;
            this.gpbFtpSvr.TabStop = false;
            this.gpbFtpSvr.Text = "FTP server";
            // 
            // ctDir
            // 
            this.ctDir.Image = ((Image)(resources.GetObject("ctDir.Image")));
            this.ctDir.ImageSize = new Size(16, 16);
            this.ctDir.Location = new Point(412, 197);
            this.ctDir.Name = "ctDir";
            this.ctDir.Size = new Size(16, 16);
            this.ctDir.TabIndex = 63;
            this.ctDir.TabStop = false;
            this.ctDir.TipText = "";
            // 
            // ctPass
            // 
            this.ctPass.Image = ((Image)(resources.GetObject("ctPass.Image")));
            this.ctPass.ImageSize = new Size(16, 16);
            this.ctPass.Location = new Point(338, 156);
            this.ctPass.Name = "ctPass";
            this.ctPass.Size = new Size(16, 16);
            this.ctPass.TabIndex = 62;
            this.ctPass.TabStop = false;
            this.ctPass.TipText = "";
            // 
            // ctUserName
            // 
            this.ctUserName.Image = ((Image)(resources.GetObject("ctUserName.Image")));
            this.ctUserName.ImageSize = new Size(16, 16);
            this.ctUserName.Location = new Point(338, 114);
            this.ctUserName.Name = "ctUserName";
            this.ctUserName.Size = new Size(16, 16);
            this.ctUserName.TabIndex = 61;
            this.ctUserName.TabStop = false;
            this.ctUserName.TipText = "";
            // 
            // ctPort
            // 
            this.ctPort.Image = ((Image)(resources.GetObject("ctPort.Image")));
            this.ctPort.ImageSize = new Size(16, 16);
            this.ctPort.Location = new Point(236, 80);
            this.ctPort.Name = "ctPort";
            this.ctPort.Size = new Size(16, 16);
            this.ctPort.TabIndex = 60;
            this.ctPort.TabStop = false;
            this.ctPort.TipText = "";
            // 
            // ctUrl
            // 
            this.ctUrl.Image = ((Image)(resources.GetObject("ctUrl.Image")));
            this.ctUrl.ImageSize = new Size(16, 16);
            this.ctUrl.Location = new Point(410, 35);
            this.ctUrl.Name = "ctUrl";
            this.ctUrl.Size = new Size(16, 16);
            this.ctUrl.TabIndex = 59;
            this.ctUrl.TabStop = false;
            this.ctUrl.TipText = "";
            // 
            // warnPassword
            // 
            this.warnPassword.Image = ((Image)(resources.GetObject("warnPassword.Image")));
            this.warnPassword.ImageSize = new Size(16, 16);
            this.warnPassword.Location = new Point(356, 156);
            this.warnPassword.Name = "warnPassword";
            this.warnPassword.Size = new Size(16, 16);
            this.warnPassword.SizeMode = PictureBoxSizeMode.Zoom;
            this.warnPassword.TabIndex = 58;
            this.warnPassword.TabStop = false;
            this.warnPassword.TipText = "";
            this.warnPassword.Visible = false;
            // 
            // warnUrl
            // 
            this.warnUrl.Image = ((Image)(resources.GetObject("warnUrl.Image")));
            this.warnUrl.ImageSize = new Size(16, 16);
            this.warnUrl.Location = new Point(428, 35);
            this.warnUrl.Name = "warnUrl";
            this.warnUrl.Size = new Size(16, 16);
            this.warnUrl.SizeMode = PictureBoxSizeMode.Zoom;
            this.warnUrl.TabIndex = 57;
            this.warnUrl.TabStop = false;
            this.warnUrl.TipText = "";
            this.warnUrl.Visible = false;
            // 
            // txtFtpUrl
            // 
            this.txtFtpUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFtpUrl.Location = new Point(166, 33);
            this.txtFtpUrl.Name = "txtFtpUrl";
            this.txtFtpUrl.Size = new Size(240, 21);
            this.txtFtpUrl.TabIndex = 47;
            // 
            // txtFtpDir
            // 
            this.txtFtpDir.Location = new Point(166, 197);
            this.txtFtpDir.Name = "txtFtpDir";
            this.txtFtpDir.Size = new Size(240, 21);
            this.txtFtpDir.TabIndex = 56;
            // 
            // lblDir
            // 
            this.lblDir.BackColor = Color.Transparent;
            this.lblDir.Location = new Point(14, 197);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new Size(146, 24);
            this.lblDir.TabIndex = 55;
            this.lblDir.Text = "Remote path:";
            this.lblDir.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFtpPassword
            // 
            this.txtFtpPassword.Location = new Point(166, 156);
            this.txtFtpPassword.Name = "txtFtpPassword";
            this.txtFtpPassword.PasswordChar = '*';
            this.txtFtpPassword.Size = new Size(166, 21);
            this.txtFtpPassword.TabIndex = 54;
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = Color.Transparent;
            this.lblPassword.Location = new Point(14, 156);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(146, 24);
            this.lblPassword.TabIndex = 53;
            this.lblPassword.Text = "Password:";
            this.lblPassword.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFtpUser
            // 
            this.txtFtpUser.Location = new Point(166, 115);
            this.txtFtpUser.Name = "txtFtpUser";
            this.txtFtpUser.Size = new Size(166, 21);
            this.txtFtpUser.TabIndex = 52;
            // 
            // txtFtpPort
            // 
            this.txtFtpPort.Location = new Point(166, 74);
            this.txtFtpPort.MaxLength = 5;
            this.txtFtpPort.Name = "txtFtpPort";
            this.txtFtpPort.Size = new Size(64, 21);
            this.txtFtpPort.TabIndex = 51;
            this.txtFtpPort.KeyPress += new KeyPressEventHandler(this.txtFtpPort_KeyPress);
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = Color.Transparent;
            this.lblUserName.Location = new Point(14, 115);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(146, 24);
            this.lblUserName.TabIndex = 50;
            this.lblUserName.Text = "User name:";
            this.lblUserName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPort
            // 
            this.lblPort.BackColor = Color.Transparent;
            this.lblPort.Location = new Point(14, 74);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(146, 24);
            this.lblPort.TabIndex = 49;
            this.lblPort.Text = "Port:";
            this.lblPort.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSvrUrl
            // 
            this.lblSvrUrl.BackColor = Color.Transparent;
            this.lblSvrUrl.Location = new Point(14, 33);
            this.lblSvrUrl.Name = "lblSvrUrl";
            this.lblSvrUrl.Size = new Size(146, 24);
            this.lblSvrUrl.TabIndex = 48;
            this.lblSvrUrl.Text = "Hostname:";
            this.lblSvrUrl.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.White;
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 370);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(540, 42);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DownColor = Color.FromArgb(19, 87, 189);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.HoverColor = Color.FromArgb(42, 123, 244);
            this.btnCancel.IsCancel = false;
            this.btnCancel.Location = new Point(440, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalColor = Color.FromArgb(0, 156, 255);
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipText = "";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DownColor = Color.FromArgb(19, 87, 189);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.HoverColor = Color.FromArgb(42, 123, 244);
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new Point(335, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalColor = Color.FromArgb(0, 156, 255);
            this.btnOK.Size = new Size(80, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.ToolTipText = "";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // UploadSettingForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(540, 412);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlBottom);
            this.Margin = new Padding(2);
            this.MaximumSize = new Size(1280, 693);
            this.Name = "UploadSettingForm";
            this.Padding = new Padding(0, 21, 0, 0);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UploadSettingForm";
            this.tabMain.ResumeLayout(false);
            this.pagYoutube.ResumeLayout(false);
            this.pagYoutube.PerformLayout();
            this.pagFtp.ResumeLayout(false);
            this.gpbFtpSvr.ResumeLayout(false);
            this.gpbFtpSvr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnUrl)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
