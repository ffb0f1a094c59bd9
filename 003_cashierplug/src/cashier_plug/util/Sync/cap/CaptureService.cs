using cashier_common.util;
using cashier_common.util.win32api;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace cashier_plug.util.sync.cap
{
    /// <summary>
    /// The window capture amount source.
    /// </summary>
    public static class CaptureService
    {
        /// <summary>
        /// The capture the Led display and the settings use.
        /// </summary>
        public static readonly CaptureHelper captureHelper = new CaptureHelper();
    }

    /// <summary>
    /// Reads the amount from the POS window's text with the Win32 calls, twice a second, and
    /// raises it when it changes.
    /// </summary>
    public class CaptureHelper
    {
        private static readonly Regex AmountPattern = new Regex("[0-9][0-9,]*(?:[.][0-9]+)?");
        private readonly object _sync = new object();
        private IntelligenceConfig _config;
        private Thread _thread;
        private volatile object _current;

        /// <summary>
        /// Raised with each new amount read.
        /// </summary>
        public event EventHandler<CapturedAmountEventArgs> OnCaptured;

        /// <summary>
        /// Sets what Start reads.
        /// </summary>
        public void SetConfig(IntelligenceConfig config)
        {
            _config = config;
        }

        /// <summary>
        /// Starts reading; a running capture is stopped first.
        /// </summary>
        public void Start()
        {
            lock (_sync)
            {
                Stop();
                if (_config == null)
                {
                    return;
                }
                var token = new object();
                _current = token;
                _thread = new Thread(() => Run(token, _config)) { IsBackground = true, Name = "CaptureHelper" };
                _thread.Start();
            }
        }

        /// <summary>
        /// Stops reading.
        /// </summary>
        public void Stop()
        {
            lock (_sync)
            {
                _current = null;
                var thread = _thread;
                _thread = null;
                if (thread != null && thread != Thread.CurrentThread)
                {
                    thread.Join(1000);
                }
            }
        }

        /// <summary>
        /// Reads the text of the window the list leads to once and hands it to the callback.
        /// </summary>
        public void DynamicCapture(WindowSelectorInfoList windowInfo, Action<CapturedTextResult> callback)
        {
            var result = new CapturedTextResult();
            try
            {
                var hWnd = FindWindow(windowInfo);
                if (hWnd != IntPtr.Zero)
                {
                    result.CapturedText = User32.GetText(hWnd);
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[窗口抓取异常]", ex);
            }
            callback?.Invoke(result);
        }

        /// <summary>
        /// Reads the text of the window under the screen point once and hands it to the callback.
        /// </summary>
        public void StaticCapture(Point point, Action<CapturedTextResult> callback)
        {
            var result = new CapturedTextResult();
            try
            {
                result.CapturedText = User32.GetText(User32.WindowFromPoint(new User32.POINT { X = point.X, Y = point.Y }));
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[窗口抓取异常]", ex);
            }
            callback?.Invoke(result);
        }

        /// <summary>
        /// Looks through the visible windows and their controls for those whose text holds the amount.
        /// </summary>
        public void FindWindowsContaining(string amountText, Action<WindowSearchResult> callback)
        {
            var result = new WindowSearchResult();
            try
            {
                var amount = amountText.Trim();
                User32.EnumWindows((top, l) =>
                {
                    if (!User32.IsWindowVisible(top))
                    {
                        return true;
                    }
                    Add(result, top, amount);
                    User32.EnumChildWindows(top, (child, l2) =>
                    {
                        Add(result, child, amount);
                        return true;
                    }, IntPtr.Zero);
                    return true;
                }, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[窗口查找异常]", ex);
            }
            callback?.Invoke(result);
        }

        private static void Add(WindowSearchResult result, IntPtr hWnd, string amount)
        {
            var text = User32.GetText(hWnd);
            if (text.Contains(amount))
            {
                result.List.Add(new WindowSearchItem { WinInfo = Info(hWnd), WindowContent = text, WindowHandle = hWnd });
            }
        }

        /// <summary>
        /// The handle, title and class of a window.
        /// </summary>
        internal static Win32.WinInfo Info(IntPtr hWnd)
        {
            return new Win32.WinInfo { hWnd = hWnd, szWindowName = User32.GetText(hWnd), szClassName = User32.GetClass(hWnd) };
        }

        /// <summary>
        /// The window the list leads to: its last handle while that window lives, else found again
        /// from the top-level window down by class (and title where it still matches).
        /// </summary>
        internal static IntPtr FindWindow(WindowSelectorInfoList path)
        {
            if (path == null || path.Count == 0)
            {
                return IntPtr.Zero;
            }
            var last = path[path.Count - 1];
            if (last.hWnd != IntPtr.Zero && User32.IsWindow(last.hWnd) && User32.GetClass(last.hWnd) == last.szClassName)
            {
                return last.hWnd;
            }
            var candidates = new List<IntPtr>();
            User32.EnumWindows((h, l) =>
            {
                candidates.Add(h);
                return true;
            }, IntPtr.Zero);
            var found = Match(candidates, path[0]);
            for (int i = 1; i < path.Count && found != IntPtr.Zero; i++)
            {
                var parent = found;
                var children = new List<IntPtr>();
                User32.EnumChildWindows(parent, (h, l) =>
                {
                    if (User32.GetParent(h) == parent)
                    {
                        children.Add(h);
                    }
                    return true;
                }, IntPtr.Zero);
                found = Match(children, path[i]);
            }
            return found;
        }

        private static IntPtr Match(List<IntPtr> windows, Win32.WinInfo info)
        {
            var sameClass = windows.Where(h => User32.GetClass(h) == info.szClassName).ToList();
            var sameTitle = sameClass.FirstOrDefault(h => User32.GetText(h) == info.szWindowName);
            return sameTitle != IntPtr.Zero ? sameTitle : sameClass.FirstOrDefault();
        }

        private void Run(object token, IntelligenceConfig config)
        {
            decimal? last = null;
            while (_current == token)
            {
                try
                {
                    var text = Read(config);
                    var matches = AmountPattern.Matches(text ?? "");
                    decimal amount;
                    if (matches.Count > 0 && decimal.TryParse(matches[matches.Count - 1].Value.Replace(",", ""), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out amount)
                        && amount != last && _current == token)
                    {
                        last = amount;
                        OnCaptured?.Invoke(this, new CapturedAmountEventArgs { CapturedValue = amount });
                    }
                }
                catch (Exception ex)
                {
                    // Where user32 is absent (EntryPointNotFoundException, DllNotFoundException) the capture ends.
                    Logger.Default.Error("[窗口抓取异常]", ex);
                    if (ex is EntryPointNotFoundException || ex is DllNotFoundException)
                    {
                        return;
                    }
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// The text read by the configuration; in enhanced mode a window whose text holds no amount is read from its picture.
        /// </summary>
        private static string Read(IntelligenceConfig config)
        {
            IntPtr hWnd = config.Mode == EIntelligenceMode.Dynamic
                ? FindWindow(config.DynamicWindowInfo)
                : User32.WindowFromPoint(new User32.POINT { X = config.StaticCursorPoint.X, Y = config.StaticCursorPoint.Y });
            if (hWnd == IntPtr.Zero)
            {
                return "";
            }
            var text = User32.GetText(hWnd);
            if (config.DynamicCaptureMode == EDynamicCaptureMode.Enhanced && !AmountPattern.IsMatch(text))
            {
                text = ReadPicture(hWnd);
            }
            return text;
        }

        /// <summary>
        /// Renders the window through the DWM (also when covered) and hands the picture to the OCR engine.
        /// </summary>
        private static string ReadPicture(IntPtr hWnd)
        {
            var rect = new Win32.Rect();
            Win32.GetWindowRect(hWnd, ref rect);
            int width = rect.right - rect.left, height = rect.bottom - rect.top;
            if (width <= 0 || height <= 0)
            {
                return "";
            }
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    var hdc = g.GetHdc();
                    User32.PrintWindow(hWnd, hdc, User32.PW_RENDERFULLCONTENT);
                    g.ReleaseHdc(hdc);
                }
                return global::ocr.OcrEngine.Instance.DetectText(bitmap);
            }
        }
    }
}
