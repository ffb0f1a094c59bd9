using cashier_common.util;
using cashier_plug.util.sync.cap;
using System;
using System.Linq;
using System.Windows.Forms;

namespace cashier_plug.util.sync
{
    /// <summary>
    /// Tells whether the POS is settling: its settlement key (Config.setting.SyncAmountKey) was
    /// pressed within the last second, or one of its settlement windows (Config.setting.SyncAmountWins,
    /// titles separated by commas) is open.
    /// </summary>
    public static class WindowsDisCheckSettlement
    {
        private static DateTime _keyPressed = DateTime.MinValue;
        private static bool _failed;

        /// <summary>
        /// True while the POS is settling, so the amount is shown; true as well where the check cannot be made.
        /// </summary>
        public static bool CheckWin()
        {
            if (_failed)
            {
                return true;
            }
            try
            {
                Keys key;
                if (Enum.TryParse(Config.setting.SyncAmountKey, out key) && (User32.GetAsyncKeyState((int)key) & 0x8000) != 0)
                {
                    _keyPressed = DateTime.Now;
                }
                if ((DateTime.Now - _keyPressed).TotalMilliseconds < 1000)
                {
                    return true;
                }
                var titles = (Config.setting.SyncAmountWins ?? "").Split(new[] { ',', '，', '|', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
                bool found = false;
                User32.EnumWindows((hWnd, l) =>
                {
                    if (User32.IsWindowVisible(hWnd))
                    {
                        var title = User32.GetText(hWnd);
                        if (titles.Any(t => title.Contains(t)))
                        {
                            found = true;
                            return false;
                        }
                    }
                    return true;
                }, IntPtr.Zero);
                return found;
            }
            catch (Exception ex)
            {
                // Called every 100 ms: a missing user32 (EntryPointNotFoundException under Mono) is logged once.
                _failed = true;
                Logger.Default.Error("[结算窗口检测异常]", ex);
                return true;
            }
        }
    }
}
