/*
 * Supplies the VelreDex images and icons for the large resource table by overriding five
 * ProLargeResourceTable properties, each getter returning a ResourceVelreDex member on every read
 * without keeping any state.
 */
using Zenvitor.ScreenRecorder.Resource;

namespace Zenvitor.ScreenRecorder
{
    class VelreDexLargeResourceTable : ProLargeResourceTable
    {
        public override System.Drawing.Image HeaderIcon
        {
            get
            {
                // HeaderIcon and LargeLogo are the only members that differ from the normal table,
                // which returns logo23 and logo128 instead.
                return ResourceVelreDex.logo46;
            }
        }

        public override System.Drawing.Image LargeLogo
        {
            get
            {
                return ResourceVelreDex.logo256;
            }
        }

        public override System.Drawing.Icon AppIcon
        {
            get
            {
                // The app, recording and paused icons match VelreDexNormalResourceTable, so a
                // change here usually belongs there too.
                return ResourceVelreDex.velredex_screen_recorder;
            }
        }

        public override System.Drawing.Icon RecordingIcon
        {
            get
            {
                return ResourceVelreDex.velredex_recording;
            }
        }

        public override System.Drawing.Icon PausedIcon
        {
            get
            {
                return ResourceVelreDex.velredex_paused;
            }
        }
    }
}
