/*
 * Exercises the settings dialog, global hotkeys and language switching against the static
 * AppConfig values and the single RecorderMainForm instance. Each dialog test goes through
 * WithSettingForm, which opens SettingForm modally and runs its steps from a WinForms timer inside
 * that modal loop, while a second timer answers any message boxes. The steps reach private
 * controls by name and press OK. The test then calls AppConfig.Reload to check what reached the
 * settings file. Dispose puts the six hotkeys, hotkey enabling and the language back to their
 * defaults, saves, and unregisters hotkeys so later tests start from the same state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder;
using Zenvitor.ScreenRecorder.Controls;
using static Zenvitor.ScreenRecorder.Tests.TestEnv;

namespace Zenvitor.ScreenRecorder.Tests
{
    /// <summary>
    /// Settings dialog, global hotkeys and language switching, driven through SettingForm shown
    /// on the Xvfb display.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test method, so this setup runs before each test.
        /// </summary>
        public SettingsTests()
        {
            TestEnv.Init();
            LangEx.EnsureLoaded();
        }

        public void Dispose()
        {
            // Each name is both an AppConfig property and, with a Default prefix, a public static
            // field. For HotkeyShowHide, the value of DefaultHotkeyShowHide is copied back through
            // reflection. A misspelt name makes GetProperty or GetField return null, and the call
            // on it throws.
            foreach (var s in new[] { "HotkeyStartStop", "HotkeyPauseResume", "HotkeyShowHide", "HotkeyScreenshot", "HotkeyRecordRegion", "HotkeyRecordFullscreen" })
            {
                typeof(AppConfig).GetProperty(s).SetValue(null, typeof(AppConfig).GetField("Default" + s).GetValue(null));
            }
            AppConfig.HotkeyEnabled = true;
            // ChangeLanguage runs only when a test left another language active, as the Chinese
            // switch test does.
            if (LangEx.CurrentLanguage != LangEx.DefaultLanguage) LangProcessor.ChangeLanguage(LangEx.DefaultLanguage);
            // Saving writes the restored values to the settings file, so a later Reload reads
            // defaults rather than this test's choices.
            AppConfig.SaveConfig();
            // Unregistering here keeps combinations registered during a test from staying held for
            // the next one.
            GlobalHotkeys.Unregister();
        }

        [Fact]
        public void Ok_SavesEverySection_ToTheSettingsFile()
        {
            // The previous XDG_CONFIG_HOME is kept for the finally block. Pointing the variable at
            // a fresh temporary directory puts the autostart entry written by the run-with-system
            // option where the test can read it and then throw it away.
            string xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string home = Path.Combine(Path.GetTempPath(), "settings-xdg-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                string outDir = Path.Combine(home, "out");
                // Each checkbox value is the inverse of the current setting, so the assertions can
                // only pass if OK really saved the change, whatever state earlier tests left.
                bool beep = !AppConfig.RecBeepOnStartStop, cursor = !AppConfig.CaptureIncludeCursor,
                    animate = !AppConfig.RecAnimateButtonEnabled, openWeb = !AppConfig.UploadOpenWeb;
                string audio = null;
                WithSettingForm(form =>
                {
                    // These lookups name private fields as strings, first the section control on
                    // the form and then a control inside it. Renaming either field in the UI code
                    // breaks the test only when it runs.
                    Field<RoundLabel>(Field<SettingCtrlOutput>(form, "scOutput"), "txtOutputFolder").Text = outDir;
                    Field<RoundDropDown>(Field<SettingCtrlVideo>(form, "scVideo"), "cboFrameRate").Text = "25";
                    var audioCombo = Field<RoundDropDownList>(Field<SettingCtrlAudio>(form, "scAudio"), "cboOutputType").ComboBox;
                    // Picks the first audio format other than MP3, the default that the reset test
                    // expects, so the saved value differs from the default. First throws if MP3 is
                    // the only item.
                    audioCombo.SelectedIndex = Enumerable.Range(0, audioCombo.Items.Count).First(i => (string)audioCombo.Items[i] != "MP3");
                    audio = (string)audioCombo.SelectedItem;
                    Field<ImageCheckBox>(Field<SettingCtrlScreenshot>(form, "scScreenshot"), "ichkIncludeCursor").Checked = cursor;
                    Field<ImageCheckBox>(Field<SettingCtrlRecording>(form, "scRecording"), "chkAudioTips").Checked = beep;
                    Field<ImageCheckBox>(Field<SettingCtrlMouseStyle>(form, "scMouseStyle"), "chkAnimateBtns").Checked = animate;
                    // Index 2 of the hotkey boxes is the one that must end up in HotkeyShowHide,
                    // as the check after Reload shows.
                    Field<TextBox[]>(Field<SettingCtrlHotkeys>(form, "scHotkeys"), "boxes")[2].Text = "Ctrl+Shift+F9";
                    Field<ImageCheckBox>(Field<SettingCtrlUpload>(form, "scUpload"), "chkOpenWebPage").Checked = openWeb;
                    Field<ImageCheckBox>(Field<SettingCtrlStart>(form, "scStart"), "chkRunWithWindows").Checked = true;
                    Field<RadioButton>(Field<SettingCtrlMainPanel>(form, "scMainPanel"), "rdoExit").Checked = true;
                    // The OK handler must have set DialogResult by the time PerformClick returns,
                    // which the next assertion relies on.
                    Field<CustomButton>(form, "btnOptOk").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                });

                // Reload rereads the settings file, so the checks below see what was written and
                // not just values the dialog set in memory.
                AppConfig.Reload();
                Assert.Equal(outDir, AppConfig.OutputAutoSaveDir);
                Assert.Equal(25, AppConfig.RecVideoFrameRate);
                Assert.Equal(audio, AppConfig.RecAudioFileFormat);
                Assert.Equal(cursor, AppConfig.CaptureIncludeCursor);
                Assert.Equal(beep, AppConfig.RecBeepOnStartStop);
                Assert.Equal(animate, AppConfig.RecAnimateButtonEnabled);
                Assert.Equal("Ctrl+Shift+F9", AppConfig.HotkeyShowHide);
                Assert.Equal(openWeb, AppConfig.UploadOpenWeb);
                Assert.True(AppConfig.AppAutoRunWhenWindowsStart);
                Assert.False(AppConfig.AppCloseToTray);
                // With XDG_CONFIG_HOME redirected, the autostart entry lands under the temporary
                // home and must carry the --autorun argument.
                Assert.Contains("--autorun", File.ReadAllText(Path.Combine(home, "autostart", "Zenvitor.ScreenRecorder.desktop")));
            }
            finally
            {
                // Auto-run is turned off both in the setting and on disk before XDG_CONFIG_HOME is
                // restored, so the entry is removed from the temporary directory and not the real
                // one.
                AppConfig.AppAutoRunWhenWindowsStart = false;
                AutoRunProcessor.SetAutoRun(false);
                AppConfig.SaveConfig();
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
            }
        }

        [Fact]
        public void ResetDialog_RestoresTheDefaults()
        {
            // Each value is moved away from its default and saved first, so the checks after the
            // reset prove the dialog changed them.
            AppConfig.RecBeepOnStartStop = true;
            AppConfig.UploadOpenWeb = false;
            AppConfig.AppCloseToTray = false;
            AppConfig.HotkeyShowHide = "Ctrl+Shift+F12";
            AppConfig.RecAudioFileFormat = "WAV";
            AppConfig.AppExitConfirm = false;
            AppConfig.SaveConfig();
            WithSettingForm(form =>
            {
                // If the reset asks for confirmation in a MessageBoxForm, the boxes timer in
                // WithSettingForm answers it with OK so this click can return.
                Field<CustomButton>(form, "btnResetDialog").PerformClick();
                Field<CustomButton>(form, "btnOptOk").PerformClick();
            });

            AppConfig.Reload();
            Assert.False(AppConfig.RecBeepOnStartStop);
            Assert.True(AppConfig.UploadOpenWeb);
            Assert.True(AppConfig.AppCloseToTray);
            // Ctrl+F9 is the default show/hide combination, the one the hotkey tests below press
            // with xdotool.
            Assert.Equal("Ctrl+F9", AppConfig.HotkeyShowHide);
            Assert.Equal("MP3", AppConfig.RecAudioFileFormat);
            Assert.True(AppConfig.AppExitConfirm);
        }

        [Fact]
        public void ShowHideHotkey_FromAnotherWindow_TogglesTheMainWindow()
        {
            // The main window must be visible and have a handle before hotkeys are updated and
            // pressed.
            var main = RecorderMainForm.Instance;
            RecorderMainForm.ShowForm();
            Assert.True(TestEnv.Pump(() => main.Visible && main.IsHandleCreated, 10000));
            Assert.False(main.UpdateHotkeys());
            using (var other = new Form { Text = "other" })
            {
                other.Show();
                // Another window takes focus, so the key press has to reach the program through
                // the global hotkey and not as a key event on the main window.
                other.Activate();
                Xdotool("key ctrl+F9");
                Assert.True(TestEnv.Pump(() => !main.Visible, 5000), "the hotkey did not hide the main window");
                // Pressing the same combination a second time checks that it toggles in both
                // directions.
                Xdotool("key ctrl+F9");
                Assert.True(TestEnv.Pump(() => main.Visible, 5000), "the hotkey did not show the main window");
            }
        }

        [Fact]
        public void Hotkey_ActsOnlyOnceItsModifierIsReleased()
        {
            var main = RecorderMainForm.Instance;
            RecorderMainForm.ShowForm();
            Assert.True(TestEnv.Pump(() => main.Visible && main.IsHandleCreated, 10000));
            Assert.False(main.UpdateHotkeys());
            try
            {
                // Acting while Ctrl is down would leave the program's windows taking Esc as Ctrl+Esc.
                Xdotool("keydown ctrl key F9");
                // A condition that never holds lets messages run for the full 500 ms, giving the
                // hotkey time to act too early.
                TestEnv.Pump(() => false, 500);
                Assert.True(main.Visible, "the hotkey acted while Ctrl was held");
            }
            finally
            {
                // Releasing Ctrl in finally keeps a failed assertion from leaving the key held
                // down on the shared display.
                Xdotool("keyup ctrl");
            }
            Assert.True(TestEnv.Pump(() => !main.Visible, 5000), "the hotkey did not act after Ctrl was released");
            // Shows the window again so later tests find it visible.
            RecorderMainForm.ShowForm();
        }

        [Fact]
        public void CombinationHeldByAnotherProgram_IsRefused()
        {
            // A second X connection plays the other program. Its grab of Ctrl+F7 on the root
            // window is what Register must notice.
            IntPtr d = XOpenDisplay(IntPtr.Zero);
            try
            {
                XGrabKey(d, XKeysymToKeycode(d, (IntPtr)0xFFC4 /* F7 */), 4 /* Ctrl */, XDefaultRootWindow(d), false, 1, 1);
                // XSync waits until the server has handled the grab, so the grab is in force
                // before registration is tried.
                XSync(d, false);
                AppConfig.HotkeyEnabled = true;
                AppConfig.HotkeyStartStop = "Ctrl+F7";
                // Register reports false while Ctrl+F7 is held elsewhere. Ctrl+Alt+F7 differs from
                // the grab in its modifiers, so the same registration then succeeds.
                Assert.False(GlobalHotkeys.Register(RecorderMainForm.Instance));
                AppConfig.HotkeyStartStop = "Ctrl+Alt+F7";
                Assert.True(GlobalHotkeys.Register(RecorderMainForm.Instance));
            }
            finally
            {
                // Closing the connection releases its grab, so Ctrl+F7 is free again for other
                // tests.
                XCloseDisplay(d);
            }
        }

        [Fact]
        public void SwitchingToChineseSimplified_ReTextsTheMainWindowMenus()
        {
            WithSettingForm(form =>
            {
                // Choosing the language and pressing OK must re-text the main window that is
                // already open, not only the dialog.
                Field<SettingCtrlLang>(form, "scLang").SelectedLanguage = "ChineseSimplified";
                Field<CustomButton>(form, "btnOptOk").PerformClick();
            });
            var region = Field<ToolStripMenuItem>(RecorderMainForm.Instance, "tsmiRecordRegion");
            // The menu text must equal the current translation of CommRegion and contain the
            // Chinese literal, which fails if the menu still shows the previous language's text.
            Assert.Equal(Lang.Get("CommRegion"), region.Text);
            Assert.Contains("区域", region.Text);
            AppConfig.Reload();
            Assert.Equal("ChineseSimplified", AppConfig.AppLanguage);
        }

        /// <summary>
        /// Shows SettingForm modally over the main window and runs the steps once it is on screen;
        /// message boxes it opens are answered and the dialog is closed afterwards if still open.
        /// </summary>
        private static void WithSettingForm(Action<SettingForm> steps)
        {
            // Exceptions from the steps are stored and rethrown after the modal loop ends. This
            // way they fail the test, instead of escaping from a Tick handler into the message
            // loop.
            Exception error = null;
            // Two timers: the steps may wait in a message box, which the other one answers.
            var boxes = new System.Windows.Forms.Timer { Interval = 100 };
            boxes.Tick += (s, e) =>
            {
                // Ending the modal loop through DialogResult does not depend on Close being allowed.
                foreach (var box in Application.OpenForms.Cast<Form>().OfType<MessageBoxForm>().ToArray()) box.DialogResult = DialogResult.OK;
            };
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // showingInstance is read by reflection because ShowForm blocks until the dialog
                // closes, leaving the test no other handle on the form.
                var form = (SettingForm)typeof(SettingForm).GetField("showingInstance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                // Until the form exists and is visible, the tick returns and the timer fires
                // again.
                if (form == null || !form.Visible) return;
                // The timer is stopped before the steps run, so a step that waits in a nested
                // message box loop does not start the steps a second time on a later tick.
                timer.Stop();
                try { steps(form); } catch (Exception ex) { error = ex; }
                // Closing here ends ShowForm when the steps did not press OK or an exception cut
                // them short.
                if (!form.IsDisposed && form.Visible) form.Close();
            };
            boxes.Start();
            timer.Start();
            // ShowForm runs a modal loop that blocks until the dialog closes. Both timers fire
            // from inside that loop.
            SettingForm.ShowForm(RecorderMainForm.Instance);
            timer.Dispose();
            boxes.Dispose();
            // Capture and Throw rethrow the step's exception with its original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// libX11 bindings, used only by CombinationHeldByAnotherProgram_IsRefused to take a key
        /// grab the way another client would.
        /// </summary>
        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11")] private static extern int XGrabKey(IntPtr display, int keycode, uint modifiers, IntPtr window, bool ownerEvents, int pointerMode, int keyboardMode);
        [DllImport("libX11")] private static extern int XSync(IntPtr display, bool discard);
    }
}
