namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// 提供给热键注册的处理函数
    /// </summary>
    public delegate void  HotKeyHandler();
}
