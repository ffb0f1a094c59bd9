using System;

namespace cashier_common.util.win32api
{
    /// <summary>
    /// This enum mixes hook ids (the WH_ members) with message numbers (the WM_ members), so the
    /// ranges overlap. WH_KEYBOARD_LL = 13 and WM_GETTEXT = 0x000D share one value. Compare a value
    /// only against members of the kind being handled. The Flags attribute does not make these
    /// values combinable, since they are not distinct bits: for example, WM_LBUTTONDOWN |
    /// WM_LBUTTONUP = 0x0203, which equals WM_LBUTTONDBLCLK.
    /// </summary>
    [Flags()]
    public enum EWindowsMessage
    {
        /// <summary>
        /// 键盘钩子
        /// </summary>
        WH_KEYBOARD = 2,
        /// <summary>
        /// 鼠标钩子
        /// </summary>
        WH_MOUSE = 7,
        /// <summary>
        /// 低级键盘钩子
        /// </summary>
        WH_KEYBOARD_LL = 13,





        /// <summary>
        /// 获取窗口文本。
        /// </summary>
        WM_GETTEXT = 0x000D,
        /// <summary>
        /// 获取窗口文本的长度。
        /// </summary>
        WM_GETTEXTLENGTH = 0x000E,
        /// <summary>
        /// 鼠标移动
        /// </summary>
        WM_MOUSEMOVE = 0x0200,
        /// <summary>
        /// 鼠标左键按下
        /// </summary>
        WM_LBUTTONDOWN = 0x0201,
        /// <summary>
        /// 鼠标右键按下
        /// </summary>
        WM_RBUTTONDOWN = 0x0204,
        /// <summary>
        /// 鼠标中键按下
        /// </summary>
        WM_MBUTTONDOWN = 0x0207,
        /// <summary>
        /// 鼠标左键弹起
        /// </summary>
        WM_LBUTTONUP = 0x0202,
        /// <summary>
        /// 鼠标右键弹起
        /// </summary>
        WM_RBUTTONUP = 0x0205,
        /// <summary>
        /// 鼠标中键弹起
        /// </summary>
        WM_MBUTTONUP = 0x0208,
        /// <summary>
        /// 鼠标左键双击
        /// </summary>
        WM_LBUTTONDBLCLK = 0x0203,
        /// <summary>
        /// 鼠标右键双击
        /// </summary>
        WM_RBUTTONDBLCLK = 0x0206,
        /// <summary>
        /// 鼠标中键双击
        /// </summary>
        WM_MBUTTONDBLCLK = 0x0209,



        /// <summary>
        /// 鼠标滚轮滚动
        /// </summary>
        WM_MOUSEWHEEL = 0x020A,




        /// <summary>
        /// 判断某个键盘键是否正在被按下
        /// </summary>
        WM_KEYDOWN = 0x0100,

        /// <summary>
        /// 判断某个键盘键是否已经被释放
        /// </summary>
        WM_KEYUP = 0x0101,
        /// <summary>
        /// 与WM_KEYDOWN类似
        /// </summary>
        WM_SYSKEYDOWN = 0x0104,
        /// <summary>
        /// 与WM_KEYUP类似"System Key Up",当用户释放一个键时系统键发送这个消息。按住Alt键并通常释放一个键时也发送这个消息。
        /// </summary>
        WM_SYSKEYUP = 0x0105,

        /// <summary>
        /// 热键
        /// </summary>
        WM_HOTKEY = 0x0312,
    }
}
