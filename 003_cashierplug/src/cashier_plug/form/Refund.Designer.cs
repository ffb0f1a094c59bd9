namespace cashier_plug.form
{
    partial class Refund
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtOrderSN = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.txtRefundFee = new CCWin.SkinControl.SkinTextBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTradeState = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblTotalFee = new System.Windows.Forms.Label();
            this.lblPayType = new System.Windows.Forms.Label();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel33 = new CCWin.SkinControl.SkinLabel();
            this.txtRefundPwd = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtOrderSN
            // 
            this.txtOrderSN.BackColor = System.Drawing.Color.Transparent;
            this.txtOrderSN.DownBack = null;
            this.txtOrderSN.Icon = null;
            this.txtOrderSN.IconIsButton = false;
            this.txtOrderSN.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtOrderSN.IsPasswordChat = '\0';
            this.txtOrderSN.IsSystemPasswordChar = false;
            this.txtOrderSN.Lines = new string[0];
            this.txtOrderSN.Location = new System.Drawing.Point(20, 62);
            this.txtOrderSN.Margin = new System.Windows.Forms.Padding(0);
            this.txtOrderSN.MaxLength = 40;
            this.txtOrderSN.MinimumSize = new System.Drawing.Size(28, 28);
            this.txtOrderSN.MouseBack = null;
            this.txtOrderSN.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtOrderSN.Multiline = true;
            this.txtOrderSN.Name = "txtOrderSN";
            this.txtOrderSN.NormlBack = null;
            this.txtOrderSN.Padding = new System.Windows.Forms.Padding(5, 12, 5, 5);
            this.txtOrderSN.ReadOnly = false;
            this.txtOrderSN.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOrderSN.Size = new System.Drawing.Size(310, 50);
            // 
            // txtOrderSN.BaseText
            // 
            this.txtOrderSN.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOrderSN.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOrderSN.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.txtOrderSN.SkinTxt.HideSelection = false;
            this.txtOrderSN.SkinTxt.Location = new System.Drawing.Point(5, 12);
            this.txtOrderSN.SkinTxt.MaxLength = 40;
            this.txtOrderSN.SkinTxt.Multiline = true;
            this.txtOrderSN.SkinTxt.Name = "BaseText";
            this.txtOrderSN.SkinTxt.ShortcutsEnabled = false;
            this.txtOrderSN.SkinTxt.Size = new System.Drawing.Size(300, 33);
            this.txtOrderSN.SkinTxt.TabIndex = 0;
            this.txtOrderSN.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtOrderSN.SkinTxt.WaterText = "";
            this.txtOrderSN.SkinTxt.WordWrap = false;
            this.txtOrderSN.TabIndex = 65;
            this.txtOrderSN.TabStop = true;
            this.txtOrderSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOrderSN.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtOrderSN.WaterText = "";
            this.txtOrderSN.WordWrap = false;
            // 
            // skinLabel3
            // 
            this.skinLabel3.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel3.BorderColor = System.Drawing.Color.White;
            this.skinLabel3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel3.ForeColor = System.Drawing.Color.OrangeRed;
            this.skinLabel3.Location = new System.Drawing.Point(21, 39);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(177, 20);
            this.skinLabel3.TabIndex = 67;
            this.skinLabel3.Text = "请输入或扫描支付凭证单号";
            // 
            // txtRefundFee
            // 
            this.txtRefundFee.BackColor = System.Drawing.Color.Transparent;
            this.txtRefundFee.DownBack = null;
            this.txtRefundFee.Icon = null;
            this.txtRefundFee.IconIsButton = false;
            this.txtRefundFee.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtRefundFee.IsPasswordChat = '\0';
            this.txtRefundFee.IsSystemPasswordChar = false;
            this.txtRefundFee.Lines = new string[0];
            this.txtRefundFee.Location = new System.Drawing.Point(20, 248);
            this.txtRefundFee.Margin = new System.Windows.Forms.Padding(0);
            this.txtRefundFee.MaxLength = 30;
            this.txtRefundFee.MinimumSize = new System.Drawing.Size(28, 28);
            this.txtRefundFee.MouseBack = null;
            this.txtRefundFee.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtRefundFee.Multiline = true;
            this.txtRefundFee.Name = "txtRefundFee";
            this.txtRefundFee.NormlBack = null;
            this.txtRefundFee.Padding = new System.Windows.Forms.Padding(5, 12, 5, 5);
            this.txtRefundFee.ReadOnly = false;
            this.txtRefundFee.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRefundFee.Size = new System.Drawing.Size(310, 50);
            // 
            // txtRefundFee.BaseText
            // 
            this.txtRefundFee.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRefundFee.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRefundFee.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.txtRefundFee.SkinTxt.Location = new System.Drawing.Point(5, 12);
            this.txtRefundFee.SkinTxt.MaxLength = 30;
            this.txtRefundFee.SkinTxt.Multiline = true;
            this.txtRefundFee.SkinTxt.Name = "BaseText";
            this.txtRefundFee.SkinTxt.Size = new System.Drawing.Size(300, 33);
            this.txtRefundFee.SkinTxt.TabIndex = 0;
            this.txtRefundFee.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtRefundFee.SkinTxt.WaterText = "";
            this.txtRefundFee.TabIndex = 66;
            this.txtRefundFee.TabStop = true;
            this.txtRefundFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRefundFee.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtRefundFee.WaterText = "";
            this.txtRefundFee.WordWrap = true;
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(234, 46, 46);
            this.lblMsg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.lblMsg.Size = new System.Drawing.Size(350, 35);
            this.lblMsg.TabIndex = 70;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg.Visible = false;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSubmit.BaseColor = System.Drawing.Color.FromArgb(57, 159, 251);
            this.btnSubmit.BorderColor = System.Drawing.Color.FromArgb(62, 145, 218);
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSubmit.DownBack = null;
            this.btnSubmit.DownBaseColor = System.Drawing.Color.FromArgb(54, 133, 240);
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.GlowColor = System.Drawing.Color.FromArgb(5, 155, 236);
            this.btnSubmit.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnSubmit.IsDrawGlass = false;
            this.btnSubmit.Location = new System.Drawing.Point(20, 381);
            this.btnSubmit.MouseBack = null;
            this.btnSubmit.MouseBaseColor = System.Drawing.Color.FromArgb(5, 155, 236);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = null;
            this.btnSubmit.Radius = 4;
            this.btnSubmit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSubmit.Size = new System.Drawing.Size(310, 40);
            this.btnSubmit.TabIndex = 69;
            this.btnSubmit.TabStop = false;
            this.btnSubmit.Text = "确认退款";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // skinLabel4
            // 
            this.skinLabel4.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel4.BorderColor = System.Drawing.Color.White;
            this.skinLabel4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel4.ForeColor = System.Drawing.Color.OrangeRed;
            this.skinLabel4.Location = new System.Drawing.Point(21, 225);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(107, 20);
            this.skinLabel4.TabIndex = 68;
            this.skinLabel4.Text = "请输入退款金额";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTradeState);
            this.panel1.Controls.Add(this.lblEndTime);
            this.panel1.Controls.Add(this.lblTotalFee);
            this.panel1.Controls.Add(this.lblPayType);
            this.panel1.Controls.Add(this.skinLabel5);
            this.panel1.Controls.Add(this.skinLabel2);
            this.panel1.Controls.Add(this.skinLabel1);
            this.panel1.Controls.Add(this.skinLabel33);
            this.panel1.Location = new System.Drawing.Point(18, 119);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 100);
            this.panel1.TabIndex = 71;
            // 
            // lblTradeState
            // 
            this.lblTradeState.AutoSize = true;
            this.lblTradeState.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTradeState.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTradeState.Location = new System.Drawing.Point(60, 72);
            this.lblTradeState.Name = "lblTradeState";
            this.lblTradeState.Size = new System.Drawing.Size(51, 20);
            this.lblTradeState.TabIndex = 200;
            this.lblTradeState.Text = "支付宝";
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEndTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblEndTime.Location = new System.Drawing.Point(60, 42);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(51, 20);
            this.lblEndTime.TabIndex = 199;
            this.lblEndTime.Text = "支付宝";
            // 
            // lblTotalFee
            // 
            this.lblTotalFee.AutoSize = true;
            this.lblTotalFee.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTotalFee.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTotalFee.Location = new System.Drawing.Point(233, 11);
            this.lblTotalFee.Name = "lblTotalFee";
            this.lblTotalFee.Size = new System.Drawing.Size(51, 20);
            this.lblTotalFee.TabIndex = 198;
            this.lblTotalFee.Text = "支付宝";
            // 
            // lblPayType
            // 
            this.lblPayType.AutoSize = true;
            this.lblPayType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPayType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblPayType.Location = new System.Drawing.Point(60, 12);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Size = new System.Drawing.Size(51, 20);
            this.lblPayType.TabIndex = 197;
            this.lblPayType.Text = "支付宝";
            // 
            // skinLabel5
            // 
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel5.BorderColor = System.Drawing.Color.White;
            this.skinLabel5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel5.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.skinLabel5.Location = new System.Drawing.Point(3, 72);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(65, 20);
            this.skinLabel5.TabIndex = 196;
            this.skinLabel5.Text = "订单状态";
            // 
            // skinLabel2
            // 
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.White;
            this.skinLabel2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel2.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.skinLabel2.Location = new System.Drawing.Point(3, 42);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(65, 20);
            this.skinLabel2.TabIndex = 195;
            this.skinLabel2.Text = "支付时间";
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel1.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.skinLabel1.Location = new System.Drawing.Point(170, 12);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(65, 20);
            this.skinLabel1.TabIndex = 194;
            this.skinLabel1.Text = "交易金额";
            // 
            // skinLabel33
            // 
            this.skinLabel33.AutoSize = true;
            this.skinLabel33.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel33.BorderColor = System.Drawing.Color.White;
            this.skinLabel33.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel33.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel33.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.skinLabel33.Location = new System.Drawing.Point(3, 12);
            this.skinLabel33.Name = "skinLabel33";
            this.skinLabel33.Size = new System.Drawing.Size(65, 20);
            this.skinLabel33.TabIndex = 193;
            this.skinLabel33.Text = "支付类型";
            // 
            // txtRefundPwd
            // 
            this.txtRefundPwd.BackColor = System.Drawing.Color.Transparent;
            this.txtRefundPwd.DownBack = null;
            this.txtRefundPwd.Icon = null;
            this.txtRefundPwd.IconIsButton = false;
            this.txtRefundPwd.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtRefundPwd.IsPasswordChat = '\0';
            this.txtRefundPwd.IsSystemPasswordChar = true;
            this.txtRefundPwd.Lines = new string[0];
            this.txtRefundPwd.Location = new System.Drawing.Point(20, 326);
            this.txtRefundPwd.Margin = new System.Windows.Forms.Padding(0);
            this.txtRefundPwd.MaxLength = 20;
            this.txtRefundPwd.MinimumSize = new System.Drawing.Size(28, 28);
            this.txtRefundPwd.MouseBack = null;
            this.txtRefundPwd.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtRefundPwd.Multiline = true;
            this.txtRefundPwd.Name = "txtRefundPwd";
            this.txtRefundPwd.NormlBack = null;
            this.txtRefundPwd.Padding = new System.Windows.Forms.Padding(5, 7, 5, 5);
            this.txtRefundPwd.ReadOnly = false;
            this.txtRefundPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRefundPwd.Size = new System.Drawing.Size(310, 40);
            // 
            // txtRefundPwd.BaseText
            // 
            this.txtRefundPwd.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRefundPwd.SkinTxt.CausesValidation = false;
            this.txtRefundPwd.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRefundPwd.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.txtRefundPwd.SkinTxt.Location = new System.Drawing.Point(5, 7);
            this.txtRefundPwd.SkinTxt.MaxLength = 20;
            this.txtRefundPwd.SkinTxt.Multiline = true;
            this.txtRefundPwd.SkinTxt.Name = "BaseText";
            this.txtRefundPwd.SkinTxt.Size = new System.Drawing.Size(300, 28);
            this.txtRefundPwd.SkinTxt.TabIndex = 0;
            this.txtRefundPwd.SkinTxt.TabStop = false;
            this.txtRefundPwd.SkinTxt.UseSystemPasswordChar = true;
            this.txtRefundPwd.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtRefundPwd.SkinTxt.WaterText = "";
            this.txtRefundPwd.SkinTxt.WordWrap = false;
            this.txtRefundPwd.TabIndex = 74;
            this.txtRefundPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRefundPwd.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtRefundPwd.WaterText = "";
            this.txtRefundPwd.WordWrap = false;
            // 
            // skinLabel6
            // 
            this.skinLabel6.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel6.AutoSize = true;
            this.skinLabel6.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel6.BorderColor = System.Drawing.Color.White;
            this.skinLabel6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel6.ForeColor = System.Drawing.Color.OrangeRed;
            this.skinLabel6.Location = new System.Drawing.Point(21, 303);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(107, 20);
            this.skinLabel6.TabIndex = 75;
            this.skinLabel6.Text = "请输入退款密码";
            // 
            // Refund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 430);
            this.Controls.Add(this.txtRefundPwd);
            this.Controls.Add(this.skinLabel6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtOrderSN);
            this.Controls.Add(this.skinLabel3);
            this.Controls.Add(this.txtRefundFee);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.skinLabel4);
            this.Name = "Refund";
            this.Radius = 8;
            this.ShowBorder = false;
            this.ShowInTaskbar = false;
            this.Special = false;
            this.TopMost = false;
            this.Load += new System.EventHandler(this.Refund_Load);
            this.VisibleChanged += new System.EventHandler(this.Refund_VisibleChanged);
            this.Controls.SetChildIndex(this.pic_close, 0);
            this.Controls.SetChildIndex(this.pic_min, 0);
            this.Controls.SetChildIndex(this.skinLabel4, 0);
            this.Controls.SetChildIndex(this.btnSubmit, 0);
            this.Controls.SetChildIndex(this.lblMsg, 0);
            this.Controls.SetChildIndex(this.txtRefundFee, 0);
            this.Controls.SetChildIndex(this.skinLabel3, 0);
            this.Controls.SetChildIndex(this.txtOrderSN, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.skinLabel6, 0);
            this.Controls.SetChildIndex(this.txtRefundPwd, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CCWin.SkinControl.SkinTextBox txtOrderSN;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinTextBox txtRefundFee;
        private System.Windows.Forms.Label lblMsg;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private System.Windows.Forms.Panel panel1;
        private CCWin.SkinControl.SkinLabel skinLabel33;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private System.Windows.Forms.Label lblPayType;
        private System.Windows.Forms.Label lblTradeState;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblTotalFee;
        private CCWin.SkinControl.SkinTextBox txtRefundPwd;
        private CCWin.SkinControl.SkinLabel skinLabel6;
    }
}
