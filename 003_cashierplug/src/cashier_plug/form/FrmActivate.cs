using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using cashier_common.util;
using cashier_core.merchant;
using cashier_core.merchant.result;
using cashier_plug.util;

namespace cashier_plug.form
{
    /// <summary>
    /// 终端激活: 激活码 → MerchantApiUtil.activation → Config.terminal
    /// </summary>
    public class FrmActivate : BaseForm
    {
        private readonly TextBox txtCode = new TextBox();
        private readonly Button btnActive = new Button();
        private readonly Label lblMsg = new Label();

        public FrmActivate()
        {
            Text = "终端激活";
            ClientSize = new Size(380, 190);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ShowInTaskbar = false;
            Font = new Font("微软雅黑", 10F);
            CaptionFont = new Font("微软雅黑", 12F, FontStyle.Bold);
            TitleOffset = new Point(20, 12);
            Controls.Add(new Label { Text = "激活码", Location = new Point(20, 62), AutoSize = true });
            txtCode.Location = new Point(90, 58);
            txtCode.Size = new Size(260, 26);
            txtCode.Name = "txtCode";
            btnActive.Text = "激活";
            btnActive.Name = "btnActive";
            btnActive.Location = new Point(250, 100);
            btnActive.Size = new Size(100, 32);
            btnActive.Click += btnActive_Click;
            lblMsg.Name = "lblMsg";
            lblMsg.Location = new Point(20, 142);
            lblMsg.Size = new Size(340, 40);
            lblMsg.ForeColor = Color.Red;
            Controls.Add(txtCode);
            Controls.Add(btnActive);
            Controls.Add(lblMsg);
            AcceptButton = btnActive;
            pic_size();
            pic_min.Visible = false;
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                lblMsg.Text = "请输入激活码";
                return;
            }
            btnActive.Enabled = false;
            lblMsg.Text = "正在激活...";
            Task.Factory.StartNew(() =>
            {
                try
                {
                    TerminalInfoResult info = MerchantApiUtil.activation(code);
                    if (info == null)
                    {
                        throw new Exception("激活失败");
                    }
                    Config.terminal.code = code;
                    Config.terminal.mchNo = info.mchNo;
                    Config.terminal.mchName = info.mchName;
                    Config.terminal.storeId = info.storeId;
                    Config.terminal.storeName = info.storeName;
                    Config.terminal.appId = info.appId;
                    Config.terminal.trmName = info.appName;
                    Config.terminal.appSecret = info.appSecret;
                    Config.terminal.provider = info.provider;
                    Config.terminal.payUrl = info.payUrl;
                    Config.terminal.Validity = true;
                    Config.SaveT(Config.terminal);
                    Logger.Default.Info("[激活成功]:{0}", code);
                    BeginInvoke(new Action(() =>
                    {
                        FormUtil.msg("激活成功", MessageType.success, FormObject.main);
                        Close();
                    }));
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[激活失败]", ex);
                    BeginInvoke(new Action(() =>
                    {
                        lblMsg.Text = ex.Message;
                        btnActive.Enabled = true;
                    }));
                }
            });
        }
    }
}
