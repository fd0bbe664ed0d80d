using Zenvitor.ScreenRecorder.Recording;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// Makes the record for a recording type.
    /// </summary>
    static class RecordFactory
    {
        /// <summary>
        /// Region, full screen and around the mouse record the screen; webcam and audio have their
        /// own records. Any other type gives null.
        /// </summary>
        public static IRecord CreateRecord(enumRecType type)
        {
            RecordBase record;
            switch (type)
            {
                case enumRecType.Region:
                case enumRecType.FullScreen:
                case enumRecType.AroundMouse:
                    record = new ScreenRecord();
                    break;
                case enumRecType.WebCamera:
                    record = new WebcamRecord();
                    break;
                case enumRecType.Audio:
                    record = new AudioRecord();
                    break;
                default:
                    return null;
            }
            record.RecOptions.RecordType = type;
            return record;
        }
    }
}
