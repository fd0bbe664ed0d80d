using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// 屏幕录制功能接口
    /// </summary>
    interface IRecord
    {
        /// <summary>
        /// 录制配置选项
        /// </summary>
        Rec.Option RecOptions { get; }

        /// <summary>
        /// 录制视频的格式
        /// </summary>
        string FileFormat { get; set; }

        /// <summary>
        /// 录制屏幕设备
        /// </summary>
        string ScreenDevice { get; set; }

        bool HasToolbar { get; set; }
        bool ToolbarVisible { get; }


        /// <summary>
        /// Whether the recording area intersects the application's own interface.
        /// </summary>
        bool IntersectInterface { get; }

        bool NeedShowHotkeyReminder { get; }

        /// <summary>
        /// Starts recording; the bool reports whether recording started.
        /// </summary>
        bool DoRecording();
        void ShowToolbar(bool show);//显示或隐藏浮动工具条

        /// <summary>
        /// 缩小化浮动工具条。
        /// </summary>
        /// <param name="mini"></param>
        void MinimizeToolbar(bool mini);

        /// <summary>
        /// 后台运行选项
        /// </summary>
        bool RunInBackground { get; set; }


        /// <summary>
        /// 恢复界面显示
        /// </summary>
        bool ResotoreInterface { get; set; }

        /// <summary>
        /// Hides the gripper used to move the recording region.
        /// </summary>
        void HideMovingGripper();
    }
}
