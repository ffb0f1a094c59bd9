using cashier_common.util;
using cashier_common.util.win32api;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cashier_plug.util.sync.cap
{
    /// <summary>
    /// Picks the POS window by dragging the cross from the settings window onto it: the window
    /// under the cursor is followed while the mouse moves and located when it is released.
    /// </summary>
    public class IntelligenceWindowSelector
    {
        private readonly Form _owner;
        private IntPtr _handle = IntPtr.Zero;
        private bool _topLevel;
        private Cursor _cursor;

        /// <summary>
        /// A selector for the given window, whose own windows are never picked.
        /// </summary>
        public IntelligenceWindowSelector(Form owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Starts a selection from the control the drag starts on; with topLevel the top-level window
        /// under the cursor is picked instead of the control.
        /// </summary>
        public void StartSelect(object sender, bool topLevel)
        {
            _topLevel = topLevel;
            _handle = IntPtr.Zero;
            var control = sender as Control;
            if (control != null)
            {
                _cursor = control.Cursor;
                control.Cursor = Cursors.Cross;
                control.Capture = true;
            }
        }

        /// <summary>
        /// Follows the window under the cursor; gives the cursor's screen position.
        /// </summary>
        public void UpdateCursorHandle(out Point location)
        {
            location = Cursor.Position;
            try
            {
                var hWnd = User32.WindowFromPoint(new User32.POINT { X = location.X, Y = location.Y });
                if (_topLevel && hWnd != IntPtr.Zero)
                {
                    hWnd = User32.GetAncestor(hWnd, User32.GA_ROOT);
                }
                if (hWnd != IntPtr.Zero && !IsOwn(hWnd))
                {
                    _handle = hWnd;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[窗口选择异常]", ex);
            }
        }

        /// <summary>
        /// Gives the cursor's position, the window picked and its path from the top-level window.
        /// </summary>
        public void Locate(out Point location, out Win32.WinInfo winInfo, out WindowSelectorInfoList info)
        {
            UpdateCursorHandle(out location);
            Point ignored;
            LocateWindow(_handle, out ignored, out winInfo, out info);
        }

        /// <summary>
        /// Gives the centre of the window, the window and its path from the top-level window.
        /// </summary>
        public void LocateWindow(IntPtr hWnd, out Point location, out Win32.WinInfo winInfo, out WindowSelectorInfoList info)
        {
            location = Point.Empty;
            winInfo = new Win32.WinInfo();
            info = new WindowSelectorInfoList();
            if (hWnd == IntPtr.Zero)
            {
                return;
            }
            try
            {
                var rect = new Win32.Rect();
                Win32.GetWindowRect(hWnd, ref rect);
                location = new Point((rect.left + rect.right) / 2, (rect.top + rect.bottom) / 2);
                winInfo = CaptureHelper.Info(hWnd);
                for (var h = hWnd; h != IntPtr.Zero; h = User32.GetParent(h))
                {
                    info.Insert(0, CaptureHelper.Info(h));
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[窗口定位异常]", ex);
            }
        }

        /// <summary>
        /// Ends the selection started on the control.
        /// </summary>
        public void StopSelect(object sender)
        {
            var control = sender as Control;
            if (control != null)
            {
                control.Capture = false;
                control.Cursor = _cursor ?? Cursors.Default;
            }
        }

        private bool IsOwn(IntPtr hWnd)
        {
            return _owner != null && _owner.IsHandleCreated && User32.GetAncestor(hWnd, User32.GA_ROOT) == _owner.Handle;
        }
    }
}
