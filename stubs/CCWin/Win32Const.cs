// Stands in for the CSkin skin library: CCWin.Win32.Const, the Win32 constants the windows pass to SetWindowPos.
namespace CCWin.Win32.Const
{
    /// <summary>
    /// SetWindowPos flags.
    /// </summary>
    public static class PInvoke
    {
        /// <summary>Keeps the current size.</summary>
        public const uint SWP_NOSIZE = 0x0001;

        /// <summary>Keeps the current position.</summary>
        public const uint SWP_NOMOVE = 0x0002;

        /// <summary>Does not activate the window.</summary>
        public const uint SWP_NOACTIVATE = 0x0010;
    }
}
