namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// State shown by a DataGridViewStatusCell. None (0) is the idle default of a new cell.
    /// </summary>
    public enum DataGridViewStatus
    {
        None = 0,
        Waiting,
        Processing,
        Completed,
        Failed
    }
}
