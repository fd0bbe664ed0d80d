using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvitor.Utils.CommUtilities;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder.Tests
{
    public class ScheduleTests : ScheduleTaskProcessor.IScheduleTaskNotifyObserver
    {
        private int lastCountDown;

        public ScheduleTests()
        {
            TestEnv.Init();
            AppConfig.OutputAutoSaveDir = Path.Combine(TestEnv.ConfigDir, "schedule");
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
            var task = new ScheduledTask
            {
                Name = name,
                StartTime = start,
                Duration = seconds,
                RepeatStopCount = 1,
                Action = action
            };
            if (action == ScheduledTask.TaskAction.FullScreen)
            {
                task.ChosenScreen = ScreenProcessor.GetScreenDeviceName(Screen.PrimaryScreen);
            }
            return task;
        }

        private static string RunToEnd(ScheduledTask task)
        {
            string output = null;
            Rec.CompletedEventHandler completed = (sid, info) => output = Rec.Options.OutputFile;
            Rec.onCompleted += completed;
            try
            {
                Assert.True(ScheduleTaskProcessor.AddTask(task));
                Assert.True(TestEnv.Pump(() => task.Status == ScheduledTask.TaskStatus.Running, 15000), "task did not start");
                Assert.True(TestEnv.Pump(() => task.Status == ScheduledTask.TaskStatus.Stopped && output != null, 60000), "task did not stop");
                return output;
            }
            finally
            {
                Rec.onCompleted -= completed;
            }
        }

        [Fact]
        public void DueFullScreenTaskRecordsForItsDurationAndOnlyLogsTheShutdown()
        {
            string marker = Path.Combine(Path.GetTempPath(), "zenvitor-shutdown-requested.txt");
            File.Delete(marker);
            var task = NewTask("Full screen task", ScheduledTask.TaskAction.FullScreen, DateTime.Now.AddSeconds(2), 3);
            task.Shutdown = true;

            string file = RunToEnd(task);

            Assert.InRange(TestEnv.Duration(file), 1.5, 4.5);
            Assert.True(TestEnv.Pump(() => File.Exists(marker), 5000));
            Assert.Contains("Full screen task", File.ReadAllText(marker));
        }

        [Fact]
        public void AudioOnlyTaskRecordsAnAudioFile()
        {
            AppConfig.RecAudioInput = enumAudioInput.SystemSound.ToString();
            AppConfig.RecAudioFileFormat = "MP3";
            var task = NewTask("Audio task", ScheduledTask.TaskAction.OnlyAudio, DateTime.Now.AddSeconds(1), 2);

            string file = RunToEnd(task);

            Assert.Equal(".mp3", Path.GetExtension(file).ToLowerInvariant());
            Assert.InRange(TestEnv.Duration(file), 1.0, 3.5);
        }

        [Fact]
        public void OverlappingTaskIsRefusedWithTheOtherTaskName()
        {
            var start = DateTime.Now.AddHours(2);
            ScheduleTaskProcessor.AddTask(NewTask("First", ScheduledTask.TaskAction.FullScreen, start, 600));

            string overlap;
            Assert.Equal(1, TaskOverlapChecker.IsOverlapped(start.AddMinutes(5), TimeSpan.FromMinutes(1), 1, false, new int[0], out overlap));
            Assert.Equal("First", overlap);
            Assert.Equal(2, TaskOverlapChecker.IsOverlapped(start.AddMinutes(-5), TimeSpan.FromMinutes(10), 1, false, new int[0], out overlap));
            Assert.Equal(0, TaskOverlapChecker.IsOverlapped(start.AddMinutes(11), TimeSpan.FromMinutes(10), 1, false, new int[0], out overlap));
            // A weekly task on the first task's weekday at the same time of day clashes too.
            Assert.Equal(1, TaskOverlapChecker.IsOverlapped(start.AddDays(7), TimeSpan.FromMinutes(1), 1, true, new[] { (int)start.DayOfWeek }, out overlap));
        }

        [Fact]
        public void TasksSurviveAReloadAndTheCountdownReachesTheObserver()
        {
            var weekly = NewTask("Weekly", ScheduledTask.TaskAction.CustomArea, DateTime.Now.AddHours(1), 60);
            weekly.Daily = true;
            weekly.Region = new System.Drawing.Rectangle(10, 20, 300, 200);
            weekly.DaysOn.Add((int)DateTime.Now.AddHours(1).DayOfWeek);
            ScheduleTaskProcessor.AddTask(weekly);

            ScheduleTaskProcessor.Load();

            var loaded = ScheduleTaskProcessor.GetTask("Weekly");
            Assert.NotSame(weekly, loaded);
            Assert.Equal(weekly.Region, loaded.Region);
            Assert.Equal(weekly.DaysOn, loaded.DaysOn);
            ScheduleTaskProcessor.AttacthObserver(this);
            ScheduleTaskProcessor.DetacthObserver(this);
            Assert.InRange(lastCountDown, 3500, 3600);
        }
    }
}
