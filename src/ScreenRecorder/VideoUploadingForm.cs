/*
 * Runs one upload of a recorded file and then lets the user publish its details. The file starts
 * uploading as soon as the form is shown. The uploader's progress and completion callbacks are
 * passed to SafeBeginInvokeCallback or SafeInvokeCallback before they touch the progress bar, the
 * error label and the OK button. OK stays disabled until an upload succeeds. It then writes the
 * title, description, permission and password into the uploader's shared TaskInfo and asks the
 * uploader to update the video. VideoUrl is set only when that update succeeds, and the static
 * ShowVideoUploadingForm returns it to the caller once the modal dialog ends.
 */
namespace Zenvitor.ScreenRecorder
{
    using Zenvitor.CommUtilities;
    using Zenvitor.ScreenRecorder.Controls;
    using Zenvitor.ScreenRecorder.WXFFMPEG;
    using log4net;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Zenvitor.CommUtilities.Showmore;

    /// <summary>
    /// 视频等文件上传窗口
    /// </summary>
    public partial class VideoUploadingForm : PopupFrameForm
    {
        /// <summary>
        /// Static, so every instance shares this one pen for the password panel border.
        /// </summary>
        private static readonly Pen borderPen = new Pen(Color.FromArgb(100, 100, 100));

        /// <summary>
        /// Logs each stage of the upload: start, success, failure, error-code parsing and the info
        /// update.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(VideoUploadingForm));
        private string filePath;
        /// <summary>
        /// Becomes true the first time the description holds real text and is never reset. Until
        /// then GetVideoInfoSet sends an empty description.
        /// </summary>
        private bool descInputed = false;
        /// <summary>
        /// Play address saved from a successful upload. OnUpdateInfoResult opens it when
        /// AppConfig.UploadOpenWeb is set.
        /// </summary>
        private string playUrl;

        /// <summary>
        /// 是否正在上传
        /// </summary>
        public bool IsUploading
        {
            get
            {
                // Stored on the progress bar itself, so the bar's state and the form's uploading
                // flag cannot disagree.
                return pgbUpload.IsUploading;
            }
            set
            {
                pgbUpload.IsUploading = value;
            }
        }

        private string DefaultDescText
        {
            get
            {
                // Localized placeholder text. txtDescription_TextChanged compares against it so
                // that this text alone does not count as user input.
                return LangEx.Get("Description");
            }
        }

        /// <summary>
        /// 视频地址
        /// </summary>
        public string VideoUrl
        {
            get;
            // Stays null until OnUpdateInfoResult succeeds. Closing, cancelling or a failed update
            // leaves the caller with null.
            private set;
        }

        /// <summary>
        /// 显示上传窗口（模态窗口）
        /// </summary>
        /// <param name="owner">上传窗口的父窗口</param>
        /// <param name="filePath">上传文件路径</param>
        /// <returns></returns>
        public static string ShowVideoUploadingForm(Form owner, string filePath)
        {
            // When the user is not logged in, no form is created and the caller gets an empty
            // string instead of null.
            if (Account.IsLogged)
            {
                using (var vuf = new VideoUploadingForm(filePath))
                {
                    vuf.Owner = owner;

                    // Blocks until the dialog closes. The using block then disposes the form after
                    // VideoUrl has been read.
                    vuf.ShowDialog();
                    return vuf.VideoUrl;
                }
            }
            else
            {
                // Empty string here, unlike the null returned after a dialog that ended without a
                // successful update.
                return "";
            }
        }

        #region 控件

        /// <summary>
        /// Owned by this form. Its TaskInfo is filled in OnLoad and later rewritten by
        /// SetUploaderTaskInfo before UpdateInfo is called.
        /// </summary>
        Zenvitor.CommUtilities.Showmore.ShowmoreUploader uploader = new Zenvitor.CommUtilities.Showmore.ShowmoreUploader();
        /// <summary>
        /// URL kept from the upload result and only copied into VideoUrl after the info update
        /// succeeds.
        /// </summary>
        string videoUrl = "";

        #region 构造函数和窗体加载
        /// <summary>
        /// 默认构造函数，仅供设计时使用不能直接调用。
        /// </summary>
        public VideoUploadingForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the fonts and images here replace the
            // designer values.
            LoadVisualStyles();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filePath">文件路径</param>
        VideoUploadingForm(string filePath)
            : this()
        {
            this.filePath = filePath;

            txtTitle.Text = Path.GetFileNameWithoutExtension(filePath);
            lblErrorMsg.Text = "";

            // Replaces the designer's 438-pixel maximum with a DPI-scaled 240 by 48 box so long
            // server messages wrap.
            lblErrorMsg.MaximumSize = DpiHelper.GetScaledSize(240, 48);
        }

        /// <summary>
        /// 窗口加载时
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // CenterParent is used only when the owner is visible and not minimized. Otherwise the
            // dialog would center on an owner the user cannot see.
            this.StartPosition = (Owner != null && Owner.Visible && Owner.WindowState != FormWindowState.Minimized) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            // Sets the localized texts before UpdateLayout measures the auto-sized labels.
            OnLanguageChanged();

            txtPassword.Leave += new EventHandler(PasswordLeave);
            txtDescription.TextChanged += new EventHandler(txtDescription_TextChanged);

            //确定注册api
            uploader.API_BASEURL_CLIENT = "https://api.videocloud.example/api/client";
            // TaskInfo starts as public with an empty description and password. The real values
            // replace these only when OK is pressed.
            uploader.API_BASEURL_USER = "https://api.videocloud.example/api/user?action=video-edit";
            //Task
            uploader.TaskInfo = new TaskInfo()
            {
                FileName = this.filePath,
                Title = Path.GetFileNameWithoutExtension(filePath),
                Category = null,
                Description = "",
                Password = "",
                Permission = enumVideoPermission.permission_public,
                ManualPublish = true
            };

            // The password panel starts hidden because the designer leaves the checkbox unchecked.
            pnlPassword.Visible = chkNeedPassword.Checked;
           
            pgbUpload.Text = "";

            // Runs in the background so that reading the video does not delay the window opening.
            CreateThumb();
        }

        /// <summary>
        /// 窗口显示后
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // A missing file means no upload starts, so IsUploading stays false and OK stays
            // disabled.
            if (File.Exists(this.filePath))
            {
                // GetUploaderTaskDetails logs only whether a password is set, never the password
                // text.
                log.InfoFormat("Uploading starting: {0}.", GetUploaderTaskDetails(uploader.TaskInfo));
                uploader.StartUpload(new Action<ShowmoreUploader, TaskCreatedEventArgs>(OnTaskCreated),
                    new Action<ShowmoreUploader, UploadProgressChangedEventArgs>(OnProgressChanged),
                    new Action<ShowmoreUploader, UploadCompletedEventArgs>(OnCompleted));
                // Set after StartUpload. btnOK_Click checks this flag and ignores clicks until
                // OnCompleted clears it.
                IsUploading = true;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Cancels on every close path, including the window's own close box. This is in
            // addition to the cancel in btnCancel_Click.
            this.uploader.CancelUpload();
        }

        #endregion

        #region 上传触发事件

        private void OnTaskCreated(ShowmoreUploader sender, TaskCreatedEventArgs e)
        {
        }

        /// <summary>
        /// 上传进度发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnProgressChanged(ShowmoreUploader sender, UploadProgressChangedEventArgs e)
        {
            // Ignores callbacks from any other uploader instance.
            if (sender != this.uploader)
                return;

            // The percentage is read into a local before the queued callback, so the callback uses
            // this value when it runs later.
            var uploadPercent = e.ProgressPercentage;

            this.SafeBeginInvokeCallback(() =>
                        {
                            pgbUpload.Value = uploadPercent;
                        });
        }

        /// <summary>
        /// 上传完成时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompleted(ShowmoreUploader sender, UploadCompletedEventArgs e)
        {
            if (sender != this.uploader)
                return;

            // Runs through SafeInvokeCallback, unlike the progress updates, so the flag, the OK
            // button and the labels all change inside one callback.
            this.SafeInvokeCallback(() =>
            {
                IsUploading = false;

                if (e.Error == null)
                {
                    OnUploadSuccessCompleted(e);
                }
                else
                {
                    OnUploadErrorCompleted(e);

                }

            });
        }

        private void OnUploadSuccessCompleted(UploadCompletedEventArgs e)
        {
            this.videoUrl = e.VideoUrl;
            this.playUrl = e.PlayUrl;

            // The only place OK is enabled, because the designer creates it disabled.
            btnOK.Enabled = true;

            SetUploadResult(true);

            log.InfoFormat("Uploading successed: {0}, {1}.", this.filePath, e.VideoUrl);
        }

        private void OnUploadErrorCompleted(UploadCompletedEventArgs e)
        {
            // Shows a generic failure first. ShowErrorInfoToUser may then overwrite the label with
            // the server's message and code.
            SetUploadResult(false);
            log.InfoFormat("Uploading failed: {0}, {1}.", this.filePath, e.Error.ToString());
            ShowErrorInfoToUser(e);
        }

        private void ShowErrorInfoToUser(UploadCompletedEventArgs e)
        {
            try
            {
                //获得upload返回的错误信息
                string errorString = FilterJsonString(e.Error.ToString());
                if (!string.IsNullOrEmpty(errorString))
                {
                    // A JSON object is expected with "info" at the top level and "error_code"
                    // under "data". A missing key or bad JSON throws and ends up in the catch
                    // below, leaving the generic failure shown.
                    var root = (JObject)JsonConvert.DeserializeObject(errorString);
                    string errorCode = root["data"]["error_code"].ToString();
                    string errorInfo = root["info"].ToString();
                    // Shows the server text and the code joined by a full-width comma, for example
                    // "info， -101".
                    SetUploadResult(false, errorInfo + "， " + errorCode);
                    //错误码是-101或-103时弹出升级窗口
                    if (errorCode == "-101" || errorCode == "-103")
                    {
                        var form = new FileUplaodUpgradeForm();
                        form.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                log.InfoFormat("Uploading Error_code Exception: {0}.", ex.Message);
            }

        }

        private string FilterJsonString(string errorText)
        {
            string jsonString = "";
            // Finds the JSON embedded in the exception text by the first occurrence of the word
            // status. With no such word, an empty string is returned and nothing is parsed.
            int statusIndex = errorText.IndexOf("status");
            if (statusIndex != -1)
            {
                // Starts three characters before the word, so the opening quote, the brace and one
                // more character are kept. For "Err {\"status\":1}" the index is 6, the cut starts
                // at 3 and runs to the end: " {\"status\":1}".
                jsonString = errorText.Substring(statusIndex - 3, errorText.Length - statusIndex + 3);
            }
            return jsonString;
        }

        private void SetUploadResult(bool completed, string errorMsg = "")
        {
            if (completed)
            {
                pgbUpload.Text = Lang.Get("UploadSuccessful");
            }
            else
            {
                // On failure the bar text turns red. Nothing sets it back, because each form runs
                // only one upload.
                pgbUpload.ForeColor = Color.Red;
                pgbUpload.Text = Lang.Get("UploadFailed");
                this.lblErrorMsg.Text = errorMsg;
                this.lblErrorMsg.Visible = true;
            }
            // Forces the custom bar to repaint with its new text and color.
            this.pgbUpload.Invalidate();
        }

        #endregion

        #region 缩略图、密码输入框处理

        private void CreateThumb()
        {
            if (File.Exists(filePath))
            {
                Task.Factory.StartNew(() =>
                {
                    var vinfo = new VideoInfo(filePath);
                    vinfo.Initialize();

                    // The frame written by VideoInfo is shown only if its file actually exists.
                    // Otherwise the default image from LoadVisualStyles stays.
                    var thumbFilePath = vinfo.GetFirstImage();
                    if (File.Exists(thumbFilePath))
                    {
                        this.SafeBeginInvokeCallback(() =>
                        {
                            picUpload.Image = ImageHelper.ImageFromFile(thumbFilePath);
                        });
                    }
                });
            }
        }

        /// <summary>
        /// 密码输入框失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PasswordLeave(object sender, EventArgs e)
        {
            // On leaving an empty box, the box is hidden and filled with the localized prompt.
            // GetVideoInfoSet then reads a hidden box as no password.
            if (txtPassword.Text == "")
            {
                txtPassword.Visible = false;
                txtPassword.Text = LangEx.Get("UplaodInputPassword");
            }
        }

        #endregion

        #region 视频信息设置

        string GetUploaderTaskDetails(TaskInfo tinfo)
        {
            if (tinfo != null)
            {
                // Password is formatted as a boolean so that logs show whether one was set but not
                // its value.
                return string.Format(
                "FileName: {0}, Title: {1}, Desc: {2}, Category: {3}, Permission: {4}, Password: {5}",
                tinfo.FileName, tinfo.Title, tinfo.Description, tinfo.Category, tinfo.Permission, !string.IsNullOrEmpty(tinfo.Password));
            }
            return "";
        }

        /// <summary>
        /// 设置视频信息
        /// </summary>
        /// <param name="sender">控件本身</param>
        /// <param name="e">事件参数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while the upload is still running, because the info update needs
            // the finished upload.
            if (IsUploading)
            {
                return;
            }

            string title, desc, password;
            int privacyIndex;
            if (!GetVideoInfoSet(out title, out desc, out privacyIndex, out password))
            {
                return;
            }
            // When the password option is on but no password was given, a tip is shown and nothing
            // is sent.
            if (password == "" && chkNeedPassword.Checked)
            {
                this.lblPasswordTips.Visible = true;
                return;
            }
            
            SetUploaderTaskInfo(title, desc, password, privacyIndex);

            uploader.UpdateInfo(OnUpdateInfoResult);
        }

        void SetUploaderTaskInfo(string title, string desc, string password, int privacyIndex)
        {
            this.uploader.TaskInfo.Title = title;
            this.uploader.TaskInfo.Description = desc;
            // Maps the checkbox index: 0 (checked) becomes password protected and 1 becomes
            // unlisted.
            this.uploader.TaskInfo.Permission = GetPermission(privacyIndex);
            //check password
            this.uploader.TaskInfo.Password = this.uploader.TaskInfo.Permission == enumVideoPermission.permission_password ? password : "";

            log.InfoFormat("Video updating: {0}.", GetUploaderTaskDetails(uploader.TaskInfo));
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancels before closing, in the same way as OnClosed does.
            this.uploader.CancelUpload();

            DoClose();
        }

        private void chkNeedPassword_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlPassword.Visible = chkNeedPassword.Checked;
            if (!chkNeedPassword.Checked)
            {
                // Hides a stale missing-password tip once the option is turned off.
                this.lblPasswordTips.Visible = false;
            }
        }

        #endregion

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            // Latches to true the first time the text is non-empty and differs from the localized
            // default.
            if (descInputed == false && !string.IsNullOrEmpty(txtDescription.Text) && txtDescription.Text != DefaultDescText)
                descInputed = true;
        }

        private void pnlPassword_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(borderPen, 0, 0, pnlPassword.Width - 1, pnlPassword.Height - 1);
        }

        private void btnCanSeePassword_Click(object sender, EventArgs e)
        {
            this.txtPassword.UseSystemPasswordChar = !this.txtPassword.UseSystemPasswordChar;
        }

        private void picUpload_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, picUpload.Width - 1, picUpload.Height - 1);
        }

        #endregion
        enumVideoPermission GetPermission(int privacyIndex)
        {
            // Only 0 and 1 come from GetVideoInfoSet. Any other index falls to public.
            switch (privacyIndex)
            {
                case 0: return enumVideoPermission.permission_password;
                case 1: return enumVideoPermission.permission_unlisted;
                case 2: return enumVideoPermission.permission_private;
                default: return enumVideoPermission.permission_public;
            }
        }

        #region 功能函数
        /// <summary>
        /// 获取视频文件描述
        /// </summary>
        /// <param name="title">视频文件标题</param>
        /// <param name="desc">描 述</param>
        /// <param name="privacyIndex">状 态</param>
        /// <param name="password">密码</param>
        /// <returns>信息是否有效</returns>
        public bool GetVideoInfoSet(out string title, out string desc, out int privacyIndex, out string password)
        {
            title = txtTitle.Text;
            // Until descInputed latches, an empty description is sent even if the box shows
            // something.
            desc = descInputed ? txtDescription.Text : "";
            privacyIndex = chkNeedPassword.Checked ? 0 : 1;
            // A hidden box holds the prompt that PasswordLeave put there, not a password.
            password = txtPassword.Visible ? txtPassword.Text : "";

            bool error = false;

            // Only an empty title fails validation. The description and password are not checked
            // here.
            if (string.IsNullOrEmpty(title))
            {
                error = true;
            }

            return !error;
        }

        private void OnUpdateInfoResult(bool ret, Exception e)
        {
            this.SafeBeginInvokeCallback(() =>
                {
                    if (ret)
                    {
                        // VideoUrl is assigned before DoClose so that ShowVideoUploadingForm can
                        // read it after ShowDialog returns.
                        VideoUrl = this.videoUrl;
                        DoClose();
                        if (AppConfig.UploadOpenWeb)
                        {
                            FileManager.OpenWebUrl(this.playUrl);
                        }
                    }
                    else
                    {
                        // A null exception still shows the failure text, with an empty second
                        // line.
                        MessageBoxForm.Show(this, string.Format("{0}\n{1}", Lang.Get("VideoInfoSaveFailed"), e == null ? "" : e.Message),
                            "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        log.ErrorFormat("Update info failed: {0}.", e == null ? "" : e.ToString());
                    }
                });
        }
        #endregion

        #region 界面样式和语言

        private void LoadVisualStyles()
        {
            this.Font = Fonts.Font12;
            btnCancel.Font = btnOK.Font = Fonts.Font12;
            pgbUpload.Font = Fonts.Font12;
            lblErrorMsg.Font = Fonts.Font11;
            // Default picture until CreateThumb replaces it with a frame from the video.
            picUpload.Image = ResMgr.Table.UploadOK;

            txtPassword.Font = Fonts.Font14;
            txtPassword.BorderStyle = BorderStyle.None;

            btnSeePassword.SetImages(ResMgr.Table.ViewCode, ResMgr.Table.ViewCodeHover, ResMgr.Table.ViewCodeDown, null);
            // Icon size is scaled for DPI so that it stays proportional to the 42-pixel designer
            // button.
            btnSeePassword.ImageSize = DpiHelper.GetScaledSize(20, 20);
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Centers the text box on the eye button. With the button at top 10 and height 42 and
            // the box 32 high, the box top is 10 + 5 = 15.
            txtPassword.Top = btnSeePassword.Top + (btnSeePassword.Height - txtPassword.Height) / 2;
            lblPasswordTips.Top = pnlPassword.Top + (pnlPassword.Height - lblPasswordTips.Height) / 2;
            // Puts the error label a DPI-scaled 8 pixels under the progress bar.
            lblErrorMsg.Top = pgbUpload.Bottom + DpiProcessor.GetScaledValue(8, ScaleXY.Y);

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("ButtonUpload");
            lblTitle.Text = LangEx.Get("UploadTitle");
            lblDescription.Text = LangEx.Get("UploadDesc");
            btnOK.Text = LangEx.Get("Done");
            btnCancel.Text = LangEx.Get("ButtonCancel");
            chkNeedPassword.DescText = LangEx.Get("UploadNeedPasswordWatch");
            lblPasswordTips.Text = LangEx.Get("UplaodInputPassword");

            // Layout runs after the texts change because the auto-sized labels are resized by the
            // new text.
            UpdateLayout();
        }

        #endregion
    }
}
