/*
 * Exercises the schedule processor: tasks are built the way the schedule form builds them, added
 * to the processor, and then either left to its own timer or pushed through its private run step
 * and tick by reflection. The constructor clears earlier tasks and points output to a schedule
 * folder under the test configuration directory. RunToEnd keeps to a fixed order: start, record,
 * tick, finished file, tick, stop. It puts back the processor timer and the completion handler it
 * hooked, even when an assertion fails. The class also registers itself as a countdown observer so
 * it can read the value the processor reports.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.Utils.CommUtilities;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder.Tests
{
    public class ScheduleTests : ScheduleTaskProcessor.IScheduleTaskNotifyObserver
    {
        /// <summary>
        /// Last countdown passed to this class through the observer callback; it stays zero until a
        /// notification arrives.
        /// </summary>
        private int lastCountDown;

        public ScheduleTests()
        {
            TestEnv.Init();
            AppConfig.OutputAutoSaveDir = Path.Combine(TestEnv.ConfigDir, "schedule");
            // Clears the tasks left by earlier tests, so overlap checks and countdowns see only
            // this test's tasks.
            foreach (var task in ScheduleTaskProcessor.TaskList)
            {
                ScheduleTaskProcessor.RemoveTask(task.Name);
            }
        }

        void ScheduleTaskProcessor.IScheduleTaskNotifyObserver.OnScheduleTaskNotify(bool hasTask, int countDown, string taskName, bool running)
        {
            lastCountDown = countDown;
        }

        /// <summary>A task as ScheduleForm.CreateNewTask builds it for a one-off run of some seconds.</summary>
        private static ScheduledTask NewTask(string name, ScheduledTask.TaskAction action, DateTime start, int seconds)
        {
            // RepeatStopCount 1 together with a Duration in seconds gives a single run of that
            // length.
            var task = new ScheduledTask
            {
                Name = name,
                StartTime = start,
                Duration = seconds,
                RepeatStopCount = 1,
                Action = action
            };
            // Only full-screen tasks name a screen, and here it is the primary screen's device
            // name.
            if (action == ScheduledTask.TaskAction.FullScreen)
            {
                task.ChosenScreen = ScreenProcessor.GetScreenDeviceName(Screen.PrimaryScreen);
            }
            return task;
        }

        /// <summary>A private static member of the processor: its run step below the licence gate, its tick, its timer.</summary>
        private static object Processor(string name, params object[] args)
        {
            // Looks for a method first and falls back to a field of the same name.
            // Processor("timer") therefore returns the timer object, while Processor("Tick") runs
            // the tick with no arguments.
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            var method = typeof(ScheduleTaskProcessor).GetMethod(name, flags);
            return method != null ? method.Invoke(null, args) : typeof(ScheduleTaskProcessor).GetField(name, flags).GetValue(null);
        }

        /// <summary>
        /// Runs the task from the processor's run step; with the timer held, the test ticks it once
        /// while recording and once more only after the file is finished.
        /// </summary>
        private static string RunToEnd(ScheduledTask task, bool holdTimer = false)
        {
            string output = null;
            // Stores the output file name when the recorder reports completion; a non-null output
            // is the sign that the file is finished.
            Rec.CompletedEventHandler completed = (sid, info) => output = Rec.Options.OutputFile;
            Rec.onCompleted += completed;
            // The processor's private timer, read through the field fallback of Processor.
            var timer = (Timer)Processor("timer");
            try
            {
                Assert.True(ScheduleTaskProcessor.AddTask(task));
                // With the timer off, only the explicit Tick calls below move the task on, which
                // fixes the order of file completion and stop.
                timer.Enabled = !holdTimer;
                // StartRun is called directly, so the task runs now even though its start time is
                // an hour away in the callers.
                Processor("StartRun", task);
                Assert.Equal(ScheduledTask.TaskStatus.Running, task.Status);
                if (holdTimer)
                {
                    Assert.True(TestEnv.Pump(() => RecordProcessor.IsRecording, 10000), "task did not record");
                    Processor("Tick");
                    // Gives the completed event up to 60 s to name the file before the second
                    // tick.
                    Assert.True(TestEnv.Pump(() => output != null, 60000), "no file was made");
                    Processor("Tick");
                }
                // Returns only once the task reports Stopped and a file name has been captured,
                // within 60 s.
                Assert.True(TestEnv.Pump(() => task.Status == ScheduledTask.TaskStatus.Stopped && output != null, 60000), "task did not stop");
                return output;
            }
            finally
            {
                // Runs even when an assertion throws, so later tests get a running timer and no
                // stale completion handler.
                timer.Enabled = true;
                Rec.onCompleted -= completed;
            }
        }

        [Fact]
        public void DueTaskIsNotStartedWhileUnregistered()
        {
            // The test is meaningful only without a registration: the due task must be turned away
            // before any recording.
            Assert.False(RegisterMgr.IsRegistered);
            // Due in one second, so the processor's own timer picks it up.
            var task = NewTask("Unregistered task", ScheduledTask.TaskAction.FullScreen, DateTime.Now.AddSeconds(1), 3);
            Assert.True(ScheduleTaskProcessor.AddTask(task));

            // Waits up to 5 s for the status to leave Waiting.
            Assert.True(TestEnv.Pump(() => task.Status != ScheduledTask.TaskStatus.Waiting, 5000));
            Assert.Equal(ScheduledTask.TaskStatus.Stopped, task.Status);
            Assert.False(RecordProcessor.IsRecording);
        }

        [Fact]
        public void FullScreenTaskRecordsForItsDurationAndRequestsTheShutdownAfterItsOwnFile()
        {
            string marker = Path.Combine(Path.GetTempPath(), "zenvitor-shutdown-requested.txt");
            // Deleted first, so a marker left by an earlier run cannot satisfy the checks below.
            File.Delete(marker);
            // An hour away keeps the timer from starting it; RunToEnd starts it instead.
            var task = NewTask("Full screen task", ScheduledTask.TaskAction.FullScreen, DateTime.Now.AddHours(1), 3);
            task.Shutdown = true;

            // The file is finished before the processor's next tick sees the stop.
            string file = RunToEnd(task, true);

            // The 3-second task is accepted with 1.5 to 4.5 s of media.
            Assert.InRange(TestEnv.Duration(file), 1.5, 4.5);
            Assert.True(TestEnv.Pump(() => File.Exists(marker), 5000));
            // The marker must name this task.
            Assert.Contains("Full screen task", File.ReadAllText(marker));
        }

        [Fact]
        public void AudioOnlyTaskRecordsAnAudioFileAndBringsTheMainWindowBack()
        {
            AppConfig.RecAudioInput = enumAudioInput.SystemSound.ToString();
            AppConfig.RecAudioFileFormat = "MP3";
            // The main window is shown first, so the test can check that it is visible again once
            // the task ends.
            var main = RecorderMainForm.Instance;
            RecorderMainForm.ShowForm();
            Assert.True(TestEnv.Pump(() => main.Visible, 10000));
            var task = NewTask("Audio task", ScheduledTask.TaskAction.OnlyAudio, DateTime.Now.AddHours(1), 2);

            string file = RunToEnd(task);

            // The 2-second audio task must give an MP3 of 1.0 to 3.5 s.
            Assert.Equal(".mp3", Path.GetExtension(file).ToLowerInvariant());
            Assert.InRange(TestEnv.Duration(file), 1.0, 3.5);
            Assert.True(TestEnv.Pump(() => main.Visible, 5000), "the main window stayed hidden");
        }

        [Fact]
        public void OverlappingTaskIsRefusedWithTheOtherTaskName()
        {
            var start = DateTime.Now.AddHours(2);
            // First runs 600 s, from start to start plus 10 minutes.
            ScheduleTaskProcessor.AddTask(NewTask("First", ScheduledTask.TaskAction.FullScreen, start, 600));

            string overlap;
            // A 1-minute task at start plus 5 minutes lies inside First: the result is 1 and
            // overlap holds First's name.
            Assert.Equal(1, TaskOverlapChecker.IsOverlapped(start.AddMinutes(5), TimeSpan.FromMinutes(1), 1, false, new int[0], out overlap));
            Assert.Equal("First", overlap);
            // A task from start minus 5 minutes lasting 10 minutes runs into First's start, and
            // the test expects result 2.
            Assert.Equal(2, TaskOverlapChecker.IsOverlapped(start.AddMinutes(-5), TimeSpan.FromMinutes(10), 1, false, new int[0], out overlap));
            // A task starting at start plus 11 minutes begins after First ends at plus 10 minutes,
            // so the result is 0.
            Assert.Equal(0, TaskOverlapChecker.IsOverlapped(start.AddMinutes(11), TimeSpan.FromMinutes(10), 1, false, new int[0], out overlap));
            // A weekly task on the first task's weekday at the same time of day clashes too.
            Assert.Equal(1, TaskOverlapChecker.IsOverlapped(start.AddDays(7), TimeSpan.FromMinutes(1), 1, true, new[] { (int)start.DayOfWeek }, out overlap));
        }

        [Fact]
        public void TasksSurviveAReloadAndTheCountdownReachesTheObserver()
        {
            var weekly = NewTask("Weekly", ScheduledTask.TaskAction.CustomArea, DateTime.Now.AddHours(1), 60);
            // Daily, plus a DaysOn holding the start's weekday, gives the repeating form that the
            // reload must keep.
            weekly.Daily = true;
            weekly.Region = new System.Drawing.Rectangle(10, 20, 300, 200);
            weekly.DaysOn.Add((int)DateTime.Now.AddHours(1).DayOfWeek);
            ScheduleTaskProcessor.AddTask(weekly);

            // Reloads the tasks; the loaded task must be a new object whose region and weekdays
            // match the ones added.
            ScheduleTaskProcessor.Load();

            var loaded = ScheduleTaskProcessor.GetTask("Weekly");
            Assert.NotSame(weekly, loaded);
            Assert.Equal(weekly.Region, loaded.Region);
            Assert.Equal(weekly.DaysOn, loaded.DaysOn);
            // The test expects attaching to deliver a countdown straight away; the observer is
            // detached at once so later tests are not notified.
            ScheduleTaskProcessor.AttacthObserver(this);
            ScheduleTaskProcessor.DetacthObserver(this);
            // The only task starts in an hour, about 3600 s; the lower bound 3500 leaves room for
            // the time the test has taken.
            Assert.InRange(lastCountDown, 3500, 3600);
        }
    }
}
