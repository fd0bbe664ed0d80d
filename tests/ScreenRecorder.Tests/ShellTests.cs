/*
 * Drives the main window and its dialogs on the test display: header buttons, menus, close-to-tray
 * and exit, web links, the update check, licence entry, region recording and the Buy actions.
 * Opened web pages are checked through a per-test log. The constructor sets BROWSER through
 * TestEnv.LogBrowser, and Opened polls that log for an address. Modal dialogs are handled by
 * registering a WhenShown action for their type before the call that opens them, and private
 * members are reached by name through Field and Call. Tests share the single RecorderMainForm
 * instance and static AppConfig, so several put back what they change in finally blocks or
 * Dispose.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Native;
using static Zenvitor.ScreenRecorder.Tests.TestEnv;

namespace Zenvitor.ScreenRecorder.Tests
{
    /// <summary>
    /// Main window, close/exit, web links, updates, licence and Buy. Web pages are opened through
    /// xdg-open, which hands them to $BROWSER: here a script that writes the address to a file.
    /// </summary>
    public class ShellTests : IDisposable
    {
        /// <summary>
        /// File the browser script writes addresses to. Opened and the share test read it, and the
        /// Buy test deletes it between clicks.
        /// </summary>
        private readonly string browserLog;
        /// <summary>
        /// BROWSER value from before this test, restored in Dispose.
        /// </summary>
        private readonly string oldBrowser;
        private readonly bool oldHotkeyErrorTip;

        public ShellTests()
        {
            TestEnv.Init();
            LangEx.EnsureLoaded();
            // A hotkey taken elsewhere must not open the settings dialog when the window shows.
            oldHotkeyErrorTip = AppConfig.AppHotkeyErrorTip;
            AppConfig.AppHotkeyErrorTip = false;

            // A fresh directory for each test instance keeps one test's browser log from
            // satisfying another test's check.
            string dir = Path.Combine(TestEnv.ConfigDir, "browser-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            browserLog = TestEnv.LogBrowser(dir, out oldBrowser);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("BROWSER", oldBrowser);
            AppConfig.AppHotkeyErrorTip = oldHotkeyErrorTip;
        }

        /// <summary>The main window, shown and loaded.</summary>
        private static RecorderMainForm ShowMainForm()
        {
            var form = RecorderMainForm.Instance;
            form.Show();
            Assert.True(TestEnv.Pump(() => form.Visible && form.IsHandleCreated, 10000));
            // A further 300 ms of message pumping after the window shows gives its loading time to
            // finish before the test clicks.
            TestEnv.Pump(() => false, 300);
            return form;
        }

        private static void ClickControl(Form form, string name)
        {
            // Find searches all nested children, and First throws if no control has the name.
            var control = form.Controls.Find(name, true).First();
            // Calls the protected OnClick, so the click handler runs without any mouse input on
            // the display.
            Call(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>A left click in the header at the middle of the given header button.</summary>
        private static void ClickHeader(RecorderMainForm form, string rectMethod)
        {
            // rectMethod names a private method that returns the button's Rectangle, and the click
            // goes to its centre. For example, a rectangle at (600, 8) that is 32 by 24 gives
            // (616, 20).
            var rect = (Rectangle)Call(form, rectMethod);
            var center = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
            // OnMouseClick is invoked with one left click, so the form's own handling of header
            // positions decides which button was hit.
            Call(form, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, center.X, center.Y, 0));
        }

        private bool Opened(string url)
        {
            // Needs a whole line equal to the address, so a longer URL that only starts with it
            // does not count. It waits up to 10 seconds.
            return TestEnv.Pump(() => File.Exists(browserLog) && File.ReadAllLines(browserLog).Contains(url), 10000);
        }

        /// <summary>
        /// CallerFilePath fills sourceFile with this source file's compile-time path, giving a
        /// second starting point besides the output directory.
        /// </summary>
        private static string FindRepoFile(string relative, [CallerFilePath] string sourceFile = "")
        {
            foreach (string start in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(sourceFile) })
            {
                // Walks up through each ancestor until the relative path exists below one. The
                // output directory is searched before the source directory.
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    if (File.Exists(Path.Combine(dir.FullName, relative)))
                    {
                        return Path.Combine(dir.FullName, relative);
                    }
                }
            }
            throw new FileNotFoundException(relative);
        }

        [Fact]
        public void MainWindowShowsHeaderMenusAndFileList()
        {
            var form = ShowMainForm();

            Assert.Equal(App.Name, form.Text);
            Assert.True(Field<ToolStrip>(form, "mainMenu").Visible);
            Assert.True(Field<Control>(form, "fileListView").Visible);
            Assert.True(Field<ToolStrip>(form, "shareMenu").Items.Count > 0);

            var moreMenu = Field<ContextMenuStrip>(form, "moreMenu");
            // Clicking the More button must pop up moreMenu, which has to hold the About entry in
            // the current language.
            ClickHeader(form, "GetMoreButtonRect");
            Assert.True(TestEnv.Pump(() => moreMenu.Visible, 5000));
            Assert.Contains(moreMenu.Items.Cast<ToolStripItem>(), i => i.Text == LangEx.Get("CommAbout"));
            moreMenu.Close();

            var toolsMenu = Field<ContextMenuStrip>(form, "toolsMenu");
            ClickHeader(form, "GetToolsButtonRect");
            Assert.True(TestEnv.Pump(() => toolsMenu.Visible, 5000));
            toolsMenu.Close();
        }

        [Fact]
        public void CloseWithConfirmationHidesToTrayWhenTheDialogSaysSo()
        {
            var form = ShowMainForm();
            // Exit confirmation is on and close-to-tray is off, so only the dialog's choice can
            // turn tray mode on.
            AppConfig.AppExitConfirm = true;
            AppConfig.AppCloseToTray = false;

            // The action is registered before Close, which shows CloseActionForm and waits for it.
            WhenShown<CloseActionForm>(dialog =>
            {
                dialog.Controls.Find("radioMinimize", true).OfType<RadioButton>().First().Checked = true;
                ClickControl(dialog, "btnOK");
            });
            form.Close();
            TestEnv.Pump(() => false, 300);

            // Choosing minimize becomes the new close-to-tray setting. The form must stay alive
            // and hidden, with the tray icon shown.
            Assert.True(AppConfig.AppCloseToTray);
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            Assert.True(Field<NotifyIcon>(form, "notifyIcon").Visible);
        }

        [Fact]
        public void CloseWithConfirmationExitsWhenTheDialogSaysSo()
        {
            var form = ShowMainForm();
            var notifyIcon = Field<NotifyIcon>(form, "notifyIcon");
            AppConfig.AppExitConfirm = true;
            // Close-to-tray starts on, so the checks show that choosing exit turns it off and
            // saves it.
            AppConfig.AppCloseToTray = true;
            try
            {
                WhenShown<CloseActionForm>(dialog =>
                {
                    dialog.Controls.Find("radioExit", true).OfType<RadioButton>().First().Checked = true;
                    ClickControl(dialog, "btnOK");
                });
                form.Close();
                TestEnv.Pump(() => form.IsDisposed, 5000);

                Assert.True(form.IsDisposed);
                Assert.False(notifyIcon.Visible);
                Assert.False(AppConfig.AppCloseToTray);
                // The config file must contain the key=value line, proving the choice was saved
                // and not just set in memory.
                Assert.Contains("AppCloseToTray=False", File.ReadAllText(AppConfig.ConfigFile));
            }
            finally
            {
                // Application.Exit leaves a quit request that ends this thread's next message loop:
                // use it up here. The next test gets a new main window.
                using (var drain = new Form { ShowInTaskbar = false })
                {
                    // The short-lived modal form absorbs the pending quit. If the quit has not
                    // already ended its loop, the timer closes it after 100 ms.
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (a, b) => { timer.Stop(); drain.Close(); };
                    timer.Start();
                    drain.ShowDialog();
                    timer.Dispose();
                }
                typeof(RecorderMainForm).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                // Close-to-tray goes back on, the value this test started from.
                AppConfig.AppCloseToTray = true;
            }
        }

        [Fact]
        public void TutorialMenuItemOpensTheTutorialPage()
        {
            var form = ShowMainForm();

            Field<ToolStripMenuItem>(form, "tsmiFAQ").PerformClick();

            // Passes only if the tutorial address reaches the browser log within 10 seconds.
            Assert.True(Opened(Urls.Tutorial));
        }

        [Fact]
        public void ShareItemOpensTheSharePageWithTheHomePage()
        {
            var form = ShowMainForm();
            // First throws if the share menu has no item with exactly that text.
            var item = Field<ToolStrip>(form, "shareMenu").Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Twitter");

            item.PerformClick();

            // The share text and the home page address are both escaped with EscapeDataString, so
            // the check needs the exact encoding the app sends. Contains allows other parts of the
            // address around it.
            Assert.True(TestEnv.Pump(() => File.Exists(browserLog) &&
                File.ReadAllText(browserLog).Contains("twitter.com/intent/tweet?text=" + Uri.EscapeDataString(App.ShareText) + "&url=" + Uri.EscapeDataString(Urls.HomePage)), 10000));
        }

        /// <summary>
        /// The cases require 2.4.10 to rank above 2.4.3, which plain string order would not give,
        /// and 2.4.3 with or without a trailing .0 not to count as newer.
        /// </summary>
        [Theory]
        [InlineData("9.1.0.0", true)]
        [InlineData("2.4.10", true)]
        [InlineData("2.4.3.0", false)]
        [InlineData("2.4.3", false)]
        public void UpdateCheckReportsTheServersVersion(string published, bool newer)
        {
            var form = ShowMainForm();
            int port;
            // Port 0 lets the system choose a free loopback port. The listener is stopped at once
            // so the server script can bind that port.
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // The python script gets the port, the version to publish and a data root for each
            // port under the config directory. FindRepoFile locates it from the build or source
            // tree.
            var server = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --port {1} --version {2} --root \"{3}\"", FindRepoFile("stubs/server/standin_server.py"), port, published,
                    Path.Combine(TestEnv.ConfigDir, "server-" + port)))
                { UseShellExecute = false });
            // The previous service host is kept so finally can point the app back once the server
            // is killed.
            string oldHost = AppConfig.ServiceHost;
            try
            {
                // Polls with a TCP connect until the server accepts, for up to 10 seconds, before
                // the app is sent to it.
                Assert.True(TestEnv.Pump(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch { return false; } }, 10000));
                AppConfig.ServiceHost = "127.0.0.1:" + port;

                string message = null;
                // The update result shows in a StandinDialog. Its Message is captured and OK is
                // returned, which in the newer case must lead to the download page opening.
                WhenShown<StandinDialog>(dialog =>
                {
                    message = dialog.Message;
                    dialog.DialogResult = DialogResult.OK;
                });
                Field<ToolStripMenuItem>(form, "tsmiUpdate").PerformClick();

                if (newer)
                {
                    // The expected text is the translated template with [#Version#] replaced by
                    // the published version.
                    Assert.Equal(Lang.Get("UpdateNewVersion").Replace("[#Version#]", published), message);
                    Assert.True(Opened(Urls.Download));
                }
                else
                {
                    Assert.Equal(Lang.Get("UpdateUpToDate"), message);
                }
            }
            finally
            {
                AppConfig.ServiceHost = oldHost;
                // Kill and then WaitForExit, so the server process is gone before the next case
                // picks a port.
                server.Kill();
                server.WaitForExit();
            }
        }

        [Fact]
        public void CodeEnteredInRegisterFormIsRefused()
        {
            using (var form = new RegisterForm())
            {
                form.Show();
                TestEnv.Pump(() => form.Visible, 5000);
                form.Controls.Find("txtEmail", true).First().Text = "user@mail.example";
                // The code has the grouped form of a licence code, yet registration must refuse
                // it.
                form.Controls.Find("txtCode", true).First().Text = "ABCD-EFGH-IJKL-MNOP";

                string message = null;
                WhenShown<MessageBoxForm>(box =>
                {
                    message = box.Controls.Find("lblMessage", true).First().Text;
                    box.DialogResult = DialogResult.OK;
                });
                // btnRegister_Click is a private handler invoked by reflection. The message box it
                // shows is answered by the WhenShown action above.
                Call(form, "btnRegister_Click", form, EventArgs.Empty);

                Assert.Equal(Lang.Get("RegisterInvalidLicense"), message);
                // Refusal must leave the app unregistered, the stored code empty and the form not
                // closed with OK.
                Assert.False(RegisterMgr.IsRegistered);
                Assert.Equal("", AppConfig.RegCode);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void RegionRecordingShowsTheLimitsWindowFirstThenRecords()
        {
            var form = ShowMainForm();
            // Reminder and countdown are turned off, so recording can start right after the limits
            // window is dismissed.
            AppConfig.RecShowHotkeyReminder = false;
            AppConfig.RecShowCountdown = false;
            AppConfig.OutputAutoSaveDir = Path.Combine(TestEnv.ConfigDir, "shell-recordings");
            bool dragged = false;
            string limits = null;
            // Starts true, so the assertion fails if the limits dialog never appeared.
            bool recordingBeforeLimits = true;
            var driver = new System.Windows.Forms.Timer { Interval = 100 };
            driver.Tick += (a, b) =>
            {
                // RegionSelectForm is matched by type name, and the drag starts once. xdotool runs
                // as a separate process and moves from (100, 120) to (420, 320) with the button
                // held, a region of 320 by 200.
                if (!dragged && Application.OpenForms.OfType<Form>().Any(f => f.Visible && f.GetType().Name == "RegionSelectForm"))
                {
                    dragged = true;
                    Process.Start("xdotool", "mousemove 100 120 sleep 0.2 mousedown 1 sleep 0.1 mousemove 250 200 sleep 0.1 mousemove 420 320 sleep 0.2 mouseup 1");
                }
                var dialog = Application.OpenForms.OfType<StandinDialog>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    limits = dialog.Message;
                    // Records whether recording had already begun when the limits dialog appeared.
                    // The test requires that it had not.
                    recordingBeforeLimits = RecordProcessor.IsRecording;
                    // Cancel closes the limits dialog, and the test still expects recording to
                    // start after it.
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            driver.Start();
            try
            {
                Field<ToolStripMenuItem>(form, "tsmiRecordRegion").PerformClick();
                Assert.True(TestEnv.Pump(() => RecordProcessor.IsRecording, 10000), "no recording after the limits window");
            }
            finally
            {
                driver.Stop();
                driver.Dispose();
                // Any recording still running is cancelled and waited on, so the next test does
                // not begin while one is active.
                if (RecordProcessor.IsRecording)
                {
                    RecordProcessor.CancelRecording();
                    TestEnv.Pump(() => !RecordProcessor.IsRecording, 5000);
                }
            }

            Assert.False(recordingBeforeLimits);
            Assert.Contains(Lang.Get("VideoPowerRegisterLimits1", false, true), limits);
            Assert.False(RegisterMgr.IsRegistered);
        }

        [Fact]
        public void BuyFromHeaderMoreMenuAndTrayOpensThePurchasePage()
        {
            var form = ShowMainForm();
            Assert.True(form.ShowBuyButton);

            ClickHeader(form, "GetBuyButtonRect");
            Assert.True(Opened(Urls.PurchaseBuyNow));

            // Deleting the log between clicks makes each Opened check prove that its own action
            // wrote the address.
            File.Delete(browserLog);
            Field<ToolStripMenuItem>(form, "tsmiBuy").PerformClick();
            Assert.True(Opened(Urls.PurchaseBuyNow));

            File.Delete(browserLog);
            Field<ToolStripMenuItem>(form, "tsmiNiBuy").PerformClick();
            Assert.True(Opened(Urls.PurchaseBuyNow));
        }
    }
}
