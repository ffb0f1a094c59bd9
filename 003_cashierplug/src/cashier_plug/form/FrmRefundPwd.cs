using System;
using System.Drawing;
using System.Windows.Forms;
using cashier_common.util;
using cashier_plug.util;

namespace cashier_plug.form
{
    /// <summary>
    /// 退款密码 (Config.terminal.RefundPwd); 新密码为空表示不再需要退款密码
    /// </summary>
    public class FrmRefundPwd : BaseForm
    {
        private readonly TextBox txtOldPwd = new TextBox();
        private readonly TextBox txtNewPwd = new TextBox();
        private readonly TextBox txtConfirmPwd = new TextBox();
        private readonly Label lblMsg = new Label();

        public FrmRefundPwd()
        {
            Text = "退款密码";
            ClientSize = new Size(360, 240);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ShowInTaskbar = false;
            Font = new Font("微软雅黑", 10F);
            CaptionFont = new Font("微软雅黑", 12F, FontStyle.Bold);
            TitleOffset = new Point(20, 12);
            bool hasPwd = !string.IsNullOrEmpty(Config.terminal.RefundPwd);
            int y = 55;
            if (hasPwd)
            {
                AddRow("原密码", txtOldPwd, y);
                y += 40;
            }
            AddRow("新密码", txtNewPwd, y);
            AddRow("确认密码", txtConfirmPwd, y + 40);
            Button btnSave = new Button { Text = "保存", Location = new Point(240, 180), Size = new Size(90, 32) };
            btnSave.Click += btnSave_Click;
            Controls.Add(btnSave);
            lblMsg.Location = new Point(20, 186);
            lblMsg.Size = new Size(210, 40);
            lblMsg.ForeColor = Color.Red;
            Controls.Add(lblMsg);
            AcceptButton = btnSave;
            pic_size();
            pic_min.Visible = false;
        }

        private void AddRow(string label, TextBox box, int y)
        {
            Controls.Add(new Label { Text = label, Location = new Point(20, y + 4), AutoSize = true });
            box.Location = new Point(110, y);
            box.Size = new Size(220, 26);
            box.UseSystemPasswordChar = true;
            Controls.Add(box);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Config.terminal.RefundPwd) && txtOldPwd.Text != Config.terminal.RefundPwd)
            {
                lblMsg.Text = "原密码错误";
                return;
            }
            if (txtNewPwd.Text != txtConfirmPwd.Text)
            {
                lblMsg.Text = "两次输入的密码不一致";
                return;
            }
            Config.terminal.RefundPwd = txtNewPwd.Text.Trim();
            Config.SaveT(Config.terminal);
            FormUtil.msg("退款密码已保存", MessageType.success, FormObject.main);
            Close();
        }
    }
}
