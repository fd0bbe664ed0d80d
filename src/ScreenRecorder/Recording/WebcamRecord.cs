/*
 * Starts the engine at once for a webcam recording, with no countdown or frame. The webcam window,
 * found among the open forms, stands in for the toolbar: its visibility is reported as the
 * toolbar's, and minimizing the toolbar minimizes it.
 */
using System;
using System.Windows.Forms;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder.Recording
{
    /// <summary>
    /// Records the webcam chosen in WebcamRecordForm; that window is its control (pause, stop).
    /// </summary>
    class WebcamRecord : RecordBase
    {
        public WebcamRecord()
        {
            HasToolbar = false;
        }

        public override bool ToolbarVisible
        {
            get
            {
                var form = WebcamForm;
                // A minimized webcam window counts as a hidden toolbar.
                return form != null && form.Visible && form.WindowState != FormWindowState.Minimized;
            }
        }

        public override bool DoRecording()
        {
            // Refuses before filling options when no device is chosen; RecordProcessor then ends
            // the record.
            if (RecOptions.WebcamDevice == null)
            {
                log.Error("No webcam to record.");
                return false;
            }
            FillOptions();
            return TryStartEngine();
        }

        public override void MinimizeToolbar(bool mini)
        {
            var form = WebcamForm;
            // When no webcam window is open, form is null and is passed to OnUi as it is.
            OnUi(form, () => form.WindowState = mini ? FormWindowState.Minimized : FormWindowState.Normal);
        }

        /// <summary>
        /// The webcam window when it exists (never creates it).
        /// </summary>
        private static WebcamRecordForm WebcamForm
        {
            get
            {
                foreach (Form form in Application.OpenForms)
                {
                    var webcamForm = form as WebcamRecordForm;
                    if (webcamForm != null)
                    {
                        return webcamForm;
                    }
                }
                return null;
            }
        }
    }
}
