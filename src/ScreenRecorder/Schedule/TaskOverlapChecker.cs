using System;
using System.Collections.Generic;
using System.Linq;
using Zenvitor.ScreenRecorder;

namespace Zenvitor.Utils.CommUtilities
{
    /// <summary>
    /// Tells whether a new task's runs would overlap those of a task that is not stopped.
    /// Returns 0 when free, 1 when the new start falls inside an existing task's runs, 2 when the new
    /// runs reach into an existing task's start; overlap names the conflicting task.
    /// </summary>
    public static class TaskOverlapChecker
    {
        private const double WeekSeconds = 7 * 86400;

        public static int IsOverlapped(DateTime start, TimeSpan duration, int repeatCount, bool daily, int[] days, out string overlap)
        {
            overlap = "";
            double length = Math.Max(1, duration.TotalSeconds * Math.Max(1, repeatCount));
            foreach (var task in ScheduleTaskProcessor.TaskList.Where(t => t.Status != ScheduledTask.TaskStatus.Stopped))
            {
                int count = task.RepeatEnabled && !task.RepeatStopManually ? task.RepeatStopCount : 1;
                double taskLength = Math.Max(1, (double)task.Duration * Math.Max(1, count));
                int result = daily || task.Daily
                    ? CompareWeekly(Starts(start, daily, days), length, Starts(task.StartTime, task.Daily, task.DaysOn), taskLength)
                    : Compare((start - task.StartTime).TotalSeconds, length, (task.StartTime - start).TotalSeconds, taskLength);
                if (result != 0)
                {
                    overlap = task.Name;
                    return result;
                }
            }
            return 0;
        }

        private static int Compare(double newAfterOld, double newLength, double oldAfterNew, double oldLength)
        {
            if (newAfterOld >= 0 && newAfterOld < oldLength)
            {
                return 1;
            }
            if (oldAfterNew >= 0 && oldAfterNew < newLength)
            {
                return 2;
            }
            return 0;
        }

        private static int CompareWeekly(IEnumerable<double> newStarts, double newLength, IEnumerable<double> oldStarts, double oldLength)
        {
            foreach (double a in newStarts)
            {
                foreach (double b in oldStarts)
                {
                    int result = Compare(Mod(a - b), newLength, Mod(b - a), oldLength);
                    if (result != 0)
                    {
                        return result;
                    }
                }
            }
            return 0;
        }

        /// <summary>Positions in the week, in seconds from Sunday 00:00, at which a task starts.</summary>
        private static IEnumerable<double> Starts(DateTime start, bool daily, IEnumerable<int> days)
        {
            var weekDays = daily ? days : new[] { (int)start.DayOfWeek };
            return weekDays.Select(d => d * 86400 + start.TimeOfDay.TotalSeconds);
        }

        private static double Mod(double value)
        {
            return ((value % WeekSeconds) + WeekSeconds) % WeekSeconds;
        }
    }
}
