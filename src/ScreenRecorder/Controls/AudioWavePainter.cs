using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.Record.Mgr;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Sound level meter of the recording toolbars: while running it samples the level of the
    /// audio devices in use every 100 ms and draws the last WaveDataNum samples as bars, newest
    /// at the right. It runs on a WinForms timer, so it only touches the control on its own
    /// thread.
    /// </summary>
    public class AudioWavePainter : PictureBox
    {
        private const float MaxLevel = 32767f;
        private static readonly Color barColor = Color.FromArgb(0, 156, 255);

        private readonly Timer timer = new Timer();
        private readonly List<float> levels = new List<float>();
        private AudioDevice[] devices = new AudioDevice[0];
        private int waveDataNum = 64;
        private int waveWidth = 2;

        public AudioWavePainter()
        {
            timer.Interval = 100;
            timer.Tick += (s, e) => Sample();
        }

        /// <summary>
        /// Number of bars.
        /// </summary>
        public int WaveDataNum
        {
            get { return waveDataNum; }
            set
            {
                waveDataNum = Math.Max(1, value);
                while (levels.Count > waveDataNum)
                {
                    levels.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Width of one bar in pixels; 0 spreads the bars over the control.
        /// </summary>
        public int WaveWidth
        {
            get { return waveWidth; }
            set { waveWidth = Math.Max(0, value); }
        }

        public void StartWave()
        {
            levels.Clear();
            devices = new[] { RecordEnv.UsingSystemSoundDevice, RecordEnv.UsingMicrophoneDevice };
            foreach (AudioDevice device in devices)
            {
                RecAudio.StartMonitorDeviceVolume(device);
            }
            timer.Start();
            Sample();
        }

        public void StopWave()
        {
            timer.Stop();
            foreach (AudioDevice device in devices)
            {
                RecAudio.StopMonitorDeviceVolume(device, true);
            }
            devices = new AudioDevice[0];
            levels.Clear();
            if (!IsDisposed)
            {
                SetImage(null);
            }
        }

        private void Sample()
        {
            float level = 0;
            foreach (AudioDevice device in devices)
            {
                if (device != null)
                {
                    level = Math.Max(level, device.GetVolume() / MaxLevel);
                }
            }
            levels.Add(Math.Min(1f, level));
            while (levels.Count > waveDataNum)
            {
                levels.RemoveAt(0);
            }
            Draw();
        }

        private void Draw()
        {
            int width = ClientSize.Width;
            int height = ClientSize.Height;
            if (width <= 0 || height <= 0 || IsDisposed)
            {
                return;
            }

            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush brush = new SolidBrush(barColor))
            {
                g.Clear(BackColor.A == 0 ? Color.White : BackColor);
                int barWidth = waveWidth > 0 ? waveWidth : Math.Max(1, width / waveDataNum - 1);
                int step = barWidth + 1;
                // The block of bars is centred; the newest bar is its rightmost one.
                int x = Math.Max(0, (width - step * waveDataNum) / 2) + step * (waveDataNum - levels.Count);
                foreach (float level in levels)
                {
                    // Silence still shows a one-pixel line so the meter reads as running.
                    int h = Math.Max(1, (int)(level * height));
                    g.FillRectangle(brush, x, (height - h) / 2, barWidth, h);
                    x += step;
                }
            }
            SetImage(bmp);
        }

        private void SetImage(Image image)
        {
            Image old = Image;
            Image = image;
            if (old != null && old != image)
            {
                old.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Stop();
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
