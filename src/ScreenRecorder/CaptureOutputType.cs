namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// 截图的后处理
    /// </summary>
    public enum CaptureOutputType
    {
        /// <summary>
        /// Post-processing choices for a finished screenshot, in declared order.
        /// </summary>
        QuickEdit, //快捷编辑
        ImageEditor,//图片编辑器界面编辑
        Clipboard,//粘贴到剪贴板
        File,//保存为文件
    }
}
