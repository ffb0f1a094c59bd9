using cashier_common.util.win32api;
using System.Drawing;

namespace cashier_plug.util.sync.cap
{
    /// <summary>
    /// What the window capture reads: in dynamic mode the chosen window (found again by its path
    /// from the top-level window), in static mode the window under a fixed screen point. Kept as
    /// JSON in Config.setting.winConfigStr (written by Config.SetCaptureInfo).
    /// </summary>
    public class IntelligenceConfig
    {
        /// <summary>
        /// Static (a screen point) or dynamic (a window).
        /// </summary>
        public EIntelligenceMode Mode { get; set; }

        /// <summary>
        /// Classic reads the window's text; enhanced also reads its picture when the text holds no amount.
        /// </summary>
        public EDynamicCaptureMode DynamicCaptureMode { get; set; } = EDynamicCaptureMode.Classic;

        /// <summary>
        /// The point read in static mode.
        /// </summary>
        public Point StaticCursorPoint { get; set; }

        /// <summary>
        /// The window read in dynamic mode and its parents, top-level window first.
        /// </summary>
        public WindowSelectorInfoList DynamicWindowInfo { get; set; }

        /// <summary>
        /// Reads the given window (dynamic mode).
        /// </summary>
        public void FromWinInfo(Win32.WinInfo winInfo)
        {
            Mode = EIntelligenceMode.Dynamic;
            DynamicWindowInfo = new WindowSelectorInfoList { winInfo };
        }

        /// <summary>
        /// Reads the window under the given screen point (static mode).
        /// </summary>
        public void FromCursorPoint(Point point)
        {
            Mode = EIntelligenceMode.Static;
            StaticCursorPoint = point;
        }
    }
}
