// Device stand-in for the webcam part of the maker's recording library (Zenvitor.Utils.Record): the
// machine has no camera, so there is one "Virtual Camera" whose picture is ffmpeg's lavfi testsrc,
// both in the live preview (raw frames read from an ffmpeg process) and in recordings (Rec).
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.Utils.Record
{
    public delegate void DeviceReadyEventHandler(WebCamDevice device);

    public class WebCamDevice
    {
        /// <summary>One picture mode of the camera.</summary>
        public class DeviceProperty
        {
            public int Index { get; internal set; }

            public Size FrameSize { get; internal set; }

            public int AverageFPS { get; internal set; }

            public override string ToString()
            {
                return string.Format("{0}x{1}", FrameSize.Width, FrameSize.Height);
            }
        }

        /// <summary>Width of the preview picture; it is scaled to the player's size.</summary>
        private const int PreviewWidth = 320;

        private static readonly ILog log = LogManager.GetLogger(typeof(WebCamDevice));
        private static WebCamDevice[] devices;

        private readonly object frameLock = new object();
        private Process previewProcess;
        private UCWebcamPlayer player;
        private byte[] frame;
        private Size frameSize;
        private int frameNumber;

        public event DeviceReadyEventHandler onDeviceReady = delegate { };

        private WebCamDevice(string name)
        {
            Name = name;
            DeviceProperties = new[]
            {
                new DeviceProperty { Index = 0, FrameSize = new Size(640, 480), AverageFPS = 25 },
                new DeviceProperty { Index = 1, FrameSize = new Size(1280, 720), AverageFPS = 25 },
                new DeviceProperty { Index = 2, FrameSize = new Size(320, 240), AverageFPS = 25 },
            };
            SelectedProperty = DeviceProperties[0];
        }

        public string Name { get; private set; }

        public DeviceProperty[] DeviceProperties { get; private set; }

        public DeviceProperty SelectedProperty { get; private set; }

        /// <summary>The cameras found: the one virtual camera (the same instance every call).</summary>
        public static WebCamDevice[] GetDevices()
        {
            if (devices == null)
            {
                devices = new[] { new WebCamDevice("Virtual Camera") };
            }
            return devices;
        }

        /// <summary>The ffmpeg lavfi source of this camera's picture.</summary>
        internal static string LavfiSource(Size size, int fps)
        {
            return string.Format("testsrc=size={0}x{1}:rate={2}", size.Width, size.Height, fps);
        }

        public void ChangeResolution(int index)
        {
            if (index < 0 || index >= DeviceProperties.Length || SelectedProperty == DeviceProperties[index])
            {
                return;
            }
            SelectedProperty = DeviceProperties[index];
            if (player != null)
            {
                StartPreview(player.Handle);
            }
        }

        /// <summary>The camera's properties, as a plain dialog.</summary>
        public void DisplayPropertyPage(IntPtr owner)
        {
            string text = string.Format("{0}\n\nResolution: {1}\nFrame rate: {2} fps\nPicture: generated test pattern (ffmpeg lavfi testsrc)",
                Name, SelectedProperty, SelectedProperty.AverageFPS);
            MessageBox.Show(Control.FromHandle(owner), text, Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows the live picture in the UCWebcamPlayer with this handle; onDeviceReady follows
        /// with the first picture.
        /// </summary>
        public void StartPreview(IntPtr playerHandle)
        {
            StopPreview();
            player = UCWebcamPlayer.FromHandle(playerHandle);
            if (player == null)
            {
                log.WarnFormat("No webcam player for handle {0}.", playerHandle);
                return;
            }
            string ffmpeg = FFmpegTool.Find("ffmpeg");
            if (ffmpeg == null)
            {
                log.Error("ffmpeg not found, no webcam preview.");
                return;
            }

            Size size = SelectedProperty.FrameSize;
            var preview = new Size(PreviewWidth, (PreviewWidth * size.Height / size.Width) & ~1);
            Process p;
            try
            {
                p = FFmpegTool.Start(ffmpeg, new[] { "-hide_banner", "-nostdin", "-loglevel", "error", "-re", "-f", "lavfi", "-i", LavfiSource(preview, 10),
                    "-f", "rawvideo", "-pix_fmt", "bgra", "pipe:1" }, false, true);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Cannot start the webcam preview: {0}", ex.Message);
                return;
            }
            new ErrorTail().Attach(p);
            previewProcess = p;
            player.Device = this;
            var reader = new Thread(() => ReadFrames(p, preview)) { IsBackground = true, Name = "webcam preview" };
            reader.Start();
        }

        public void StopPreview()
        {
            Process p = previewProcess;
            previewProcess = null;
            if (p != null)
            {
                try
                {
                    p.Kill();
                }
                catch (Exception ex)
                {
                    log.DebugFormat("Preview process already ended: {0}", ex.Message);
                }
            }
            if (player != null && player.Device == this)
            {
                player.Device = null;
            }
            player = null;
            lock (frameLock)
            {
                frame = null;
            }
        }

        /// <summary>
        /// Copies the newest preview picture if it is newer than lastNumber; null otherwise.
        /// </summary>
        internal Bitmap GetFrame(ref int lastNumber)
        {
            lock (frameLock)
            {
                if (frame == null || frameNumber == lastNumber)
                {
                    return null;
                }
                lastNumber = frameNumber;
                var bmp = new Bitmap(frameSize.Width, frameSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                var data = bmp.LockBits(new Rectangle(Point.Empty, frameSize), System.Drawing.Imaging.ImageLockMode.WriteOnly, bmp.PixelFormat);
                for (int y = 0; y < frameSize.Height; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(frame, y * frameSize.Width * 4, data.Scan0 + y * data.Stride, frameSize.Width * 4);
                }
                bmp.UnlockBits(data);
                return bmp;
            }
        }

        private void ReadFrames(Process p, Size size)
        {
            int length = size.Width * size.Height * 4;
            bool ready = false;
            try
            {
                Stream output = p.StandardOutput.BaseStream;
                while (true)
                {
                    var buffer = new byte[length];
                    int read = 0;
                    while (read < length)
                    {
                        int n = output.Read(buffer, read, length - read);
                        if (n <= 0)
                        {
                            return;
                        }
                        read += n;
                    }
                    if (previewProcess != p)
                    {
                        return;
                    }
                    lock (frameLock)
                    {
                        frame = buffer;
                        frameSize = size;
                        frameNumber++;
                    }
                    if (!ready)
                    {
                        ready = true;
                        onDeviceReady(this);
                    }
                }
            }
            catch (Exception ex)
            {
                log.DebugFormat("Webcam preview ended: {0}", ex.Message);
            }
            finally
            {
                p.Dispose();
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
