namespace Zenvitor.ScreenRecorder
{
    public static class TimeProcessor
    {
        /// <summary>Splits milliseconds into whole hours, minutes and seconds.</summary>
        public static void MillisecondToHourMinSec(long millisecond, out long hour, out long min, out long sec)
        {
            long total = millisecond / 1000;
            hour = total / 3600;
            min = total % 3600 / 60;
            sec = total % 60;
        }

        /// <summary>
        /// "HH:mm:ss"; without withHours, "mm:ss" when the time is under an hour.
        /// </summary>
        public static string SecondToFormattedTime(long seconds, bool withHours)
        {
            if (seconds < 0)
                seconds = 0;
            long hour = seconds / 3600;
            long min = seconds % 3600 / 60;
            long sec = seconds % 60;
            if (!withHours && hour == 0)
                return string.Format("{0:d2}:{1:d2}", min, sec);
            return string.Format("{0:d2}:{1:d2}:{2:d2}", hour, min, sec);
        }
    }
}
