/*
 * Central registry of the program's windows, held in static fields so any thread can reach them.
 * Init creates the standing windows once at startup, and the cashier window is created on first
 * use. The Show methods dereference these fields, so Init must run first. Every Show or Hide does
 * its work through OnUi, which moves onto the main window's thread, and most of them first pass
 * CheckActive so nothing opens on an unactivated or expired terminal.
 */
using System;
using System.Windows.Forms;
using cashier_common.util;
using cashier_plug.form;

namespace cashier_plug.util
{
    /// <summary>
    /// 程序的各个窗口: 由主窗口在启动时创建, 其它窗口通过这里打开
    /// </summary>
    public static class FormObject
    {
        /// <summary>
        /// 隐藏的主窗口
        /// </summary>
        public static Main main;
        /// <summary>
        /// 金额浮窗
        /// </summary>
        public static Led led;
        /// <summary>
        /// 设置
        /// </summary>
        public static Setting setting;
        /// <summary>
        /// 各窗口句柄, 主窗口向它们发送 1988(关闭)/1989(按键) 消息
        /// </summary>
        public static IntPtr payingNoFocusHandle;
        public static IntPtr payingFocusHandle;
        public static IntPtr classKnotHandle;
        public static IntPtr refundHandle;

        /// <summary>
        /// 收银窗口: Config.setting.PayIsFocus 时为 CashierFocus, 否则 CashierNoFocus; 只创建用到的一个
        /// </summary>
        public static CashierFocus payingFocus;
        public static CashierNoFocus payingNoFocus;
        public static ClassKnot classKnot;
        public static Refund refund;
        public static MainRecord mainRecord;

        /// <summary>
        /// A payment flag that several threads read and write; volatile makes each read see the
        /// latest write.
        /// </summary>
        private static volatile int paying = 0;

        /// <summary>
        /// 1: 正在支付
        /// </summary>
        public static int getPaying()
        {
            return paying;
        }

        public static void setPayIng(int value)
        {
            paying = value;
        }

        /// <summary>
        /// 启动时创建各窗口 (不显示)
        /// </summary>
        public static void Init()
        {
            // Fills the fields that ShowLed, ShowSetting, ShowClassKnot, ShowRefund and
            // ShowMainRecord use; calling those before Init dereferences null.
            led = new Led();
            setting = new Setting();
            classKnot = new ClassKnot();
            refund = new Refund();
            mainRecord = new MainRecord();
        }

        /// <summary>
        /// 终端已激活且未过期; 否则打开激活窗口
        /// </summary>
        private static bool CheckActive()
        {
            // Both registration and a valid terminal are needed. On failure the activation dialog
            // opens modally and false is still returned, so the requested window stays closed even
            // if activation succeeds in that dialog.
            if (Common.isReg() && Config.terminal.Validity)
            {
                return true;
            }
            ShowActivate();
            return false;
        }

        private static void OnUi(Action action)
        {
            // When main is null, or the call is already on main's thread, the action runs inline.
            // Invoke is synchronous, so the calling thread waits until the action finishes,
            // including any modal dialog it opens.
            if (main != null && main.InvokeRequired)
            {
                main.Invoke(action);
                return;
            }
            action();
        }

        private static void Front(Form form)
        {
            // A minimized window is restored first so that Show and BringToFront actually bring it
            // into view.
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.Show();
            form.BringToFront();
        }

        /// <summary>
        /// 收银窗口, 按 Config.setting.PayIsFocus 第一次用到时创建
        /// </summary>
        private static void Paying(Action<CashierFocus> focus, Action<CashierNoFocus> noFocus)
        {
            // PayIsFocus is read only while neither window exists. After that the created window
            // is reused, and a later change of PayIsFocus has no effect here.
            if (payingFocus == null && payingNoFocus == null)
            {
                if (Config.setting.PayIsFocus)
                {
                    payingFocus = new CashierFocus();
                }
                else
                {
                    payingNoFocus = new CashierNoFocus();
                }
            }
            if (payingFocus != null)
            {
                Front(payingFocus);
                focus(payingFocus);
            }
            else
            {
                Front(payingNoFocus);
                noFocus(payingNoFocus);
            }
        }

        /// <summary>
        /// 打开收银窗口, 金额取自浮窗
        /// </summary>
        public static void ShowPaying()
        {
            OnUi(() =>
            {
                if (CheckActive())
                {
                    Paying(f => f.DoPay(), f => f.DoPay());
                }
            });
        }

        /// <summary>
        /// 扫到付款码 (或 "MemberRecharge" 会员储值) 时打开收银窗口
        /// </summary>
        public static void ShowPaying(string payCode)
        {
            OnUi(() =>
            {
                if (CheckActive())
                {
                    // Both lambdas capture payCode, but only the one matching the window that
                    // exists runs.
                    Paying(f => f.DoPay(payCode), f => f.DoPay(payCode));
                }
            });
        }

        /// <summary>
        /// 对账
        /// </summary>
        public static void ShowMainRecord()
        {
            OnUi(() =>
            {
                if (CheckActive())
                {
                    Front(mainRecord);
                }
            });
        }

        /// <summary>
        /// 班结
        /// </summary>
        public static void ShowClassKnot()
        {
            OnUi(() =>
            {
                if (CheckActive())
                {
                    Front(classKnot);
                }
            });
        }

        /// <summary>
        /// 退款; orderNo 不为空时直接查询该订单
        /// </summary>
        public static void ShowRefund(string orderNo)
        {
            OnUi(() =>
            {
                if (!CheckActive())
                {
                    return;
                }
                Front(refund);
                // With a null or empty orderNo the refund window opens without looking up an
                // order.
                if (!string.IsNullOrEmpty(orderNo))
                {
                    refund.OrderListRefund(orderNo);
                }
            });
        }

        /// <summary>
        /// 设置
        /// </summary>
        public static void ShowSetting()
        {
            // Settings skip CheckActive, so they can still be opened on an unactivated terminal.
            OnUi(() => Front(setting));
        }

        /// <summary>
        /// 激活窗口
        /// </summary>
        public static void ShowActivate()
        {
            OnUi(() =>
            {
                // A new dialog is created on each call and disposed as soon as ShowDialog returns.
                using (var form = new FrmActivate())
                {
                    form.ShowDialog();
                }
            });
        }

        /// <summary>
        /// 退款密码设置窗口
        /// </summary>
        public static void ShowRefundPwd()
        {
            OnUi(() =>
            {
                using (var form = new FrmRefundPwd())
                {
                    form.ShowDialog();
                }
            });
        }

        /// <summary>
        /// 显示金额浮窗
        /// </summary>
        public static void ShowLed()
        {
            OnUi(() =>
            {
                led.Show();
            });
        }

        /// <summary>
        /// 隐藏金额浮窗
        /// </summary>
        public static void HideLed()
        {
            OnUi(() => led.Hide());
        }

        /// <summary>
        /// 切换到窗口识别(2)或图像识别(1)取金额时显示浮窗, 以便看到识别出的金额
        /// </summary>
        public static void ShowToolLed(int type)
        {
            Logger.Default.Info("[金额识别浮窗]:{0}", type);
            // type is only logged; the floating window is shown for any value.
            OnUi(() => led.Show());
        }
    }
}
