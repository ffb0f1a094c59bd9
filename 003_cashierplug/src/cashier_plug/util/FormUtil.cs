using System;
using System.Drawing;
using System.Windows.Forms;
using cashier_common.util;

namespace cashier_plug.util
{
    /// <summary>
    /// 提示消息
    /// </summary>
    public static class FormUtil
    {
        /// <summary>
        /// 在 owner 上(无 owner 时在屏幕中央)显示一条自动消失的提示; position 为 "LT" 时显示在 owner 左上角
        /// </summary>
        public static void msg(string text, MessageType type = MessageType.tip, Form owner = null, string position = null)
        {
            try
            {
                Control ui = owner ?? FormObject.main;
                if (ui != null && ui.IsHandleCreated && ui.InvokeRequired)
                {
                    ui.BeginInvoke(new Action(() => msg(text, type, owner, position)));
                    return;
                }
                Logger.Default.Info("[提示]{0}", text);
                new Toast(text, type, owner, position).Show();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[提示消息异常]", ex);
            }
        }

        /// <summary>
        /// 提示窗: 不抢焦点, 2 秒后关闭
        /// </summary>
        private class Toast : Form
        {
            private readonly Timer timer;

            public Toast(string text, MessageType type, Form owner, string position)
            {
                string kind = type.ToString().ToLower();
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.Manual;
                BackColor = kind == "error" ? Color.FromArgb(217, 83, 79) : kind == "success" ? Color.FromArgb(92, 184, 92) : Color.FromArgb(64, 64, 64);
                Label label = new Label
                {
                    Text = text,
                    ForeColor = Color.White,
                    Font = new Font("微软雅黑", 11F),
                    AutoSize = true,
                    MaximumSize = new Size(360, 0),
                    Padding = new Padding(12, 8, 12, 8)
                };
                Controls.Add(label);
                ClientSize = label.PreferredSize;
                Rectangle area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
                Location = position == "LT"
                    ? new Point(area.Left + 10, area.Top + 10)
                    : new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
                timer = new Timer { Interval = 2000 };
                timer.Tick += (s, e) => { timer.Stop(); Dispose(); };
                timer.Start();
            }

            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }
        }
    }
}
