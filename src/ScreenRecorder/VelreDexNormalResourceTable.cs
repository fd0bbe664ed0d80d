/*
 * Supplies the VelreDex images and icons for the normal resource table, overriding five
 * ProNormalResourceTable properties whose getters each return a ResourceVelreDex member on every
 * read.
 */
using Zenvitor.ScreenRecorder.Resource;

namespace Zenvitor.ScreenRecorder
{
    class VelreDexNormalResourceTable : ProNormalResourceTable
    {
        public override System.Drawing.Image HeaderIcon
        {
            get
            {
                // Uses logo23 here and logo128 in LargeLogo, where the large table uses logo46 and
                // logo256, so editing one table leaves the other unchanged.
                return ResourceVelreDex.logo23;
            }
        }

        public override System.Drawing.Image LargeLogo
        {
            get
            {
                return ResourceVelreDex.logo128;
            }
        }

        public override System.Drawing.Icon AppIcon
        {
            get
            {
                // This icon, like the recording and paused icons, is shared with the large table,
                // so replacing it means editing both classes.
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
