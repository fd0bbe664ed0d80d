/*
 * Runs scheduled recording tasks. It keeps the task list in memory with a separate runtime record
 * per task and writes the list to an XML file after each change. A one-second timer, started by
 * the static constructor after Load, either monitors the single running task or starts the first
 * waiting task that is due. A started task records the screen, audio or a webcam; once it ends,
 * the task is repeated or finished, and finishing computes its next occurrence. Recorder stop and
 * completion events feed Finish and OnCompleted, so a requested shutdown runs only after that
 * run's session has completed. Observers receive the countdown after every tick and every list
 * change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using log4net;
using Zenvitor.Utils.CommUtilities;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Keeps the scheduled tasks (saved beside the settings), starts each at its time through the
    /// records of RecordFactory, stops it after its duration, repeats it as set and tells the
    /// observers how long until the next task. Everything runs on the UI thread through a
    /// WinForms timer, created on first use.
    /// </summary>
    public static class ScheduleTaskProcessor
    {
        /// <summary>
        /// Called after every tick and list change with: whether any task is not Stopped, the
        /// seconds until the earliest waiting task (0 if none), the name of the running task or
        /// else the next waiting one, and whether a task is running.
        /// </summary>
        public interface IScheduleTaskNotifyObserver
        {
            void OnScheduleTaskNotify(bool hasTask, int countDown, string taskName, bool running);
        }

        /// <summary>Runtime state of a task, kept out of the saved class.</summary>
        private class RunState
        {
            /// <summary>
            /// For a one-off task this is its StartTime; for a daily task it is the next selected
            /// weekday at that time, or DateTime.MaxValue when no day is selected.
            /// </summary>
            public DateTime NextRun;
            /// <summary>
            /// Runs finished in the current series; Tick resets it for a fresh series and Monitor
            /// compares it with RepeatStopCount.
            /// </summary>
            public int RunsDone;
            /// <summary>
            /// Start of the current run; Monitor measures the 30 s start timeout and the duration
            /// overrun from here.
            /// </summary>
            public DateTime RunStartedAt;
            /// <summary>
            /// Becomes true once the recorder reports recording; until then Monitor does not treat
            /// a stopped recorder as a finished run.
            /// </summary>
            public bool Started;
            /// <summary>
            /// Set by StopTask; Monitor treats a run with this set as not timed, so it neither
            /// repeats nor triggers a shutdown.
            /// </summary>
            public bool StopRequested;
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(ScheduleTaskProcessor));
        private static readonly List<ScheduledTask> tasks = new List<ScheduledTask>();
        private static readonly Dictionary<ScheduledTask, RunState> states = new Dictionary<ScheduledTask, RunState>();
        private static readonly List<IScheduleTaskNotifyObserver> observers = new List<IScheduleTaskNotifyObserver>();
        /// <summary>
        /// One tick per second drives starting, monitoring and the countdown.
        /// </summary>
        private static readonly Timer timer = new Timer { Interval = 1000 };
        /// <summary>
        /// At most one task runs at a time; while this is set, Tick only monitors it.
        /// </summary>
        private static ScheduledTask runningTask;
        /// <summary>
        /// Set by the onStopped handler: whether the last stop came from the duration limit, and
        /// which session stopped.
        /// </summary>
        private static volatile bool lastStopTimed;
        private static volatile string lastStoppedSid;
        /// <summary>
        /// Guards lastCompletedSid, shutdownSid and shutdownTask, which both Finish and OnCompleted
        /// read and write; shutdownSid and shutdownTask hold a shutdown that waits for that session
        /// to complete.
        /// </summary>
        private static readonly object completion = new object();
        private static string lastCompletedSid;
        private static string shutdownSid;
        private static ScheduledTask shutdownTask;

        /// <summary>
        /// Raised after a run has started and been saved; starting from an empty delegate means it
        /// can be raised without a null check.
        /// </summary>
        public static event Action TaskStart = delegate { };

        /// <summary>
        /// What is done after a task that asked for a shutdown. A stand-in: it logs and writes a marker
        /// file, and never shuts the machine down.
        /// </summary>
        internal static Action<ScheduledTask> ShutdownAction = task =>
        {
            log.WarnFormat("Shutdown requested by scheduled task {0} (stand-in, machine not shut down).", task.Name);
            File.AppendAllText(Path.Combine(Path.GetTempPath(), "zenvitor-shutdown-requested.txt"),
                task.Name + " " + DateTime.Now.ToString("o") + Environment.NewLine);
        };

        /// <summary>
        /// Recomputed on every access from AppConfig.ConfigDirectory.
        /// </summary>
        internal static string TasksFile => Path.Combine(AppConfig.ConfigDirectory, "ScheduledTasks.xml");

        /// <summary>
        /// Runs on the first use of any member. Load runs before the timer starts, so Tick never
        /// meets a task without a RunState.
        /// </summary>
        static ScheduleTaskProcessor()
        {
            Load();
            Rec.onStopped += (sid, stopType, outputFile) =>
            {
                lastStopTimed = stopType == enumRecStopType.StopAfterSomeTime;
                lastStoppedSid = sid;
            };
            Rec.onCompleted += (sid, mediaInfo) => OnCompleted(sid);
            timer.Tick += (s, e) => Tick();
            timer.Start();
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the real list and later adds or removes do not
        /// break their enumeration.
        /// </summary>
        public static IList<ScheduledTask> TaskList => tasks.ToList();

        public static bool HasTask()
        {
            // True while any task is Waiting or Running.
            return tasks.Any(t => t.Status != ScheduledTask.TaskStatus.Stopped);
        }

        public static bool TaskExist(string name)
        {
            return GetTask(name) != null;
        }

        public static ScheduledTask GetTask(string name)
        {
            return tasks.FirstOrDefault(t => t.Name == name);
        }

        public static ScheduledTask.TaskStatus GetTaskStatus(string name)
        {
            var task = GetTask(name);
            // An unknown name reads as Stopped.
            return task == null ? ScheduledTask.TaskStatus.Stopped : task.Status;
        }

        public static bool AddTask(ScheduledTask task)
        {
            // Names act as keys: a null task, an empty name or a duplicate name is refused with
            // false, and nothing is saved.
            if (task == null || string.IsNullOrEmpty(task.Name) || TaskExist(task.Name))
            {
                return false;
            }
            task.Status = ScheduledTask.TaskStatus.Waiting;
            tasks.Add(task);
            // A one-off task whose StartTime has already passed gets that past time, so the next
            // tick starts it at once.
            states[task] = new RunState { NextRun = NextOccurrence(task, DateTime.Now) };
            Save();
            Notify();
            return true;
        }

        public static void StopTask(string name)
        {
            var task = GetTask(name);
            // Only a running task can be stopped; for any other status the call does nothing.
            if (task == null || task.Status != ScheduledTask.TaskStatus.Running)
            {
                return;
            }
            states[task].StopRequested = true;
            // For a webcam task, the auto-record target is cleared and its window hidden before
            // the recording is stopped.
            if (task.Action == ScheduledTask.TaskAction.Webcam && WebcamRecordForm.WebcamToAutoRecord != null)
            {
                WebcamRecordForm.WebcamToAutoRecord = null;
                WebcamRecordForm.HideForm();
            }
            if (RecordProcessor.IsRecording)
            {
                RecordProcessor.StopRecording();
            }
            // Finishing as not timed means a manual stop never repeats and never shuts down; a
            // daily task goes back to Waiting.
            Finish(task, false);
        }

        public static void RemoveTask(string name)
        {
            // Stopping first ends any recording of the task before it leaves the list and the
            // state map.
            StopTask(name);
            var task = GetTask(name);
            if (task != null)
            {
                tasks.Remove(task);
                states.Remove(task);
                Save();
                Notify();
            }
        }

        /// <summary>
        /// A duplicate observer is ignored, but every attached observer is notified at once.
        /// </summary>
        public static void AttacthObserver(IScheduleTaskNotifyObserver observer)
        {
            if (!observers.Contains(observer))
            {
                observers.Add(observer);
            }
            Notify();
        }

        public static void DetacthObserver(IScheduleTaskNotifyObserver observer)
        {
            observers.Remove(observer);
        }

        private static void Tick()
        {
            var now = DateTime.Now;
            if (runningTask != null)
            {
                Monitor(runningTask, now);
            }
            else
            {
                // Only the first due task, in list order, is handled on each tick; other due tasks
                // are picked up on later ticks once nothing is running.
                var due = tasks.FirstOrDefault(t => t.Status == ScheduledTask.TaskStatus.Waiting && now >= states[t].NextRun);
                if (due != null)
                {
                    // The licence gate of creating a task (ScheduleForm.btnCreate_Click) holds for saved tasks too.
                    if (!RegisterMgr.IsRegistered && !App.IsVelreDexVersion)
                    {
                        log.InfoFormat("Task {0} skipped: scheduled tasks need a registered copy.", due.Name);
                        // A skipped task is finished as not timed: a one-off becomes Stopped and a
                        // daily task moves to its next day.
                        Finish(due, false);
                    }
                    else if (RecordProcessor.IsRecording)
                    {
                        log.InfoFormat("Task {0} skipped: a recording is already running.", due.Name);
                        Finish(due, false);
                    }
                    else
                    {
                        // A fresh series starts here; repeat runs come from Monitor and keep their
                        // RunsDone count.
                        states[due].RunsDone = 0;
                        states[due].StopRequested = false;
                        StartRun(due);
                    }
                }
            }
            // Observers are told every second, so a countdown display ticks down even when nothing
            // changes.
            Notify();
        }

        private static void StartRun(ScheduledTask task)
        {
            var state = states[task];
            // An open scheduler dialog ends its modal loop before the main window is hidden.
            foreach (var form in Application.OpenForms.OfType<ScheduleForm>().ToList())
            {
                form.Close();
            }
            // Marks the recording as started by a schedule; each path that ends or fails a run
            // clears the flag again.
            AppConfig.RecFromScheduledTask = true;
            bool ok;
            try
            {
                // An exception while starting counts as a failed start after it is logged.
                ok = task.Action == ScheduledTask.TaskAction.Webcam ? StartWebcam(task) : StartRecord(task);
            }
            catch (Exception ex)
            {
                log.Error("Scheduled task " + task.Name + " failed to start.", ex);
                ok = false;
            }
            if (!ok)
            {
                log.WarnFormat("Scheduled task {0} could not start.", task.Name);
                AppConfig.RecFromScheduledTask = false;
                // Only a failure on the first run of a series calls Finish here.
                if (state.RunsDone == 0)
                {
                    Finish(task, false);
                }
                return;
            }
            runningTask = task;
            // Started is reset so Monitor waits for the recorder to report recording, and
            // lastStopTimed is cleared so an earlier stop cannot count for this run.
            state.Started = false;
            state.RunStartedAt = DateTime.Now;
            lastStopTimed = false;
            task.Status = ScheduledTask.TaskStatus.Running;
            Save();
            TaskStart();
        }

        private static bool StartRecord(ScheduledTask task)
        {
            IRecord record;
            if (task.Action == ScheduledTask.TaskAction.OnlyAudio)
            {
                // An audio-only task cannot start without an audio input; returning false makes
                // StartRun treat it as a failed start.
                if (RecordEnv.UsingAudioInput == enumAudioInput.None)
                {
                    return false;
                }
                RecordEnv.UsingAudioFormat = AppConfig.RecAudioFileFormat;
                record = RecordFactory.CreateRecord(enumRecType.Audio);
                record.FileFormat = record.RecOptions.AudioFormat = RecordEnv.UsingAudioFormat;
                record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName(task.Name, RecordEnv.UsingAudioFormat);
            }
            else
            {
                bool fullScreen = task.Action == ScheduledTask.TaskAction.FullScreen;
                record = RecordFactory.CreateRecord(fullScreen ? enumRecType.FullScreen : enumRecType.Region);
                record.FileFormat = AppConfig.OutputVideoFileFormat;
                if (fullScreen)
                {
                    // The chosen screen is matched by device name; if no screen matches, the
                    // primary screen is used.
                    var screen = Screen.AllScreens.FirstOrDefault(s => ScreenProcessor.GetScreenDeviceName(s) == task.ChosenScreen) ?? Screen.PrimaryScreen;
                    record.ScreenDevice = ScreenProcessor.GetScreenDeviceName(screen);
                    record.RecOptions.RecordRect = screen.Bounds;
                }
                else
                {
                    // The saved region is clipped to the combined screen bounds; for example,
                    // 1800,0,400,300 on one 1920x1080 screen at 0,0 becomes 1800,0,120,300.
                    record.RecOptions.RecordRect = Rectangle.Intersect(task.Region, ScreenProcessor.GetAllScreenBounds());
                }
                record.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName(task.Name);
            }
            RecordProcessor.PreRecording(record);
            // A duration stop is set, so the engine ends the recording after task.Duration seconds
            // and reports StopAfterSomeTime, which onStopped stores as a timed stop.
            record.RecOptions.StopType = enumRecStopType.StopAfterSomeTime;
            record.RecOptions.StopForDuration = task.Duration;
            record.RunInBackground = true;
            return RecordProcessor.StartRecording(record);
        }

        private static bool StartWebcam(ScheduledTask task)
        {
            // If the chosen webcam is missing, the first device is used; with no devices at all,
            // the start fails.
            var device = RecordEnv.WebCamDevices.FirstOrDefault(d => d.Name == task.ChosenWebcam) ?? RecordEnv.WebCamDevices.FirstOrDefault();
            if (device == null)
            {
                return false;
            }
            WebcamRecordForm.WebcamToAutoRecord = device;
            WebcamRecordForm.AutoRecTag = task.Name;
            WebcamRecordForm.AutoRecDuration = task.Duration;
            if (task.Hide)
            {
                // The handler removes itself on its first call, so the form is hidden once for
                // this run and later recordings are not affected.
                EventHandler hide = null;
                hide = (s, e) =>
                {
                    WebcamRecordForm.OnRecordStarted -= hide;
                    WebcamRecordForm.HideForm();
                };
                WebcamRecordForm.OnRecordStarted += hide;
            }
            // Success here only means the form was shown; Monitor's 30-second check decides
            // whether recording actually began.
            WebcamRecordForm.ShowForm();
            return true;
        }

        private static void Monitor(ScheduledTask task, DateTime now)
        {
            var state = states[task];
            double elapsed = (now - state.RunStartedAt).TotalSeconds;
            // Before recording is reported, the run counts as started once IsRecording turns true;
            // after 30 s without that, it finishes as not timed.
            if (!state.Started)
            {
                if (RecordProcessor.IsRecording)
                {
                    state.Started = true;
                }
                else if (elapsed > 30)
                {
                    log.WarnFormat("Scheduled task {0} never started recording.", task.Name);
                    Finish(task, false);
                }
                return;
            }
            if (RecordProcessor.IsRecording)
            {
                // The engine stops by itself after StopForDuration; this only catches one that did not.
                if (elapsed >= task.Duration + 5)
                {
                    // Marked as timed so a forced stop still counts as a duration end for repeat
                    // and shutdown; for example, Duration 60 is forced to stop at 65 s.
                    lastStopTimed = true;
                    RecordProcessor.StopRecording();
                }
                return;
            }
            // The recorder has stopped after a started run, so one more run is counted.
            state.RunsDone++;
            // A run counts as timed only when the duration stop ended it and StopTask did not
            // request the stop.
            bool timed = lastStopTimed && !state.StopRequested;
            // For example, with RepeatStopCount 3, runs 1 and 2 restart; after run 3, RunsDone is
            // 3, so the task finishes. A count of 1 or less never repeats.
            if (timed && task.RepeatEnabled && state.RunsDone < task.RepeatStopCount)
            {
                // Cleared before StartRun, which sets it again; RunsDone carries over into the
                // next run.
                runningTask = null;
                StartRun(task);
                return;
            }
            Finish(task, timed);
        }

        private static void Finish(ScheduledTask task, bool timed)
        {
            // Finish is also called for tasks that were never running (skips, failed starts), so
            // runningTask is cleared only when it is this task.
            if (runningTask == task)
            {
                runningTask = null;
            }
            AppConfig.RecFromScheduledTask = false;
            // A one-off keeps StartTime as its next run; a daily task moves to the next selected
            // day after now.
            states[task].NextRun = NextOccurrence(task, DateTime.Now);
            // A daily task returns to Waiting; a one-off task becomes Stopped.
            task.Status = task.Daily ? ScheduledTask.TaskStatus.Waiting : ScheduledTask.TaskStatus.Stopped;
            Save();
            if (timed && task.Shutdown)
            {
                // The shutdown waits until the file of the task's own recording is finished.
                lock (completion)
                {
                    // If the stopped session has not completed yet, the shutdown is parked for
                    // OnCompleted; otherwise it runs at once.
                    if (lastCompletedSid != lastStoppedSid)
                    {
                        shutdownSid = lastStoppedSid;
                        shutdownTask = task;
                        return;
                    }
                }
                ShutdownAction(task);
            }
        }

        private static void OnCompleted(string sid)
        {
            ScheduledTask task;
            lock (completion)
            {
                // Stored under the same lock as Finish's check, so each completion either runs the
                // parked shutdown here or is seen by Finish.
                lastCompletedSid = sid;
                task = sid == shutdownSid ? shutdownTask : null;
                if (task == null)
                {
                    return;
                }
                // Cleared so a parked shutdown runs only once; ShutdownAction itself is called
                // outside the lock.
                shutdownSid = null;
            }
            ShutdownAction(task);
        }

        private static DateTime NextOccurrence(ScheduledTask task, DateTime now)
        {
            // A one-off task returns StartTime unchanged, even when it is in the past.
            if (!task.Daily)
            {
                return task.StartTime;
            }
            // Checks eight days, today through the same weekday next week, so a selected day whose
            // time has already passed today gets next week's run. DaysOn holds DayOfWeek numbers,
            // with Sunday as 0. For example, on Monday at 10:00 with StartTime 09:00 and DaysOn
            // {1}, today has passed and i=7 gives next Monday at 09:00.
            for (int i = 0; i <= 7; i++)
            {
                var day = now.Date.AddDays(i);
                var run = day + task.StartTime.TimeOfDay;
                if (task.DaysOn.Contains((int)day.DayOfWeek) && run > now)
                {
                    return run;
                }
            }
            // With no day selected, the task never comes due.
            return DateTime.MaxValue;
        }

        private static void Notify()
        {
            var waiting = tasks.Where(t => t.Status == ScheduledTask.TaskStatus.Waiting).OrderBy(t => states[t].NextRun).FirstOrDefault();
            var shown = runningTask ?? waiting;
            // Seconds are rounded up, so 2.3 s left shows as 3; the result is 0 when no task is
            // waiting.
            int countDown = waiting == null ? 0 : (int)Math.Ceiling((states[waiting].NextRun - DateTime.Now).TotalSeconds);
            // Iterates over a copy so an observer can detach itself during the callback.
            foreach (var observer in observers.ToList())
            {
                observer.OnScheduleTaskNotify(HasTask(), countDown, shown?.Name ?? "", runningTask != null);
            }
        }

        private static void Save()
        {
            try
            {
                // File.Create truncates the file, so each save rewrites the whole list; an error
                // is only logged and the list in memory is kept.
                using (var stream = File.Create(TasksFile))
                {
                    new XmlSerializer(typeof(List<ScheduledTask>)).Serialize(stream, tasks);
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to save the scheduled tasks.", ex);
            }
        }

        /// <summary>Reads the saved tasks; a missed one-off is stopped, a weekly one waits for its next day.</summary>
        internal static void Load()
        {
            // Replaces all in-memory state, including any running task.
            tasks.Clear();
            states.Clear();
            runningTask = null;
            if (!File.Exists(TasksFile))
            {
                return;
            }
            try
            {
                using (var stream = File.OpenRead(TasksFile))
                {
                    // If deserialization throws, nothing is added and the list stays empty.
                    tasks.AddRange((List<ScheduledTask>)new XmlSerializer(typeof(List<ScheduledTask>)).Deserialize(stream));
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to load the scheduled tasks.", ex);
            }
            var now = DateTime.Now;
            foreach (var task in tasks)
            {
                // Each loaded task gets a fresh RunState, so repeat counts and start flags are not
                // restored.
                states[task] = new RunState { NextRun = NextOccurrence(task, now) };
                if (task.Daily)
                {
                    task.Status = ScheduledTask.TaskStatus.Waiting;
                }
                else if (task.Status == ScheduledTask.TaskStatus.Running || task.StartTime <= now)
                {
                    task.Status = ScheduledTask.TaskStatus.Stopped;
                }
            }
        }
    }
}
