namespace cashier_plug.form
{
    public partial class MainRecord : BaseForm
    {
        /// <summary>
        /// Lays out all three tabs; equal minimum and maximum sizes fix the window at 710x500.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.picLogo = new CCWin.SkinControl.SkinPictureBox();
            this.skintab = new CCWin.SkinControl.SkinTabControl();
            this.tabPageTotal = new CCWin.SkinControl.SkinTabPage();
            this.skinPanel6 = new CCWin.SkinControl.SkinPanel();
            this.skinLabel13 = new CCWin.SkinControl.SkinLabel();
            this.skinPictureBox3 = new CCWin.SkinControl.SkinPictureBox();
            this.lblOtherRound = new CCWin.SkinControl.SkinLabel();
            this.skinLabel35 = new CCWin.SkinControl.SkinLabel();
            this.lblOtherRefund = new CCWin.SkinControl.SkinLabel();
            this.skinLabel37 = new CCWin.SkinControl.SkinLabel();
            this.lblOtherSuccess = new CCWin.SkinControl.SkinLabel();
            this.skinLabel39 = new CCWin.SkinControl.SkinLabel();
            this.lblOtherTotal = new CCWin.SkinControl.SkinLabel();
            this.skinLabel41 = new CCWin.SkinControl.SkinLabel();
            this.skinPanel2 = new CCWin.SkinControl.SkinPanel();
            this.skinLabel11 = new CCWin.SkinControl.SkinLabel();
            this.skinPictureBox1 = new CCWin.SkinControl.SkinPictureBox();
            this.lblUnionRound = new CCWin.SkinControl.SkinLabel();
            this.skinLabel12 = new CCWin.SkinControl.SkinLabel();
            this.lblUnionRefund = new CCWin.SkinControl.SkinLabel();
            this.skinLabel14 = new CCWin.SkinControl.SkinLabel();
            this.lblUnionSuccess = new CCWin.SkinControl.SkinLabel();
            this.skinLabel16 = new CCWin.SkinControl.SkinLabel();
            this.lblUnionTotal = new CCWin.SkinControl.SkinLabel();
            this.skinLabel18 = new CCWin.SkinControl.SkinLabel();
            this.skinPanel4 = new CCWin.SkinControl.SkinPanel();
            this.skinLabel10 = new CCWin.SkinControl.SkinLabel();
            this.skinPictureBox7 = new CCWin.SkinControl.SkinPictureBox();
            this.lblWxRound = new CCWin.SkinControl.SkinLabel();
            this.skinLabel52 = new CCWin.SkinControl.SkinLabel();
            this.lblWxRefund = new CCWin.SkinControl.SkinLabel();
            this.skinLabel54 = new CCWin.SkinControl.SkinLabel();
            this.lblWxSuccess = new CCWin.SkinControl.SkinLabel();
            this.skinLabel56 = new CCWin.SkinControl.SkinLabel();
            this.lblWxTotal = new CCWin.SkinControl.SkinLabel();
            this.skinLabel58 = new CCWin.SkinControl.SkinLabel();
            this.skinPanel3 = new CCWin.SkinControl.SkinPanel();
            this.skinLabel9 = new CCWin.SkinControl.SkinLabel();
            this.lblAlipayRound = new CCWin.SkinControl.SkinLabel();
            this.skinLabel50 = new CCWin.SkinControl.SkinLabel();
            this.lblAlipayRefund = new CCWin.SkinControl.SkinLabel();
            this.skinLabel48 = new CCWin.SkinControl.SkinLabel();
            this.lblAlipaySuccess = new CCWin.SkinControl.SkinLabel();
            this.skinLabel46 = new CCWin.SkinControl.SkinLabel();
            this.lblAlipayTotal = new CCWin.SkinControl.SkinLabel();
            this.skinLabel43 = new CCWin.SkinControl.SkinLabel();
            this.skinPictureBox6 = new CCWin.SkinControl.SkinPictureBox();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.skinLabel27 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel26 = new CCWin.SkinControl.SkinLabel();
            this.lblRefundAmount = new CCWin.SkinControl.SkinLabel();
            this.lblPayAmount = new CCWin.SkinControl.SkinLabel();
            this.lblFailPayAmount = new CCWin.SkinControl.SkinLabel();
            this.lblMchFeeAmount = new CCWin.SkinControl.SkinLabel();
            this.lblRefundCount = new CCWin.SkinControl.SkinLabel();
            this.lblPayCount = new CCWin.SkinControl.SkinLabel();
            this.lblFailPayCount = new CCWin.SkinControl.SkinLabel();
            this.lblAllPayAmount = new CCWin.SkinControl.SkinLabel();
            this.lblAllPayCount = new CCWin.SkinControl.SkinLabel();
            this.skinLabel8 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel7 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel45 = new CCWin.SkinControl.SkinLabel();
            this.btnTotalPrint = new CCWin.SkinControl.SkinButton();
            this.btnTotalQuery = new CCWin.SkinControl.SkinButton();
            this.dtTotalEnd = new System.Windows.Forms.DateTimePicker();
            this.dtTotalBegin = new System.Windows.Forms.DateTimePicker();
            this.btnTotalMonth = new CCWin.SkinControl.SkinButton();
            this.btnTotalSevenDay = new CCWin.SkinControl.SkinButton();
            this.btnTotalYesterday = new CCWin.SkinControl.SkinButton();
            this.btnTotalToday = new CCWin.SkinControl.SkinButton();
            this.label22 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabPageOrder = new CCWin.SkinControl.SkinTabPage();
            this.txtOrderNo = new CCWin.SkinControl.SkinWaterTextBox();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.dtBegin = new System.Windows.Forms.DateTimePicker();
            this.btnMonth = new CCWin.SkinControl.SkinButton();
            this.btnSevenDay = new CCWin.SkinControl.SkinButton();
            this.btnYesterday = new CCWin.SkinControl.SkinButton();
            this.btnToday = new CCWin.SkinControl.SkinButton();
            this.ddlState = new System.Windows.Forms.ComboBox();
            this.pagerOrder = new cashier_plug.ucontrol.PagerControl();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.ddlPayType = new System.Windows.Forms.ComboBox();
            this.dgvPayOrder = new CCWin.SkinControl.SkinDataGridView();
            this.wayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refundStateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.successTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountYuan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payOrderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mchOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.print = new System.Windows.Forms.DataGridViewLinkColumn();
            this.refund = new System.Windows.Forms.DataGridViewLinkColumn();
            this.skinTabRefund = new CCWin.SkinControl.SkinTabPage();
            this.txtRefundOrderNo = new CCWin.SkinControl.SkinWaterTextBox();
            this.btnRefundMonth = new CCWin.SkinControl.SkinButton();
            this.btnRefundSevenDay = new CCWin.SkinControl.SkinButton();
            this.btnRefundYesterday = new CCWin.SkinControl.SkinButton();
            this.btnRefundToday = new CCWin.SkinControl.SkinButton();
            this.dtRefundEnd = new System.Windows.Forms.DateTimePicker();
            this.dtRefundBegin = new System.Windows.Forms.DateTimePicker();
            this.pagerRefund = new cashier_plug.ucontrol.PagerControl();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.btnRefundQuery = new CCWin.SkinControl.SkinButton();
            this.ddlRefundState = new System.Windows.Forms.ComboBox();
            this.dgvRefundOrder = new CCWin.SkinControl.SkinDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLinkColumn1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewLinkColumn2 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.lblMerchant = new CCWin.SkinControl.SkinLabel();
            this.skinLabel15 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel17 = new CCWin.SkinControl.SkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.skintab.SuspendLayout();
            this.tabPageTotal.SuspendLayout();
            this.skinPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox3)).BeginInit();
            this.skinPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox1)).BeginInit();
            this.skinPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox7)).BeginInit();
            this.skinPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox6)).BeginInit();
            this.skinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPageOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayOrder)).BeginInit();
            this.skinTabRefund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefundOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picLogo.Location = new System.Drawing.Point(1, 1);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(250, 57);
            this.picLogo.TabIndex = 144;
            this.picLogo.TabStop = false;
            this.picLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picLogo_MouseDown);
            // 
            // skintab
            // 
            this.skintab.AnimatorType = CCWin.SkinControl.AnimationType.HorizSlide;
            this.skintab.ArrowBaseColor = System.Drawing.Color.FromArgb(238, 240, 246);
            this.skintab.ArrowBorderColor = System.Drawing.Color.FromArgb(238, 240, 246);
            this.skintab.ArrowColor = System.Drawing.Color.FromArgb(238, 240, 246);
            this.skintab.CloseRect = new System.Drawing.Rectangle(2, 2, 2, 2);
            this.skintab.Controls.Add(this.tabPageTotal);
            this.skintab.Controls.Add(this.tabPageOrder);
            this.skintab.Controls.Add(this.skinTabRefund);
            this.skintab.DrawType = CCWin.SkinControl.DrawStyle.Draw;
            this.skintab.HeadBack = null;
            this.skintab.HeadBackRectangle = new System.Drawing.Rectangle(5, 5, 5, 5);
            this.skintab.ImgSize = new System.Drawing.Size(150, 20);
            this.skintab.ImgTxtOffset = new System.Drawing.Point(0, 0);
            this.skintab.ImgTxtSpace = 0;
            this.skintab.ItemSize = new System.Drawing.Size(100, 35);
            this.skintab.Location = new System.Drawing.Point(2, 56);
            this.skintab.Margin = new System.Windows.Forms.Padding(0);
            this.skintab.Name = "skintab";
            this.skintab.Padding = new System.Drawing.Point(0, 0);
            this.skintab.PageArrowDown = null;
            this.skintab.PageArrowHover = null;
            this.skintab.PageBaseColor = System.Drawing.Color.Transparent;
            this.skintab.PageBorderColor = System.Drawing.Color.Transparent;
            this.skintab.PageCloseHover = null;
            this.skintab.PageCloseNormal = null;
            this.skintab.PageDown = null;
            this.skintab.PageDownTxtColor = System.Drawing.Color.FromArgb(57, 159, 251);
            this.skintab.PageHover = null;
            this.skintab.PageHoverTxtColor = System.Drawing.Color.FromArgb(57, 159, 251);
            this.skintab.PageImagePosition = CCWin.SkinControl.SkinTabControl.ePageImagePosition.Left;
            this.skintab.PageNorml = null;
            this.skintab.Radius = 3;
            this.skintab.SelectedIndex = 0;
            this.skintab.Size = new System.Drawing.Size(706, 442);
            this.skintab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.skintab.TabIndex = 145;
            this.skintab.SelectedIndexChanged += new System.EventHandler(this.skintab_SelectedIndexChanged);
            // 
            // tabPageTotal
            // 
            this.tabPageTotal.BackColor = System.Drawing.Color.White;
            this.tabPageTotal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPageTotal.Controls.Add(this.skinPanel6);
            this.tabPageTotal.Controls.Add(this.skinPanel2);
            this.tabPageTotal.Controls.Add(this.skinPanel4);
            this.tabPageTotal.Controls.Add(this.skinPanel3);
            this.tabPageTotal.Controls.Add(this.skinPanel1);
            this.tabPageTotal.Controls.Add(this.btnTotalPrint);
            this.tabPageTotal.Controls.Add(this.btnTotalQuery);
            this.tabPageTotal.Controls.Add(this.dtTotalEnd);
            this.tabPageTotal.Controls.Add(this.dtTotalBegin);
            this.tabPageTotal.Controls.Add(this.btnTotalMonth);
            this.tabPageTotal.Controls.Add(this.btnTotalSevenDay);
            this.tabPageTotal.Controls.Add(this.btnTotalYesterday);
            this.tabPageTotal.Controls.Add(this.btnTotalToday);
            this.tabPageTotal.Controls.Add(this.label22);
            this.tabPageTotal.Controls.Add(this.pictureBox1);
            this.tabPageTotal.Controls.Add(this.pictureBox2);
            this.tabPageTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageTotal.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabPageTotal.ForeColor = System.Drawing.Color.White;
            this.tabPageTotal.Location = new System.Drawing.Point(0, 35);
            this.tabPageTotal.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageTotal.Name = "tabPageTotal";
            this.tabPageTotal.Size = new System.Drawing.Size(706, 407);
            this.tabPageTotal.TabIndex = 1;
            this.tabPageTotal.TabItemImage = null;
            this.tabPageTotal.Text = "收银汇总";
            // 
            // skinPanel6
            // 
            this.skinPanel6.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel6.BorderColor = System.Drawing.Color.Gainsboro;
            this.skinPanel6.Controls.Add(this.skinLabel13);
            this.skinPanel6.Controls.Add(this.skinPictureBox3);
            this.skinPanel6.Controls.Add(this.lblOtherRound);
            this.skinPanel6.Controls.Add(this.skinLabel35);
            this.skinPanel6.Controls.Add(this.lblOtherRefund);
            this.skinPanel6.Controls.Add(this.skinLabel37);
            this.skinPanel6.Controls.Add(this.lblOtherSuccess);
            this.skinPanel6.Controls.Add(this.skinLabel39);
            this.skinPanel6.Controls.Add(this.lblOtherTotal);
            this.skinPanel6.Controls.Add(this.skinLabel41);
            this.skinPanel6.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel6.DownBack = null;
            this.skinPanel6.Location = new System.Drawing.Point(8, 348);
            this.skinPanel6.MouseBack = null;
            this.skinPanel6.Name = "skinPanel6";
            this.skinPanel6.NormlBack = null;
            this.skinPanel6.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinPanel6.Size = new System.Drawing.Size(690, 50);
            this.skinPanel6.TabIndex = 334;
            // 
            // skinLabel13
            // 
            this.skinLabel13.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel13.BorderColor = System.Drawing.Color.White;
            this.skinLabel13.BorderSize = 0;
            this.skinLabel13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel13.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel13.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel13.Location = new System.Drawing.Point(53, 9);
            this.skinLabel13.Margin = new System.Windows.Forms.Padding(0);
            this.skinLabel13.Name = "skinLabel13";
            this.skinLabel13.Size = new System.Drawing.Size(14, 30);
            this.skinLabel13.TabIndex = 348;
            this.skinLabel13.Text = "其他";
            this.skinLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinPictureBox3
            // 
            this.skinPictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox3.BackgroundImage = cashier_plug.Properties.Resources.other_48;
            this.skinPictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.skinPictureBox3.Location = new System.Drawing.Point(1, 1);
            this.skinPictureBox3.Name = "skinPictureBox3";
            this.skinPictureBox3.Size = new System.Drawing.Size(48, 48);
            this.skinPictureBox3.TabIndex = 345;
            this.skinPictureBox3.TabStop = false;
            // 
            // lblOtherRound
            // 
            this.lblOtherRound.AutoSize = true;
            this.lblOtherRound.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherRound.BorderColor = System.Drawing.Color.White;
            this.lblOtherRound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOtherRound.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblOtherRound.ForeColor = System.Drawing.Color.Black;
            this.lblOtherRound.Location = new System.Drawing.Point(575, 28);
            this.lblOtherRound.Name = "lblOtherRound";
            this.lblOtherRound.Size = new System.Drawing.Size(50, 19);
            this.lblOtherRound.TabIndex = 344;
            this.lblOtherRound.Text = "100%";
            this.lblOtherRound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel35
            // 
            this.skinLabel35.AutoSize = true;
            this.skinLabel35.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel35.BorderColor = System.Drawing.Color.White;
            this.skinLabel35.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel35.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel35.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel35.Location = new System.Drawing.Point(576, 3);
            this.skinLabel35.Name = "skinLabel35";
            this.skinLabel35.Size = new System.Drawing.Size(79, 20);
            this.skinLabel35.TabIndex = 343;
            this.skinLabel35.Text = "支付成功率";
            // 
            // lblOtherRefund
            // 
            this.lblOtherRefund.AutoSize = true;
            this.lblOtherRefund.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherRefund.BorderColor = System.Drawing.Color.White;
            this.lblOtherRefund.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOtherRefund.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblOtherRefund.ForeColor = System.Drawing.Color.Black;
            this.lblOtherRefund.Location = new System.Drawing.Point(387, 28);
            this.lblOtherRefund.Name = "lblOtherRefund";
            this.lblOtherRefund.Size = new System.Drawing.Size(34, 19);
            this.lblOtherRefund.TabIndex = 342;
            this.lblOtherRefund.Text = "0/0";
            this.lblOtherRefund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel37
            // 
            this.skinLabel37.AutoSize = true;
            this.skinLabel37.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel37.BorderColor = System.Drawing.Color.White;
            this.skinLabel37.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel37.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel37.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.skinLabel37.Location = new System.Drawing.Point(388, 3);
            this.skinLabel37.Name = "skinLabel37";
            this.skinLabel37.Size = new System.Drawing.Size(99, 20);
            this.skinLabel37.TabIndex = 341;
            this.skinLabel37.Text = "退款笔数/金额";
            // 
            // lblOtherSuccess
            // 
            this.lblOtherSuccess.AutoSize = true;
            this.lblOtherSuccess.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherSuccess.BorderColor = System.Drawing.Color.White;
            this.lblOtherSuccess.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOtherSuccess.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblOtherSuccess.ForeColor = System.Drawing.Color.Black;
            this.lblOtherSuccess.Location = new System.Drawing.Point(236, 28);
            this.lblOtherSuccess.Name = "lblOtherSuccess";
            this.lblOtherSuccess.Size = new System.Drawing.Size(34, 19);
            this.lblOtherSuccess.TabIndex = 340;
            this.lblOtherSuccess.Text = "0/0";
            this.lblOtherSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel39
            // 
            this.skinLabel39.AutoSize = true;
            this.skinLabel39.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel39.BorderColor = System.Drawing.Color.White;
            this.skinLabel39.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel39.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel39.ForeColor = System.Drawing.Color.Green;
            this.skinLabel39.Location = new System.Drawing.Point(237, 3);
            this.skinLabel39.Name = "skinLabel39";
            this.skinLabel39.Size = new System.Drawing.Size(99, 20);
            this.skinLabel39.TabIndex = 339;
            this.skinLabel39.Text = "成功笔数/金额";
            // 
            // lblOtherTotal
            // 
            this.lblOtherTotal.AutoSize = true;
            this.lblOtherTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherTotal.BorderColor = System.Drawing.Color.White;
            this.lblOtherTotal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOtherTotal.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblOtherTotal.ForeColor = System.Drawing.Color.Black;
            this.lblOtherTotal.Location = new System.Drawing.Point(85, 28);
            this.lblOtherTotal.Name = "lblOtherTotal";
            this.lblOtherTotal.Size = new System.Drawing.Size(34, 19);
            this.lblOtherTotal.TabIndex = 338;
            this.lblOtherTotal.Text = "0/0";
            this.lblOtherTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel41
            // 
            this.skinLabel41.AutoSize = true;
            this.skinLabel41.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel41.BorderColor = System.Drawing.Color.White;
            this.skinLabel41.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel41.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel41.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel41.Location = new System.Drawing.Point(86, 3);
            this.skinLabel41.Name = "skinLabel41";
            this.skinLabel41.Size = new System.Drawing.Size(85, 20);
            this.skinLabel41.TabIndex = 337;
            this.skinLabel41.Text = "总笔数/金额";
            // 
            // skinPanel2
            // 
            this.skinPanel2.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel2.BorderColor = System.Drawing.Color.Gainsboro;
            this.skinPanel2.Controls.Add(this.skinLabel11);
            this.skinPanel2.Controls.Add(this.skinPictureBox1);
            this.skinPanel2.Controls.Add(this.lblUnionRound);
            this.skinPanel2.Controls.Add(this.skinLabel12);
            this.skinPanel2.Controls.Add(this.lblUnionRefund);
            this.skinPanel2.Controls.Add(this.skinLabel14);
            this.skinPanel2.Controls.Add(this.lblUnionSuccess);
            this.skinPanel2.Controls.Add(this.skinLabel16);
            this.skinPanel2.Controls.Add(this.lblUnionTotal);
            this.skinPanel2.Controls.Add(this.skinLabel18);
            this.skinPanel2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel2.DownBack = null;
            this.skinPanel2.Location = new System.Drawing.Point(8, 288);
            this.skinPanel2.MouseBack = null;
            this.skinPanel2.Name = "skinPanel2";
            this.skinPanel2.NormlBack = null;
            this.skinPanel2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinPanel2.Size = new System.Drawing.Size(690, 50);
            this.skinPanel2.TabIndex = 333;
            // 
            // skinLabel11
            // 
            this.skinLabel11.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel11.BorderColor = System.Drawing.Color.White;
            this.skinLabel11.BorderSize = 0;
            this.skinLabel11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel11.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel11.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel11.Location = new System.Drawing.Point(53, 9);
            this.skinLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.skinLabel11.Name = "skinLabel11";
            this.skinLabel11.Size = new System.Drawing.Size(14, 30);
            this.skinLabel11.TabIndex = 347;
            this.skinLabel11.Text = "银联";
            this.skinLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinPictureBox1
            // 
            this.skinPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox1.BackgroundImage = cashier_plug.Properties.Resources.union_48;
            this.skinPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.skinPictureBox1.Location = new System.Drawing.Point(1, 1);
            this.skinPictureBox1.Name = "skinPictureBox1";
            this.skinPictureBox1.Size = new System.Drawing.Size(48, 48);
            this.skinPictureBox1.TabIndex = 345;
            this.skinPictureBox1.TabStop = false;
            // 
            // lblUnionRound
            // 
            this.lblUnionRound.AutoSize = true;
            this.lblUnionRound.BackColor = System.Drawing.Color.Transparent;
            this.lblUnionRound.BorderColor = System.Drawing.Color.White;
            this.lblUnionRound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUnionRound.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblUnionRound.ForeColor = System.Drawing.Color.Black;
            this.lblUnionRound.Location = new System.Drawing.Point(575, 28);
            this.lblUnionRound.Name = "lblUnionRound";
            this.lblUnionRound.Size = new System.Drawing.Size(50, 19);
            this.lblUnionRound.TabIndex = 344;
            this.lblUnionRound.Text = "100%";
            this.lblUnionRound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel12
            // 
            this.skinLabel12.AutoSize = true;
            this.skinLabel12.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel12.BorderColor = System.Drawing.Color.White;
            this.skinLabel12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel12.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel12.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel12.Location = new System.Drawing.Point(576, 3);
            this.skinLabel12.Name = "skinLabel12";
            this.skinLabel12.Size = new System.Drawing.Size(79, 20);
            this.skinLabel12.TabIndex = 343;
            this.skinLabel12.Text = "支付成功率";
            // 
            // lblUnionRefund
            // 
            this.lblUnionRefund.AutoSize = true;
            this.lblUnionRefund.BackColor = System.Drawing.Color.Transparent;
            this.lblUnionRefund.BorderColor = System.Drawing.Color.White;
            this.lblUnionRefund.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUnionRefund.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblUnionRefund.ForeColor = System.Drawing.Color.Black;
            this.lblUnionRefund.Location = new System.Drawing.Point(387, 28);
            this.lblUnionRefund.Name = "lblUnionRefund";
            this.lblUnionRefund.Size = new System.Drawing.Size(34, 19);
            this.lblUnionRefund.TabIndex = 342;
            this.lblUnionRefund.Text = "0/0";
            this.lblUnionRefund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel14
            // 
            this.skinLabel14.AutoSize = true;
            this.skinLabel14.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel14.BorderColor = System.Drawing.Color.White;
            this.skinLabel14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel14.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel14.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.skinLabel14.Location = new System.Drawing.Point(388, 3);
            this.skinLabel14.Name = "skinLabel14";
            this.skinLabel14.Size = new System.Drawing.Size(99, 20);
            this.skinLabel14.TabIndex = 341;
            this.skinLabel14.Text = "退款笔数/金额";
            // 
            // lblUnionSuccess
            // 
            this.lblUnionSuccess.AutoSize = true;
            this.lblUnionSuccess.BackColor = System.Drawing.Color.Transparent;
            this.lblUnionSuccess.BorderColor = System.Drawing.Color.White;
            this.lblUnionSuccess.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUnionSuccess.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblUnionSuccess.ForeColor = System.Drawing.Color.Black;
            this.lblUnionSuccess.Location = new System.Drawing.Point(236, 28);
            this.lblUnionSuccess.Name = "lblUnionSuccess";
            this.lblUnionSuccess.Size = new System.Drawing.Size(34, 19);
            this.lblUnionSuccess.TabIndex = 340;
            this.lblUnionSuccess.Text = "0/0";
            this.lblUnionSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel16
            // 
            this.skinLabel16.AutoSize = true;
            this.skinLabel16.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel16.BorderColor = System.Drawing.Color.White;
            this.skinLabel16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel16.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel16.ForeColor = System.Drawing.Color.Green;
            this.skinLabel16.Location = new System.Drawing.Point(237, 3);
            this.skinLabel16.Name = "skinLabel16";
            this.skinLabel16.Size = new System.Drawing.Size(99, 20);
            this.skinLabel16.TabIndex = 339;
            this.skinLabel16.Text = "成功笔数/金额";
            // 
            // lblUnionTotal
            // 
            this.lblUnionTotal.AutoSize = true;
            this.lblUnionTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblUnionTotal.BorderColor = System.Drawing.Color.White;
            this.lblUnionTotal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUnionTotal.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblUnionTotal.ForeColor = System.Drawing.Color.Black;
            this.lblUnionTotal.Location = new System.Drawing.Point(85, 28);
            this.lblUnionTotal.Name = "lblUnionTotal";
            this.lblUnionTotal.Size = new System.Drawing.Size(34, 19);
            this.lblUnionTotal.TabIndex = 338;
            this.lblUnionTotal.Text = "0/0";
            this.lblUnionTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel18
            // 
            this.skinLabel18.AutoSize = true;
            this.skinLabel18.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel18.BorderColor = System.Drawing.Color.White;
            this.skinLabel18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel18.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel18.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel18.Location = new System.Drawing.Point(86, 3);
            this.skinLabel18.Name = "skinLabel18";
            this.skinLabel18.Size = new System.Drawing.Size(85, 20);
            this.skinLabel18.TabIndex = 337;
            this.skinLabel18.Text = "总笔数/金额";
            // 
            // skinPanel4
            // 
            this.skinPanel4.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel4.BorderColor = System.Drawing.Color.Gainsboro;
            this.skinPanel4.Controls.Add(this.skinLabel10);
            this.skinPanel4.Controls.Add(this.skinPictureBox7);
            this.skinPanel4.Controls.Add(this.lblWxRound);
            this.skinPanel4.Controls.Add(this.skinLabel52);
            this.skinPanel4.Controls.Add(this.lblWxRefund);
            this.skinPanel4.Controls.Add(this.skinLabel54);
            this.skinPanel4.Controls.Add(this.lblWxSuccess);
            this.skinPanel4.Controls.Add(this.skinLabel56);
            this.skinPanel4.Controls.Add(this.lblWxTotal);
            this.skinPanel4.Controls.Add(this.skinLabel58);
            this.skinPanel4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel4.DownBack = null;
            this.skinPanel4.Location = new System.Drawing.Point(8, 228);
            this.skinPanel4.MouseBack = null;
            this.skinPanel4.Name = "skinPanel4";
            this.skinPanel4.NormlBack = null;
            this.skinPanel4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinPanel4.Size = new System.Drawing.Size(690, 50);
            this.skinPanel4.TabIndex = 332;
            // 
            // skinLabel10
            // 
            this.skinLabel10.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel10.BorderColor = System.Drawing.Color.White;
            this.skinLabel10.BorderSize = 0;
            this.skinLabel10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel10.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel10.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel10.Location = new System.Drawing.Point(53, 9);
            this.skinLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.skinLabel10.Name = "skinLabel10";
            this.skinLabel10.Size = new System.Drawing.Size(14, 30);
            this.skinLabel10.TabIndex = 346;
            this.skinLabel10.Text = "微信";
            this.skinLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinPictureBox7
            // 
            this.skinPictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox7.BackgroundImage = cashier_plug.Properties.Resources.wx_48;
            this.skinPictureBox7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skinPictureBox7.Location = new System.Drawing.Point(3, 3);
            this.skinPictureBox7.Name = "skinPictureBox7";
            this.skinPictureBox7.Size = new System.Drawing.Size(44, 44);
            this.skinPictureBox7.TabIndex = 345;
            this.skinPictureBox7.TabStop = false;
            // 
            // lblWxRound
            // 
            this.lblWxRound.AutoSize = true;
            this.lblWxRound.BackColor = System.Drawing.Color.Transparent;
            this.lblWxRound.BorderColor = System.Drawing.Color.White;
            this.lblWxRound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWxRound.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblWxRound.ForeColor = System.Drawing.Color.Black;
            this.lblWxRound.Location = new System.Drawing.Point(575, 28);
            this.lblWxRound.Name = "lblWxRound";
            this.lblWxRound.Size = new System.Drawing.Size(50, 19);
            this.lblWxRound.TabIndex = 344;
            this.lblWxRound.Text = "100%";
            this.lblWxRound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel52
            // 
            this.skinLabel52.AutoSize = true;
            this.skinLabel52.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel52.BorderColor = System.Drawing.Color.White;
            this.skinLabel52.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel52.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel52.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel52.Location = new System.Drawing.Point(576, 3);
            this.skinLabel52.Name = "skinLabel52";
            this.skinLabel52.Size = new System.Drawing.Size(79, 20);
            this.skinLabel52.TabIndex = 343;
            this.skinLabel52.Text = "支付成功率";
            // 
            // lblWxRefund
            // 
            this.lblWxRefund.AutoSize = true;
            this.lblWxRefund.BackColor = System.Drawing.Color.Transparent;
            this.lblWxRefund.BorderColor = System.Drawing.Color.White;
            this.lblWxRefund.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWxRefund.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblWxRefund.ForeColor = System.Drawing.Color.Black;
            this.lblWxRefund.Location = new System.Drawing.Point(387, 28);
            this.lblWxRefund.Name = "lblWxRefund";
            this.lblWxRefund.Size = new System.Drawing.Size(34, 19);
            this.lblWxRefund.TabIndex = 342;
            this.lblWxRefund.Text = "0/0";
            this.lblWxRefund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel54
            // 
            this.skinLabel54.AutoSize = true;
            this.skinLabel54.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel54.BorderColor = System.Drawing.Color.White;
            this.skinLabel54.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel54.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel54.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.skinLabel54.Location = new System.Drawing.Point(388, 3);
            this.skinLabel54.Name = "skinLabel54";
            this.skinLabel54.Size = new System.Drawing.Size(99, 20);
            this.skinLabel54.TabIndex = 341;
            this.skinLabel54.Text = "退款笔数/金额";
            // 
            // lblWxSuccess
            // 
            this.lblWxSuccess.AutoSize = true;
            this.lblWxSuccess.BackColor = System.Drawing.Color.Transparent;
            this.lblWxSuccess.BorderColor = System.Drawing.Color.White;
            this.lblWxSuccess.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWxSuccess.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblWxSuccess.ForeColor = System.Drawing.Color.Black;
            this.lblWxSuccess.Location = new System.Drawing.Point(236, 28);
            this.lblWxSuccess.Name = "lblWxSuccess";
            this.lblWxSuccess.Size = new System.Drawing.Size(34, 19);
            this.lblWxSuccess.TabIndex = 340;
            this.lblWxSuccess.Text = "0/0";
            this.lblWxSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel56
            // 
            this.skinLabel56.AutoSize = true;
            this.skinLabel56.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel56.BorderColor = System.Drawing.Color.White;
            this.skinLabel56.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel56.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel56.ForeColor = System.Drawing.Color.Green;
            this.skinLabel56.Location = new System.Drawing.Point(237, 3);
            this.skinLabel56.Name = "skinLabel56";
            this.skinLabel56.Size = new System.Drawing.Size(99, 20);
            this.skinLabel56.TabIndex = 339;
            this.skinLabel56.Text = "成功笔数/金额";
            // 
            // lblWxTotal
            // 
            this.lblWxTotal.AutoSize = true;
            this.lblWxTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblWxTotal.BorderColor = System.Drawing.Color.White;
            this.lblWxTotal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWxTotal.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblWxTotal.ForeColor = System.Drawing.Color.Black;
            this.lblWxTotal.Location = new System.Drawing.Point(85, 28);
            this.lblWxTotal.Name = "lblWxTotal";
            this.lblWxTotal.Size = new System.Drawing.Size(34, 19);
            this.lblWxTotal.TabIndex = 338;
            this.lblWxTotal.Text = "0/0";
            this.lblWxTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel58
            // 
            this.skinLabel58.AutoSize = true;
            this.skinLabel58.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel58.BorderColor = System.Drawing.Color.White;
            this.skinLabel58.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel58.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel58.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel58.Location = new System.Drawing.Point(86, 3);
            this.skinLabel58.Name = "skinLabel58";
            this.skinLabel58.Size = new System.Drawing.Size(85, 20);
            this.skinLabel58.TabIndex = 337;
            this.skinLabel58.Text = "总笔数/金额";
            // 
            // skinPanel3
            // 
            this.skinPanel3.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel3.BorderColor = System.Drawing.Color.Gainsboro;
            this.skinPanel3.Controls.Add(this.skinLabel9);
            this.skinPanel3.Controls.Add(this.lblAlipayRound);
            this.skinPanel3.Controls.Add(this.skinLabel50);
            this.skinPanel3.Controls.Add(this.lblAlipayRefund);
            this.skinPanel3.Controls.Add(this.skinLabel48);
            this.skinPanel3.Controls.Add(this.lblAlipaySuccess);
            this.skinPanel3.Controls.Add(this.skinLabel46);
            this.skinPanel3.Controls.Add(this.lblAlipayTotal);
            this.skinPanel3.Controls.Add(this.skinLabel43);
            this.skinPanel3.Controls.Add(this.skinPictureBox6);
            this.skinPanel3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel3.DownBack = null;
            this.skinPanel3.Location = new System.Drawing.Point(8, 168);
            this.skinPanel3.MouseBack = null;
            this.skinPanel3.Name = "skinPanel3";
            this.skinPanel3.NormlBack = null;
            this.skinPanel3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinPanel3.Size = new System.Drawing.Size(690, 50);
            this.skinPanel3.TabIndex = 331;
            // 
            // skinLabel9
            // 
            this.skinLabel9.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel9.BorderColor = System.Drawing.Color.White;
            this.skinLabel9.BorderSize = 0;
            this.skinLabel9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel9.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel9.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel9.Location = new System.Drawing.Point(53, 1);
            this.skinLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.skinLabel9.Name = "skinLabel9";
            this.skinLabel9.Size = new System.Drawing.Size(14, 45);
            this.skinLabel9.TabIndex = 345;
            this.skinLabel9.Text = "支付宝";
            // 
            // lblAlipayRound
            // 
            this.lblAlipayRound.AutoSize = true;
            this.lblAlipayRound.BackColor = System.Drawing.Color.Transparent;
            this.lblAlipayRound.BorderColor = System.Drawing.Color.White;
            this.lblAlipayRound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlipayRound.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblAlipayRound.ForeColor = System.Drawing.Color.Black;
            this.lblAlipayRound.Location = new System.Drawing.Point(575, 28);
            this.lblAlipayRound.Name = "lblAlipayRound";
            this.lblAlipayRound.Size = new System.Drawing.Size(50, 19);
            this.lblAlipayRound.TabIndex = 344;
            this.lblAlipayRound.Text = "100%";
            this.lblAlipayRound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel50
            // 
            this.skinLabel50.AutoSize = true;
            this.skinLabel50.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel50.BorderColor = System.Drawing.Color.White;
            this.skinLabel50.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel50.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel50.Location = new System.Drawing.Point(576, 3);
            this.skinLabel50.Name = "skinLabel50";
            this.skinLabel50.Size = new System.Drawing.Size(79, 20);
            this.skinLabel50.TabIndex = 343;
            this.skinLabel50.Text = "支付成功率";
            // 
            // lblAlipayRefund
            // 
            this.lblAlipayRefund.AutoSize = true;
            this.lblAlipayRefund.BackColor = System.Drawing.Color.Transparent;
            this.lblAlipayRefund.BorderColor = System.Drawing.Color.White;
            this.lblAlipayRefund.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlipayRefund.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblAlipayRefund.ForeColor = System.Drawing.Color.Black;
            this.lblAlipayRefund.Location = new System.Drawing.Point(387, 28);
            this.lblAlipayRefund.Name = "lblAlipayRefund";
            this.lblAlipayRefund.Size = new System.Drawing.Size(34, 19);
            this.lblAlipayRefund.TabIndex = 342;
            this.lblAlipayRefund.Text = "0/0";
            this.lblAlipayRefund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel48
            // 
            this.skinLabel48.AutoSize = true;
            this.skinLabel48.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel48.BorderColor = System.Drawing.Color.White;
            this.skinLabel48.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel48.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel48.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.skinLabel48.Location = new System.Drawing.Point(388, 3);
            this.skinLabel48.Name = "skinLabel48";
            this.skinLabel48.Size = new System.Drawing.Size(99, 20);
            this.skinLabel48.TabIndex = 341;
            this.skinLabel48.Text = "退款笔数/金额";
            // 
            // lblAlipaySuccess
            // 
            this.lblAlipaySuccess.AutoSize = true;
            this.lblAlipaySuccess.BackColor = System.Drawing.Color.Transparent;
            this.lblAlipaySuccess.BorderColor = System.Drawing.Color.White;
            this.lblAlipaySuccess.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlipaySuccess.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblAlipaySuccess.ForeColor = System.Drawing.Color.Black;
            this.lblAlipaySuccess.Location = new System.Drawing.Point(236, 28);
            this.lblAlipaySuccess.Name = "lblAlipaySuccess";
            this.lblAlipaySuccess.Size = new System.Drawing.Size(34, 19);
            this.lblAlipaySuccess.TabIndex = 340;
            this.lblAlipaySuccess.Text = "0/0";
            this.lblAlipaySuccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel46
            // 
            this.skinLabel46.AutoSize = true;
            this.skinLabel46.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel46.BorderColor = System.Drawing.Color.White;
            this.skinLabel46.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel46.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel46.ForeColor = System.Drawing.Color.Green;
            this.skinLabel46.Location = new System.Drawing.Point(237, 3);
            this.skinLabel46.Name = "skinLabel46";
            this.skinLabel46.Size = new System.Drawing.Size(99, 20);
            this.skinLabel46.TabIndex = 339;
            this.skinLabel46.Text = "成功笔数/金额";
            // 
            // lblAlipayTotal
            // 
            this.lblAlipayTotal.AutoSize = true;
            this.lblAlipayTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblAlipayTotal.BorderColor = System.Drawing.Color.White;
            this.lblAlipayTotal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlipayTotal.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblAlipayTotal.ForeColor = System.Drawing.Color.Black;
            this.lblAlipayTotal.Location = new System.Drawing.Point(85, 28);
            this.lblAlipayTotal.Name = "lblAlipayTotal";
            this.lblAlipayTotal.Size = new System.Drawing.Size(34, 19);
            this.lblAlipayTotal.TabIndex = 338;
            this.lblAlipayTotal.Text = "0/0";
            this.lblAlipayTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel43
            // 
            this.skinLabel43.AutoSize = true;
            this.skinLabel43.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel43.BorderColor = System.Drawing.Color.White;
            this.skinLabel43.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel43.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel43.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel43.Location = new System.Drawing.Point(86, 3);
            this.skinLabel43.Name = "skinLabel43";
            this.skinLabel43.Size = new System.Drawing.Size(85, 20);
            this.skinLabel43.TabIndex = 337;
            this.skinLabel43.Text = "总笔数/金额";
            // 
            // skinPictureBox6
            // 
            this.skinPictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox6.BackgroundImage = cashier_plug.Properties.Resources.alipay_48;
            this.skinPictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skinPictureBox6.Location = new System.Drawing.Point(4, 4);
            this.skinPictureBox6.Name = "skinPictureBox6";
            this.skinPictureBox6.Size = new System.Drawing.Size(43, 43);
            this.skinPictureBox6.TabIndex = 327;
            this.skinPictureBox6.TabStop = false;
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.BorderColor = System.Drawing.Color.Gainsboro;
            this.skinPanel1.Controls.Add(this.skinLabel27);
            this.skinPanel1.Controls.Add(this.skinLabel26);
            this.skinPanel1.Controls.Add(this.lblRefundAmount);
            this.skinPanel1.Controls.Add(this.lblPayAmount);
            this.skinPanel1.Controls.Add(this.lblFailPayAmount);
            this.skinPanel1.Controls.Add(this.lblMchFeeAmount);
            this.skinPanel1.Controls.Add(this.lblRefundCount);
            this.skinPanel1.Controls.Add(this.lblPayCount);
            this.skinPanel1.Controls.Add(this.lblFailPayCount);
            this.skinPanel1.Controls.Add(this.lblAllPayAmount);
            this.skinPanel1.Controls.Add(this.lblAllPayCount);
            this.skinPanel1.Controls.Add(this.skinLabel8);
            this.skinPanel1.Controls.Add(this.skinLabel6);
            this.skinPanel1.Controls.Add(this.skinLabel7);
            this.skinPanel1.Controls.Add(this.skinLabel4);
            this.skinPanel1.Controls.Add(this.skinLabel5);
            this.skinPanel1.Controls.Add(this.skinLabel2);
            this.skinPanel1.Controls.Add(this.skinLabel3);
            this.skinPanel1.Controls.Add(this.skinLabel1);
            this.skinPanel1.Controls.Add(this.skinLabel45);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(8, 38);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinPanel1.Size = new System.Drawing.Size(690, 120);
            this.skinPanel1.TabIndex = 325;
            // 
            // skinLabel27
            // 
            this.skinLabel27.AutoSize = true;
            this.skinLabel27.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel27.BorderColor = System.Drawing.Color.White;
            this.skinLabel27.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel27.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Italic);
            this.skinLabel27.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.skinLabel27.Location = new System.Drawing.Point(596, 92);
            this.skinLabel27.Name = "skinLabel27";
            this.skinLabel27.Size = new System.Drawing.Size(93, 20);
            this.skinLabel27.TabIndex = 330;
            this.skinLabel27.Text = "金额单位：元";
            // 
            // skinLabel26
            // 
            this.skinLabel26.AutoSize = true;
            this.skinLabel26.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel26.BorderColor = System.Drawing.Color.White;
            this.skinLabel26.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel26.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Italic);
            this.skinLabel26.ForeColor = System.Drawing.Color.Gray;
            this.skinLabel26.Location = new System.Drawing.Point(596, 67);
            this.skinLabel26.Name = "skinLabel26";
            this.skinLabel26.Size = new System.Drawing.Size(93, 20);
            this.skinLabel26.TabIndex = 329;
            this.skinLabel26.Text = "笔数单位：笔";
            // 
            // lblRefundAmount
            // 
            this.lblRefundAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblRefundAmount.BorderColor = System.Drawing.Color.White;
            this.lblRefundAmount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblRefundAmount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblRefundAmount.ForeColor = System.Drawing.Color.Black;
            this.lblRefundAmount.Location = new System.Drawing.Point(419, 88);
            this.lblRefundAmount.Name = "lblRefundAmount";
            this.lblRefundAmount.Size = new System.Drawing.Size(120, 26);
            this.lblRefundAmount.TabIndex = 328;
            this.lblRefundAmount.Text = "0";
            this.lblRefundAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPayAmount
            // 
            this.lblPayAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblPayAmount.BorderColor = System.Drawing.Color.White;
            this.lblPayAmount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPayAmount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblPayAmount.ForeColor = System.Drawing.Color.Black;
            this.lblPayAmount.Location = new System.Drawing.Point(279, 88);
            this.lblPayAmount.Name = "lblPayAmount";
            this.lblPayAmount.Size = new System.Drawing.Size(120, 26);
            this.lblPayAmount.TabIndex = 327;
            this.lblPayAmount.Text = "0";
            this.lblPayAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFailPayAmount
            // 
            this.lblFailPayAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblFailPayAmount.BorderColor = System.Drawing.Color.White;
            this.lblFailPayAmount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFailPayAmount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblFailPayAmount.ForeColor = System.Drawing.Color.Black;
            this.lblFailPayAmount.Location = new System.Drawing.Point(139, 88);
            this.lblFailPayAmount.Name = "lblFailPayAmount";
            this.lblFailPayAmount.Size = new System.Drawing.Size(120, 26);
            this.lblFailPayAmount.TabIndex = 326;
            this.lblFailPayAmount.Text = "0";
            this.lblFailPayAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMchFeeAmount
            // 
            this.lblMchFeeAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblMchFeeAmount.BorderColor = System.Drawing.Color.White;
            this.lblMchFeeAmount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMchFeeAmount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblMchFeeAmount.ForeColor = System.Drawing.Color.Black;
            this.lblMchFeeAmount.Location = new System.Drawing.Point(559, 30);
            this.lblMchFeeAmount.Name = "lblMchFeeAmount";
            this.lblMchFeeAmount.Size = new System.Drawing.Size(120, 26);
            this.lblMchFeeAmount.TabIndex = 325;
            this.lblMchFeeAmount.Text = "0";
            this.lblMchFeeAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRefundCount
            // 
            this.lblRefundCount.BackColor = System.Drawing.Color.Transparent;
            this.lblRefundCount.BorderColor = System.Drawing.Color.White;
            this.lblRefundCount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblRefundCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblRefundCount.ForeColor = System.Drawing.Color.Black;
            this.lblRefundCount.Location = new System.Drawing.Point(419, 30);
            this.lblRefundCount.Name = "lblRefundCount";
            this.lblRefundCount.Size = new System.Drawing.Size(120, 26);
            this.lblRefundCount.TabIndex = 324;
            this.lblRefundCount.Text = "0";
            this.lblRefundCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPayCount
            // 
            this.lblPayCount.BackColor = System.Drawing.Color.Transparent;
            this.lblPayCount.BorderColor = System.Drawing.Color.White;
            this.lblPayCount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPayCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblPayCount.ForeColor = System.Drawing.Color.Black;
            this.lblPayCount.Location = new System.Drawing.Point(279, 30);
            this.lblPayCount.Name = "lblPayCount";
            this.lblPayCount.Size = new System.Drawing.Size(120, 26);
            this.lblPayCount.TabIndex = 323;
            this.lblPayCount.Text = "0";
            this.lblPayCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFailPayCount
            // 
            this.lblFailPayCount.BackColor = System.Drawing.Color.Transparent;
            this.lblFailPayCount.BorderColor = System.Drawing.Color.White;
            this.lblFailPayCount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFailPayCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblFailPayCount.ForeColor = System.Drawing.Color.Black;
            this.lblFailPayCount.Location = new System.Drawing.Point(139, 30);
            this.lblFailPayCount.Name = "lblFailPayCount";
            this.lblFailPayCount.Size = new System.Drawing.Size(120, 26);
            this.lblFailPayCount.TabIndex = 322;
            this.lblFailPayCount.Text = "0";
            this.lblFailPayCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAllPayAmount
            // 
            this.lblAllPayAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAllPayAmount.BorderColor = System.Drawing.Color.White;
            this.lblAllPayAmount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAllPayAmount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblAllPayAmount.ForeColor = System.Drawing.Color.Black;
            this.lblAllPayAmount.Location = new System.Drawing.Point(1, 88);
            this.lblAllPayAmount.Name = "lblAllPayAmount";
            this.lblAllPayAmount.Size = new System.Drawing.Size(120, 26);
            this.lblAllPayAmount.TabIndex = 321;
            this.lblAllPayAmount.Text = "0";
            this.lblAllPayAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAllPayCount
            // 
            this.lblAllPayCount.BackColor = System.Drawing.Color.Transparent;
            this.lblAllPayCount.BorderColor = System.Drawing.Color.White;
            this.lblAllPayCount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAllPayCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblAllPayCount.ForeColor = System.Drawing.Color.Black;
            this.lblAllPayCount.Location = new System.Drawing.Point(1, 30);
            this.lblAllPayCount.Name = "lblAllPayCount";
            this.lblAllPayCount.Size = new System.Drawing.Size(120, 26);
            this.lblAllPayCount.TabIndex = 320;
            this.lblAllPayCount.Text = "0";
            this.lblAllPayCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabel8
            // 
            this.skinLabel8.AutoSize = true;
            this.skinLabel8.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel8.BorderColor = System.Drawing.Color.White;
            this.skinLabel8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel8.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel8.Location = new System.Drawing.Point(598, 5);
            this.skinLabel8.Name = "skinLabel8";
            this.skinLabel8.Size = new System.Drawing.Size(51, 20);
            this.skinLabel8.TabIndex = 319;
            this.skinLabel8.Text = "总实收";
            // 
            // skinLabel6
            // 
            this.skinLabel6.AutoSize = true;
            this.skinLabel6.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel6.BorderColor = System.Drawing.Color.White;
            this.skinLabel6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel6.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.skinLabel6.Location = new System.Drawing.Point(451, 62);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(65, 20);
            this.skinLabel6.TabIndex = 318;
            this.skinLabel6.Text = "退款金额";
            // 
            // skinLabel7
            // 
            this.skinLabel7.AutoSize = true;
            this.skinLabel7.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel7.BorderColor = System.Drawing.Color.White;
            this.skinLabel7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel7.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.skinLabel7.Location = new System.Drawing.Point(451, 5);
            this.skinLabel7.Name = "skinLabel7";
            this.skinLabel7.Size = new System.Drawing.Size(65, 20);
            this.skinLabel7.TabIndex = 317;
            this.skinLabel7.Text = "退款总数";
            // 
            // skinLabel4
            // 
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel4.BorderColor = System.Drawing.Color.White;
            this.skinLabel4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel4.ForeColor = System.Drawing.Color.Green;
            this.skinLabel4.Location = new System.Drawing.Point(312, 62);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(65, 20);
            this.skinLabel4.TabIndex = 316;
            this.skinLabel4.Text = "成功金额";
            // 
            // skinLabel5
            // 
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel5.BorderColor = System.Drawing.Color.White;
            this.skinLabel5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel5.ForeColor = System.Drawing.Color.Green;
            this.skinLabel5.Location = new System.Drawing.Point(312, 5);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(65, 20);
            this.skinLabel5.TabIndex = 315;
            this.skinLabel5.Text = "成功总数";
            // 
            // skinLabel2
            // 
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.White;
            this.skinLabel2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel2.Location = new System.Drawing.Point(173, 62);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(65, 20);
            this.skinLabel2.TabIndex = 314;
            this.skinLabel2.Text = "失败金额";
            // 
            // skinLabel3
            // 
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel3.BorderColor = System.Drawing.Color.White;
            this.skinLabel3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel3.Location = new System.Drawing.Point(173, 5);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(65, 20);
            this.skinLabel3.TabIndex = 313;
            this.skinLabel3.Text = "失败总数";
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel1.Location = new System.Drawing.Point(33, 63);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(65, 20);
            this.skinLabel1.TabIndex = 312;
            this.skinLabel1.Text = "订单金额";
            // 
            // skinLabel45
            // 
            this.skinLabel45.AutoSize = true;
            this.skinLabel45.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel45.BorderColor = System.Drawing.Color.White;
            this.skinLabel45.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.skinLabel45.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinLabel45.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.skinLabel45.Location = new System.Drawing.Point(33, 5);
            this.skinLabel45.Name = "skinLabel45";
            this.skinLabel45.Size = new System.Drawing.Size(65, 20);
            this.skinLabel45.TabIndex = 311;
            this.skinLabel45.Text = "订单总数";
            // 
            // btnTotalPrint
            // 
            this.btnTotalPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnTotalPrint.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTotalPrint.BaseColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.btnTotalPrint.BorderColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.btnTotalPrint.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTotalPrint.DownBack = null;
            this.btnTotalPrint.DownBaseColor = System.Drawing.Color.FromArgb(60, 134, 228);
            this.btnTotalPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTotalPrint.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnTotalPrint.ForeColor = System.Drawing.Color.White;
            this.btnTotalPrint.GlowColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.btnTotalPrint.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnTotalPrint.IsDrawGlass = false;
            this.btnTotalPrint.Location = new System.Drawing.Point(640, 6);
            this.btnTotalPrint.MouseBack = null;
            this.btnTotalPrint.MouseBaseColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.btnTotalPrint.Name = "btnTotalPrint";
            this.btnTotalPrint.NormlBack = null;
            this.btnTotalPrint.Radius = 4;
            this.btnTotalPrint.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTotalPrint.Size = new System.Drawing.Size(60, 25);
            this.btnTotalPrint.TabIndex = 324;
            this.btnTotalPrint.TabStop = false;
            this.btnTotalPrint.Text = "打 印";
            this.btnTotalPrint.UseVisualStyleBackColor = false;
            this.btnTotalPrint.Click += new System.EventHandler(this.btnTotalPrint_Click);
            // 
            // btnTotalQuery
            // 
            this.btnTotalQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnTotalQuery.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTotalQuery.BaseColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.btnTotalQuery.BorderColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.btnTotalQuery.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTotalQuery.DownBack = null;
            this.btnTotalQuery.DownBaseColor = System.Drawing.Color.FromArgb(60, 134, 228);
            this.btnTotalQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTotalQuery.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnTotalQuery.ForeColor = System.Drawing.Color.White;
            this.btnTotalQuery.GlowColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.btnTotalQuery.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnTotalQuery.IsDrawGlass = false;
            this.btnTotalQuery.Location = new System.Drawing.Point(574, 6);
            this.btnTotalQuery.MouseBack = null;
            this.btnTotalQuery.MouseBaseColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.btnTotalQuery.Name = "btnTotalQuery";
            this.btnTotalQuery.NormlBack = null;
            this.btnTotalQuery.Radius = 4;
            this.btnTotalQuery.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTotalQuery.Size = new System.Drawing.Size(60, 25);
            this.btnTotalQuery.TabIndex = 323;
            this.btnTotalQuery.TabStop = false;
            this.btnTotalQuery.Text = "查 询";
            this.btnTotalQuery.UseVisualStyleBackColor = false;
            this.btnTotalQuery.Click += new System.EventHandler(this.btnTotalQuery_Click);
            // 
            // dtTotalEnd
            // 
            this.dtTotalEnd.CalendarFont = new System.Drawing.Font("微软雅黑", 11F);
            this.dtTotalEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtTotalEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dtTotalEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTotalEnd.Location = new System.Drawing.Point(169, 7);
            this.dtTotalEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtTotalEnd.Name = "dtTotalEnd";
            this.dtTotalEnd.Size = new System.Drawing.Size(155, 23);
            this.dtTotalEnd.TabIndex = 322;
            this.dtTotalEnd.Value = new System.DateTime(2022, 11, 11, 19, 18, 9, 0);
            // 
            // dtTotalBegin
            // 
            this.dtTotalBegin.CalendarFont = new System.Drawing.Font("微软雅黑", 11F);
            this.dtTotalBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtTotalBegin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dtTotalBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTotalBegin.Location = new System.Drawing.Point(8, 7);
            this.dtTotalBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtTotalBegin.Name = "dtTotalBegin";
            this.dtTotalBegin.Size = new System.Drawing.Size(155, 23);
            this.dtTotalBegin.TabIndex = 321;
            this.dtTotalBegin.Value = new System.DateTime(2022, 11, 11, 19, 18, 9, 0);
            // 
            // btnTotalMonth
            // 
            this.btnTotalMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnTotalMonth.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTotalMonth.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnTotalMonth.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTotalMonth.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTotalMonth.DownBack = null;
            this.btnTotalMonth.DownBaseColor = System.Drawing.Color.Gray;
            this.btnTotalMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTotalMonth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnTotalMonth.ForeColor = System.Drawing.Color.Black;
            this.btnTotalMonth.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTotalMonth.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnTotalMonth.IsDrawGlass = false;
            this.btnTotalMonth.Location = new System.Drawing.Point(513, 6);
            this.btnTotalMonth.MouseBack = null;
            this.btnTotalMonth.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnTotalMonth.Name = "btnTotalMonth";
            this.btnTotalMonth.NormlBack = null;
            this.btnTotalMonth.Radius = 4;
            this.btnTotalMonth.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTotalMonth.Size = new System.Drawing.Size(55, 25);
            this.btnTotalMonth.TabIndex = 320;
            this.btnTotalMonth.TabStop = false;
            this.btnTotalMonth.Text = "本 月";
            this.btnTotalMonth.UseVisualStyleBackColor = false;
            this.btnTotalMonth.Click += new System.EventHandler(this.btnTotalMonth_Click);
            // 
            // btnTotalSevenDay
            // 
            this.btnTotalSevenDay.BackColor = System.Drawing.Color.Transparent;
            this.btnTotalSevenDay.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTotalSevenDay.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnTotalSevenDay.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTotalSevenDay.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTotalSevenDay.DownBack = null;
            this.btnTotalSevenDay.DownBaseColor = System.Drawing.Color.Gray;
            this.btnTotalSevenDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTotalSevenDay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnTotalSevenDay.ForeColor = System.Drawing.Color.Black;
            this.btnTotalSevenDay.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTotalSevenDay.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnTotalSevenDay.IsDrawGlass = false;
            this.btnTotalSevenDay.Location = new System.Drawing.Point(452, 6);
            this.btnTotalSevenDay.MouseBack = null;
            this.btnTotalSevenDay.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnTotalSevenDay.Name = "btnTotalSevenDay";
            this.btnTotalSevenDay.NormlBack = null;
            this.btnTotalSevenDay.Radius = 4;
            this.btnTotalSevenDay.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTotalSevenDay.Size = new System.Drawing.Size(55, 25);
            this.btnTotalSevenDay.TabIndex = 319;
            this.btnTotalSevenDay.TabStop = false;
            this.btnTotalSevenDay.Text = "近七日";
            this.btnTotalSevenDay.UseVisualStyleBackColor = false;
            this.btnTotalSevenDay.Click += new System.EventHandler(this.btnTotalSevenDay_Click);
            // 
            // btnTotalYesterday
            // 
            this.btnTotalYesterday.BackColor = System.Drawing.Color.Transparent;
            this.btnTotalYesterday.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTotalYesterday.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnTotalYesterday.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTotalYesterday.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTotalYesterday.DownBack = null;
            this.btnTotalYesterday.DownBaseColor = System.Drawing.Color.Gray;
            this.btnTotalYesterday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTotalYesterday.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnTotalYesterday.ForeColor = System.Drawing.Color.Black;
            this.btnTotalYesterday.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTotalYesterday.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnTotalYesterday.IsDrawGlass = false;
            this.btnTotalYesterday.Location = new System.Drawing.Point(391, 6);
            this.btnTotalYesterday.MouseBack = null;
            this.btnTotalYesterday.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnTotalYesterday.Name = "btnTotalYesterday";
            this.btnTotalYesterday.NormlBack = null;
            this.btnTotalYesterday.Radius = 4;
            this.btnTotalYesterday.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTotalYesterday.Size = new System.Drawing.Size(55, 25);
            this.btnTotalYesterday.TabIndex = 318;
            this.btnTotalYesterday.TabStop = false;
            this.btnTotalYesterday.Text = "昨 天";
            this.btnTotalYesterday.UseVisualStyleBackColor = false;
            this.btnTotalYesterday.Click += new System.EventHandler(this.btnTotalYesterday_Click);
            // 
            // btnTotalToday
            // 
            this.btnTotalToday.BackColor = System.Drawing.Color.Transparent;
            this.btnTotalToday.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTotalToday.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnTotalToday.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTotalToday.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTotalToday.DownBack = null;
            this.btnTotalToday.DownBaseColor = System.Drawing.Color.Gray;
            this.btnTotalToday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTotalToday.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnTotalToday.ForeColor = System.Drawing.Color.Black;
            this.btnTotalToday.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTotalToday.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnTotalToday.IsDrawGlass = false;
            this.btnTotalToday.Location = new System.Drawing.Point(330, 6);
            this.btnTotalToday.MouseBack = null;
            this.btnTotalToday.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnTotalToday.Name = "btnTotalToday";
            this.btnTotalToday.NormlBack = null;
            this.btnTotalToday.Radius = 4;
            this.btnTotalToday.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTotalToday.Size = new System.Drawing.Size(55, 25);
            this.btnTotalToday.TabIndex = 317;
            this.btnTotalToday.TabStop = false;
            this.btnTotalToday.Text = "今 天";
            this.btnTotalToday.UseVisualStyleBackColor = false;
            this.btnTotalToday.Click += new System.EventHandler(this.btnTotalToday_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(779, 145);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(20, 17);
            this.label22.TabIndex = 294;
            this.label22.Text = "行";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(-32724, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Location = new System.Drawing.Point(-32724, 111);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(146, 118);
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // tabPageOrder
            // 
            this.tabPageOrder.BackColor = System.Drawing.Color.White;
            this.tabPageOrder.Controls.Add(this.txtOrderNo);
            this.tabPageOrder.Controls.Add(this.dtEnd);
            this.tabPageOrder.Controls.Add(this.dtBegin);
            this.tabPageOrder.Controls.Add(this.btnMonth);
            this.tabPageOrder.Controls.Add(this.btnSevenDay);
            this.tabPageOrder.Controls.Add(this.btnYesterday);
            this.tabPageOrder.Controls.Add(this.btnToday);
            this.tabPageOrder.Controls.Add(this.ddlState);
            this.tabPageOrder.Controls.Add(this.pagerOrder);
            this.tabPageOrder.Controls.Add(this.btnSearch);
            this.tabPageOrder.Controls.Add(this.ddlPayType);
            this.tabPageOrder.Controls.Add(this.dgvPayOrder);
            this.tabPageOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageOrder.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabPageOrder.Location = new System.Drawing.Point(0, 35);
            this.tabPageOrder.Name = "tabPageOrder";
            this.tabPageOrder.Size = new System.Drawing.Size(706, 407);
            this.tabPageOrder.TabIndex = 6;
            this.tabPageOrder.TabItemImage = null;
            this.tabPageOrder.Text = "收银对账";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Location = new System.Drawing.Point(368, 38);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(170, 25);
            this.txtOrderNo.TabIndex = 317;
            this.txtOrderNo.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtOrderNo.WaterText = "请输入支付单号";
            this.txtOrderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderNo_KeyPress);
            // 
            // dtEnd
            // 
            this.dtEnd.CalendarFont = new System.Drawing.Font("微软雅黑", 11F);
            this.dtEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(188, 7);
            this.dtEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(170, 23);
            this.dtEnd.TabIndex = 316;
            this.dtEnd.Value = new System.DateTime(2022, 11, 11, 19, 18, 9, 0);
            // 
            // dtBegin
            // 
            this.dtBegin.CalendarFont = new System.Drawing.Font("微软雅黑", 11F);
            this.dtBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtBegin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dtBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBegin.Location = new System.Drawing.Point(8, 7);
            this.dtBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtBegin.Name = "dtBegin";
            this.dtBegin.Size = new System.Drawing.Size(170, 23);
            this.dtBegin.TabIndex = 315;
            this.dtBegin.Value = new System.DateTime(2022, 11, 11, 19, 18, 9, 0);
            // 
            // btnMonth
            // 
            this.btnMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnMonth.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnMonth.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnMonth.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnMonth.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnMonth.DownBack = null;
            this.btnMonth.DownBaseColor = System.Drawing.Color.Gray;
            this.btnMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnMonth.ForeColor = System.Drawing.Color.Black;
            this.btnMonth.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnMonth.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnMonth.IsDrawGlass = false;
            this.btnMonth.Location = new System.Drawing.Point(592, 6);
            this.btnMonth.MouseBack = null;
            this.btnMonth.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.NormlBack = null;
            this.btnMonth.Radius = 4;
            this.btnMonth.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnMonth.Size = new System.Drawing.Size(65, 25);
            this.btnMonth.TabIndex = 311;
            this.btnMonth.TabStop = false;
            this.btnMonth.Text = "本 月";
            this.btnMonth.UseVisualStyleBackColor = false;
            this.btnMonth.Click += new System.EventHandler(this.btnMonth_Click);
            // 
            // btnSevenDay
            // 
            this.btnSevenDay.BackColor = System.Drawing.Color.Transparent;
            this.btnSevenDay.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSevenDay.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnSevenDay.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnSevenDay.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSevenDay.DownBack = null;
            this.btnSevenDay.DownBaseColor = System.Drawing.Color.Gray;
            this.btnSevenDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSevenDay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnSevenDay.ForeColor = System.Drawing.Color.Black;
            this.btnSevenDay.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnSevenDay.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnSevenDay.IsDrawGlass = false;
            this.btnSevenDay.Location = new System.Drawing.Point(517, 6);
            this.btnSevenDay.MouseBack = null;
            this.btnSevenDay.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnSevenDay.Name = "btnSevenDay";
            this.btnSevenDay.NormlBack = null;
            this.btnSevenDay.Radius = 4;
            this.btnSevenDay.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSevenDay.Size = new System.Drawing.Size(65, 25);
            this.btnSevenDay.TabIndex = 310;
            this.btnSevenDay.TabStop = false;
            this.btnSevenDay.Text = "近七日";
            this.btnSevenDay.UseVisualStyleBackColor = false;
            this.btnSevenDay.Click += new System.EventHandler(this.btnSevenDay_Click);
            // 
            // btnYesterday
            // 
            this.btnYesterday.BackColor = System.Drawing.Color.Transparent;
            this.btnYesterday.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnYesterday.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnYesterday.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnYesterday.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnYesterday.DownBack = null;
            this.btnYesterday.DownBaseColor = System.Drawing.Color.Gray;
            this.btnYesterday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYesterday.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnYesterday.ForeColor = System.Drawing.Color.Black;
            this.btnYesterday.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnYesterday.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnYesterday.IsDrawGlass = false;
            this.btnYesterday.Location = new System.Drawing.Point(442, 6);
            this.btnYesterday.MouseBack = null;
            this.btnYesterday.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnYesterday.Name = "btnYesterday";
            this.btnYesterday.NormlBack = null;
            this.btnYesterday.Radius = 4;
            this.btnYesterday.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnYesterday.Size = new System.Drawing.Size(65, 25);
            this.btnYesterday.TabIndex = 309;
            this.btnYesterday.TabStop = false;
            this.btnYesterday.Text = "昨 天";
            this.btnYesterday.UseVisualStyleBackColor = false;
            this.btnYesterday.Click += new System.EventHandler(this.btnYesterday_Click);
            // 
            // btnToday
            // 
            this.btnToday.BackColor = System.Drawing.Color.Transparent;
            this.btnToday.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnToday.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnToday.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnToday.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnToday.DownBack = null;
            this.btnToday.DownBaseColor = System.Drawing.Color.Gray;
            this.btnToday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToday.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnToday.ForeColor = System.Drawing.Color.Black;
            this.btnToday.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnToday.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnToday.IsDrawGlass = false;
            this.btnToday.Location = new System.Drawing.Point(368, 6);
            this.btnToday.MouseBack = null;
            this.btnToday.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnToday.Name = "btnToday";
            this.btnToday.NormlBack = null;
            this.btnToday.Radius = 4;
            this.btnToday.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnToday.Size = new System.Drawing.Size(65, 25);
            this.btnToday.TabIndex = 308;
            this.btnToday.TabStop = false;
            this.btnToday.Text = "今 天";
            this.btnToday.UseVisualStyleBackColor = false;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // ddlState
            // 
            this.ddlState.BackColor = System.Drawing.Color.White;
            this.ddlState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlState.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ddlState.FormattingEnabled = true;
            this.ddlState.Location = new System.Drawing.Point(188, 38);
            this.ddlState.Name = "ddlState";
            this.ddlState.Size = new System.Drawing.Size(170, 25);
            this.ddlState.TabIndex = 307;
            this.ddlState.SelectedIndexChanged += new System.EventHandler(this.ddlState_SelectedIndexChanged);
            // 
            // pagerOrder
            // 
            this.pagerOrder.BackColor = System.Drawing.Color.White;
            this.pagerOrder.ForeColor = System.Drawing.Color.FromArgb(40, 78, 151);
            this.pagerOrder.Location = new System.Drawing.Point(441, 379);
            this.pagerOrder.Name = "pagerOrder";
            this.pagerOrder.PageIndex = 1;
            this.pagerOrder.PageSize = 10;
            this.pagerOrder.RecordCount = 0;
            this.pagerOrder.Size = new System.Drawing.Size(380, 24);
            this.pagerOrder.TabIndex = 306;
            this.pagerOrder.OnPageChanged += new System.EventHandler(this.pagerOrder_OnPageChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSearch.BaseColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.btnSearch.BorderColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = null;
            this.btnSearch.DownBaseColor = System.Drawing.Color.FromArgb(60, 134, 228);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.GlowColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.btnSearch.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnSearch.IsDrawGlass = false;
            this.btnSearch.Location = new System.Drawing.Point(546, 38);
            this.btnSearch.MouseBack = null;
            this.btnSearch.MouseBaseColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormlBack = null;
            this.btnSearch.Radius = 4;
            this.btnSearch.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSearch.Size = new System.Drawing.Size(113, 25);
            this.btnSearch.TabIndex = 293;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ddlPayType
            // 
            this.ddlPayType.BackColor = System.Drawing.Color.White;
            this.ddlPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlPayType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ddlPayType.FormattingEnabled = true;
            this.ddlPayType.Location = new System.Drawing.Point(8, 38);
            this.ddlPayType.Name = "ddlPayType";
            this.ddlPayType.Size = new System.Drawing.Size(170, 25);
            this.ddlPayType.TabIndex = 269;
            this.ddlPayType.SelectedIndexChanged += new System.EventHandler(this.ddlPayType_SelectedIndexChanged);
            // 
            // dgvPayOrder
            // 
            this.dgvPayOrder.AllowUserToAddRows = false;
            this.dgvPayOrder.AllowUserToDeleteRows = false;
            this.dgvPayOrder.AllowUserToResizeRows = false;
            this.dgvPayOrder.AlternatingCellBackColor = System.Drawing.Color.FromArgb(244, 245, 249);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(244, 245, 249);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvPayOrder.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPayOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPayOrder.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPayOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPayOrder.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvPayOrder.ColumnFont = null;
            this.dgvPayOrder.ColumnForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.dgvPayOrder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 48, 58);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPayOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPayOrder.ColumnHeadersHeight = 30;
            this.dgvPayOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPayOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.wayName,
            this.stateName,
            this.refundStateName,
            this.successTime,
            this.amountYuan,
            this.payOrderId,
            this.mchOrderNo,
            this.print,
            this.refund});
            this.dgvPayOrder.ColumnSelectBackColor = System.Drawing.Color.FromArgb(197, 235, 252);
            this.dgvPayOrder.ColumnSelectForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPayOrder.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPayOrder.EnableHeadersVisualStyles = false;
            this.dgvPayOrder.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvPayOrder.GridColor = System.Drawing.Color.FromArgb(231, 231, 235);
            this.dgvPayOrder.HeadFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvPayOrder.HeadForeColor = System.Drawing.Color.FromArgb(36, 48, 58);
            this.dgvPayOrder.HeadSelectBackColor = System.Drawing.Color.Transparent;
            this.dgvPayOrder.HeadSelectForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvPayOrder.LineNumberForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvPayOrder.Location = new System.Drawing.Point(8, 71);
            this.dgvPayOrder.MultiSelect = false;
            this.dgvPayOrder.Name = "dgvPayOrder";
            this.dgvPayOrder.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPayOrder.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvPayOrder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(197, 235, 252);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.dgvPayOrder.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvPayOrder.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvPayOrder.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvPayOrder.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvPayOrder.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvPayOrder.RowTemplate.Height = 30;
            this.dgvPayOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPayOrder.Size = new System.Drawing.Size(690, 302);
            this.dgvPayOrder.SkinGridColor = System.Drawing.Color.FromArgb(231, 231, 235);
            this.dgvPayOrder.TabIndex = 6;
            this.dgvPayOrder.TitleBack = null;
            this.dgvPayOrder.TitleBackColorBegin = System.Drawing.Color.FromArgb(244, 245, 249);
            this.dgvPayOrder.TitleBackColorEnd = System.Drawing.Color.FromArgb(244, 245, 249);
            this.dgvPayOrder.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPayOrder_CellContentClick);
            this.dgvPayOrder.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPayOrder_CellFormatting);
            // 
            // wayName
            // 
            this.wayName.DataPropertyName = "wayName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.wayName.DefaultCellStyle = dataGridViewCellStyle6;
            this.wayName.FillWeight = 10F;
            this.wayName.HeaderText = "支付方式";
            this.wayName.Name = "wayName";
            // 
            // stateName
            // 
            this.stateName.DataPropertyName = "stateName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.stateName.DefaultCellStyle = dataGridViewCellStyle7;
            this.stateName.FillWeight = 6F;
            this.stateName.HeaderText = "状态";
            this.stateName.Name = "stateName";
            // 
            // refundStateName
            // 
            this.refundStateName.DataPropertyName = "refundStateName";
            this.refundStateName.FillWeight = 9F;
            this.refundStateName.HeaderText = "退款状态";
            this.refundStateName.Name = "refundStateName";
            this.refundStateName.Visible = false;
            // 
            // successTime
            // 
            this.successTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.successTime.DataPropertyName = "successTime";
            this.successTime.FillWeight = 20F;
            this.successTime.HeaderText = "完成时间";
            this.successTime.Name = "successTime";
            this.successTime.Width = 150;
            // 
            // amountYuan
            // 
            this.amountYuan.DataPropertyName = "amountYuan";
            this.amountYuan.FillWeight = 7.555363F;
            this.amountYuan.HeaderText = "金额";
            this.amountYuan.Name = "amountYuan";
            // 
            // payOrderId
            // 
            this.payOrderId.DataPropertyName = "payOrderId";
            this.payOrderId.FillWeight = 7.555363F;
            this.payOrderId.HeaderText = "支付单号";
            this.payOrderId.Name = "payOrderId";
            // 
            // mchOrderNo
            // 
            this.mchOrderNo.DataPropertyName = "mchOrderNo";
            this.mchOrderNo.FillWeight = 7.555363F;
            this.mchOrderNo.HeaderText = "商户单号";
            this.mchOrderNo.Name = "mchOrderNo";
            // 
            // print
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.print.DefaultCellStyle = dataGridViewCellStyle8;
            this.print.FillWeight = 4.533217F;
            this.print.HeaderText = "打印";
            this.print.Name = "print";
            this.print.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.print.Text = "打印";
            this.print.ToolTipText = "打印";
            // 
            // refund
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.refund.DefaultCellStyle = dataGridViewCellStyle9;
            this.refund.FillWeight = 4.533217F;
            this.refund.HeaderText = "退款";
            this.refund.Name = "refund";
            this.refund.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.refund.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.refund.Text = "退款";
            this.refund.ToolTipText = "退款";
            // 
            // skinTabRefund
            // 
            this.skinTabRefund.BackColor = System.Drawing.Color.White;
            this.skinTabRefund.Controls.Add(this.txtRefundOrderNo);
            this.skinTabRefund.Controls.Add(this.btnRefundMonth);
            this.skinTabRefund.Controls.Add(this.btnRefundSevenDay);
            this.skinTabRefund.Controls.Add(this.btnRefundYesterday);
            this.skinTabRefund.Controls.Add(this.btnRefundToday);
            this.skinTabRefund.Controls.Add(this.dtRefundEnd);
            this.skinTabRefund.Controls.Add(this.dtRefundBegin);
            this.skinTabRefund.Controls.Add(this.pagerRefund);
            this.skinTabRefund.Controls.Add(this.skinButton1);
            this.skinTabRefund.Controls.Add(this.btnRefundQuery);
            this.skinTabRefund.Controls.Add(this.ddlRefundState);
            this.skinTabRefund.Controls.Add(this.dgvRefundOrder);
            this.skinTabRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabRefund.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.skinTabRefund.Location = new System.Drawing.Point(0, 35);
            this.skinTabRefund.Name = "skinTabRefund";
            this.skinTabRefund.Size = new System.Drawing.Size(706, 407);
            this.skinTabRefund.TabIndex = 7;
            this.skinTabRefund.TabItemImage = null;
            this.skinTabRefund.Text = "退款对账";
            // 
            // txtRefundOrderNo
            // 
            this.txtRefundOrderNo.Location = new System.Drawing.Point(188, 38);
            this.txtRefundOrderNo.Name = "txtRefundOrderNo";
            this.txtRefundOrderNo.Size = new System.Drawing.Size(170, 25);
            this.txtRefundOrderNo.TabIndex = 322;
            this.txtRefundOrderNo.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtRefundOrderNo.WaterText = "请输入支付或退款单号";
            this.txtRefundOrderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRefundOrderNo_KeyPress);
            // 
            // btnRefundMonth
            // 
            this.btnRefundMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnRefundMonth.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRefundMonth.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnRefundMonth.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnRefundMonth.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefundMonth.DownBack = null;
            this.btnRefundMonth.DownBaseColor = System.Drawing.Color.Gray;
            this.btnRefundMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefundMonth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnRefundMonth.ForeColor = System.Drawing.Color.Black;
            this.btnRefundMonth.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnRefundMonth.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnRefundMonth.IsDrawGlass = false;
            this.btnRefundMonth.Location = new System.Drawing.Point(592, 6);
            this.btnRefundMonth.MouseBack = null;
            this.btnRefundMonth.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnRefundMonth.Name = "btnRefundMonth";
            this.btnRefundMonth.NormlBack = null;
            this.btnRefundMonth.Radius = 4;
            this.btnRefundMonth.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRefundMonth.Size = new System.Drawing.Size(65, 25);
            this.btnRefundMonth.TabIndex = 321;
            this.btnRefundMonth.TabStop = false;
            this.btnRefundMonth.Text = "本 月";
            this.btnRefundMonth.UseVisualStyleBackColor = false;
            this.btnRefundMonth.Click += new System.EventHandler(this.btnRefundMonth_Click);
            // 
            // btnRefundSevenDay
            // 
            this.btnRefundSevenDay.BackColor = System.Drawing.Color.Transparent;
            this.btnRefundSevenDay.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRefundSevenDay.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnRefundSevenDay.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnRefundSevenDay.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefundSevenDay.DownBack = null;
            this.btnRefundSevenDay.DownBaseColor = System.Drawing.Color.Gray;
            this.btnRefundSevenDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefundSevenDay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnRefundSevenDay.ForeColor = System.Drawing.Color.Black;
            this.btnRefundSevenDay.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnRefundSevenDay.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnRefundSevenDay.IsDrawGlass = false;
            this.btnRefundSevenDay.Location = new System.Drawing.Point(517, 6);
            this.btnRefundSevenDay.MouseBack = null;
            this.btnRefundSevenDay.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnRefundSevenDay.Name = "btnRefundSevenDay";
            this.btnRefundSevenDay.NormlBack = null;
            this.btnRefundSevenDay.Radius = 4;
            this.btnRefundSevenDay.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRefundSevenDay.Size = new System.Drawing.Size(65, 25);
            this.btnRefundSevenDay.TabIndex = 320;
            this.btnRefundSevenDay.TabStop = false;
            this.btnRefundSevenDay.Text = "近七日";
            this.btnRefundSevenDay.UseVisualStyleBackColor = false;
            this.btnRefundSevenDay.Click += new System.EventHandler(this.btnRefundSevenDay_Click);
            // 
            // btnRefundYesterday
            // 
            this.btnRefundYesterday.BackColor = System.Drawing.Color.Transparent;
            this.btnRefundYesterday.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRefundYesterday.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnRefundYesterday.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnRefundYesterday.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefundYesterday.DownBack = null;
            this.btnRefundYesterday.DownBaseColor = System.Drawing.Color.Gray;
            this.btnRefundYesterday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefundYesterday.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnRefundYesterday.ForeColor = System.Drawing.Color.Black;
            this.btnRefundYesterday.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnRefundYesterday.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnRefundYesterday.IsDrawGlass = false;
            this.btnRefundYesterday.Location = new System.Drawing.Point(442, 6);
            this.btnRefundYesterday.MouseBack = null;
            this.btnRefundYesterday.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnRefundYesterday.Name = "btnRefundYesterday";
            this.btnRefundYesterday.NormlBack = null;
            this.btnRefundYesterday.Radius = 4;
            this.btnRefundYesterday.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRefundYesterday.Size = new System.Drawing.Size(65, 25);
            this.btnRefundYesterday.TabIndex = 319;
            this.btnRefundYesterday.TabStop = false;
            this.btnRefundYesterday.Text = "昨 天";
            this.btnRefundYesterday.UseVisualStyleBackColor = false;
            this.btnRefundYesterday.Click += new System.EventHandler(this.btnRefundYesterday_Click);
            // 
            // btnRefundToday
            // 
            this.btnRefundToday.BackColor = System.Drawing.Color.Transparent;
            this.btnRefundToday.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRefundToday.BaseColor = System.Drawing.Color.Gainsboro;
            this.btnRefundToday.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnRefundToday.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefundToday.DownBack = null;
            this.btnRefundToday.DownBaseColor = System.Drawing.Color.Gray;
            this.btnRefundToday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefundToday.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnRefundToday.ForeColor = System.Drawing.Color.Black;
            this.btnRefundToday.GlowColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnRefundToday.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnRefundToday.IsDrawGlass = false;
            this.btnRefundToday.Location = new System.Drawing.Point(368, 6);
            this.btnRefundToday.MouseBack = null;
            this.btnRefundToday.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnRefundToday.Name = "btnRefundToday";
            this.btnRefundToday.NormlBack = null;
            this.btnRefundToday.Radius = 4;
            this.btnRefundToday.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRefundToday.Size = new System.Drawing.Size(65, 25);
            this.btnRefundToday.TabIndex = 318;
            this.btnRefundToday.TabStop = false;
            this.btnRefundToday.Text = "今 天";
            this.btnRefundToday.UseVisualStyleBackColor = false;
            this.btnRefundToday.Click += new System.EventHandler(this.btnRefundToday_Click);
            // 
            // dtRefundEnd
            // 
            this.dtRefundEnd.CalendarFont = new System.Drawing.Font("微软雅黑", 11F);
            this.dtRefundEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtRefundEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dtRefundEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRefundEnd.Location = new System.Drawing.Point(188, 7);
            this.dtRefundEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtRefundEnd.Name = "dtRefundEnd";
            this.dtRefundEnd.Size = new System.Drawing.Size(170, 23);
            this.dtRefundEnd.TabIndex = 317;
            this.dtRefundEnd.Value = new System.DateTime(2022, 11, 11, 19, 18, 9, 0);
            // 
            // dtRefundBegin
            // 
            this.dtRefundBegin.CalendarFont = new System.Drawing.Font("微软雅黑", 11F);
            this.dtRefundBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtRefundBegin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dtRefundBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRefundBegin.Location = new System.Drawing.Point(8, 7);
            this.dtRefundBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtRefundBegin.Name = "dtRefundBegin";
            this.dtRefundBegin.Size = new System.Drawing.Size(170, 23);
            this.dtRefundBegin.TabIndex = 316;
            this.dtRefundBegin.Value = new System.DateTime(2022, 11, 11, 19, 18, 9, 0);
            // 
            // pagerRefund
            // 
            this.pagerRefund.BackColor = System.Drawing.Color.White;
            this.pagerRefund.ForeColor = System.Drawing.Color.FromArgb(40, 78, 151);
            this.pagerRefund.Location = new System.Drawing.Point(441, 379);
            this.pagerRefund.Name = "pagerRefund";
            this.pagerRefund.PageIndex = 1;
            this.pagerRefund.PageSize = 10;
            this.pagerRefund.RecordCount = 0;
            this.pagerRefund.Size = new System.Drawing.Size(380, 24);
            this.pagerRefund.TabIndex = 314;
            this.pagerRefund.OnPageChanged += new System.EventHandler(this.pagerRefund_OnPageChanged);
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.skinButton1.BaseColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.skinButton1.BorderColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.DownBack = null;
            this.skinButton1.DownBaseColor = System.Drawing.Color.FromArgb(60, 134, 228);
            this.skinButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.skinButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinButton1.ForeColor = System.Drawing.Color.White;
            this.skinButton1.GlowColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.skinButton1.InnerBorderColor = System.Drawing.Color.Transparent;
            this.skinButton1.IsDrawGlass = false;
            this.skinButton1.Location = new System.Drawing.Point(710, 5);
            this.skinButton1.MouseBack = null;
            this.skinButton1.MouseBaseColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Radius = 4;
            this.skinButton1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButton1.Size = new System.Drawing.Size(65, 25);
            this.skinButton1.TabIndex = 313;
            this.skinButton1.TabStop = false;
            this.skinButton1.Text = "打印汇总";
            this.skinButton1.UseVisualStyleBackColor = false;
            this.skinButton1.Visible = false;
            // 
            // btnRefundQuery
            // 
            this.btnRefundQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnRefundQuery.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRefundQuery.BaseColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.btnRefundQuery.BorderColor = System.Drawing.Color.FromArgb(50, 150, 250);
            this.btnRefundQuery.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefundQuery.DownBack = null;
            this.btnRefundQuery.DownBaseColor = System.Drawing.Color.FromArgb(60, 134, 228);
            this.btnRefundQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefundQuery.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnRefundQuery.ForeColor = System.Drawing.Color.White;
            this.btnRefundQuery.GlowColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.btnRefundQuery.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnRefundQuery.IsDrawGlass = false;
            this.btnRefundQuery.Location = new System.Drawing.Point(546, 38);
            this.btnRefundQuery.MouseBack = null;
            this.btnRefundQuery.MouseBaseColor = System.Drawing.Color.FromArgb(71, 161, 250);
            this.btnRefundQuery.Name = "btnRefundQuery";
            this.btnRefundQuery.NormlBack = null;
            this.btnRefundQuery.Radius = 4;
            this.btnRefundQuery.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRefundQuery.Size = new System.Drawing.Size(113, 25);
            this.btnRefundQuery.TabIndex = 312;
            this.btnRefundQuery.TabStop = false;
            this.btnRefundQuery.Text = "查 询";
            this.btnRefundQuery.UseVisualStyleBackColor = false;
            this.btnRefundQuery.Click += new System.EventHandler(this.btnRefundQuery_Click);
            // 
            // ddlRefundState
            // 
            this.ddlRefundState.BackColor = System.Drawing.Color.OldLace;
            this.ddlRefundState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlRefundState.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ddlRefundState.FormattingEnabled = true;
            this.ddlRefundState.Location = new System.Drawing.Point(8, 38);
            this.ddlRefundState.Name = "ddlRefundState";
            this.ddlRefundState.Size = new System.Drawing.Size(170, 25);
            this.ddlRefundState.TabIndex = 310;
            this.ddlRefundState.SelectedIndexChanged += new System.EventHandler(this.ddlRefundState_SelectedIndexChanged);
            // 
            // dgvRefundOrder
            // 
            this.dgvRefundOrder.AllowUserToAddRows = false;
            this.dgvRefundOrder.AllowUserToDeleteRows = false;
            this.dgvRefundOrder.AllowUserToResizeRows = false;
            this.dgvRefundOrder.AlternatingCellBackColor = System.Drawing.Color.FromArgb(244, 245, 249);
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(244, 245, 249);
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvRefundOrder.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvRefundOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRefundOrder.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRefundOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRefundOrder.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvRefundOrder.ColumnFont = null;
            this.dgvRefundOrder.ColumnForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.dgvRefundOrder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(36, 48, 58);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRefundOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvRefundOrder.ColumnHeadersHeight = 30;
            this.dgvRefundOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRefundOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewLinkColumn1,
            this.dataGridViewLinkColumn2});
            this.dgvRefundOrder.ColumnSelectBackColor = System.Drawing.Color.FromArgb(197, 235, 252);
            this.dgvRefundOrder.ColumnSelectForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRefundOrder.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvRefundOrder.EnableHeadersVisualStyles = false;
            this.dgvRefundOrder.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvRefundOrder.GridColor = System.Drawing.Color.FromArgb(231, 231, 235);
            this.dgvRefundOrder.HeadFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvRefundOrder.HeadForeColor = System.Drawing.Color.FromArgb(36, 48, 58);
            this.dgvRefundOrder.HeadSelectBackColor = System.Drawing.Color.Transparent;
            this.dgvRefundOrder.HeadSelectForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvRefundOrder.LineNumberForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvRefundOrder.Location = new System.Drawing.Point(8, 71);
            this.dgvRefundOrder.MultiSelect = false;
            this.dgvRefundOrder.Name = "dgvRefundOrder";
            this.dgvRefundOrder.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRefundOrder.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvRefundOrder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(197, 235, 252);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.dgvRefundOrder.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvRefundOrder.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvRefundOrder.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvRefundOrder.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvRefundOrder.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvRefundOrder.RowTemplate.Height = 30;
            this.dgvRefundOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvRefundOrder.Size = new System.Drawing.Size(690, 302);
            this.dgvRefundOrder.SkinGridColor = System.Drawing.Color.FromArgb(231, 231, 235);
            this.dgvRefundOrder.TabIndex = 307;
            this.dgvRefundOrder.TitleBack = null;
            this.dgvRefundOrder.TitleBackColorBegin = System.Drawing.Color.FromArgb(244, 245, 249);
            this.dgvRefundOrder.TitleBackColorEnd = System.Drawing.Color.FromArgb(244, 245, 249);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "wayName";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn1.FillWeight = 16.37352F;
            this.dataGridViewTextBoxColumn1.HeaderText = "支付方式";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "stateName";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn2.FillWeight = 16.37352F;
            this.dataGridViewTextBoxColumn2.HeaderText = "状态";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "successTime";
            this.dataGridViewTextBoxColumn3.FillWeight = 150F;
            this.dataGridViewTextBoxColumn3.HeaderText = "完成时间";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 150;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "refundAmount";
            this.dataGridViewTextBoxColumn4.FillWeight = 16.37352F;
            this.dataGridViewTextBoxColumn4.HeaderText = "金额";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "refundOrderId";
            this.dataGridViewTextBoxColumn7.FillWeight = 16.37352F;
            this.dataGridViewTextBoxColumn7.HeaderText = "退款单号";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "mchRefundNo";
            this.dataGridViewTextBoxColumn8.FillWeight = 16.37352F;
            this.dataGridViewTextBoxColumn8.HeaderText = "商户单号";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewLinkColumn1
            // 
            this.dataGridViewLinkColumn1.HeaderText = "打印";
            this.dataGridViewLinkColumn1.Name = "dataGridViewLinkColumn1";
            this.dataGridViewLinkColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn1.Text = "打印";
            this.dataGridViewLinkColumn1.ToolTipText = "打印";
            this.dataGridViewLinkColumn1.Visible = false;
            // 
            // dataGridViewLinkColumn2
            // 
            this.dataGridViewLinkColumn2.HeaderText = "退款";
            this.dataGridViewLinkColumn2.Name = "dataGridViewLinkColumn2";
            this.dataGridViewLinkColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn2.Text = "退款";
            this.dataGridViewLinkColumn2.ToolTipText = "退款";
            this.dataGridViewLinkColumn2.Visible = false;
            // 
            // lblMerchant
            // 
            this.lblMerchant.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblMerchant.BackColor = System.Drawing.Color.Transparent;
            this.lblMerchant.BorderColor = System.Drawing.Color.White;
            this.lblMerchant.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblMerchant.ForeColor = System.Drawing.Color.Black;
            this.lblMerchant.Location = new System.Drawing.Point(267, 7);
            this.lblMerchant.Name = "lblMerchant";
            this.lblMerchant.Size = new System.Drawing.Size(409, 20);
            this.lblMerchant.TabIndex = 177;
            this.lblMerchant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skinLabel15
            // 
            this.skinLabel15.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel15.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel15.BorderColor = System.Drawing.Color.White;
            this.skinLabel15.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel15.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.skinLabel15.Location = new System.Drawing.Point(319, 66);
            this.skinLabel15.Name = "skinLabel15";
            this.skinLabel15.Size = new System.Drawing.Size(384, 17);
            this.skinLabel15.TabIndex = 306;
            this.skinLabel15.Text = "今天-A、昨天-B、近七日-C、本月-D";
            // 
            // skinLabel17
            // 
            this.skinLabel17.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel17.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel17.BorderColor = System.Drawing.Color.White;
            this.skinLabel17.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel17.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.skinLabel17.Location = new System.Drawing.Point(319, 43);
            this.skinLabel17.Name = "skinLabel17";
            this.skinLabel17.Size = new System.Drawing.Size(384, 17);
            this.skinLabel17.TabIndex = 307;
            this.skinLabel17.Text = "切换-Tab、查询-F5或确认键、打印汇总-F6、分页-左右箭头";
            // 
            // MainRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(238, 240, 246);
            this.ClientSize = new System.Drawing.Size(710, 500);
            this.Controls.Add(this.skinLabel17);
            this.Controls.Add(this.skinLabel15);
            this.Controls.Add(this.lblMerchant);
            this.Controls.Add(this.skintab);
            this.Controls.Add(this.picLogo);
            this.MaximumSize = new System.Drawing.Size(710, 500);
            this.MdiBackColor = System.Drawing.Color.WhiteSmoke;
            this.MinimumSize = new System.Drawing.Size(710, 500);
            this.Name = "MainRecord";
            this.Radius = 8;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.MainRecord_Load);
            this.VisibleChanged += new System.EventHandler(this.MainRecord_VisibleChanged);
            this.Controls.SetChildIndex(this.picLogo, 0);
            this.Controls.SetChildIndex(this.skintab, 0);
            this.Controls.SetChildIndex(this.lblMerchant, 0);
            this.Controls.SetChildIndex(this.skinLabel15, 0);
            this.Controls.SetChildIndex(this.pic_close, 0);
            this.Controls.SetChildIndex(this.pic_min, 0);
            this.Controls.SetChildIndex(this.skinLabel17, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.skintab.ResumeLayout(false);
            this.tabPageTotal.ResumeLayout(false);
            this.tabPageTotal.PerformLayout();
            this.skinPanel6.ResumeLayout(false);
            this.skinPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox3)).EndInit();
            this.skinPanel2.ResumeLayout(false);
            this.skinPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox1)).EndInit();
            this.skinPanel4.ResumeLayout(false);
            this.skinPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox7)).EndInit();
            this.skinPanel3.ResumeLayout(false);
            this.skinPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox6)).EndInit();
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPageOrder.ResumeLayout(false);
            this.tabPageOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayOrder)).EndInit();
            this.skinTabRefund.ResumeLayout(false);
            this.skinTabRefund.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefundOrder)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
