/*
 * Runs whole recordings on the X display. The constructor points output at a per-test folder,
 * chooses MP4 without audio, turns off the countdown and reminders, and subscribes to
 * Rec.onCompleted, whose MediaInfo StopAndWait returns. Mouse and keys come from xdotool, and
 * forms and private members are reached by name through TestEnv's Field and Call. Each finished
 * file is measured with ffprobe or decoded into PNG frames with ffmpeg. A 100 ms timer answers the
 * trial dialog whenever it shows, and Dispose cancels a recording still running and unsubscribes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.ScreenRecorder.Recording.Edit;
using Zenvitor.Utils.Record;
using static Zenvitor.ScreenRecorder.Tests.TestEnv;

namespace Zenvitor.ScreenRecorder.Tests
{
    /// <summary>
    /// Recording as the program joins it: the main window's Record menu and start button,
    /// RecordFactory/RecordProcessor, the recording frame and toolbars, the engine (ffmpeg on the
    /// Xvfb display), and the file checked with ffprobe.
    /// </summary>
    public class RecordingTests : IDisposable
    {
        /// <summary>
        /// Folder with a GUID name; OutputAutoSaveDir points at it, so recordings and the frames
        /// extracted from them land in a fresh place.
        /// </summary>
        private readonly string outDir;
        private readonly System.Windows.Forms.Timer dismisser;
        /// <summary>
        /// Set by the completion handler; null means no recording has finished since the last
        /// reset. The watermark test resets it between its two recordings.
        /// </summary>
        private MediaInfo completed;
        /// <summary>
        /// Kept in a field so Dispose removes the very same delegate from the static event; a new
        /// lambda would not match.
        /// </summary>
        private readonly Rec.CompletedEventHandler onCompleted;

        public RecordingTests()
        {
            TestEnv.Init();
            LangEx.EnsureLoaded();
            outDir = Path.Combine(TestEnv.ConfigDir, "recordings-" + Guid.NewGuid().ToString("N"));
            AppConfig.OutputAutoSaveDir = outDir;
            AppConfig.OutputVideoFileFormat = "MP4";
            AppConfig.RecAudioInput = enumAudioInput.None.ToString();
            AppConfig.RecShowCountdown = false;
            AppConfig.RecShowHotkeyReminder = false;
            AppConfig.RecShowRecordingToolbar = true;
            AppConfig.RecShowBoundary = true;
            AppConfig.RecVideoFrameRate = 0;
            AppConfig.RecVideoBitrate = 0;
            AppConfig.AppHotkeyErrorTip = false;

            // Each finished recording overwrites completed with its MediaInfo.
            onCompleted = (sid, mi) => completed = mi;
            Rec.onCompleted += onCompleted;

            // The trial reminder of an unregistered copy: continue the trial.
            dismisser = new System.Windows.Forms.Timer { Interval = 100 };
            // Every 100 ms, each visible StandinDialog gets DialogResult Cancel, which closes a
            // modal dialog; ToList snapshots OpenForms before the loop changes it.
            dismisser.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Visible && f.GetType().Name == "StandinDialog").ToList())
                {
                    f.DialogResult = DialogResult.Cancel;
                }
            };
            dismisser.Start();
        }

        public void Dispose()
        {
            dismisser.Stop();
            dismisser.Dispose();
            // A test that ends early may leave a recording running; cancelling it and waiting up
            // to 5 s frees the engine for the next test.
            if (RecordProcessor.IsRecording)
            {
                RecordProcessor.CancelRecording();
                TestEnv.Pump(() => !RecordProcessor.IsRecording, 5000);
            }
            Rec.onCompleted -= onCompleted;
        }

        private static RecorderMainForm ShowMainForm()
        {
            var form = RecorderMainForm.Instance;
            RecorderMainForm.ShowForm();
            Assert.True(TestEnv.Pump(() => form.Visible && form.IsHandleCreated, 10000));
            // A further 200 ms of pumping lets messages still pending for the newly shown window
            // run before the test acts.
            TestEnv.Pump(() => false, 200);
            return form;
        }

        /// <summary>
        /// Opens the region selection from the Record menu; while it is shown, act runs on it every
        /// 100 ms until it returns true.
        /// </summary>
        private static void SelectRegion(RecorderMainForm main, Func<Form, bool> act)
        {
            // done keeps act from running again once it has returned true.
            bool done = false;
            var selector = new System.Windows.Forms.Timer { Interval = 100 };
            selector.Tick += (s, e) =>
            {
                var selection = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "RegionSelectForm");
                if (!done && selection != null)
                {
                    done = act(selection);
                }
            };
            selector.Start();
            try
            {
                // The timer can reach the selection window only while this call is in progress,
                // since it is stopped right after. So the selection, and after a drag the start of
                // recording, run inside PerformClick.
                Field<ToolStripMenuItem>(main, "tsmiRecordRegion").PerformClick();
            }
            finally
            {
                selector.Stop();
                selector.Dispose();
            }
        }

        /// <summary>An MP4 record of the given type and rectangle, into the default output file.</summary>
        private static IRecord Mp4Record(enumRecType type, Rectangle rect, string outputFile = null)
        {
            var record = RecordFactory.CreateRecord(type);
            record.FileFormat = "MP4";
            record.RecOptions.RecordRect = rect;
            // Without a file name, the processor's default output name for an empty argument is
            // used.
            record.RecOptions.OutputFile = outputFile ?? RecordProcessor.GetDefaultOutputFileName("");
            return record;
        }

        /// <summary>Lets the UI run for the given time.</summary>
        private static void Wait(int ms)
        {
            TestEnv.Pump(() => false, ms);
        }

        private void WaitRecording()
        {
            Assert.True(TestEnv.Pump(() => Rec.Status == enumRecStatus.Recording, 10000), "recording did not start");
        }

        /// <summary>Stops through the processor and waits for the finished file.</summary>
        private MediaInfo StopAndWait()
        {
            RecordProcessor.StopRecording();
            // Up to 60 s for the engine to finish the file and raise completion, then up to 5 s
            // for the processor to report that it has stopped.
            Assert.True(TestEnv.Pump(() => completed != null, 60000), "no file was made");
            Assert.True(TestEnv.Pump(() => !RecordProcessor.IsRecording, 5000));
            return completed;
        }

        /// <summary>ffprobe's "key=value" lines for the streams and format of a file.</summary>
        private static string Probe(string file)
        {
            // -of default=nw=1 prints bare key=value lines without section wrappers
            // (codec_type=video, width=320, height=200, duration=...); the path is quoted in case
            // it holds spaces.
            var info = new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_type,width,height -show_entries format=duration -of default=nw=1 \"" + file + "\"")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using (var p = Process.Start(info))
            {
                // The output is read to the end before WaitForExit, so a full pipe cannot block
                // ffprobe.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        private static Size VideoSize(string file)
        {
            string probe = Probe(file);
            // Takes the first line starting with "key=" and parses the rest: "width=320" gives
            // 320. First throws when no such line exists.
            Func<string, int> value = key => int.Parse(probe.Split('\n').First(l => l.StartsWith(key + "=")).Substring(key.Length + 1).Trim());
            return new Size(value("width"), value("height"));
        }

        [Fact]
        public void RegionRecordingWithPauseResumeAndStop()
        {
            var main = ShowMainForm();
            // The selection window: drag a 320x200 rectangle from (100,120).
            bool dragged = false;
            SelectRegion(main, selection =>
            {
                dragged = true;
                // The drag goes from (100,120) through (250,200) to (420,320): 420 - 100 = 320
                // wide and 320 - 120 = 200 high, the asserted rectangle.
                Process.Start("xdotool", "mousemove 100 120 sleep 0.2 mousedown 1 sleep 0.1 mousemove 250 200 sleep 0.1 mousemove 420 320 sleep 0.2 mouseup 1");
                // Returning true stops later ticks from starting a second drag.
                return true;
            });
            Assert.True(dragged);
            WaitRecording();
            Assert.Equal(new Rectangle(100, 120, 320, 200), Rec.Options.RecordRect);
            // While recording, the main window is hidden and exactly one video toolbar is visible.
            Assert.False(main.Visible);
            Assert.Single(Application.OpenForms.OfType<VideoRecControlForm>().Where(f => f.Visible));

            // Wall-clock time from here is the upper bound for the file's duration.
            var watch = Stopwatch.StartNew();
            Wait(1200);
            RecordProcessor.PauseRecording();
            Assert.True(TestEnv.Pump(() => Rec.Status == enumRecStatus.Paused, 5000));

            // While paused the gripper in the middle of the region moves it.
            Assert.True(TestEnv.Pump(() => Application.OpenForms.OfType<RecRegionMovingForm>().Any(f => f.Visible), 3000));
            var gripper = Application.OpenForms.OfType<RecRegionMovingForm>().Single(f => f.Visible);
            // (260,220) is the middle of the region: 100 + 320/2 = 260 and 120 + 200/2 = 220.
            Xdotool("mousemove 260 220");
            Wait(200);
            // The pointer moves by (100,50), so the region goes from (100,120) to (200,170) and
            // keeps its size.
            Xdotool("mousedown 1 mousemove 300 240 sleep 0.1 mousemove 360 270 sleep 0.1 mouseup 1");
            Assert.True(TestEnv.Pump(() => Rec.Options.RecordRect == new Rectangle(200, 170, 320, 200), 3000));
            Wait(800);
            RecordProcessor.ResumeRecording();
            WaitRecording();
            // After resuming, the gripper is hidden again.
            Assert.True(TestEnv.Pump(() => !gripper.Visible, 3000));
            Wait(1200);
            // Recorded time is about the two 1.2 s waits, 2.4 s. The range allows down to 1.6 s
            // and requires at least 1.2 s of the wall time, the paused part, to be missing from
            // the file.
            double wall = watch.Elapsed.TotalSeconds;
            var mi = StopAndWait();

            Assert.Equal(new Size(320, 200), VideoSize(mi.FileName));
            double duration = TestEnv.Duration(mi.FileName);
            // About the recorded time: the 1.5 s pause is not in the file.
            Assert.InRange(duration, 1.6, wall - 1.2);

            // The new file is in the list, ready, and the main window is back.
            Assert.True(TestEnv.Pump(() => RecordAVFileMgr.GetFile(mi.FileName) != null && RecordAVFileMgr.GetFile(mi.FileName).CanOperate, 5000));
            Assert.True(TestEnv.Pump(() => main.Visible, 5000));
        }

        [Fact]
        public void RightButtonCancelOfTheRegionLeavesTheMainWindowTakingClicks()
        {
            var main = ShowMainForm();
            bool clicked = false;
            SelectRegion(main, selection =>
            {
                clicked = true;
                // A right click at (500,400) during the selection cancels it without recording.
                Xdotool("mousemove 500 400 click 3");
                return true;
            });
            Assert.True(clicked);
            Assert.False(RecordProcessor.IsRecording);
            Assert.True(TestEnv.Pump(() => main.Visible, 5000));

            // A left click on the header's Tools button opens its menu.
            var rect = (Rectangle)Call(main, "GetToolsButtonRect");
            var center = main.PointToScreen(new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2));
            Xdotool(string.Format("mousemove {0} {1} click 1", center.X, center.Y));
            var toolsMenu = Field<ContextMenuStrip>(main, "toolsMenu");
            // The menu opening shows the window still takes mouse clicks after the cancelled
            // selection.
            Assert.True(TestEnv.Pump(() => toolsMenu.Visible, 3000), "the main window did not take the left click");
            toolsMenu.Close();
        }

        [Fact]
        public void RegionSelectionTakesTheKeyboardFocus()
        {
            var main = ShowMainForm();
            // No window has the keyboard focus, as a program that quits may leave it.
            SetXFocus(IntPtr.Zero);
            // escaped starts true and turns false only when the selection is still open after 3.5
            // s; sent makes Escape go out once.
            bool sent = false, escaped = true;
            var watch = new Stopwatch();
            try
            {
                SelectRegion(main, selection =>
                {
                    // The first tick starts the clock, Escape is sent once after 500 ms, and a
                    // window still open after 3.5 s is closed by code and marked as not escaped.
                    if (!watch.IsRunning) watch.Start();
                    else if (!sent && watch.ElapsedMilliseconds > 500) { sent = true; Xdotool("key Escape"); }
                    else if (watch.ElapsedMilliseconds > 3500) { escaped = false; selection.Close(); }
                    // Returns false every time, so act runs on every tick while the selection
                    // window is visible.
                    return false;
                });
            }
            finally
            {
                // Gives the focus back to the window under the pointer, so later tests get
                // keyboard input.
                SetXFocus((IntPtr)1 /* PointerRoot */);
            }
            Assert.True(escaped, "Esc did not reach the region selection");
            Assert.False(RecordProcessor.IsRecording);
        }

        [Fact]
        public void FullScreenRecordsTheWholeScreen()
        {
            var main = ShowMainForm();
            Field<ToolStripMenuItem>(main, "tsmiRecordFullScreen").PerformClick();
            WaitRecording();
            Wait(1500);
            var mi = StopAndWait();
            // The video has the full size of the primary screen.
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, VideoSize(mi.FileName));
            // Audio input "none": no audio stream.
            Assert.DoesNotContain("codec_type=audio", Probe(mi.FileName));
        }

        [Fact]
        public void AroundTheMouseFollowsTheCursor()
        {
            var main = ShowMainForm();
            // Pointer at (640,400); a 320x240 area centred on it starts at 640 - 160 = 480 and 400
            // - 120 = 280.
            Xdotool("mousemove 640 400");
            var around = Field<ToolStripMenuItem>(main, "tsmiRecordAroundMouse");
            // The size item is found by its displayed text.
            var item = around.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "320x240");
            item.PerformClick();
            WaitRecording();
            Assert.Equal(new Rectangle(480, 280, 320, 240), Rec.Options.RecordRect);

            // The border follows the cursor, kept on the screen.
            Xdotool("mousemove 100 60");
            var frame = Application.OpenForms.OfType<RecBackgroundForm>().Single();
            // Centred on (100,60) the area would start at (-60,-60); kept on the screen, it sits
            // at (0,0).
            Assert.True(TestEnv.Pump(() => frame.RecRegion.Location == new Point(0, 0), 3000));
            Wait(1000);
            var mi = StopAndWait();
            Assert.Equal(new Size(320, 240), VideoSize(mi.FileName));
        }

        [Fact]
        public void AroundTheMouseToolbarStaysWhileTheAreaMoves()
        {
            Xdotool("mousemove 640 400");
            var record = Mp4Record(enumRecType.AroundMouse, new Rectangle(0, 0, 320, 240));
            // Started through the processor directly, without the main window.
            Assert.True(RecordProcessor.StartRecording(record));
            WaitRecording();
            var toolbar = Application.OpenForms.OfType<VideoRecControlForm>().Single(f => f.Visible);
            var frame = Application.OpenForms.OfType<RecBackgroundForm>().Single();
            // Where the toolbar was placed before the pointer moves; it must not change
            // afterwards.
            Point placed = toolbar.Location;

            // The pointer heads for the toolbar: the area follows it, the toolbar stays.
            Xdotool(string.Format("mousemove {0} {1}", placed.X + 20, placed.Y + 10));
            // The area stays centred on the pointer, top-left = pointer - (160,120), even when the
            // pointer is over the toolbar.
            Assert.True(TestEnv.Pump(() => frame.RecRegion.Location == new Point(placed.X + 20 - 160, placed.Y + 10 - 120), 3000));
            Wait(300);
            Assert.Equal(placed, toolbar.Location);
            // Pause lays the toolbar out again; it stays there too.
            RecordProcessor.PauseRecording();
            Assert.True(TestEnv.Pump(() => Rec.Status == enumRecStatus.Paused, 5000));
            Wait(300);
            Assert.Equal(placed, toolbar.Location);
            StopAndWait();
        }

        [Fact]
        public void RepeatLastRecordUsesTheSavedRegion()
        {
            var main = ShowMainForm();
            AppConfig.RecLastRecordType = (int)enumRecType.Region;
            // The region is text of the form "x,y,width,height": a 240x160 area at (200,100), read
            // into the form by LoadLastRecord.
            AppConfig.RecLastRecordRegion = "200,100,240,160";
            Call(main, "LoadLastRecord");

            RecorderMainForm.DoRecord(RecorderMainForm.QuickRecordType.RepeatLast);
            WaitRecording();
            Assert.Equal(new Rectangle(200, 100, 240, 160), Rec.Options.RecordRect);
            Wait(1000);
            var mi = StopAndWait();
            Assert.Equal(new Size(240, 160), VideoSize(mi.FileName));
        }

        [Fact]
        public void FailingStartRaisesErrorAndFreesTheStartButton()
        {
            var main = ShowMainForm();
            enumErrorCode? error = null;
            Rec.ErrorEventHandler onError = (sid, code, message) => error = code;
            Rec.onError += onError;
            try
            {
                // The output folder cannot be made, so the engine refuses to start.
                var record = Mp4Record(enumRecType.Region, new Rectangle(0, 0, 200, 100), "/proc/no-such-folder/out.mp4");
                // DoRecord returns false when the start fails.
                Assert.False((bool)Call(main, "DoRecord", record));

                Assert.True(TestEnv.Pump(() => error != null, 5000));
                // The error handler reports StartFailed, no recording frame stays open and the
                // start button is enabled again.
                Assert.Equal(enumErrorCode.StartFailed, error);
                Assert.False(RecordProcessor.IsRecording);
                Assert.Empty(Application.OpenForms.OfType<RecBackgroundForm>());
                Assert.True(TestEnv.Pump(() => Field<ToolStripItem>(main, "tsbtnStartRecord").Enabled, 3000));
            }
            finally
            {
                Rec.onError -= onError;
            }
        }

        [Fact]
        public void StartStoppedDuringTheCountdownGivesTheRecordButtonBack()
        {
            var main = ShowMainForm();
            // The countdown is on for this test only; the next test's constructor turns it off
            // again.
            AppConfig.RecShowCountdown = true;
            var record = Mp4Record(enumRecType.Region, new Rectangle(0, 0, 200, 100));
            // DoRecord accepts the record, and the recording frame appears for the countdown.
            Assert.True((bool)Call(main, "DoRecord", record));
            Assert.True(TestEnv.Pump(() => Application.OpenForms.OfType<RecBackgroundForm>().Any(f => f.Visible), 3000));

            // The Start/Stop hotkey during the countdown drops the record.
            RecorderMainForm.StartOrStopRecord();
            // The processor has stopped and no recording frame remains.
            Assert.True(TestEnv.Pump(() => !RecordProcessor.IsRecording && !Application.OpenForms.OfType<RecBackgroundForm>().Any(), 3000));
            Assert.True(TestEnv.Pump(() => Field<ToolStripItem>(main, "tsbtnStartRecord").Enabled, 3000));
            Assert.Equal(enumRecStatus.Stopped, Rec.Status);
        }

        [Fact]
        public void StartStoppedWhileTheHotkeyReminderAsksClosesItAndStartsNothing()
        {
            var main = ShowMainForm();
            AppConfig.RecShowHotkeyReminder = true;
            var answer = DialogResult.None;
            // Runs while the reminder is shown: StartOrStopRecord is expected to close it with
            // Cancel, which is read into answer before it is overwritten with OK.
            TestEnv.WhenShown<RecConfirmForm>(f =>
            {
                RecorderMainForm.StartOrStopRecord();
                answer = f.DialogResult;
                // OK afterwards, as a user who answers the reminder late: the dropped record stays dropped.
                f.DialogResult = DialogResult.OK;
            });
            // DoRecord returns false because the reminder ended in Cancel, not OK.
            Assert.False((bool)Call(main, "DoRecord", Mp4Record(enumRecType.Region, new Rectangle(0, 0, 200, 100))));

            Assert.Equal(DialogResult.Cancel, answer);
            Assert.False(Application.OpenForms.OfType<RecConfirmForm>().Any());
            Assert.False(RecordProcessor.IsRecording);
            Assert.Equal(enumRecStatus.Stopped, Rec.Status);
            Assert.True(Field<ToolStripItem>(main, "tsbtnStartRecord").Enabled);
        }

        [Fact]
        public void AudioOnlyRecordingAndMuting()
        {
            AppConfig.RecAudioInput = enumAudioInput.SystemSound.ToString();
            // A level of 80 gives the mute button a non-zero value to keep.
            RecordEnv.SystemVolume = 80;
            RecordEnv.UsingAudioFormat = "MP3";
            var record = RecordFactory.CreateRecord(enumRecType.Audio);
            // Both the file format and the audio format are MP3, and the output name uses the MP3
            // extension.
            record.FileFormat = record.RecOptions.AudioFormat = RecordEnv.UsingAudioFormat;
            record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("", "MP3");
            Assert.True(RecordProcessor.StartRecording(record));
            WaitRecording();

            // The toolbar's mute button keeps the level, sets 0, and gives it back.
            var toolbar = Application.OpenForms.OfType<AudioRecControlForm>().Single();
            // Waits until the button is enabled before its handler is called.
            Assert.True(TestEnv.Pump(() => Field<Control>(toolbar, "btnSystemSound").Enabled, 3000));
            // The first call mutes (level 0, with 80 kept in SavedSystemVolume); the second call
            // restores 80.
            Call(toolbar, "btnSystemSound_Click", null, EventArgs.Empty);
            Assert.Equal(0, RecordEnv.SystemVolume);
            Assert.Equal(80, RecordEnv.SavedSystemVolume);
            Call(toolbar, "btnSystemSound_Click", null, EventArgs.Empty);
            Assert.Equal(80, RecordEnv.SystemVolume);

            Wait(2000);
            var mi = StopAndWait();
            Assert.EndsWith(".mp3", mi.FileName);
            string probe = Probe(mi.FileName);
            Assert.Contains("codec_type=audio", probe);
            Assert.DoesNotContain("codec_type=video", probe);
            // About 2 s were recorded; the range 1.5 to 4 s allows for delays at start and stop.
            Assert.InRange(TestEnv.Duration(mi.FileName), 1.5, 4.0);
        }

        [Fact]
        public void UnregisteredRecordingsAreLimitedInLengthAndCarryTheWatermark()
        {
            // The limits apply only to an unregistered copy, so the test requires that state.
            Assert.False(RegisterMgr.IsRegistered);
            AppConfig.RecAudioInput = enumAudioInput.SystemSound.ToString();
            var audio = RecordFactory.CreateRecord(enumRecType.Audio);
            audio.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("", "MP3");
            Assert.True(RecordProcessor.StartRecording(audio));
            // The "3 minutes" of the limits window.
            Assert.Equal(enumRecStopType.StopAfterSomeTime, audio.RecOptions.StopType);
            // StopForDuration is in seconds: 180 = 3 minutes.
            Assert.Equal(180, audio.RecOptions.StopForDuration);
            Wait(1000);
            StopAndWait();
            // Reset, so the next wait sees only the second recording's completion.
            completed = null;

            // A shorter stop set by the caller is kept; the frames carry the watermark in the bottom-right corner.
            AppConfig.RecAudioInput = enumAudioInput.None.ToString();
            var record = Mp4Record(enumRecType.Region, new Rectangle(700, 560, 200, 120));
            record.RecOptions.StopType = enumRecStopType.StopAfterSomeTime;
            // 2 s, shorter than the 180 s limit, is kept as set.
            record.RecOptions.StopForDuration = 2;
            Assert.True(RecordProcessor.StartRecording(record));
            Assert.Equal(2, record.RecOptions.StopForDuration);
            // StopRecording is not called: completion has to come from the 2 s stop alone, within
            // 30 s.
            Assert.True(TestEnv.Pump(() => completed != null, 30000), "the recording did not stop by itself");

            string frame = Path.Combine(outDir, "last.png");
            // -sseof -0.5 seeks to half a second before the end, and one video frame is written as
            // a PNG.
            using (var p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error -sseof -0.5 -i \"" + completed.FileName + "\" -frames:v 1 \"" + frame + "\"") { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
            var mark = (Bitmap)ResMgr.Table.WatermarkNew;
            // The reference colour is the pixel at the centre of the watermark image.
            Color expected = mark.GetPixel(mark.Width / 2, mark.Height / 2);
            using (var bmp = new Bitmap(frame))
            {
                // The same point of the mark is looked up 8 px in from the right and bottom edges.
                // In the 200x120 frame with a 40x20 mark, that is (200 - 8 - 20, 120 - 8 - 10) =
                // (172,102).
                Color c = bmp.GetPixel(bmp.Width - 8 - mark.Width / 2, bmp.Height - 8 - mark.Height / 2);
                // A sum of channel differences below 40 allows for colour changes from video
                // compression.
                Assert.True(Math.Abs(c.R - expected.R) + Math.Abs(c.G - expected.G) + Math.Abs(c.B - expected.B) < 40, "no watermark: " + c);
            }
        }

        [Fact]
        public void WebcamRecordingHasTheChosenResolution()
        {
            var camera = RecordEnv.WebCamDevices.First();
            // The list returns the same device object each time, so handlers the form adds stay on
            // this instance.
            Assert.Same(camera, RecordEnv.WebCamDevices.First());

            // The webcam window takes its ready handler off the shared camera when it closes.
            ShowMainForm();
            // Saved before the form opens and restored after it closes.
            bool crossThreadChecks = Control.CheckForIllegalCrossThreadCalls;
            WebcamRecordForm.ShowForm();
            var form = WebcamRecordForm.Instance;
            Assert.True(TestEnv.Pump(() => form.SelectedWebCamDevice == camera, 5000));
            form.Close();
            // The window turns the checks on for the process; the test host's finalizers need them off.
            Control.CheckForIllegalCrossThreadCalls = crossThreadChecks;
            Assert.True(form.IsDisposed);
            // The device's private onDeviceReady delegate is read by reflection; none of its
            // handlers may target the closed form.
            var ready = (Delegate)typeof(WebCamDevice).GetField("onDeviceReady", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(camera);
            Assert.DoesNotContain(ready.GetInvocationList(), d => d.Target == form);
            // Picks the first mode with 320x240 frames; ChangeResolution takes its index.
            var small = camera.DeviceProperties.First(p => p.FrameSize == new Size(320, 240));
            camera.ChangeResolution(small.Index);

            var record = RecordFactory.CreateRecord(enumRecType.Record_Webcam);
            record.FileFormat = "MP4";
            record.RecOptions.WebcamDevice = camera;
            // The record rectangle sits at the origin with the chosen frame size.
            record.RecOptions.RecordRect = new Rectangle(Point.Empty, camera.SelectedProperty.FrameSize);
            record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName();
            Assert.True(RecordProcessor.StartRecording(record));
            WaitRecording();
            Wait(1500);
            var mi = StopAndWait();
            Assert.Equal(new Size(320, 240), VideoSize(mi.FileName));
        }

        [Fact]
        public void DrawingOnTheScreenIsRecordedAndUndone()
        {
            // The toolbar starts with the width chosen in an earlier recording.
            EditConfig.LineWidth = AppConfig.EditThickLineWidth;
            var record = Mp4Record(enumRecType.Region, new Rectangle(100, 100, 400, 300));
            Assert.True(RecordProcessor.StartRecording(record));
            WaitRecording();

            var toolbar = Application.OpenForms.OfType<VideoRecControlForm>().Single();
            // The thick button is checked, matching the line width set before the start.
            Assert.Equal(AppConfig.EditThickLineWidth, EditConfig.LineWidth);
            Assert.True(Field<ToolStripButtonEx>(toolbar, "tsbtnEditCfgThick").Checked);
            Assert.False(Field<ToolStripButtonEx>(toolbar, "tsbtnEditCfgThin").Checked);
            // Private click handlers are called directly: first edit mode on, then the rectangle
            // tool.
            Call(toolbar, "tsbtnEdit_Click", null, EventArgs.Empty);
            Assert.True(toolbar.Editing);
            var editForm = Field<RecEditForm>(toolbar, "editForm");
            Assert.True(TestEnv.Pump(() => editForm.Visible, 3000));
            Call(toolbar, "tsbtnEditRect_Click", null, EventArgs.Empty);
            Assert.Equal(EditMode.Rectangle, editForm.EditMode);
            EditConfig.LineColor = Color.Red;

            // Moves to the start and waits, then presses, passes the midpoint, reaches the end and
            // releases, so the editor sees a drag with intermediate points.
            Action<int, int, int, int> drag = (x1, y1, x2, y2) =>
            {
                Xdotool(string.Format("mousemove {0} {1}", x1, y1));
                Wait(300);
                Xdotool(string.Format("mousedown 1 mousemove {0} {1} sleep 0.1 mousemove {2} {3} sleep 0.1 mouseup 1", (x1 + x2) / 2, (y1 + y2) / 2, x2, y2));
                Wait(300);
            };

            drag(150, 150, 300, 250);
            // One drag adds one element; undo removes it.
            Assert.Equal(1, editForm.ElementCount);
            Call(toolbar, "tsbtnEditUndo_Click", null, EventArgs.Empty);
            Assert.Equal(0, editForm.ElementCount);

            drag(160, 160, 320, 300);
            drag(350, 150, 450, 200);
            // Two more rectangles; the 1.5 s wait gets them into the recording before Clear
            // removes both.
            Assert.Equal(2, editForm.ElementCount);
            Wait(1500);
            Call(toolbar, "tsbtnEditClear_Click", null, EventArgs.Empty);
            Assert.Equal(0, editForm.ElementCount);
            Wait(500);
            var mi = StopAndWait();

            // Some frame of the file shows the red rectangles.
            string frames = Path.Combine(outDir, "frames-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(frames);
            // fps=4 writes four frames per second as numbered PNGs: f001.png, f002.png and so on.
            using (var p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error -i \"" + mi.FileName + "\" -vf fps=4 \"" + Path.Combine(frames, "f%03d.png") + "\"") { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
            int best = 0;
            foreach (var png in Directory.GetFiles(frames, "*.png"))
            {
                using (var bmp = new Bitmap(png))
                {
                    int red = 0;
                    // Samples every second pixel in both directions, a quarter of all pixels; a
                    // sample counts as red when R > 150 and G and B are both below 90.
                    for (int y = 0; y < bmp.Height; y += 2)
                    {
                        for (int x = 0; x < bmp.Width; x += 2)
                        {
                            var c = bmp.GetPixel(x, y);
                            if (c.R > 150 && c.G < 90 && c.B < 90)
                            {
                                red++;
                            }
                        }
                    }
                    // The reddest frame decides: more than 100 red samples means some frame showed
                    // the drawing.
                    best = Math.Max(best, red);
                }
            }
            Assert.True(best > 100, "no frame shows the drawing (" + best + " red samples)");
        }

        private static void SetXFocus(IntPtr window)
        {
            // Opens the default display (null name), sets the focus with revert-to 0 and time 0,
            // which X11 takes as the current time, then closes the connection.
            IntPtr d = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(d, window, 0, IntPtr.Zero);
            XCloseDisplay(d);
        }

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11")] private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
    }
}
