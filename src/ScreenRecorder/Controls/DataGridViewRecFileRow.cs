/*
 * Mirrors one RecordAVFile into a file-list row. Assigning RecFile writes the name, duration,
 * size, cloud-button and status cells, then moves the row's event subscriptions from the previous
 * file to the new one. Property-change events refresh single cells. Upload begin, progress and
 * result events drive the status cell's state through the grid's SafeInvokeCallback. The cloud
 * button either starts an upload or opens the manage page with the video id appended. Cells must
 * exist before RecFile is set, because SetFileData writes nothing when the row has fewer than four
 * cells.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// 专用于显示录制文件列表的行实现
    /// </summary>
    internal class DataGridViewRecFileRow : DataGridViewRow
    {
        private RecordAVFile recFile;
        public RecordAVFile RecFile
        {
            get
            {
                return recFile;
            }
            set
            {
                // Reference comparison, so assigning the same file again neither rewrites cells
                // nor rebinds events.
                if (recFile != value)
                {
                    RecordAVFile oldValue = recFile;
                    recFile = value;
                    SetFileData();
                    BindRecFileEvents(oldValue, recFile);
                }
            }
        }

        public DataGridViewRecFileRow()
        {
            // The 52-pixel height is scaled by the horizontal DPI factor.
            Height = DpiProcessor.GetScaledValue(52, ScaleXY.X);
        }

        private void SetFileData()
        {
            // With too few cells nothing is written, and these values are not written later unless
            // a matching property-change event arrives.
            if (Cells.Count < 4)
            {
                return;
            }
            
            Cells[FileListView.ColumnName].Value = recFile.FileName;
            Cells[FileListView.ColumnName].ToolTipText = recFile.FullPath;

            Cells[FileListView.ColumnDuration].Value = recFile.Duration;
            Cells[FileListView.ColumnSize].Value = recFile.Size;

            if (Cells[FileListView.ColumnRecCloud] is DataGridViewImageButtonCell ibtnCell)
            {
                // Audio files get a disabled button, so nothing is drawn and the pointer never
                // counts as inside it.
                ibtnCell.EnableButton = !recFile.IsAudio;
                UpdateRecCloudCell(ibtnCell);
                // SetFileData runs for every new file, so the handler is taken off before it is
                // added and the row keeps one subscription.
                ibtnCell.ImageButtonClick -= OnRecCloudImageButtonClick;
                ibtnCell.ImageButtonClick += OnRecCloudImageButtonClick;
            }
            

            if (Cells[FileListView.ColumnStatus] is DataGridViewStatusCell statusCell)
            {
                // Same remove-then-add pattern as the cloud button, so repeated calls keep a
                // single stop-click subscription.
                statusCell.OperRightButtonClick -= OnStatusCellOperStopClick;
                statusCell.OperRightButtonClick += OnStatusCellOperStopClick;
                statusCell.YoutubeUrl = recFile.YoutubeUrl;
                statusCell.FtpUrl = recFile.FtpUrl;
                statusCell.ShowMoreUrl = recFile.ShowMoreUrl;
            }
        }

        private void OnRecCloudImageButtonClick(object sender, EventArgs e)
        {
            // A null or empty cloud URL means the file has not been uploaded yet, so a click
            // starts an upload instead of opening the manage page.
            string url = RecFile.RecCloudUrl;
            if (string.IsNullOrEmpty(url))
            {
                UploadHelper.UploadRecordAVFile(DataGridView?.FindForm(), RecFile, "RECCLOUD");
            }
            else
            {
                string manageUrl = AddIdToShowMoreUrl(RecCloud.Manage, url);
                FileManager.OpenWebUrl(manageUrl);
            }
        }

        private void UpdateRecCloudCell(DataGridViewImageButtonCell ibtnCell)
        {
            if (ibtnCell != null)
            {
                ibtnCell.ButtonSize = DpiProcessor.GetScaledSize(22, 22);
                // With no normal image, the button shows only when the row is hovered or selected,
                // or when the button itself is hovered.
                ibtnCell.ButtonImageNormal = null;
                if (string.IsNullOrEmpty(RecFile.RecCloudUrl))
                {
                    ibtnCell.ButtonImageOn = ResMgr.Table.UploadNormal;
                    ibtnCell.ButtonImageHover = ResMgr.Table.UploadHover;
                    // The localized title's placeholder is replaced with the cloud service's
                    // display name.
                    ibtnCell.ToolTipText = LangEx.Get("UploadImageTitle").Replace("[#Website#]", RecCloud.CommInfo.Name);
                }
                else
                {
                    ibtnCell.ButtonImageOn = ResMgr.Table.ManageNormal;
                    ibtnCell.ButtonImageHover = ResMgr.Table.ManageHover;
                    ibtnCell.ToolTipText = LangEx.Get("Manage");
                }
            }
        }

        /// <summary>
        /// Either argument may be null, for example null on the first assignment, and then only the
        /// other side is bound or unbound.
        /// </summary>
        private void BindRecFileEvents(RecordAVFile oldValue, RecordAVFile newValue)
        {
            // 重复订阅会发生严重问题, 所以已订阅再次订阅时，需要取消订阅
            if (oldValue != null)
            {
                // 删除旧的事件
                oldValue.PropertyChanged -= OnRecFilePropertyChanged;
                oldValue.UploadingBegin -= OnRecFileUploadingBegin;
                oldValue.UploadingProgressChanged -= OnRecFileUploadingProgressChanged;
                oldValue.UploadingResultGot -= OnRecFileUploadingResultGot;
            }

            if (newValue != null)
            {
                // 订阅新事件
                newValue.PropertyChanged += OnRecFilePropertyChanged;
                newValue.UploadingBegin += OnRecFileUploadingBegin;
                newValue.UploadingProgressChanged += OnRecFileUploadingProgressChanged;
                newValue.UploadingResultGot += OnRecFileUploadingResultGot;
            }
        }

        /// <summary>
        /// Cases match property names as string literals, except RecCloudUrl, so renaming a
        /// property on the file type silently stops its cell from refreshing.
        /// </summary>
        private void OnRecFilePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Cells.Count < 4)
            {
                return;
            }

            switch (e.PropertyName)
            {
                // A path change refreshes both the shown name and the tooltip, which holds the
                // full path.
                case "FullPath":
                    Cells[FileListView.ColumnName].Value = recFile.FileName;
                    Cells[FileListView.ColumnName].ToolTipText = recFile.FullPath;
                    break;

                case "Duration":
                    Cells[FileListView.ColumnDuration].Value = recFile.Duration;
                    break;

                case "Size":
                    Cells[FileListView.ColumnSize].Value = recFile.Size;
                    break;

                case "YoutubeUrl":
                    if (Cells[FileListView.ColumnStatus] is DataGridViewStatusCell youtubeStatusCell)
                    {
                       youtubeStatusCell.YoutubeUrl = RecFile.YoutubeUrl;
                    }
                    break;

                case "FtpUrl":
                    if (Cells[FileListView.ColumnStatus] is DataGridViewStatusCell ftpStatusCell)
                    {
                      ftpStatusCell.FtpUrl = RecFile.FtpUrl;
                    }
                    break;

                case "ShowMoreUrl":
                    if (Cells[FileListView.ColumnStatus] is DataGridViewStatusCell showMoreStatusCell)
                    {
                      showMoreStatusCell.ShowMoreUrl = RecFile.ShowMoreUrl;
                    }
                    break;

                case nameof(RecFile.RecCloudUrl):
                    UpdateRecCloudCell(Cells[FileListView.ColumnRecCloud] as DataGridViewImageButtonCell);
                    break;

                default:
                    break;
            }
        }

        private void OnRecFileUploadingBegin()
        {
            if (DataGridView == null)
            {
                return;
            }

            // The status cell is only looked up inside the callback, so the cell count is checked
            // at the time the update runs.
            DataGridView.SafeInvokeCallback(() =>
            {
                // Upload state is shown in the status cell at index 4, the one SetFileData sets
                // up.
                DataGridViewStatusCell statusCell = Cells.Count < 5 ? null : Cells[FileListView.ColumnStatus] as DataGridViewStatusCell;
                if (statusCell != null)
                {
                    statusCell.Status = DataGridViewStatus.Waiting;
                }
            });
        }

        private void OnRecFileUploadingProgressChanged(double percent)
        {
            if (DataGridView == null)
            {
                return;
            }

            DataGridView.SafeInvokeCallback(() =>
            {
                DataGridViewStatusCell statusCell = Cells.Count < 5 ? null : Cells[FileListView.ColumnStatus] as DataGridViewStatusCell;
                if (statusCell != null)
                {
                    statusCell.Status = DataGridViewStatus.Processing;
                    // Percent is passed to the cell exactly as the uploader reports it.
                    statusCell.Percent = percent;
                }
            });
        }

        private void OnRecFileUploadingResultGot(int result, string param, string type, bool showTip)
        {
            if (DataGridView == null)
            {
                return;
            }

            DataGridView.SafeInvokeCallback(() =>
            {
                DataGridViewStatusCell statusCell = Cells.Count < 5 ? null : Cells[FileListView.ColumnStatus] as DataGridViewStatusCell;

                // A result of 0 means success, and param then holds the URL to open; any other
                // result makes param the error text.
                if (result == 0)
                {
                    if (statusCell != null)
                    {
                        statusCell.Status = DataGridViewStatus.None;
                    }

                    // 在系统浏览器中打开
                    if (AppConfig.UploadOpenWeb)
                    {
                        FileManager.OpenWebUrl(param);
                    }
                }
                else
                {
                    if (statusCell != null)
                    {
                        // A failure without a tip only clears the status, with no Failed state and
                        // no message box.
                        statusCell.Status = showTip ? DataGridViewStatus.Failed : DataGridViewStatus.None;
                    }

                    if (showTip)
                    {
                        ShowUploadErrorTip(param);
                    }
                }
            });
        }

        private void ShowUploadErrorTip(string errorMsg)
        {
            if (RecFile == null)
            {
                return;
            }

            // Size-quota error texts are replaced by the localized upgrade-space message.
            if ((errorMsg != null && errorMsg != "") && (errorMsg.Contains("more than 2G") || errorMsg.Contains("more than 30G")))
                errorMsg = LangEx.Get("UpgradeSpace");

            // A null uploader counts as not able to upload in a web page, so only the OK box is
            // shown.
            if (RecFile.Uploader?.CanUploadInWebpage ?? false)
            {
                // The tip reads as message, colon, then the path on the next line; answering Yes
                // opens the uploader's upload page.
                string tip = $"{errorMsg ?? ""}:\n{RecFile.FullPath}\n{LangEx.Get("IfUploadInWebpage")}";
                if (MessageBoxForm.Show(DataGridView.FindForm(), tip, LangEx.Get("UploadFailed"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    FileManager.OpenWebUrl(RecFile.Uploader?.WebpageToUpload);
                }
            }
            else
            {
                string tip = $"{errorMsg ?? ""}:\n{RecFile.FullPath}";
                MessageBoxForm.Show(DataGridView.FindForm(), tip, LangEx.Get("UploadFailed"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnStatusCellOperStopClick(object sender, EventArgs e)
        {
            DataGridViewStatusCell statusCell = sender as DataGridViewStatusCell;
            if (statusCell != null)
            {
                // The cell is reset before the upload is stopped, so the row leaves the progress
                // state even if the file or uploader is null.
                statusCell.Status = DataGridViewStatus.None;
            }

            recFile?.Uploader?.StopUploading();
        }

        /// <summary>
        /// 如果网址可获取UniqueId, 直接加上UniqueId
        /// </summary>
        /// <param name="manageUrl"></param>
        /// <param name="videoUrl"></param>
        /// <returns></returns>
        private string AddIdToShowMoreUrl(string manageUrl, string videoUrl)
        {
            // Takes the 7 characters after the first "u/". For example, a video URL ending in
            // "u/abc1234/x" with a manage URL "manage" gives "manage?uniqid=abc1234", and "&" is
            // used instead when the manage URL already has a "?". If fewer than 7 characters
            // follow "u/", Substring throws, the catch swallows it, and the manage URL comes back
            // unchanged.
            try
            {
                int i = videoUrl.IndexOf("u/");
                // Requires at least one character after "u/" before trying to cut the id.
                if (i >= 0 && (i + 2) < videoUrl.Length)
                {
                    // id 定长7个字符, 也可以直接定义为i + 9
                    string id = videoUrl.Substring(i + 2, 7);
                    if (!string.IsNullOrEmpty(id))
                    {
                        if (manageUrl.Contains('?'))
                        {
                            manageUrl += $"&uniqid={id}";
                        }
                        else
                        {
                            manageUrl += $"?uniqid={id}";
                        }
                    }
                }
            }
            catch { }

            return manageUrl;
        }
    }
}
