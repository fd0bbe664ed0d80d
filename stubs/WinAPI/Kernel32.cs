// Stand-in for the maker's Zenvitor.WinAPI.Kernel32 (a kernel32.dll wrapper): only GetTickCount,
// from the managed tick count, since kernel32.dll does not exist on Linux.
namespace Zenvitor.WinAPI
{
    public static class Kernel32
    {
        /// <summary>
        /// Milliseconds since the system started; wraps like the Windows call.
        /// </summary>
        public static uint GetTickCount()
        {
            return unchecked((uint)System.Environment.TickCount);
        }
    }
}
