using System.Collections.Generic;

namespace cashier_common.util.win32api
{
    /// <summary>
    /// The window chosen for amount capture and its parents, from the top-level window down to
    /// the chosen one, so that the capture can find it again.
    /// </summary>
    public class WindowSelectorInfoList : List<Win32.WinInfo>
    {
    }
}
