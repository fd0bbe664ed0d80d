using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Zenvitor.Utils.CommUtilities
{
    /// <summary>
    /// One scheduled recording as the schedule dialog builds it. Only Status raises PropertyChanged;
    /// the rest is a plain data holder that is saved with XmlSerializer.
    /// </summary>
    public class ScheduledTask : INotifyPropertyChanged
    {
        public enum TaskAction { FullScreen, CustomArea, OnlyAudio, Webcam }

        public enum TaskStatus { Waiting, Running, Stopped }

        private TaskStatus status = TaskStatus.Waiting;

        public string Name { get; set; }

        /// <summary>Weekly mode: the task runs at StartTime's time of day on each day of DaysOn.</summary>
        public bool Daily { get; set; }

        public DateTime StartTime { get; set; }

        /// <summary>Seconds of one run.</summary>
        public int Duration { get; set; }

        public bool RepeatEnabled { get; set; }

        public bool RepeatStopManually { get; set; }

        public int RepeatStopCount { get; set; } = 1;

        public TaskAction Action { get; set; }

        public Rectangle Region { get; set; }

        public string ChosenScreen { get; set; }

        public string ChosenWebcam { get; set; }

        public bool Hide { get; set; }

        public bool Shutdown { get; set; }

        /// <summary>Days of the week, 0 = Sunday.</summary>
        public List<int> DaysOn { get; } = new List<int>();

        public TaskStatus Status
        {
            get { return status; }
            set
            {
                if (status != value)
                {
                    status = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Status"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public override string ToString()
        {
            return string.Format("Name={0}, Daily={1}, StartTime={2}, Duration={3}, Repeat={4}/{5}, Action={6}, Region={7}, Screen={8}, Webcam={9}, Shutdown={10}, Days={11}",
                Name, Daily, StartTime, Duration, RepeatEnabled, RepeatStopCount, Action, Region, ChosenScreen, ChosenWebcam, Shutdown, string.Join(",", DaysOn));
        }
    }
}
