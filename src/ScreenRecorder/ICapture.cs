using Zenvitor.ScreenRecorder.Drawing;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// 截图功能接口
    /// </summary>
    public interface ICapture
    {
        /// <summary>
        /// When true, the capture result goes to the editor rather than elsewhere.
        /// </summary>
        bool ResultToEditor { get; set; }

        /// <summary>
        /// 按照设置参数进行截图
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        CaptureSurface DoCapture(CaptureArguments args);

        /// <summary>
        /// 重复上次截图
        /// </summary>
        /// <returns></returns>
        CaptureSurface RepeateCapture();
    }
}
