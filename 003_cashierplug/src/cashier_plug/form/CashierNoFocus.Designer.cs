namespace cashier_plug.form
{
    partial class CashierNoFocus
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtMoney = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.txtCode = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.tableLayoutPanel1 = new cashier_plug.ucontrol.TableLayoutPanelUserControl();
            this.lbl1 = new CCWin.SkinControl.SkinLabel();
            this.lbl2 = new CCWin.SkinControl.SkinLabel();
            this.lbl3 = new CCWin.SkinControl.SkinLabel();
            this.lbl4 = new CCWin.SkinControl.SkinLabel();
            this.lbl5 = new CCWin.SkinControl.SkinLabel();
            this.lbl6 = new CCWin.SkinControl.SkinLabel();
            this.lbl7 = new CCWin.SkinControl.SkinLabel();
            this.lbl8 = new CCWin.SkinControl.SkinLabel();
            this.lbl9 = new CCWin.SkinControl.SkinLabel();
            this.lbldot = new CCWin.SkinControl.SkinLabel();
            this.lbl0 = new CCWin.SkinControl.SkinLabel();
            this.picBackspace = new CCWin.SkinControl.SkinPictureBox();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.lblMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).BeginInit();
            this.txtMoney.SuspendLayout();
            this.txtCode.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBackspace)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_close
            // 
            this.pic_close.Click += new System.EventHandler(this.pic_close_Click);
            // 
            // txtMoney
            // 
            this.txtMoney.BackColor = System.Drawing.Color.Transparent;
            this.txtMoney.Controls.Add(this.skinLabel1);
            this.txtMoney.DownBack = null;
            this.txtMoney.Icon = null;
            this.txtMoney.IconIsButton = false;
            this.txtMoney.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtMoney.IsPasswordChat = '\0';
            this.txtMoney.IsSystemPasswordChar = false;
            this.txtMoney.Lines = new string[0];
            this.txtMoney.Location = new System.Drawing.Point(20, 51);
            this.txtMoney.Margin = new System.Windows.Forms.Padding(0);
            this.txtMoney.MaxLength = 10;
            this.txtMoney.MinimumSize = new System.Drawing.Size(28, 28);
            this.txtMoney.MouseBack = null;
            this.txtMoney.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtMoney.Multiline = true;
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.NormlBack = null;
            this.txtMoney.Padding = new System.Windows.Forms.Padding(60, 6, 5, 5);
            this.txtMoney.ReadOnly = false;
            this.txtMoney.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMoney.Size = new System.Drawing.Size(310, 50);
            // 
            // 
            // 
            this.txtMoney.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMoney.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMoney.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.txtMoney.SkinTxt.HideSelection = false;
            this.txtMoney.SkinTxt.Location = new System.Drawing.Point(60, 6);
            this.txtMoney.SkinTxt.MaxLength = 10;
            this.txtMoney.SkinTxt.Multiline = true;
            this.txtMoney.SkinTxt.Name = "BaseText";
            this.txtMoney.SkinTxt.ShortcutsEnabled = false;
            this.txtMoney.SkinTxt.Size = new System.Drawing.Size(245, 39);
            this.txtMoney.SkinTxt.TabIndex = 0;
            this.txtMoney.SkinTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMoney.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtMoney.SkinTxt.WaterText = "";
            this.txtMoney.SkinTxt.WordWrap = false;
            this.txtMoney.TabIndex = 58;
            this.txtMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMoney.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtMoney.WaterText = "";
            this.txtMoney.WordWrap = false;
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinLabel1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinLabel1.Location = new System.Drawing.Point(8, 15);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(54, 20);
            this.skinLabel1.TabIndex = 60;
            this.skinLabel1.Text = "收款额";
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.Controls.Add(this.skinLabel2);
            this.txtCode.DownBack = null;
            this.txtCode.Icon = null;
            this.txtCode.IconIsButton = false;
            this.txtCode.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtCode.IsPasswordChat = '\0';
            this.txtCode.IsSystemPasswordChar = false;
            this.txtCode.Lines = new string[0];
            this.txtCode.Location = new System.Drawing.Point(20, 133);
            this.txtCode.Margin = new System.Windows.Forms.Padding(0);
            this.txtCode.MaxLength = 30;
            this.txtCode.MinimumSize = new System.Drawing.Size(28, 28);
            this.txtCode.MouseBack = null;
            this.txtCode.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtCode.Multiline = true;
            this.txtCode.Name = "txtCode";
            this.txtCode.NormlBack = null;
            this.txtCode.Padding = new System.Windows.Forms.Padding(60, 12, 5, 5);
            this.txtCode.ReadOnly = false;
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.Size = new System.Drawing.Size(310, 50);
            // 
            // 
            // 
            this.txtCode.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCode.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCode.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.txtCode.SkinTxt.Location = new System.Drawing.Point(60, 12);
            this.txtCode.SkinTxt.MaxLength = 30;
            this.txtCode.SkinTxt.Multiline = true;
            this.txtCode.SkinTxt.Name = "BaseText";
            this.txtCode.SkinTxt.Size = new System.Drawing.Size(245, 33);
            this.txtCode.SkinTxt.TabIndex = 0;
            this.txtCode.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtCode.SkinTxt.WaterText = "";
            this.txtCode.TabIndex = 59;
            this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCode.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtCode.WaterText = "";
            this.txtCode.WordWrap = true;
            // 
            // skinLabel2
            // 
            this.skinLabel2.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.White;
            this.skinLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinLabel2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinLabel2.Location = new System.Drawing.Point(8, 15);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(54, 20);
            this.skinLabel2.TabIndex = 61;
            this.skinLabel2.Text = "付款码";
            // 
            // skinLabel3
            // 
            this.skinLabel3.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel3.BorderColor = System.Drawing.Color.White;
            this.skinLabel3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel3.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.skinLabel3.Location = new System.Drawing.Point(117, 108);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(116, 17);
            this.skinLabel3.TabIndex = 60;
            this.skinLabel3.Text = "请核对金额是否正确";
            // 
            // skinLabel4
            // 
            this.skinLabel4.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel4.BorderColor = System.Drawing.Color.White;
            this.skinLabel4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel4.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.skinLabel4.Location = new System.Drawing.Point(111, 191);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(128, 17);
            this.skinLabel4.TabIndex = 61;
            this.skinLabel4.Text = "请扫描顾客手机付款码";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanel1.BorderColor = System.Drawing.Color.Gainsboro;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel1.Controls.Add(this.lbl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl8, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl9, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbldot, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl0, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.picBackspace, 2, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(-1, 281);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(352, 200);
            this.tableLayoutPanel1.TabIndex = 62;
            // 
            // lbl1
            // 
            this.lbl1.BackColor = System.Drawing.Color.Transparent;
            this.lbl1.BorderColor = System.Drawing.Color.White;
            this.lbl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl1.Location = new System.Drawing.Point(3, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(110, 50);
            this.lbl1.TabIndex = 0;
            this.lbl1.Tag = "D1";
            this.lbl1.Text = "1";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl2
            // 
            this.lbl2.BackColor = System.Drawing.Color.Transparent;
            this.lbl2.BorderColor = System.Drawing.Color.White;
            this.lbl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl2.Location = new System.Drawing.Point(119, 0);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(110, 50);
            this.lbl2.TabIndex = 1;
            this.lbl2.Tag = "D2";
            this.lbl2.Text = "2";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl3
            // 
            this.lbl3.BackColor = System.Drawing.Color.Transparent;
            this.lbl3.BorderColor = System.Drawing.Color.White;
            this.lbl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl3.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl3.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl3.Location = new System.Drawing.Point(235, 0);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(114, 50);
            this.lbl3.TabIndex = 2;
            this.lbl3.Tag = "D3";
            this.lbl3.Text = "3";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl4
            // 
            this.lbl4.BackColor = System.Drawing.Color.Transparent;
            this.lbl4.BorderColor = System.Drawing.Color.White;
            this.lbl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl4.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl4.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl4.Location = new System.Drawing.Point(3, 50);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(110, 50);
            this.lbl4.TabIndex = 3;
            this.lbl4.Tag = "D4";
            this.lbl4.Text = "4";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl5
            // 
            this.lbl5.BackColor = System.Drawing.Color.Transparent;
            this.lbl5.BorderColor = System.Drawing.Color.White;
            this.lbl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl5.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl5.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl5.Location = new System.Drawing.Point(119, 50);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(110, 50);
            this.lbl5.TabIndex = 4;
            this.lbl5.Tag = "D5";
            this.lbl5.Text = "5";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl6
            // 
            this.lbl6.BackColor = System.Drawing.Color.Transparent;
            this.lbl6.BorderColor = System.Drawing.Color.White;
            this.lbl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl6.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl6.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl6.Location = new System.Drawing.Point(235, 50);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(114, 50);
            this.lbl6.TabIndex = 5;
            this.lbl6.Tag = "D6";
            this.lbl6.Text = "6";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl7
            // 
            this.lbl7.BackColor = System.Drawing.Color.Transparent;
            this.lbl7.BorderColor = System.Drawing.Color.White;
            this.lbl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl7.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl7.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl7.Location = new System.Drawing.Point(3, 100);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(110, 50);
            this.lbl7.TabIndex = 6;
            this.lbl7.Tag = "D7";
            this.lbl7.Text = "7";
            this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl8
            // 
            this.lbl8.BackColor = System.Drawing.Color.Transparent;
            this.lbl8.BorderColor = System.Drawing.Color.White;
            this.lbl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl8.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl8.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl8.Location = new System.Drawing.Point(119, 100);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(110, 50);
            this.lbl8.TabIndex = 7;
            this.lbl8.Tag = "D8";
            this.lbl8.Text = "8";
            this.lbl8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl9
            // 
            this.lbl9.BackColor = System.Drawing.Color.Transparent;
            this.lbl9.BorderColor = System.Drawing.Color.White;
            this.lbl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl9.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl9.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl9.Location = new System.Drawing.Point(235, 100);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(114, 50);
            this.lbl9.TabIndex = 8;
            this.lbl9.Tag = "D9";
            this.lbl9.Text = "9";
            this.lbl9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbldot
            // 
            this.lbldot.BackColor = System.Drawing.Color.Transparent;
            this.lbldot.BorderColor = System.Drawing.Color.White;
            this.lbldot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbldot.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbldot.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbldot.Location = new System.Drawing.Point(3, 150);
            this.lbldot.Name = "lbldot";
            this.lbldot.Size = new System.Drawing.Size(110, 50);
            this.lbldot.TabIndex = 9;
            this.lbldot.Tag = "Decimal";
            this.lbldot.Text = ".";
            this.lbldot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0
            // 
            this.lbl0.BackColor = System.Drawing.Color.Transparent;
            this.lbl0.BorderColor = System.Drawing.Color.White;
            this.lbl0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl0.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lbl0.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl0.Location = new System.Drawing.Point(119, 150);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(110, 50);
            this.lbl0.TabIndex = 10;
            this.lbl0.Tag = "D0";
            this.lbl0.Text = "0";
            this.lbl0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBackspace
            // 
            this.picBackspace.BackColor = System.Drawing.Color.Transparent;
            this.picBackspace.BackgroundImage = global::cashier_plug.Properties.Resources.Backspace;
            this.picBackspace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBackspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBackspace.Location = new System.Drawing.Point(235, 153);
            this.picBackspace.Name = "picBackspace";
            this.picBackspace.Size = new System.Drawing.Size(114, 44);
            this.picBackspace.TabIndex = 11;
            this.picBackspace.TabStop = false;
            this.picBackspace.Tag = "Back";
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
            this.btnSubmit.Location = new System.Drawing.Point(20, 216);
            this.btnSubmit.MouseBack = null;
            this.btnSubmit.MouseBaseColor = System.Drawing.Color.FromArgb(5, 155, 236);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = null;
            this.btnSubmit.Radius = 4;
            this.btnSubmit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSubmit.Size = new System.Drawing.Size(310, 40);
            this.btnSubmit.TabIndex = 63;
            this.btnSubmit.TabStop = false;
            this.btnSubmit.Text = "确认收款";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(234, 46, 46);
            this.lblMsg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg.Location = new System.Drawing.Point(0, 5);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.lblMsg.Size = new System.Drawing.Size(350, 35);
            this.lblMsg.TabIndex = 64;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg.Visible = false;
            // 
            // CashierNoFocus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 480);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.skinLabel4);
            this.Controls.Add(this.skinLabel3);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtMoney);
            this.MdiBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Name = "CashierNoFocus";
            this.Radius = 8;
            this.ShowBorder = false;
            this.Special = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CashierNoFocus_Load);
            this.LocationChanged += new System.EventHandler(this.CashierNoFocus_LocationChanged);
            this.VisibleChanged += new System.EventHandler(this.CashierNoFocus_VisibleChanged);
            this.Controls.SetChildIndex(this.pic_close, 0);
            this.Controls.SetChildIndex(this.pic_min, 0);
            this.Controls.SetChildIndex(this.txtMoney, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.skinLabel3, 0);
            this.Controls.SetChildIndex(this.skinLabel4, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.btnSubmit, 0);
            this.Controls.SetChildIndex(this.lblMsg, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).EndInit();
            this.txtMoney.ResumeLayout(false);
            this.txtMoney.PerformLayout();
            this.txtCode.ResumeLayout(false);
            this.txtCode.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBackspace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinTextBox txtMoney;
        private CCWin.SkinControl.SkinTextBox txtCode;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private cashier_plug.ucontrol.TableLayoutPanelUserControl tableLayoutPanel1;
        private CCWin.SkinControl.SkinLabel lbl1;
        private CCWin.SkinControl.SkinLabel lbl2;
        private CCWin.SkinControl.SkinLabel lbl3;
        private CCWin.SkinControl.SkinLabel lbl4;
        private CCWin.SkinControl.SkinLabel lbl5;
        private CCWin.SkinControl.SkinLabel lbl6;
        private CCWin.SkinControl.SkinLabel lbl7;
        private CCWin.SkinControl.SkinLabel lbl8;
        private CCWin.SkinControl.SkinLabel lbl9;
        private CCWin.SkinControl.SkinLabel lbldot;
        private CCWin.SkinControl.SkinLabel lbl0;
        private CCWin.SkinControl.SkinPictureBox picBackspace;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private System.Windows.Forms.Label lblMsg;
    }
}
