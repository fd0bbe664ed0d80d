namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// 由用于指定 保存匹配规则
    /// </summary>
    public enum FileNameRule
    {
        /// <summary>
        /// How a saved screenshot's file name is built, chosen by the user.
        /// </summary>
        Simple,
        Datetime,
        Number,
        Pattern,
    }
}
