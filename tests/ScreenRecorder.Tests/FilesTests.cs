/*
 * Drives the recorded-file list control inside a real, shown form. Each test writes files of
 * random bytes into its own folder, then uses the list's menu items, its editing calls and the
 * grid's mouse handlers to rename, delete, upload and cancel. The constructor installs a WinForms
 * synchronization context and turns off two upload options. Dispose stops running uploads,
 * unregisters this test's files and puts the options and the context back. Asynchronous results
 * are awaited with TestEnv.Pump, which polls a condition up to a timeout, and uploaded bytes are
 * compared with the copies found under the server folders named in environment variables.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenRecorder.Controls;
using static Zenvitor.ScreenRecorder.Tests.TestEnv;

namespace Zenvitor.ScreenRecorder.Tests
{
    /// <summary>
    /// The recorded-file list: rename, delete, and uploads to the stand-in server (YouTube), to a
    /// local pyftpdlib server (FTP), cancelled, and refused. tests/run starts both servers and names
    /// their folders in SCREENRECORDER_SERVER_ROOT and SCREENRECORDER_FTP_ROOT.
    /// </summary>
    public class FilesTests : IDisposable
    {
        /// <summary>
        /// Folder named with a fresh GUID under the test config folder, so test instances do not
        /// share files; Dispose unregisters only the rows whose path starts with it.
        /// </summary>
        private readonly string dir;
        private readonly Form host;
        private readonly FileListView list;
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the values in force
        /// before the test changed them, and Dispose restores them.
        /// </summary>
        private readonly bool oldShowVideoInfo = AppConfig.UploadShowVideoInfo;
        private readonly bool oldOpenWeb = AppConfig.UploadOpenWeb;
        /// <summary>
        /// Captured before the constructor installs the WinForms context, so Dispose can hand back
        /// the thread's earlier context, which may be null.
        /// </summary>
        private readonly SynchronizationContext oldContext = SynchronizationContext.Current;

        public FilesTests()
        {
            TestEnv.Init();
            LangEx.EnsureLoaded();
            // Upload events come back through the UI thread's context, as in the program.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Switched off for every test in this class; the field initializers above kept the
            // previous values.
            AppConfig.UploadShowVideoInfo = false;
            AppConfig.UploadOpenWeb = false;

            // The GUID in "N" format is 32 hex digits without dashes, which keeps the folder name
            // free of separators.
            dir = Path.Combine(TestEnv.ConfigDir, "files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);

            host = new Form { Width = 900, Height = 400 };
            list = new FileListView { Dock = DockStyle.Fill };
            host.Controls.Add(list);
            host.Show();
            // Pumps messages for up to 10 s until the list has a window handle and the form is
            // visible, so the grid exists before any test touches it.
            Assert.True(TestEnv.Pump(() => list.IsHandleCreated && host.Visible, 10000));
        }

        public void Dispose()
        {
            // ToList takes a snapshot, so the loop does not enumerate FileRows while entries are
            // being removed from the manager.
            foreach (var row in list.FileRows.ToList())
            {
                // Stops an upload that is still running, such as the slow or cancelled ones,
                // before the host closes; the null-conditional operator skips rows that never
                // started an upload.
                row.RecFile.Uploader?.StopUploading();
                // Only files made in this test's folder are unregistered, so other entries of the
                // manager stay untouched.
                if (row.RecFile.FullPath.StartsWith(dir))
                {
                    RecordAVFileMgr.Remove(row.RecFile);
                }
            }
            host.Close();
            host.Dispose();
            AppConfig.UploadShowVideoInfo = oldShowVideoInfo;
            AppConfig.UploadOpenWeb = oldOpenWeb;
            // Restored last, after the form has been disposed, so the disposal still runs under
            // the WinForms context.
            SynchronizationContext.SetSynchronizationContext(oldContext);
        }

        /// <summary>A finished recording as the main window makes it: new row at the top, then ready.</summary>
        private DataGridViewRecFileRow NewRecording(string name, int bytes)
        {
            string path = Path.Combine(dir, name);
            var data = new byte[bytes];
            // Seeding Random with the size makes the content depend only on the size: the two
            // 10-byte files a.mp4 and b.mp4 get identical bytes.
            new Random(bytes).NextBytes(data);
            File.WriteAllBytes(path, data);

            // The row is added the same way the main window adds it; the manager's entry is then
            // looked up by path and filled in.
            list.CreateNewFile(path);
            var file = RecordAVFileMgr.GetFile(path);
            // The size is stored as display text, for example "1000 B", and not as a number.
            file.Size = bytes + " B";
            file.Duration = "00:00:01";
            file.CanOperate = true;
            // Save persists the manager's list with the finished entry (CanOperate true) before
            // the test uses it.
            RecordAVFileMgr.Save();

            // The new row is expected at the top. Assert.Same checks that the row wraps the very
            // object the manager holds.
            var row = list.FileRows.First();
            Assert.Same(file, row.RecFile);
            return row;
        }

        private static DataGridViewStatusCell StatusCell(DataGridViewRecFileRow row)
        {
            return (DataGridViewStatusCell)row.Cells[FileListView.ColumnStatus];
        }

        private void ClickMenu(string name)
        {
            // Searches the top-level items and their direct drop-down items by Name. Single throws
            // when no item matches or when several do; deeper submenu levels are not searched.
            var item = list.ContextMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>()))
                .Single(i => i.Name == name);
            item.PerformClick();
        }

        private static string StoredCopy(string rootVariable, string name)
        {
            string root = Environment.GetEnvironmentVariable(rootVariable);
            Assert.False(string.IsNullOrEmpty(root), rootVariable + " is not set (run the tests with tests/run)");
            // Searches every subfolder of the root, because the FTP copy lands under
            // recordings/tests. SingleOrDefault gives null when there is no copy and throws on
            // two, which is why upload tests put a GUID into their names.
            return Directory.GetFiles(root, name, SearchOption.AllDirectories).SingleOrDefault();
        }

        [Fact]
        public void RenameChangesTheFileOnDiskAndTheRow()
        {
            var row = NewRecording("rename-me.mp4", 1000);
            string oldPath = row.RecFile.FullPath;

            // RenameSelected opens the name cell for editing with the name shown without its
            // extension; EndEdit commits the edit and renames the file on disk.
            list.RenameSelected();
            Assert.True(list.IsCurrentCellInEditMode);
            Assert.Equal("rename-me", list.EditingControl.Text);
            list.EditingControl.Text = "renamed";
            list.EndEdit();

            // The extension is added back to the edited text: "renamed" becomes renamed.mp4 in the
            // same folder.
            string newPath = Path.Combine(dir, "renamed.mp4");
            Assert.True(File.Exists(newPath));
            Assert.False(File.Exists(oldPath));
            Assert.Equal("renamed.mp4", row.Cells[FileListView.ColumnName].Value);
            Assert.Equal(newPath, row.RecFile.FullPath);
            Assert.Same(row.RecFile, RecordAVFileMgr.GetFile(newPath));
        }

        [Fact]
        public void RenameKeepsTheExtensionAndRefusesATakenName()
        {
            var first = NewRecording("a.mp4", 10).RecFile;
            NewRecording("b.mp4", 10);

            // Rename returns null on success and a non-null error otherwise. A name that already
            // ends in the file's extension ("c.mp4") is used as given.
            Assert.Null(FileListView.Rename(first, "c.mp4"));
            Assert.Equal(Path.Combine(dir, "c.mp4"), first.FullPath);
            // Any other extension stays part of the name and the file's own extension is appended:
            // "d.avi" gives d.avi.mp4.
            Assert.Null(FileListView.Rename(first, "d.avi"));
            Assert.Equal(Path.Combine(dir, "d.avi.mp4"), first.FullPath);

            // "b" would become b.mp4, which already exists, and "x/y" holds a path separator. Both
            // are refused, and both files stay on disk.
            Assert.NotNull(FileListView.Rename(first, "b"));
            Assert.NotNull(FileListView.Rename(first, "x/y"));
            Assert.True(File.Exists(first.FullPath));
            Assert.True(File.Exists(Path.Combine(dir, "b.mp4")));
        }

        [Fact]
        public void DeleteRemovesTheFileAndTheRow()
        {
            var row = NewRecording("delete-me.mp4", 1000);
            string path = row.RecFile.FullPath;

            // The Yes answer is armed before the call that shows the confirmation box, so the
            // delete goes ahead without user input.
            WhenShown<MessageBoxForm>(f => f.DialogResult = DialogResult.Yes);
            list.DeleteSelectedFiles();

            Assert.False(File.Exists(path));
            // The file has to be gone from three places: the disk, the grid rows and the manager.
            Assert.DoesNotContain(list.FileRows, r => r.RecFile.FullPath == path);
            Assert.Null(RecordAVFileMgr.GetFile(path));
        }

        [Fact]
        public void YouTubeUploadShowsProgressAndEndsWithTheLink()
        {
            // The GUID lets StoredCopy find exactly this upload among everything the server folder
            // holds.
            string name = "youtube-" + Guid.NewGuid().ToString("N") + ".mp4";
            // 3 MB gives the upload time to report progress while the status cell still shows
            // Processing.
            var row = NewRecording(name, 3 * 1024 * 1024);
            var file = row.RecFile;
            // Stays at -1 unless a progress event arrives during Processing; counting only in that
            // state means the final status cannot supply the value.
            double shownPercent = -1;
            file.UploadingProgressChanged += p =>
            {
                if (StatusCell(row).Status == DataGridViewStatus.Processing)
                {
                    shownPercent = Math.Max(shownPercent, StatusCell(row).Percent);
                }
            };

            ClickMenu("tsmiUploadYOUTUBE");
            // The link is stored before the row's status cell is told the result.
            Assert.True(TestEnv.Pump(() => file.YoutubeUrl != "" && StatusCell(row).Status == DataGridViewStatus.None, 30000));

            // A value above 0 shows that at least one progress percentage reached the cell while
            // the upload was running.
            Assert.True(shownPercent > 0);
            Assert.Equal(file.YoutubeUrl, StatusCell(row).YoutubeUrl);
            // The link is built on the configured service host with a /u/ path.
            Assert.StartsWith("http://" + AppConfig.ServiceHost + "/u/", file.YoutubeUrl);
            string copy = StoredCopy("SCREENRECORDER_SERVER_ROOT", name);
            Assert.NotNull(copy);
            // Byte-for-byte comparison of the local file with the copy the server wrote.
            Assert.Equal(File.ReadAllBytes(file.FullPath), File.ReadAllBytes(copy));
        }

        [Fact]
        public void FtpUploadStoresAnEqualFile()
        {
            string name = "ftp-" + Guid.NewGuid().ToString("N") + ".mp4";
            var row = NewRecording(name, 2 * 1024 * 1024);
            // Local FTP server on port 2121 with the test account; the remote folder becomes part
            // of both the resulting URL and the stored path.
            AppConfig.UploadFtpUrl = "127.0.0.1";
            AppConfig.UploadFtpPort = "2121";
            AppConfig.UploadFtpUserName = "test";
            AppConfig.UploadFtpPassword = "test";
            AppConfig.UploadFtpRemoteDir = "recordings/tests";

            // The FTP settings dialog comes first; its OK checks and keeps them.
            WhenShown<UploadSettingForm>(f => ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick());
            ClickMenu("tsmiUploadFTP");
            // A non-empty FtpUrl marks a finished upload; the wait gives up after 30 s.
            Assert.True(TestEnv.Pump(() => row.RecFile.FtpUrl != "", 30000));

            Assert.Equal("ftp://127.0.0.1:2121/recordings/tests/" + name, row.RecFile.FtpUrl);
            Assert.Equal(row.RecFile.FtpUrl, StatusCell(row).FtpUrl);
            string copy = StoredCopy("SCREENRECORDER_FTP_ROOT", name);
            Assert.NotNull(copy);
            Assert.Equal(File.ReadAllBytes(row.RecFile.FullPath), File.ReadAllBytes(copy));
        }

        [Fact]
        public void CancellingAnUploadStopsIt()
        {
            // The stand-in server takes a file named "slow..." slowly, so the upload is still running.
            string name = "slow-" + Guid.NewGuid().ToString("N") + ".mp4";
            // 16 MB with the "slow" prefix keeps the upload running long enough for a click in
            // mid-transfer.
            var row = NewRecording(name, 16 * 1024 * 1024);
            ClickMenu("tsmiUploadYOUTUBE");
            // Waits until progress above 0 is shown, so the cancel hits a transfer that is already
            // under way.
            Assert.True(TestEnv.Pump(() => StatusCell(row).Status == DataGridViewStatus.Processing && StatusCell(row).Percent > 0, 20000));

            // A click on the status cell's right-hand button (the cancel cross).
            Rectangle cell = list.GetCellDisplayRectangle(FileListView.ColumnStatus, row.Index, true);
            // The icon side (16) and margin (8) are scaled for DPI. With unscaled values, a 200 px
            // cell is clicked at x = 200 - 8 - 16/2 = 184, the centre of the rightmost icon.
            int side = DpiProcessor.GetScaledValue(16, ScaleXY.X);
            int margin = DpiProcessor.GetScaledValue(8, ScaleXY.X);
            ClickCell(FileListView.ColumnStatus, row, cell.Width - margin - side / 2, cell.Height / 2);

            // The status resets as soon as the click is handled. The same check after 2 s of
            // pumping shows that no late upload event sets it back.
            Assert.Equal(DataGridViewStatus.None, StatusCell(row).Status);
            TestEnv.Pump(() => false, 2000);
            Assert.Equal(DataGridViewStatus.None, StatusCell(row).Status);
            // No link was stored and the server kept no copy of the partial transfer.
            Assert.Equal("", row.RecFile.YoutubeUrl);
            Assert.Null(StoredCopy("SCREENRECORDER_SERVER_ROOT", name));
        }

        /// <summary>A mouse move to a point of a cell, then a click there, as the grid passes them on.</summary>
        private void ClickCell(int column, DataGridViewRow row, int x, int y)
        {
            // The move comes first, so any hover state the cell keeps matches the point of the
            // click that follows.
            foreach (string handler in new[] { "OnCellMouseMove", "OnCellMouseClick" })
            {
                // x and y are relative to the cell; a new event-args object is built for each
                // handler call.
                var args = new DataGridViewCellMouseEventArgs(column, row.Index, x, y, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // Both handlers are protected members of DataGridView, so reflection invokes them
                // on the list without any real mouse input.
                typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { args });
            }
        }

        [Fact]
        public void ARowsIconsOpenTheirOwnPagesOnce()
        {
            string oldBrowser;
            // LogBrowser makes opened pages go to a log file and returns that file's path. The
            // earlier BROWSER value comes back through the out parameter and is restored in
            // finally.
            string opened = TestEnv.LogBrowser(dir, out oldBrowser);
            Func<string[]> pages = () =>
            {
                // Gives the browser command 1.5 s to write its log before the lines are read; a
                // missing log file counts as no page opened.
                TestEnv.Pump(() => false, 1500);
                return File.Exists(opened) ? File.ReadAllLines(opened) : new string[0];
            };
            try
            {
                // With FTP and show-more links but no YouTube one, the second icon is show-more's.
                var row = NewRecording("links.mp4", 10);
                row.RecFile.FtpUrl = Path.Combine(dir, "ftp", "links.mp4");
                row.RecFile.ShowMoreUrl = "http://127.0.0.1:8765/showmore/links";
                int side = DpiProcessor.GetScaledValue(16, ScaleXY.X), margin = DpiProcessor.GetScaledValue(8, ScaleXY.X);
                Rectangle cell = list.GetCellDisplayRectangle(FileListView.ColumnStatus, row.Index, true);
                // Centre of the second icon is margin, first icon, margin again, then half an
                // icon: with unscaled values 8*2 + 16 + 16/2 = 40.
                ClickCell(FileListView.ColumnStatus, row, margin * 2 + side + side / 2, cell.Height / 2);
                // Exactly one logged line, holding the show-more URL: one click, one page.
                Assert.Equal(new[] { row.RecFile.ShowMoreUrl }, pages());

                // A row given another file opens that file's cloud page once per click.
                File.Delete(opened);
                var other = NewRecording("other.mp4", 10).RecFile;
                other.RecCloudUrl = "http://127.0.0.1:8765/reccloud/u/abcdefg";
                // The existing row is given a different file; the icon click below must use the
                // new file's cloud URL.
                row.RecFile = other;
                cell = list.GetCellDisplayRectangle(FileListView.ColumnRecCloud, row.Index, true);
                // Clicks 11 scaled pixels from the left edge of the RecCloud cell, at mid-height.
                ClickCell(FileListView.ColumnRecCloud, row, DpiProcessor.GetScaledValue(11, ScaleXY.X), cell.Height / 2);
                string[] manage = pages();
                // Single checks that the click opened exactly one page.
                Assert.Single(manage);
                // The id at the end of the cloud URL, abcdefg, has to appear as a uniqid parameter
                // in the page that was opened.
                Assert.Contains("uniqid=abcdefg", manage[0]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("BROWSER", oldBrowser);
            }
        }

        [Fact]
        public void ARefusedUploadShowsTheErrorTip()
        {
            string name = "refuse-" + Guid.NewGuid().ToString("N") + ".mp4";
            var row = NewRecording(name, 100 * 1024);
            string tip = null;
            // The handler copies the message text and answers No, which closes the box.
            WhenShown<MessageBoxForm>(f =>
            {
                tip = f.Controls.Find("lblMessage", true).Single().Text;
                f.DialogResult = DialogResult.No;
            });

            ClickMenu("tsmiUploadYOUTUBE");
            // tip becomes non-null only once the message box has appeared, so this waits up to 30
            // s for the failure.
            Assert.True(TestEnv.Pump(() => tip != null, 30000));

            Assert.Contains("refused", tip);
            Assert.Contains(row.RecFile.FullPath, tip);
            // A failed upload leaves the status at Failed and no link stored.
            Assert.Equal(DataGridViewStatus.Failed, StatusCell(row).Status);
            Assert.Equal("", row.RecFile.YoutubeUrl);
        }
    }
}
