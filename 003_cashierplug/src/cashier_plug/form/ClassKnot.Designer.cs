namespace cashier_plug.form
{
    partial class ClassKnot
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skinLabel33 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.lblDate = new CCWin.SkinControl.SkinLabel();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.lblMerchantName = new CCWin.SkinControl.SkinLabel();
            this.lblStoreName = new CCWin.SkinControl.SkinLabel();
            this.lblTerminalId = new CCWin.SkinControl.SkinLabel();
            this.lblRefundMoney = new CCWin.SkinControl.SkinLabel();
            this.lblRefundNum = new CCWin.SkinControl.SkinLabel();
            this.lblBalance = new CCWin.SkinControl.SkinLabel();
            this.btnOne = new CCWin.SkinControl.SkinButton();
            this.btnTwo = new CCWin.SkinControl.SkinButton();
            this.btnThree = new CCWin.SkinControl.SkinButton();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.lblPayNum = new CCWin.SkinControl.SkinLabel();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.lblPayMoney = new CCWin.SkinControl.SkinLabel();
            this.lblWxMoney = new CCWin.SkinControl.SkinLabel();
            this.lblWxNum = new CCWin.SkinControl.SkinLabel();
            this.skinLabel8 = new CCWin.SkinControl.SkinLabel();
            this.lblAlipayMoney = new CCWin.SkinControl.SkinLabel();
            this.lblAlipayNum = new CCWin.SkinControl.SkinLabel();
            this.skinLabel11 = new CCWin.SkinControl.SkinLabel();
            this.skinLine2 = new CCWin.SkinControl.SkinLine();
            this.lblOtherMoney = new CCWin.SkinControl.SkinLabel();
            this.lblOtherNum = new CCWin.SkinControl.SkinLabel();
            this.skinLabel9 = new CCWin.SkinControl.SkinLabel();
            this.lblYsfMoney = new CCWin.SkinControl.SkinLabel();
            this.lblYsfNum = new CCWin.SkinControl.SkinLabel();
            this.skinLabel10 = new CCWin.SkinControl.SkinLabel();
            this.lblWxRNum = new CCWin.SkinControl.SkinLabel();
            this.lblAlipayRNum = new CCWin.SkinControl.SkinLabel();
            this.lblWxRMoney = new CCWin.SkinControl.SkinLabel();
            this.lblAlipayRMoney = new CCWin.SkinControl.SkinLabel();
            this.skinLine3 = new CCWin.SkinControl.SkinLine();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel13 = new CCWin.SkinControl.SkinLabel();
            this.lblYsfRMoney = new CCWin.SkinControl.SkinLabel();
            this.lblYsfRNum = new CCWin.SkinControl.SkinLabel();
            this.skinLabel14 = new CCWin.SkinControl.SkinLabel();
            this.lblOtherRMoney = new CCWin.SkinControl.SkinLabel();
            this.lblOtherRNum = new CCWin.SkinControl.SkinLabel();
            this.skinLabel17 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel18 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel19 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel20 = new CCWin.SkinControl.SkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).BeginInit();
            this.SuspendLayout();
            // 
            // skinLabel33
            // 
            this.skinLabel33.AutoSize = true;
            this.skinLabel33.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel33.BorderColor = System.Drawing.Color.White;
            this.skinLabel33.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel33.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel33.Location = new System.Drawing.Point(30, 60);
            this.skinLabel33.Name = "skinLabel33";
            this.skinLabel33.Size = new System.Drawing.Size(56, 17);
            this.skinLabel33.TabIndex = 193;
            this.skinLabel33.Text = "商户名称";
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel1.Location = new System.Drawing.Point(30, 85);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(56, 17);
            this.skinLabel1.TabIndex = 194;
            this.skinLabel1.Text = "门店名称";
            // 
            // skinLabel2
            // 
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.White;
            this.skinLabel2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel2.Location = new System.Drawing.Point(30, 110);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(44, 17);
            this.skinLabel2.TabIndex = 195;
            this.skinLabel2.Text = "收银员";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.BorderColor = System.Drawing.Color.White;
            this.lblDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblDate.ForeColor = System.Drawing.Color.Black;
            this.lblDate.Location = new System.Drawing.Point(27, 32);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(295, 20);
            this.lblDate.TabIndex = 196;
            this.lblDate.Text = "2019-06-14 00:00:00 ~ 2019-06-14 59:59:59";
            // 
            // skinLabel5
            // 
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel5.BorderColor = System.Drawing.Color.White;
            this.skinLabel5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel5.Location = new System.Drawing.Point(30, 420);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(56, 17);
            this.skinLabel5.TabIndex = 198;
            this.skinLabel5.Text = "退款合计";
            // 
            // skinLabel6
            // 
            this.skinLabel6.AutoSize = true;
            this.skinLabel6.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel6.BorderColor = System.Drawing.Color.White;
            this.skinLabel6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel6.Location = new System.Drawing.Point(30, 445);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(32, 17);
            this.skinLabel6.TabIndex = 199;
            this.skinLabel6.Text = "实收";
            // 
            // lblMerchantName
            // 
            this.lblMerchantName.AutoSize = true;
            this.lblMerchantName.BackColor = System.Drawing.Color.Transparent;
            this.lblMerchantName.BorderColor = System.Drawing.Color.White;
            this.lblMerchantName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMerchantName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblMerchantName.ForeColor = System.Drawing.Color.Black;
            this.lblMerchantName.Location = new System.Drawing.Point(99, 59);
            this.lblMerchantName.Name = "lblMerchantName";
            this.lblMerchantName.Size = new System.Drawing.Size(121, 20);
            this.lblMerchantName.TabIndex = 200;
            this.lblMerchantName.Text = "商户名称商户名称";
            // 
            // lblStoreName
            // 
            this.lblStoreName.AutoSize = true;
            this.lblStoreName.BackColor = System.Drawing.Color.Transparent;
            this.lblStoreName.BorderColor = System.Drawing.Color.White;
            this.lblStoreName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblStoreName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblStoreName.ForeColor = System.Drawing.Color.Black;
            this.lblStoreName.Location = new System.Drawing.Point(99, 84);
            this.lblStoreName.Name = "lblStoreName";
            this.lblStoreName.Size = new System.Drawing.Size(121, 20);
            this.lblStoreName.TabIndex = 201;
            this.lblStoreName.Text = "商户名称商户名称";
            // 
            // lblTerminalId
            // 
            this.lblTerminalId.AutoSize = true;
            this.lblTerminalId.BackColor = System.Drawing.Color.Transparent;
            this.lblTerminalId.BorderColor = System.Drawing.Color.White;
            this.lblTerminalId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTerminalId.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTerminalId.ForeColor = System.Drawing.Color.Black;
            this.lblTerminalId.Location = new System.Drawing.Point(99, 109);
            this.lblTerminalId.Name = "lblTerminalId";
            this.lblTerminalId.Size = new System.Drawing.Size(121, 20);
            this.lblTerminalId.TabIndex = 202;
            this.lblTerminalId.Text = "商户名称商户名称";
            // 
            // lblRefundMoney
            // 
            this.lblRefundMoney.AutoSize = true;
            this.lblRefundMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblRefundMoney.BorderColor = System.Drawing.Color.White;
            this.lblRefundMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblRefundMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblRefundMoney.ForeColor = System.Drawing.Color.Black;
            this.lblRefundMoney.Location = new System.Drawing.Point(221, 419);
            this.lblRefundMoney.Name = "lblRefundMoney";
            this.lblRefundMoney.Size = new System.Drawing.Size(35, 20);
            this.lblRefundMoney.TabIndex = 206;
            this.lblRefundMoney.Text = "0 元";
            // 
            // lblRefundNum
            // 
            this.lblRefundNum.AutoSize = true;
            this.lblRefundNum.BackColor = System.Drawing.Color.Transparent;
            this.lblRefundNum.BorderColor = System.Drawing.Color.White;
            this.lblRefundNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblRefundNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblRefundNum.ForeColor = System.Drawing.Color.Black;
            this.lblRefundNum.Location = new System.Drawing.Point(104, 419);
            this.lblRefundNum.Name = "lblRefundNum";
            this.lblRefundNum.Size = new System.Drawing.Size(35, 20);
            this.lblRefundNum.TabIndex = 205;
            this.lblRefundNum.Text = "0 笔";
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBalance.BorderColor = System.Drawing.Color.White;
            this.lblBalance.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBalance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblBalance.ForeColor = System.Drawing.Color.Black;
            this.lblBalance.Location = new System.Drawing.Point(221, 444);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(35, 20);
            this.lblBalance.TabIndex = 207;
            this.lblBalance.Text = "0 元";
            // 
            // btnOne
            // 
            this.btnOne.BackColor = System.Drawing.Color.Transparent;
            this.btnOne.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOne.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(159)))), ((int)(((byte)(251)))));
            this.btnOne.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(145)))), ((int)(((byte)(218)))));
            this.btnOne.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOne.DownBack = null;
            this.btnOne.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(133)))), ((int)(((byte)(240)))));
            this.btnOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOne.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOne.ForeColor = System.Drawing.Color.White;
            this.btnOne.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(155)))), ((int)(((byte)(236)))));
            this.btnOne.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnOne.IsDrawGlass = false;
            this.btnOne.Location = new System.Drawing.Point(40, 471);
            this.btnOne.MouseBack = null;
            this.btnOne.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(155)))), ((int)(((byte)(236)))));
            this.btnOne.Name = "btnOne";
            this.btnOne.NormlBack = null;
            this.btnOne.Radius = 4;
            this.btnOne.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnOne.Size = new System.Drawing.Size(94, 25);
            this.btnOne.TabIndex = 208;
            this.btnOne.TabStop = false;
            this.btnOne.Text = "交班(1)";
            this.btnOne.UseVisualStyleBackColor = false;
            this.btnOne.Click += new System.EventHandler(this.btnOne_Click);
            // 
            // btnTwo
            // 
            this.btnTwo.BackColor = System.Drawing.Color.Transparent;
            this.btnTwo.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTwo.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(159)))), ((int)(((byte)(251)))));
            this.btnTwo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(145)))), ((int)(((byte)(218)))));
            this.btnTwo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTwo.DownBack = null;
            this.btnTwo.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(133)))), ((int)(((byte)(240)))));
            this.btnTwo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTwo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnTwo.ForeColor = System.Drawing.Color.White;
            this.btnTwo.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(155)))), ((int)(((byte)(236)))));
            this.btnTwo.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnTwo.IsDrawGlass = false;
            this.btnTwo.Location = new System.Drawing.Point(249, 2);
            this.btnTwo.MouseBack = null;
            this.btnTwo.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(155)))), ((int)(((byte)(236)))));
            this.btnTwo.Name = "btnTwo";
            this.btnTwo.NormlBack = null;
            this.btnTwo.Radius = 4;
            this.btnTwo.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTwo.Size = new System.Drawing.Size(94, 25);
            this.btnTwo.TabIndex = 209;
            this.btnTwo.TabStop = false;
            this.btnTwo.Text = "打印报表(2)";
            this.btnTwo.UseVisualStyleBackColor = false;
            this.btnTwo.Visible = false;
            this.btnTwo.Click += new System.EventHandler(this.btnTwo_Click);
            // 
            // btnThree
            // 
            this.btnThree.BackColor = System.Drawing.Color.Transparent;
            this.btnThree.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnThree.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(159)))), ((int)(((byte)(251)))));
            this.btnThree.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(145)))), ((int)(((byte)(218)))));
            this.btnThree.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnThree.DownBack = null;
            this.btnThree.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(133)))), ((int)(((byte)(240)))));
            this.btnThree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThree.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnThree.ForeColor = System.Drawing.Color.White;
            this.btnThree.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(155)))), ((int)(((byte)(236)))));
            this.btnThree.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnThree.IsDrawGlass = false;
            this.btnThree.Location = new System.Drawing.Point(197, 471);
            this.btnThree.MouseBack = null;
            this.btnThree.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(155)))), ((int)(((byte)(236)))));
            this.btnThree.Name = "btnThree";
            this.btnThree.NormlBack = null;
            this.btnThree.Radius = 4;
            this.btnThree.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnThree.Size = new System.Drawing.Size(94, 25);
            this.btnThree.TabIndex = 210;
            this.btnThree.TabStop = false;
            this.btnThree.Text = "关闭(2)";
            this.btnThree.UseVisualStyleBackColor = false;
            this.btnThree.Click += new System.EventHandler(this.btnThree_Click);
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.Green;
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(25, 139);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(300, 10);
            this.skinLine1.TabIndex = 211;
            this.skinLine1.Text = "收款";
            // 
            // lblPayNum
            // 
            this.lblPayNum.AutoSize = true;
            this.lblPayNum.BackColor = System.Drawing.Color.Transparent;
            this.lblPayNum.BorderColor = System.Drawing.Color.White;
            this.lblPayNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPayNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblPayNum.ForeColor = System.Drawing.Color.Black;
            this.lblPayNum.Location = new System.Drawing.Point(104, 394);
            this.lblPayNum.Name = "lblPayNum";
            this.lblPayNum.Size = new System.Drawing.Size(35, 20);
            this.lblPayNum.TabIndex = 203;
            this.lblPayNum.Text = "0 笔";
            // 
            // skinLabel4
            // 
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel4.BorderColor = System.Drawing.Color.White;
            this.skinLabel4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel4.Location = new System.Drawing.Point(30, 395);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(56, 17);
            this.skinLabel4.TabIndex = 197;
            this.skinLabel4.Text = "收款合计";
            // 
            // lblPayMoney
            // 
            this.lblPayMoney.AutoSize = true;
            this.lblPayMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblPayMoney.BorderColor = System.Drawing.Color.White;
            this.lblPayMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPayMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblPayMoney.ForeColor = System.Drawing.Color.Black;
            this.lblPayMoney.Location = new System.Drawing.Point(221, 394);
            this.lblPayMoney.Name = "lblPayMoney";
            this.lblPayMoney.Size = new System.Drawing.Size(35, 20);
            this.lblPayMoney.TabIndex = 204;
            this.lblPayMoney.Text = "0 元";
            // 
            // lblWxMoney
            // 
            this.lblWxMoney.AutoSize = true;
            this.lblWxMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblWxMoney.BorderColor = System.Drawing.Color.White;
            this.lblWxMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWxMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblWxMoney.ForeColor = System.Drawing.Color.Black;
            this.lblWxMoney.Location = new System.Drawing.Point(221, 153);
            this.lblWxMoney.Name = "lblWxMoney";
            this.lblWxMoney.Size = new System.Drawing.Size(35, 20);
            this.lblWxMoney.TabIndex = 214;
            this.lblWxMoney.Text = "0 元";
            // 
            // lblWxNum
            // 
            this.lblWxNum.AutoSize = true;
            this.lblWxNum.BackColor = System.Drawing.Color.Transparent;
            this.lblWxNum.BorderColor = System.Drawing.Color.White;
            this.lblWxNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWxNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblWxNum.ForeColor = System.Drawing.Color.Black;
            this.lblWxNum.Location = new System.Drawing.Point(104, 153);
            this.lblWxNum.Name = "lblWxNum";
            this.lblWxNum.Size = new System.Drawing.Size(35, 20);
            this.lblWxNum.TabIndex = 213;
            this.lblWxNum.Text = "0 笔";
            // 
            // skinLabel8
            // 
            this.skinLabel8.AutoSize = true;
            this.skinLabel8.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel8.BorderColor = System.Drawing.Color.White;
            this.skinLabel8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel8.Location = new System.Drawing.Point(30, 154);
            this.skinLabel8.Name = "skinLabel8";
            this.skinLabel8.Size = new System.Drawing.Size(32, 17);
            this.skinLabel8.TabIndex = 212;
            this.skinLabel8.Text = "微信";
            // 
            // lblAlipayMoney
            // 
            this.lblAlipayMoney.AutoSize = true;
            this.lblAlipayMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblAlipayMoney.BorderColor = System.Drawing.Color.White;
            this.lblAlipayMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlipayMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblAlipayMoney.ForeColor = System.Drawing.Color.Black;
            this.lblAlipayMoney.Location = new System.Drawing.Point(221, 178);
            this.lblAlipayMoney.Name = "lblAlipayMoney";
            this.lblAlipayMoney.Size = new System.Drawing.Size(35, 20);
            this.lblAlipayMoney.TabIndex = 217;
            this.lblAlipayMoney.Text = "0 元";
            // 
            // lblAlipayNum
            // 
            this.lblAlipayNum.AutoSize = true;
            this.lblAlipayNum.BackColor = System.Drawing.Color.Transparent;
            this.lblAlipayNum.BorderColor = System.Drawing.Color.White;
            this.lblAlipayNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlipayNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblAlipayNum.ForeColor = System.Drawing.Color.Black;
            this.lblAlipayNum.Location = new System.Drawing.Point(104, 178);
            this.lblAlipayNum.Name = "lblAlipayNum";
            this.lblAlipayNum.Size = new System.Drawing.Size(35, 20);
            this.lblAlipayNum.TabIndex = 216;
            this.lblAlipayNum.Text = "0 笔";
            // 
            // skinLabel11
            // 
            this.skinLabel11.AutoSize = true;
            this.skinLabel11.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel11.BorderColor = System.Drawing.Color.White;
            this.skinLabel11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel11.Location = new System.Drawing.Point(30, 179);
            this.skinLabel11.Name = "skinLabel11";
            this.skinLabel11.Size = new System.Drawing.Size(44, 17);
            this.skinLabel11.TabIndex = 215;
            this.skinLabel11.Text = "支付宝";
            // 
            // skinLine2
            // 
            this.skinLine2.BackColor = System.Drawing.Color.Transparent;
            this.skinLine2.LineColor = System.Drawing.Color.DarkOrange;
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new System.Drawing.Point(25, 378);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new System.Drawing.Size(300, 10);
            this.skinLine2.TabIndex = 218;
            this.skinLine2.Text = "skinLine2";
            // 
            // lblOtherMoney
            // 
            this.lblOtherMoney.AutoSize = true;
            this.lblOtherMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherMoney.BorderColor = System.Drawing.Color.White;
            this.lblOtherMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOtherMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblOtherMoney.ForeColor = System.Drawing.Color.Black;
            this.lblOtherMoney.Location = new System.Drawing.Point(221, 203);
            this.lblOtherMoney.Name = "lblOtherMoney";
            this.lblOtherMoney.Size = new System.Drawing.Size(35, 20);
            this.lblOtherMoney.TabIndex = 221;
            this.lblOtherMoney.Text = "0 元";
            // 
            // lblOtherNum
            // 
            this.lblOtherNum.AutoSize = true;
            this.lblOtherNum.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherNum.BorderColor = System.Drawing.Color.White;
            this.lblOtherNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOtherNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblOtherNum.ForeColor = System.Drawing.Color.Black;
            this.lblOtherNum.Location = new System.Drawing.Point(104, 203);
            this.lblOtherNum.Name = "lblOtherNum";
            this.lblOtherNum.Size = new System.Drawing.Size(35, 20);
            this.lblOtherNum.TabIndex = 220;
            this.lblOtherNum.Text = "0 笔";
            // 
            // skinLabel9
            // 
            this.skinLabel9.AutoSize = true;
            this.skinLabel9.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel9.BorderColor = System.Drawing.Color.White;
            this.skinLabel9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel9.Location = new System.Drawing.Point(30, 204);
            this.skinLabel9.Name = "skinLabel9";
            this.skinLabel9.Size = new System.Drawing.Size(32, 17);
            this.skinLabel9.TabIndex = 219;
            this.skinLabel9.Text = "其他";
            // 
            // lblYsfMoney
            // 
            this.lblYsfMoney.AutoSize = true;
            this.lblYsfMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblYsfMoney.BorderColor = System.Drawing.Color.White;
            this.lblYsfMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblYsfMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblYsfMoney.ForeColor = System.Drawing.Color.Black;
            this.lblYsfMoney.Location = new System.Drawing.Point(221, 228);
            this.lblYsfMoney.Name = "lblYsfMoney";
            this.lblYsfMoney.Size = new System.Drawing.Size(35, 20);
            this.lblYsfMoney.TabIndex = 224;
            this.lblYsfMoney.Text = "0 元";
            // 
            // lblYsfNum
            // 
            this.lblYsfNum.AutoSize = true;
            this.lblYsfNum.BackColor = System.Drawing.Color.Transparent;
            this.lblYsfNum.BorderColor = System.Drawing.Color.White;
            this.lblYsfNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblYsfNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblYsfNum.ForeColor = System.Drawing.Color.Black;
            this.lblYsfNum.Location = new System.Drawing.Point(104, 228);
            this.lblYsfNum.Name = "lblYsfNum";
            this.lblYsfNum.Size = new System.Drawing.Size(35, 20);
            this.lblYsfNum.TabIndex = 223;
            this.lblYsfNum.Text = "0 笔";
            // 
            // skinLabel10
            // 
            this.skinLabel10.AutoSize = true;
            this.skinLabel10.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel10.BorderColor = System.Drawing.Color.White;
            this.skinLabel10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel10.Location = new System.Drawing.Point(30, 229);
            this.skinLabel10.Name = "skinLabel10";
            this.skinLabel10.Size = new System.Drawing.Size(44, 17);
            this.skinLabel10.TabIndex = 222;
            this.skinLabel10.Text = "云闪付";
            // 
            // lblWxRNum
            // 
            this.lblWxRNum.AutoSize = true;
            this.lblWxRNum.BackColor = System.Drawing.Color.Transparent;
            this.lblWxRNum.BorderColor = System.Drawing.Color.White;
            this.lblWxRNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWxRNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblWxRNum.ForeColor = System.Drawing.Color.Black;
            this.lblWxRNum.Location = new System.Drawing.Point(104, 273);
            this.lblWxRNum.Name = "lblWxRNum";
            this.lblWxRNum.Size = new System.Drawing.Size(35, 20);
            this.lblWxRNum.TabIndex = 225;
            this.lblWxRNum.Text = "0 笔";
            // 
            // lblAlipayRNum
            // 
            this.lblAlipayRNum.AutoSize = true;
            this.lblAlipayRNum.BackColor = System.Drawing.Color.Transparent;
            this.lblAlipayRNum.BorderColor = System.Drawing.Color.White;
            this.lblAlipayRNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlipayRNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblAlipayRNum.ForeColor = System.Drawing.Color.Black;
            this.lblAlipayRNum.Location = new System.Drawing.Point(104, 298);
            this.lblAlipayRNum.Name = "lblAlipayRNum";
            this.lblAlipayRNum.Size = new System.Drawing.Size(35, 20);
            this.lblAlipayRNum.TabIndex = 227;
            this.lblAlipayRNum.Text = "0 笔";
            // 
            // lblWxRMoney
            // 
            this.lblWxRMoney.AutoSize = true;
            this.lblWxRMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblWxRMoney.BorderColor = System.Drawing.Color.White;
            this.lblWxRMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWxRMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblWxRMoney.ForeColor = System.Drawing.Color.Black;
            this.lblWxRMoney.Location = new System.Drawing.Point(221, 273);
            this.lblWxRMoney.Name = "lblWxRMoney";
            this.lblWxRMoney.Size = new System.Drawing.Size(35, 20);
            this.lblWxRMoney.TabIndex = 231;
            this.lblWxRMoney.Text = "0 元";
            // 
            // lblAlipayRMoney
            // 
            this.lblAlipayRMoney.AutoSize = true;
            this.lblAlipayRMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblAlipayRMoney.BorderColor = System.Drawing.Color.White;
            this.lblAlipayRMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlipayRMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblAlipayRMoney.ForeColor = System.Drawing.Color.Black;
            this.lblAlipayRMoney.Location = new System.Drawing.Point(221, 298);
            this.lblAlipayRMoney.Name = "lblAlipayRMoney";
            this.lblAlipayRMoney.Size = new System.Drawing.Size(35, 20);
            this.lblAlipayRMoney.TabIndex = 232;
            this.lblAlipayRMoney.Text = "0 元";
            // 
            // skinLine3
            // 
            this.skinLine3.BackColor = System.Drawing.Color.Transparent;
            this.skinLine3.LineColor = System.Drawing.Color.Red;
            this.skinLine3.LineHeight = 1;
            this.skinLine3.Location = new System.Drawing.Point(25, 258);
            this.skinLine3.Name = "skinLine3";
            this.skinLine3.Size = new System.Drawing.Size(300, 10);
            this.skinLine3.TabIndex = 233;
            this.skinLine3.Text = "skinLine3";
            // 
            // skinLabel3
            // 
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel3.BorderColor = System.Drawing.Color.White;
            this.skinLabel3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel3.Location = new System.Drawing.Point(29, 298);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(44, 17);
            this.skinLabel3.TabIndex = 235;
            this.skinLabel3.Text = "支付宝";
            // 
            // skinLabel13
            // 
            this.skinLabel13.AutoSize = true;
            this.skinLabel13.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel13.BorderColor = System.Drawing.Color.White;
            this.skinLabel13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel13.Location = new System.Drawing.Point(29, 273);
            this.skinLabel13.Name = "skinLabel13";
            this.skinLabel13.Size = new System.Drawing.Size(32, 17);
            this.skinLabel13.TabIndex = 234;
            this.skinLabel13.Text = "微信";
            // 
            // lblYsfRMoney
            // 
            this.lblYsfRMoney.AutoSize = true;
            this.lblYsfRMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblYsfRMoney.BorderColor = System.Drawing.Color.White;
            this.lblYsfRMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblYsfRMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblYsfRMoney.ForeColor = System.Drawing.Color.Black;
            this.lblYsfRMoney.Location = new System.Drawing.Point(221, 348);
            this.lblYsfRMoney.Name = "lblYsfRMoney";
            this.lblYsfRMoney.Size = new System.Drawing.Size(35, 20);
            this.lblYsfRMoney.TabIndex = 241;
            this.lblYsfRMoney.Text = "0 元";
            // 
            // lblYsfRNum
            // 
            this.lblYsfRNum.AutoSize = true;
            this.lblYsfRNum.BackColor = System.Drawing.Color.Transparent;
            this.lblYsfRNum.BorderColor = System.Drawing.Color.White;
            this.lblYsfRNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblYsfRNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblYsfRNum.ForeColor = System.Drawing.Color.Black;
            this.lblYsfRNum.Location = new System.Drawing.Point(104, 348);
            this.lblYsfRNum.Name = "lblYsfRNum";
            this.lblYsfRNum.Size = new System.Drawing.Size(35, 20);
            this.lblYsfRNum.TabIndex = 240;
            this.lblYsfRNum.Text = "0 笔";
            // 
            // skinLabel14
            // 
            this.skinLabel14.AutoSize = true;
            this.skinLabel14.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel14.BorderColor = System.Drawing.Color.White;
            this.skinLabel14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel14.Location = new System.Drawing.Point(30, 349);
            this.skinLabel14.Name = "skinLabel14";
            this.skinLabel14.Size = new System.Drawing.Size(44, 17);
            this.skinLabel14.TabIndex = 239;
            this.skinLabel14.Text = "云闪付";
            // 
            // lblOtherRMoney
            // 
            this.lblOtherRMoney.AutoSize = true;
            this.lblOtherRMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherRMoney.BorderColor = System.Drawing.Color.White;
            this.lblOtherRMoney.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOtherRMoney.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblOtherRMoney.ForeColor = System.Drawing.Color.Black;
            this.lblOtherRMoney.Location = new System.Drawing.Point(221, 323);
            this.lblOtherRMoney.Name = "lblOtherRMoney";
            this.lblOtherRMoney.Size = new System.Drawing.Size(35, 20);
            this.lblOtherRMoney.TabIndex = 238;
            this.lblOtherRMoney.Text = "0 元";
            // 
            // lblOtherRNum
            // 
            this.lblOtherRNum.AutoSize = true;
            this.lblOtherRNum.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherRNum.BorderColor = System.Drawing.Color.White;
            this.lblOtherRNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOtherRNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblOtherRNum.ForeColor = System.Drawing.Color.Black;
            this.lblOtherRNum.Location = new System.Drawing.Point(104, 323);
            this.lblOtherRNum.Name = "lblOtherRNum";
            this.lblOtherRNum.Size = new System.Drawing.Size(35, 20);
            this.lblOtherRNum.TabIndex = 237;
            this.lblOtherRNum.Text = "0 笔";
            // 
            // skinLabel17
            // 
            this.skinLabel17.AutoSize = true;
            this.skinLabel17.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel17.BorderColor = System.Drawing.Color.White;
            this.skinLabel17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.skinLabel17.Location = new System.Drawing.Point(30, 324);
            this.skinLabel17.Name = "skinLabel17";
            this.skinLabel17.Size = new System.Drawing.Size(32, 17);
            this.skinLabel17.TabIndex = 236;
            this.skinLabel17.Text = "其他";
            // 
            // skinLabel18
            // 
            this.skinLabel18.AutoSize = true;
            this.skinLabel18.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel18.BorderColor = System.Drawing.Color.White;
            this.skinLabel18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel18.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel18.ForeColor = System.Drawing.Color.Green;
            this.skinLabel18.Location = new System.Drawing.Point(39, 132);
            this.skinLabel18.Name = "skinLabel18";
            this.skinLabel18.Size = new System.Drawing.Size(56, 17);
            this.skinLabel18.TabIndex = 242;
            this.skinLabel18.Text = "收款统计";
            this.skinLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabel19
            // 
            this.skinLabel19.AutoSize = true;
            this.skinLabel19.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel19.BorderColor = System.Drawing.Color.White;
            this.skinLabel19.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel19.ForeColor = System.Drawing.Color.Red;
            this.skinLabel19.Location = new System.Drawing.Point(39, 251);
            this.skinLabel19.Name = "skinLabel19";
            this.skinLabel19.Size = new System.Drawing.Size(56, 17);
            this.skinLabel19.TabIndex = 243;
            this.skinLabel19.Text = "退款统计";
            this.skinLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabel20
            // 
            this.skinLabel20.AutoSize = true;
            this.skinLabel20.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel20.BorderColor = System.Drawing.Color.White;
            this.skinLabel20.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel20.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel20.ForeColor = System.Drawing.Color.DarkOrange;
            this.skinLabel20.Location = new System.Drawing.Point(39, 371);
            this.skinLabel20.Name = "skinLabel20";
            this.skinLabel20.Size = new System.Drawing.Size(56, 17);
            this.skinLabel20.TabIndex = 244;
            this.skinLabel20.Text = "交易合计";
            this.skinLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ClassKnot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.ClientSize = new System.Drawing.Size(350, 505);
            this.Controls.Add(this.skinLabel20);
            this.Controls.Add(this.skinLabel19);
            this.Controls.Add(this.skinLabel18);
            this.Controls.Add(this.lblYsfRMoney);
            this.Controls.Add(this.lblYsfRNum);
            this.Controls.Add(this.skinLabel14);
            this.Controls.Add(this.lblOtherRMoney);
            this.Controls.Add(this.lblOtherRNum);
            this.Controls.Add(this.skinLabel17);
            this.Controls.Add(this.skinLabel3);
            this.Controls.Add(this.skinLabel13);
            this.Controls.Add(this.skinLine3);
            this.Controls.Add(this.lblAlipayRMoney);
            this.Controls.Add(this.lblWxRMoney);
            this.Controls.Add(this.lblAlipayRNum);
            this.Controls.Add(this.lblWxRNum);
            this.Controls.Add(this.lblYsfMoney);
            this.Controls.Add(this.lblYsfNum);
            this.Controls.Add(this.skinLabel10);
            this.Controls.Add(this.lblOtherMoney);
            this.Controls.Add(this.lblOtherNum);
            this.Controls.Add(this.skinLabel9);
            this.Controls.Add(this.skinLine2);
            this.Controls.Add(this.lblAlipayMoney);
            this.Controls.Add(this.lblAlipayNum);
            this.Controls.Add(this.skinLabel11);
            this.Controls.Add(this.lblWxMoney);
            this.Controls.Add(this.lblWxNum);
            this.Controls.Add(this.skinLabel8);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.btnThree);
            this.Controls.Add(this.btnTwo);
            this.Controls.Add(this.btnOne);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblRefundMoney);
            this.Controls.Add(this.lblRefundNum);
            this.Controls.Add(this.lblPayMoney);
            this.Controls.Add(this.lblPayNum);
            this.Controls.Add(this.lblTerminalId);
            this.Controls.Add(this.lblStoreName);
            this.Controls.Add(this.lblMerchantName);
            this.Controls.Add(this.skinLabel6);
            this.Controls.Add(this.skinLabel5);
            this.Controls.Add(this.skinLabel4);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.skinLabel2);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.skinLabel33);
            this.KeyPreview = true;
            this.Name = "ClassKnot";
            this.Radius = 8;
            this.ShowBorder = false;
            this.ShowInTaskbar = false;
            this.Special = false;
            this.Text = "班 结";
            this.TitleOffset = new System.Drawing.Point(5, 3);
            this.TopMost = false;
            this.Load += new System.EventHandler(this.ClassKnot_Load);
            this.VisibleChanged += new System.EventHandler(this.ClassKnot_VisibleChanged);
            this.Controls.SetChildIndex(this.skinLabel33, 0);
            this.Controls.SetChildIndex(this.skinLabel1, 0);
            this.Controls.SetChildIndex(this.skinLabel2, 0);
            this.Controls.SetChildIndex(this.lblDate, 0);
            this.Controls.SetChildIndex(this.skinLabel4, 0);
            this.Controls.SetChildIndex(this.skinLabel5, 0);
            this.Controls.SetChildIndex(this.skinLabel6, 0);
            this.Controls.SetChildIndex(this.lblMerchantName, 0);
            this.Controls.SetChildIndex(this.lblStoreName, 0);
            this.Controls.SetChildIndex(this.lblTerminalId, 0);
            this.Controls.SetChildIndex(this.lblPayNum, 0);
            this.Controls.SetChildIndex(this.lblPayMoney, 0);
            this.Controls.SetChildIndex(this.lblRefundNum, 0);
            this.Controls.SetChildIndex(this.lblRefundMoney, 0);
            this.Controls.SetChildIndex(this.lblBalance, 0);
            this.Controls.SetChildIndex(this.btnOne, 0);
            this.Controls.SetChildIndex(this.btnTwo, 0);
            this.Controls.SetChildIndex(this.btnThree, 0);
            this.Controls.SetChildIndex(this.skinLine1, 0);
            this.Controls.SetChildIndex(this.skinLabel8, 0);
            this.Controls.SetChildIndex(this.lblWxNum, 0);
            this.Controls.SetChildIndex(this.lblWxMoney, 0);
            this.Controls.SetChildIndex(this.skinLabel11, 0);
            this.Controls.SetChildIndex(this.lblAlipayNum, 0);
            this.Controls.SetChildIndex(this.lblAlipayMoney, 0);
            this.Controls.SetChildIndex(this.skinLine2, 0);
            this.Controls.SetChildIndex(this.pic_close, 0);
            this.Controls.SetChildIndex(this.pic_min, 0);
            this.Controls.SetChildIndex(this.skinLabel9, 0);
            this.Controls.SetChildIndex(this.lblOtherNum, 0);
            this.Controls.SetChildIndex(this.lblOtherMoney, 0);
            this.Controls.SetChildIndex(this.skinLabel10, 0);
            this.Controls.SetChildIndex(this.lblYsfNum, 0);
            this.Controls.SetChildIndex(this.lblYsfMoney, 0);
            this.Controls.SetChildIndex(this.lblWxRNum, 0);
            this.Controls.SetChildIndex(this.lblAlipayRNum, 0);
            this.Controls.SetChildIndex(this.lblWxRMoney, 0);
            this.Controls.SetChildIndex(this.lblAlipayRMoney, 0);
            this.Controls.SetChildIndex(this.skinLine3, 0);
            this.Controls.SetChildIndex(this.skinLabel13, 0);
            this.Controls.SetChildIndex(this.skinLabel3, 0);
            this.Controls.SetChildIndex(this.skinLabel17, 0);
            this.Controls.SetChildIndex(this.lblOtherRNum, 0);
            this.Controls.SetChildIndex(this.lblOtherRMoney, 0);
            this.Controls.SetChildIndex(this.skinLabel14, 0);
            this.Controls.SetChildIndex(this.lblYsfRNum, 0);
            this.Controls.SetChildIndex(this.lblYsfRMoney, 0);
            this.Controls.SetChildIndex(this.skinLabel18, 0);
            this.Controls.SetChildIndex(this.skinLabel19, 0);
            this.Controls.SetChildIndex(this.skinLabel20, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinLabel skinLabel33;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private CCWin.SkinControl.SkinLabel lblDate;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private CCWin.SkinControl.SkinLabel skinLabel6;
        private CCWin.SkinControl.SkinLabel lblMerchantName;
        private CCWin.SkinControl.SkinLabel lblStoreName;
        private CCWin.SkinControl.SkinLabel lblTerminalId;
        private CCWin.SkinControl.SkinLabel lblRefundMoney;
        private CCWin.SkinControl.SkinLabel lblRefundNum;
        private CCWin.SkinControl.SkinLabel lblBalance;
        private CCWin.SkinControl.SkinButton btnOne;
        private CCWin.SkinControl.SkinButton btnTwo;
        private CCWin.SkinControl.SkinButton btnThree;
        private CCWin.SkinControl.SkinLine skinLine1;
        private CCWin.SkinControl.SkinLabel lblPayNum;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private CCWin.SkinControl.SkinLabel lblPayMoney;
        private CCWin.SkinControl.SkinLabel lblWxMoney;
        private CCWin.SkinControl.SkinLabel lblWxNum;
        private CCWin.SkinControl.SkinLabel skinLabel8;
        private CCWin.SkinControl.SkinLabel lblAlipayMoney;
        private CCWin.SkinControl.SkinLabel lblAlipayNum;
        private CCWin.SkinControl.SkinLabel skinLabel11;
        private CCWin.SkinControl.SkinLine skinLine2;
        private CCWin.SkinControl.SkinLabel lblOtherMoney;
        private CCWin.SkinControl.SkinLabel lblOtherNum;
        private CCWin.SkinControl.SkinLabel skinLabel9;
        private CCWin.SkinControl.SkinLabel lblYsfMoney;
        private CCWin.SkinControl.SkinLabel lblYsfNum;
        private CCWin.SkinControl.SkinLabel skinLabel10;
        private CCWin.SkinControl.SkinLabel lblWxRNum;
        private CCWin.SkinControl.SkinLabel lblAlipayRNum;
        private CCWin.SkinControl.SkinLabel lblWxRMoney;
        private CCWin.SkinControl.SkinLabel lblAlipayRMoney;
        private CCWin.SkinControl.SkinLine skinLine3;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinLabel skinLabel13;
        private CCWin.SkinControl.SkinLabel lblYsfRMoney;
        private CCWin.SkinControl.SkinLabel lblYsfRNum;
        private CCWin.SkinControl.SkinLabel skinLabel14;
        private CCWin.SkinControl.SkinLabel lblOtherRMoney;
        private CCWin.SkinControl.SkinLabel lblOtherRNum;
        private CCWin.SkinControl.SkinLabel skinLabel17;
        private CCWin.SkinControl.SkinLabel skinLabel18;
        private CCWin.SkinControl.SkinLabel skinLabel19;
        private CCWin.SkinControl.SkinLabel skinLabel20;
    }
}
